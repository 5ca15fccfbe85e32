// Stand-in for the Hardcodet.Wpf.TaskbarNotification package, which is not served here. Its TaskbarIcon hands on
// to the served package H.NotifyIcon.Wpf, whose TaskbarIcon does the tray work and shows the custom balloons.
using System.Drawing;

namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : H.NotifyIcon.TaskbarIcon
    {
        /// <summary>
        /// Created in code, the icon is put in the tray at once, showing the application icon.
        /// </summary>
        public TaskbarIcon()
        {
            Icon = SystemIcons.Application;
            ForceCreate(false);
        }
    }
}
