/*
 * Combines several prerequisite checks into one status. It subscribes to each check's
 * StatusChanged, recomputes the combined status on each read, and re-raises any child change as
 * its own event. The default constructor builds five checks; the internal one accepts any list.
 */
using System.Collections.Generic;
using System.Linq;
using OptaneUI.Optane.Checker.Enums;
using OptaneUI.Optane.Checker.Models.Interfaces;
using EventArgs = System.EventArgs;

namespace OptaneUI.Optane.Checker.Models
{
    public class CheckerModel : ICheckerModel
    {
        public IEnumerable<ICheckModel> CheckModels { get; }

        private System.EventHandler _statusChanged;

        internal CheckerModel(IEnumerable<ICheckModel> checkModels)
        {
            CheckModels = checkModels;
            foreach (var checkModel in CheckModels)
            {
                checkModel.StatusChanged += CheckModelOnStatusChanged;
            }
        }

        public CheckerModel() : this(new List<ICheckModel> {new PreOsCheckModel(), new CpuCheckModel(), new OsCheckModel(), new PchCheckModel(), new SlowDriveCheckModel() })
        {
        }

        /// <summary>
        /// Re-raised with null event args, unlike the call made when a handler subscribes.
        /// </summary>
        private void CheckModelOnStatusChanged(object sender, System.EventArgs eventArgs)
        {
            _statusChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Failed outranks everything; otherwise Passed requires every check to pass. For example,
        /// Passed, Passed, Unknown gives Unknown, and an empty list gives Passed.
        /// </summary>
        public CheckStatus Status
        {
            get
            {
                if (CheckModels.Any((check) => check.Status.Equals(CheckStatus.Failed)))
                {
                    return CheckStatus.Failed;
                }
                if (CheckModels.All((check) => check.Status.Equals(CheckStatus.Passed)))
                {
                    return CheckStatus.Passed;
                }
                return CheckStatus.Unknown;
            }
        }

        /// <summary>
        /// A new handler is invoked once immediately, so it can read Status right away instead of
        /// waiting for the first change.
        /// </summary>
        public event System.EventHandler StatusChanged
        {
            add
            {
                _statusChanged += value;
                value?.Invoke(this, EventArgs.Empty);
            }
            remove => _statusChanged -= value;
        }
    }
}
