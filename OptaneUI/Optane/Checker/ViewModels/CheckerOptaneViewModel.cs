/*
 * Creates one CheckViewModel per check in the model's checker. ToList runs this once, so the same
 * instances and their event subscriptions persist across enumerations.
 */
using System.Collections.Generic;
using System.Linq;
using OptaneUI.Optane.Models;
using OptaneUI.Optane.ViewModels;

namespace OptaneUI.Optane.Checker.ViewModels
{
    public class CheckerOptaneViewModel : AbstractOptaneViewModel
    {
        public IEnumerable<CheckViewModel> CheckViewModels { get; }

        public CheckerOptaneViewModel(IOptaneModel model) : base(model)
        {
            CheckViewModels =
                model.CheckerModel.CheckModels.Select(checkModel => new CheckViewModel(checkModel)).ToList();
        }
    }
}
