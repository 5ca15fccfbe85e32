namespace StorageCommon
{
    /// <summary>
    /// Names of the requests sent to the middleware; the name goes out as the "name" entry.
    /// </summary>
    public enum UpdateReasonDomain
    {
        VOLUME_REBUILD,
        /// <summary>
        /// Turns Optane memory on, pairing a module with a data disk.
        /// </summary>
        NGSA_ENABLE,
        NGSA_DISABLE
    };
}
