/*
 * Shows custom tray balloons when the shared Optane model reports certain status changes, and
 * raises UserClicked when a balloon is clicked. Each qualifying change builds a BalloonViewModel
 * and queues a BalloonControl onto the UI dispatcher, which the TaskbarIcon fades in for a fixed
 * timeout. Nothing appears until ShowNotifications is set to true.
 */
using System;
using System.Windows;
using Hardcodet.Wpf.TaskbarNotification;
using OptaneUI.Optane.Models;
using Utils.EventArgs;
using Utils.Enums;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Localization.Languages;
using WpfResources.Utils;

namespace OptaneUI.Balloons
{
    public class BalloonUserNotifier
    {
        /// <summary>
        /// Timeout in milliseconds passed to ShowCustomBalloon, so 7000 keeps a balloon up for
        /// seven seconds.
        /// </summary>
        private const int BALLOON_TIMEOUT = 7000;

        private readonly TaskbarIcon _icon;

        public event EventHandler UserClicked;

        public BalloonUserNotifier(TaskbarIcon icon)
        {
            _icon = icon;
            // The subscription is made at construction, so status changes arrive at once but are
            // dropped while ShowNotifications is false.
            OptaneModel.Instance.StatusChanged += StatusChanged;
        }

        public bool ShowNotifications { get; set; }

        /// <summary>
        /// A click closes the current balloon first and then notifies listeners.
        /// </summary>
        private void OnMouseClick(object s, MouseButtonEventArgs a)
        {
            _icon?.CloseBalloon();
            UserClicked?.Invoke(this, System.EventArgs.Empty);
        }

        private void StatusChanged(object sender, OptaneStatusChangedEventArgs e)
        {
            if (!ShowNotifications) return;

            switch (e.NewStatus)
            {
                // A restart-needed status equal to the previous one returns early, so repeated
                // reports of the same state show one balloon rather than one per report.
                case OptaneStatusEnum.EnablingRestartNeeded when
                e.NewStatus.Equals(e.OldStatus):
                    return;
                case OptaneStatusEnum.EnablingRestartNeeded:
                    ShowBalloon(new BalloonViewModel
                    {
                        CloseBalloonCommand = new RelayCommand(CloseBalloon),
                        Header = Resources.OPERATION_COMPLETED,
                        Message = Resources.REBOOT_INFORMATION,
                        IsRestartButtonVisible = true,
                        IsErrorIconVisible = false
                    });
                    break;
                case OptaneStatusEnum.DisablingRestartNeeded when
                e.NewStatus.Equals(e.OldStatus):
                    return;
                case OptaneStatusEnum.DisablingRestartNeeded:
                    ShowBalloon(new BalloonViewModel
                    {
                        CloseBalloonCommand = new RelayCommand(CloseBalloon),
                        Header = Resources.OPERATION_COMPLETED,
                        Message = Resources.REBOOT_INFORMATION,
                        IsRestartButtonVisible = true,
                        IsErrorIconVisible = false
                    });
                    break;
                // The error balloon hides the restart button and shows the error icon, inviting
                // the user to click for details.
                case OptaneStatusEnum.NotRunningWithErrors:
                    ShowBalloon(new BalloonViewModel
                    {
                        CloseBalloonCommand = new RelayCommand(CloseBalloon),
                        Header = Resources.OPTANE_MESSAGE_FATAL_ERROR,
                        Message = Resources.CLICK_FOR_DETAILS,
                        IsRestartButtonVisible = false,
                        IsErrorIconVisible = true
                    });
                    break;
                // Any other status produces no balloon.
                default:
                    return;
            }


        }

        private void ShowBalloon(BalloonViewModel viewModel)
        {
            // A WPF control must be created on the UI thread, so construction and display are
            // queued on the application dispatcher rather than run on the event's thread.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                var balloon = new BalloonControl()
                {
                    DataContext = viewModel
                };
                balloon.MouseLeftButtonUp += OnMouseClick;
                _icon?.ShowCustomBalloon(balloon, PopupAnimation.Fade, BALLOON_TIMEOUT);
            }));
        }

        private void CloseBalloon(object o)
        {
            _icon?.CloseBalloon();
        }
    }
}
