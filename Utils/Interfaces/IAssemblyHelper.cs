namespace Utils.Interfaces
{
    /// <summary>
    /// Product data read from an assembly's attributes.
    /// </summary>
    public interface IAssemblyHelper
    {
        string AssemblyProduct { get; }
        string AssemblyCopyright { get; }
        string AssemblyCompany { get; }
        string AssemblyVersion { get; }
    }
}
