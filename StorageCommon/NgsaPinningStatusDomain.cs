using System;

namespace StorageCommon
{
    /// <summary>
    /// Intel API tries to predict whether size of provided log drive for the SKU would potentially
    /// could successfully form a cache combination.
    /// 
    /// Note that it is possible to run out of space because of manufacturer or os space reservations or if customer created multiple volumes,
    /// because our prediction logic would pass log drive if it is sufficient to create at least minimal cache store/stream size combination
    ///
    /// Pinning status indicates prerequisite states for the enabling of NVM Express * Generation Specific Acceleration (NGSA) 
    /// and cannot be taken as guarantee that volume can be pinned successfully with disk cache. 
    /// </summary>
    public enum NgsaPinningStatusDomain
    {
        ///<Summary>
        /// This system is supported, but driver or Intel(R) Optane (TM) Memory Partner software is out of date and should be upgraded before attempting to setup a new cache.
        ///</Summary>
        ControllerUnsupported = 0,

        ///<Summary>
        /// The volume is smaller than minimum required size for attempted pinning (30GB for IRST; 52 for IE at 128GB unit SKU and also including metadata overhead)
        ///</Summary>
        SkuTooSmall = 1,
        
        ///<Summary>
        /// An attempt to create RAID volume is currently in progress or other long running operation is currently blocking pinning process.
        ///</Summary>
        OperationInProgress = 2,

        ///<Summary>
        /// Intel(R) Optane(TM) memory is disabled.
        ///</Summary>
        OptaneDisabled = 3,

        ///<Summary>
        /// Size of log drive was NOT considered sufficient to at least approximately fit
        /// minimal cache combination and file system metadata overhead if any.
        /// This does not guarantee that pinning will be successful since
        /// other factors may play role, like OS space reservations or multiple cache volumes created.
        ///</Summary>
        FileCacheTooSmall = 4,
        
        ///<Summary>
        /// Pinning prerequisites met and it looks like pinning can be attempted
        ///</Summary>
        Available = 5,

        ///<Summary>
        /// This disk cannot be used as a typical user data/OS volume and hence cannot be pinned
        ///</Summary>
        DataDriveUnsupported = 6
    };
}
