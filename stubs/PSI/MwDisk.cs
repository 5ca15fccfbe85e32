namespace PSI
{
    /// <summary>
    /// A disk as the middleware reports it; SlowStatus names a NgsaDiskValidStatusDomain value.
    /// </summary>
    public class MwDisk
    {
        public uint Id { get; }
        public bool IsSystemDisk { get; }
        public bool IsOptane { get; }
        public string SlowStatus { get; }

        public MwDisk(uint id, bool isSystemDisk, bool isOptane, string slowStatus)
        {
            Id = id;
            IsSystemDisk = isSystemDisk;
            IsOptane = isOptane;
            SlowStatus = slowStatus;
        }
    }
}
