/*
 * Main window code-behind, built on a synchronization context for the application dispatcher, with
 * close and minimize command handlers that mark their events handled.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using WpfResources.Controls;

namespace OptaneUI.Main.Views
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public sealed partial class MainWindow
    {
        public MainWindow() : base(new DispatcherSynchronizationContext(Application.Current.Dispatcher))
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing only hides the window, so the window object and its bound view models stay alive
        /// and can be shown again.
        /// </summary>
        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            Hide();
        }

        private void MinimizeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            WindowState = WindowState.Minimized;
        }
    }
}
