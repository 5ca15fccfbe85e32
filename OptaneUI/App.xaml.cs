using System.Windows;
using Hardcodet.Wpf.TaskbarNotification;
using OptaneUI.Balloons;
using OptaneUI.Main.ViewModels;
using OptaneUI.Main.Views;
using OptaneUI.Optane.Models;

namespace OptaneUI
{
    /// <summary>
    ///     Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Shows the start window while the machine is checked, then the main window; the tray icon's
        /// balloons lead back to the main window.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var startWindow = new StartWindow { DataContext = new StartViewModel() };
            startWindow.ShowOnTop();

            var mainWindow = new MainWindow { DataContext = new MainViewModel() };
            var notifier = new BalloonUserNotifier(new TaskbarIcon()) { ShowNotifications = true };
            notifier.UserClicked += (sender, args) => mainWindow.ShowOnTop();

            await OptaneModel.Instance.CheckerValidation();

            startWindow.Hide();
            mainWindow.ShowOnTop();
        }
    }
}
