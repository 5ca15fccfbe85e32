/*
 * One disk, copied from the middleware's report by MiddlewareManager's Refresh.
 */
using StorageCommon;

namespace StorageModel.Data
{
    public class Disk
    {
        public uint Id { get; set; }
        public bool IsSystemDisk { get; set; }
        public bool IsOptane { get; set; }
        public NgsaDiskValidStatusDomain DiskSlowStatus { get; set; }
    }
}
