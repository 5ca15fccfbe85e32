/*
 * Binding data for one tray balloon: text and visibility flags set by the notifier, a close
 * command it supplies, and a fixed reboot command.
 */
using System.Windows.Input;
using OptaneUI.Optane.Models;
using Utils;
using WpfResources.Utils;

namespace OptaneUI.Balloons
{
    public class BalloonViewModel : NotifyPropertyChanged
    {
        #region text property
        public string Header { get; set; }

        public string Message { get; set; }
        
        public bool IsRestartButtonVisible { get; set; }

        public bool IsErrorIconVisible { get; set; }
        #endregion
        #region command
        /// <summary>
        /// Every balloon's reboot goes through the shared OptaneModel.
        /// </summary>
        public ICommand RebootCommand { get; } = new RelayCommand(o => { OptaneModel.Instance.Reboot(); });
        public ICommand CloseBalloonCommand { get; set; }
        #endregion
        public string Title => AssemblyHelper.Instance.AssemblyProduct;
    }
}
