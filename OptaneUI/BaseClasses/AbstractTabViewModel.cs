/*
 * Base view model for tabs. Subclasses supply a title, and the base keeps an error header, an
 * error message and a selection flag, raising property-change notifications so bound views
 * refresh.
 */
using Localization.Languages;
using OptaneUI.Balloons;
using OptaneUI.BaseClasses;
using Utils;

namespace OptaneUI.BaseClasses
{
    public abstract class AbstractTabViewModel : AbstractViewModel
    {
        private string _errorMessage;
        private bool _isSelected;
        private string _errorHeader;

        public abstract string Title { get; }

        public string ErrorHeader
        {
            get => _errorHeader;
            set
            {
                _errorHeader = value;
                OnPropertyChanged(nameof(ErrorHeader));
            }
        }

        /// <summary>
        /// The message setter also notifies ShowErrorMessage and ShowErrorIcon, since both are
        /// computed from it. Without those calls, views bound to them would not update.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
                OnPropertyChanged(nameof(ShowErrorMessage));
                OnPropertyChanged(nameof(ShowErrorIcon));
            }
        }

        /// <summary>
        /// Only null hides the error; an empty string still counts as a message.
        /// </summary>
        public bool ShowErrorMessage => ErrorMessage != null;

        /// <summary>
        /// The protected setter has an empty body, so the value always comes from ShowErrorMessage
        /// unless a subclass overrides the getter.
        /// </summary>
        public virtual bool ShowErrorIcon
        {
            get => ShowErrorMessage;
            protected set
            {
            }

        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }
}
