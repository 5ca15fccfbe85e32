/*
 * Wraps one check model for display. Message and suggestion are copied once at construction, while
 * status is copied and then kept in sync through the model's StatusChanged event.
 */
using OptaneUI.Optane.Checker.Enums;
using OptaneUI.Optane.Checker.Models.Interfaces;
using Utils;

namespace OptaneUI.Optane.Checker.ViewModels
{
    public class CheckViewModel : NotifyPropertyChanged
    {
        private CheckStatus _status;

        private readonly ICheckModel _checkModel;

        public CheckViewModel(ICheckModel checkModel)
        {
            _checkModel = checkModel;
            Suggestion = _checkModel.Suggestion;
            // Only null turns this off; an empty string still counts as available.
            IsSuggestionAvailable = Suggestion != null;
            Message = _checkModel.FailedMessage;
            Status = _checkModel.Status;
            _checkModel.StatusChanged += CheckModelOnStatusChanged;
        }

        private void CheckModelOnStatusChanged(object sender, System.EventArgs eventArgs)
        {
            Status = _checkModel.Status;
        }

        public bool IsSuggestionAvailable { get; }

        /// <summary>
        /// Only failed checks are visible; Passed and Unknown hide the check.
        /// </summary>
        public bool IsCheckVisible => Status == CheckStatus.Failed;

        public string Message { get; }

        public string Suggestion { get; }

        public CheckStatus Status
        {
            get => _status;
            private set
            {
                // There is no equality check, so every model event re-notifies both properties.
                _status = value;
                OnPropertyChanged(nameof(Status));
                OnPropertyChanged(nameof(IsCheckVisible));
            }
        }
    }
}
