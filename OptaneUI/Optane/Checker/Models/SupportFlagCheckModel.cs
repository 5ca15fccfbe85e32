/*
 * Base for checks that each test one support flag. After the middleware initializes, it watches
 * the status collection. On each change it reads the first entry and sets Passed or Failed by
 * whether that entry's flags include the subclass's flag, or Unknown when the collection is empty.
 * StatusChanged fires only when the value changes.
 */
using System.Linq;
using OptaneUI.Optane.Checker.Enums;
using OptaneUI.Optane.Checker.Models.Interfaces;
using StorageManager;
using StorageModel;
using Utils.Enums;

namespace OptaneUI.Optane.Checker.Models
{
    public abstract class SupportFlagCheckModel : ICheckModel
    {
        private readonly ISystemDataManager _systemDataManager;

        public abstract string FailedMessage { get; }
        public abstract string Suggestion { get; }
        /// <summary>
        /// Subclasses return the flag they test, such as CPU or OS.
        /// </summary>
        protected abstract OptaneSupportFlag CheckerOptaneSupportFlag { get; }

        private CheckStatus _status = CheckStatus.Unknown;

        protected SupportFlagCheckModel(IMiddlewareManager middlewareManager, ISystemDataManager systemDataManager)
        {
            _systemDataManager = systemDataManager;
            middlewareManager.MiddlewareInitialized += InstanceOnMiddlewareInitialized;
        }

        private void InstanceOnMiddlewareInitialized(object sender, System.EventArgs eventArgs)
        {
            _systemDataManager.SystemData.OptanesStatus.CollectionChanged += OptanesStatus_CollectionChanged;
        }

        /// <summary>
        /// Only the first entry is consulted, even if several exist. HasFlag needs every bit of the
        /// required flag set: with flags CPU and OS present, a check requiring OS passes.
        /// </summary>
        private void OptanesStatus_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var optane = _systemDataManager.SystemData.OptanesStatus.FirstOrDefault();

            if(optane != null)
            {
                Status = optane.OptaneSupport.HasFlag(CheckerOptaneSupportFlag) ? CheckStatus.Passed : CheckStatus.Failed;
            }
            else
            {
                Status = CheckStatus.Unknown;
            }
        }

        public CheckStatus Status
        {
            get => _status;
            private set
            {
                if (_status == value) return;
                _status = value;
                OnStatusChanged();
            }
        }

        public event System.EventHandler StatusChanged;
        private void OnStatusChanged()
        {
            StatusChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
