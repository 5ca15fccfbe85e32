/*
 * Holds the machine's Optane state and changes it through the middleware. CheckerValidation starts
 * the middleware, which fills the shared SystemData, then turns the checker's result and the first
 * OptaneStatus entry into a Status. It must run before EnableOptane or DisableOptane, because the
 * middleware client refuses requests until it is connected. Both requests go through Send, which
 * clears the error, reports progress 0 and then 100, and moves Status from a running state to a
 * restart-needed state, or to Failed with the middleware's messages. Every Status or Progress set
 * raises StatusChanged, and every change to the shared Disks collection raises DisksChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OptaneUI.Optane.Checker.Enums;
using OptaneUI.Optane.Checker.Models;
using OptaneUI.Optane.Checker.Models.Interfaces;
using StorageCommon;
using StorageManager;
using StorageModel;
using StorageModel.Data;
using Utils.Enums;
using Utils.EventArgs;

namespace OptaneUI.Optane.Models
{
    /// <summary>
    /// Optane memory on this machine: its checks, status and the requests that change it.
    /// </summary>
    public class OptaneModel : IOptaneModel
    {
        /// <summary>
        /// Nothing is read from the middleware until CheckerValidation runs.
        /// </summary>
        public static OptaneModel Instance { get; } =
            new OptaneModel(MiddlewareManager.Instance, SystemDataManager.Instance, new CheckerModel());

        private readonly IMiddlewareManager _middlewareManager;
        private readonly ISystemDataManager _systemDataManager;
        /// <summary>
        /// Starts at Unknown, the default value, until CheckerValidation sets it.
        /// </summary>
        private OptaneStatusEnum _status;
        /// <summary>
        /// Percent of the current request, kept apart from the status so that a Status set passes
        /// it along unchanged.
        /// </summary>
        private uint _progress;

        public event EventHandler<OptaneStatusChangedEventArgs> StatusChanged;
        public event EventHandler DisksChanged;

        public ICheckerModel CheckerModel { get; }

        public string ErrorMessage { get; private set; }

        public ErrorType ErrorType { get; private set; }

        internal OptaneModel(IMiddlewareManager middlewareManager, ISystemDataManager systemDataManager, ICheckerModel checkerModel)
        {
            _middlewareManager = middlewareManager;
            _systemDataManager = systemDataManager;
            CheckerModel = checkerModel;
            // Refresh in MiddlewareManager clears and refills this collection, so one refresh
            // raises DisksChanged once for the clear and once for each disk added. For example,
            // two disks give three events.
            _systemDataManager.SystemData.Disks.CollectionChanged += (sender, e) => DisksChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Every set raises StatusChanged, also when the status stays the same.
        /// </summary>
        public OptaneStatusEnum Status
        {
            get => _status;
            set
            {
                var oldStatus = _status;
                _status = value;
                StatusChanged?.Invoke(this, new OptaneStatusChangedEventArgs(oldStatus, value, _progress));
            }
        }

        public uint Progress
        {
            get => _progress;
            set
            {
                _progress = value;
                // Old and new status are equal here, so a listener can tell that only the progress
                // moved.
                StatusChanged?.Invoke(this, new OptaneStatusChangedEventArgs(_status, _status, value));
            }
        }

        /// <summary>
        /// Null when no disk is flagged as the system disk, for example before Initialize or when
        /// the system description marks none.
        /// </summary>
        public Disk SystemDisk => _systemDataManager.SystemData.Disks.FirstOrDefault(disk => disk.IsSystemDisk);

        /// <summary>
        /// Each Optane module paired with the system disk; none without a system disk.
        /// </summary>
        public IEnumerable<DiskPair> FilteredDiskPairsWithSystemDisk()
        {
            var systemDisk = SystemDisk;
            if (systemDisk == null) return Enumerable.Empty<DiskPair>();
            // ToList fixes the pairs at call time, and a later refresh creates new Disk objects,
            // so these pairs keep the old ones. Disk 1 as system disk and disk 2 as Optane give
            // one pair: 2 with 1.
            return _systemDataManager.SystemData.Disks.Where(disk => disk.IsOptane)
                .Select(disk => new DiskPair { OptaneDisk = disk, DataDisk = systemDisk }).ToList();
        }

        public Task CheckerValidation()
        {
            // The work runs on a thread-pool thread, so StatusChanged handlers are called off the
            // UI thread.
            return Task.Run(() =>
            {
                try
                {
                    // Initialize fills SystemData before the checker's status is read below.
                    _middlewareManager.Initialize();
                }
                catch (DataProviderNotFoundException e)
                {
                    SetError(ErrorType.DataProviderNotFound, e.Message);
                    Status = OptaneStatusEnum.NotRunningWithErrors;
                    return;
                }
                // Any result other than Passed ends in NotSupported and leaves ErrorType as it
                // was.
                if (CheckerModel.Status != CheckStatus.Passed)
                {
                    Status = OptaneStatusEnum.NotSupported;
                    return;
                }
                // Only the first entry counts. An empty collection reads as disabled, because null
                // compared with true is false.
                var isEnabled = _systemDataManager.SystemData.OptanesStatus.FirstOrDefault()?.IsEnabled == true;
                Status = isEnabled ? OptaneStatusEnum.Enabled : OptaneStatusEnum.Disabled;
            });
        }

        public Task EnableOptane(uint optaneDiskId, uint dataDiskId)
        {
            return Task.Run(() => Send(new Dictionary<string, object>
            {
                { "name", UpdateReasonDomain.NGSA_ENABLE.ToString() },
                { "module", optaneDiskId },
                { "disk", dataDiskId }
            }, OptaneStatusEnum.Enabling, OptaneStatusEnum.EnablingRestartNeeded));
        }

        public Task DisableOptane()
        {
            return Task.Run(() => Send(new Dictionary<string, object>
            {
                { "name", UpdateReasonDomain.NGSA_DISABLE.ToString() }
            }, OptaneStatusEnum.Disabling, OptaneStatusEnum.DisablingRestartNeeded));
        }

        public void Reboot()
        {
            _middlewareManager.Reboot();
        }

        private void Send(Dictionary<string, object> request, OptaneStatusEnum running, OptaneStatusEnum done)
        {
            // Clears the last failure first, so its message does not survive a request that
            // succeeds.
            SetError(ErrorType.None, null);
            // Set before Status so that the running status goes out with progress 0, which
            // IsProcessIndeterminate reads as not yet started. This set also raises its own event
            // with the old status.
            Progress = 0;
            Status = running;
            // The manager refreshes SystemData after the request whether or not it succeeded.
            var errors = _middlewareManager.Execute(request);
            if (errors.Count > 0)
            {
                // A single error "Unknown module: 9" becomes that exact text. Several errors are
                // joined one per line.
                SetError(ErrorType.MiddlewareRequestFailed, string.Join(Environment.NewLine, errors.Select(error => error.ErrorMessage)));
                Status = OptaneStatusEnum.Failed;
                return;
            }
            Progress = 100;
            Status = done;
        }

        private void SetError(ErrorType errorType, string errorMessage)
        {
            ErrorType = errorType;
            ErrorMessage = errorMessage;
        }
    }
}
