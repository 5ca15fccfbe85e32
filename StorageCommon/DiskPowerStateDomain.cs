namespace StorageCommon
{
    /// <summary>
    /// Disk power state
    /// </summary>
    public enum DiskPowerStateDomain {
        /// <summary>
        /// Zero is the default for an unset or uninitialized power state.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Idle and Active take the implicit values 1 and 2.
        /// </summary>
        Idle,
        Active
    };
}
