using StorageModel;

namespace StorageManager
{
    public class SystemDataManager : ISystemDataManager
    {
        /// <summary>
        /// One SystemData for the whole program, so its collections can be subscribed to once.
        /// </summary>
        public static SystemDataManager Instance { get; } = new SystemDataManager();

        public SystemData SystemData { get; } = new SystemData();
    }
}
