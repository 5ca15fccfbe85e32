namespace StorageCommon
{
    /// <summary>
    /// Whether a disk is slow enough to be accelerated by Optane memory.
    /// </summary>
    public enum NgsaDiskValidStatusDomain
    {
        /// <summary>
        /// The disk can be accelerated.
        /// </summary>
        NORMAL = 0,
        /// <summary>
        /// The disk is already fast; acceleration brings nothing.
        /// </summary>
        TOO_FAST
    };
}
