using System.Collections.ObjectModel;
using StorageModel.Data;

namespace StorageModel
{
    /// <summary>
    /// What the middleware last reported; the collections are kept and refilled.
    /// </summary>
    public class SystemData
    {
        public ObservableCollection<Disk> Disks { get; } = new ObservableCollection<Disk>();

        public ObservableCollection<OptaneStatus> OptanesStatus { get; } = new ObservableCollection<OptaneStatus>();
    }
}
