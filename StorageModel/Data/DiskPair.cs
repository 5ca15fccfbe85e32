namespace StorageModel.Data
{
    /// <summary>
    /// An Optane module and the data disk it would accelerate.
    /// </summary>
    public class DiskPair
    {
        public Disk OptaneDisk { get; set; }
        public Disk DataDisk { get; set; }
    }
}
