/*
 * Gives access to the single SystemData that the managers and models share.
 */
namespace StorageModel
{
    public interface ISystemDataManager
    {
        SystemData SystemData { get; }
    }
}
