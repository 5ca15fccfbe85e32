/*
 * View model of the Optane tab. It builds the checker view model over the same model and copies
 * the model's error into the tab's header and message each time a status change lands on Failed or
 * NotRunningWithErrors.
 */
using Localization.Languages;
using OptaneUI.BaseClasses;
using OptaneUI.Optane.Checker.ViewModels;
using OptaneUI.Optane.Models;
using Utils.Enums;
using Utils.EventArgs;

namespace OptaneUI.Optane.ViewModels
{
    /// <summary>
    /// The Optane tab: the checks, and the model's error while it has failed.
    /// </summary>
    public class MainOptaneViewModel : AbstractTabViewModel
    {
        private readonly IOptaneModel _model;

        public override string Title => Resources.OPTANE_MEMORY;

        public CheckerOptaneViewModel CheckerVm { get; }

        public MainOptaneViewModel() : this(OptaneModel.Instance)
        {
        }

        internal MainOptaneViewModel(IOptaneModel model)
        {
            _model = model;
            CheckerVm = new CheckerOptaneViewModel(model);
            _model.StatusChanged += ModelOnStatusChanged;
        }

        /// <summary>
        /// Any other status clears both values, so a later successful request hides an old error.
        /// It runs on whichever thread raised StatusChanged.
        /// </summary>
        private void ModelOnStatusChanged(object sender, OptaneStatusChangedEventArgs e)
        {
            var failed = e.NewStatus == OptaneStatusEnum.Failed || e.NewStatus == OptaneStatusEnum.NotRunningWithErrors;
            ErrorHeader = failed ? Resources.OPTANE_MESSAGE_FATAL_ERROR : null;
            ErrorMessage = failed ? _model.ErrorMessage : null;
        }
    }
}
