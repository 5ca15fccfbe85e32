namespace StorageCommon
{
    /// <summary>
    /// IHV provided data providers will gather information through different mechanisms
    /// We group sets of mechanism or APIs to know which are supported
    /// </summary>
    public enum SignatureFeaturesDomain
    {
        /// <summary>
        /// Fetch basic data that is always available
        /// (like Vendor, Product, Firmware Version can always be obtained as part of 
        /// device enumeration)
        /// </summary>
        BasicInfo = 0,
        /// <summary>
        /// Ability to unlock controller disk operations (by provider the optional password)
        /// </summary>
        DiskUnlock,
        /// <summary>
        /// Ability to read information about the RAID deployment, status and configuration
        /// </summary>
        RAID,
        /// <summary>
        /// Ability to identify all disks in the system via a vendor
        /// specific way CSMI or Controller API
        /// </summary>
        DiskEnumeration,
        /// <summary>
        /// Ability to identify all NVMe disks in system
        /// </summary>
        NVMeDisk,
        /// <summary>
        /// NVMe Generation Specific Acceleration (a.k.a. Optane memory)
        /// Ability to read NGSA (Optane memory) status, configuration and reported success via vendor specific API
        /// </summary>
        Ngsa,
        /// <summary>
        /// Ability to read cache stats
        /// </summary>
        CacheStats,
        /// <summary>
        /// Ability to read disk firmware data
        /// </summary>
        DiskFirmware,
        /// <summary>
        /// Ability to read data with CSMI providers
        /// </summary>
        CSMIAll,
        /// <summary>
        /// Ability to read SAS data with CSMI providers
        /// </summary>
        CSMISas,
    };
}
