/*
 * Contract for a popup view model with a title, a result flag, a close command and a close event.
 */
using System;
using WpfResources.Utils;

namespace OptaneUI.Optane.Enabling.ViewModels
{
    public interface IPopupWithEventsViewModel
    {
       
        string Title { get; }

        bool DialogResult { get; set; }

        RelayCommand ClosePopupCommand { get; }

        event EventHandler PopupClose;
    }
}
