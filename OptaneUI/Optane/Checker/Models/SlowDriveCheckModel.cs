/*
 * Check that fails when the system disk is missing or its slow-drive status is not NORMAL. It
 * starts Unknown and listens to the disk collection only after the middleware reports
 * initialization. Each collection change re-reads the system disk from the shared model and
 * updates the status, raising StatusChanged only on an actual change.
 */
using System;
using System.Collections.Specialized;
using Localization.Languages;
using OptaneUI.Optane.Checker.Enums;
using OptaneUI.Optane.Checker.Models.Interfaces;
using OptaneUI.Optane.Models;
using StorageCommon;
using StorageManager;
using StorageModel;
using StorageModel.Data;

namespace OptaneUI.Optane.Checker.Models
{
    public class SlowDriveCheckModel : ICheckModel
    {
        /// <summary>
        /// Both texts are formatted once at construction, unlike the support-flag checks, which
        /// read resources on each access.
        /// </summary>
        public string FailedMessage { get; } = Resources.SLOW_DRIVE_CHECK_FAILED;
        public string Suggestion { get; } = string.Format(Resources.SLOW_DRIVE_CHECK_SUGGESTION, Resources.INTEL_OPTANE_MEMORY_PAGE);

        public event System.EventHandler StatusChanged;

        private CheckStatus _status = CheckStatus.Unknown;
        private readonly ISystemDataManager _systemDataManager;

        internal SlowDriveCheckModel(IMiddlewareManager middlewareManager, ISystemDataManager systemDataManager)
        {
            _systemDataManager = systemDataManager;
            Status = CheckStatus.Unknown;
            middlewareManager.MiddlewareInitialized += InstanceOnMiddlewareInitialized;
        }

        public SlowDriveCheckModel() : this(MiddlewareManager.Instance, SystemDataManager.Instance)
        {
        }

        /// <summary>
        /// The Disks collection is first accessed here, after the middleware reports
        /// initialization.
        /// </summary>
        private void InstanceOnMiddlewareInitialized(object sender, System.EventArgs e)
        {
            _systemDataManager.SystemData.Disks.CollectionChanged += DiskCollectionChanged;
        }

        /// <summary>
        /// The event details are ignored, so any add, remove or reset triggers a full
        /// re-evaluation. A null system disk counts as Failed, not Unknown.
        /// </summary>
        private void DiskCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var systemDisk = OptaneModel.Instance.SystemDisk;
            if (systemDisk is null)
            {
                Status = CheckStatus.Failed;
                return;
            }
            Status = (systemDisk.DiskSlowStatus == NgsaDiskValidStatusDomain.NORMAL) ? CheckStatus.Passed : CheckStatus.Failed;
        }

        public CheckStatus Status
        {
            get => _status;
            private set
            {
                if (_status == value) return;
                _status = value;
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
