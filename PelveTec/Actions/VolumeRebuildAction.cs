/*
 * Describes a volume rebuild request for one volume and one disk. VerifyParameters rejects a zero
 * id for either, and CreateParametersDictionary puts the action name and both ids under fixed
 * keys.
 */
using System.Collections.Generic;
using PelveTec.Exceptions;
using StorageCommon;

namespace PelveTec.Actions
{
    public class VolumeRebuildAction : MwAction
    {
        public uint VolumeId { get; set; }
        public uint DiskId { get; set; }

        protected override void VerifyParameters()
        {
            // Zero is treated as the invalid handle. VolumeId is checked first, so if both ids are
            // zero the error names VolumeId.
            if (VolumeId == 0)
            {
                throw new MwActionValidationException(ActionName, "VolumeId cannot be an invalid handle");
            }
            if (DiskId == 0){
                throw new MwActionValidationException(ActionName, "DiskId cannot be an invalid handle");
            }
        }

        protected override Dictionary<string, object> CreateParametersDictionary()
        {
            return new Dictionary<string, object>
           {
               { "name", UpdateReasonDomain.VOLUME_REBUILD.ToString() },
               { "volume", VolumeId },
               { "disk", DiskId }
           };
        }

        protected override UpdateReasonDomain ActionName => UpdateReasonDomain.VOLUME_REBUILD;
    }
}
