using System;
using System.Windows.Controls.Primitives;

namespace WpfResources.Controls
{
    /// <summary>
    /// A popup for help text; at most one is open at a time.
    /// </summary>
    public class HelpPopup : Popup
    {
        private static HelpPopup _openPopup;

        protected override void OnOpened(EventArgs e)
        {
            Hide();
            _openPopup = this;
            base.OnOpened(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (_openPopup == this) _openPopup = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Closes the help popup that is open, if any.
        /// </summary>
        public static void Hide()
        {
            if (_openPopup != null) _openPopup.IsOpen = false;
        }
    }
}
