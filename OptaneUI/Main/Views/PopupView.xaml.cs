/*
 * Question dialog: OK and Cancel set DialogResult to true or false, which closes a window shown
 * with ShowDialog. The base closing handler is overridden to do nothing.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WpfResources.Controls;

namespace OptaneUI.Main.Views
{
    /// <summary>
    ///     Interaction logic for PopupView.xaml
    /// </summary>
    public partial class PopupView : DraggableNotClosableWindow
    {
        public PopupView() : base(new DispatcherSynchronizationContext(Application.Current.Dispatcher))
        {
            InitializeComponent();
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        /// <summary>
        /// Replaces the base class's closing handler with an empty one, so none of the base
        /// behavior on closing runs for this window.
        /// </summary>
        protected override void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            //do nothing
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
