using OptaneUI.BaseClasses;
using OptaneUI.Optane.Models;

namespace OptaneUI.Optane.ViewModels
{
    /// <summary>
    /// Base of the view models that read the Optane model they were given.
    /// </summary>
    public abstract class AbstractOptaneViewModel : AbstractViewModel
    {
        protected IOptaneModel Model { get; }

        protected AbstractOptaneViewModel(IOptaneModel model)
        {
            Model = model;
        }
    }
}
