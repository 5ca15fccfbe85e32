using System.Reflection;
using Utils.Interfaces;

namespace Utils
{
    public class AssemblyHelper : IAssemblyHelper
    {
        /// <summary>
        /// Reads the program's own assembly, the one that started the process.
        /// </summary>
        public static AssemblyHelper Instance { get; } = new AssemblyHelper(Assembly.GetEntryAssembly());

        private readonly Assembly _assembly;

        internal AssemblyHelper(Assembly assembly)
        {
            _assembly = assembly;
        }

        /// <summary>
        /// This and the next two properties are null when the assembly lacks the attribute.
        /// </summary>
        public string AssemblyProduct => _assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;

        public string AssemblyCopyright => _assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;

        public string AssemblyCompany => _assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;

        public string AssemblyVersion => _assembly.GetName().Version.ToString();
    }
}
