using System.Collections.Generic;
using OptaneUI.About.Copyright;
using OptaneUI.About.Models;
using WpfResources.Utils;

namespace OptaneUI.About.ViewModels
{
    public class AboutViewModel : BaseClasses.AbstractTabViewModel
    {
        private readonly AboutModel _model;

        public override string Title => Localization.Languages.Resources.ABOUT;

        public char IconText => '\xE902';

        public string FullName => $"{_model.Name} {_model.Version}";

        public string Copyright => _model.Copyright;

        /// <summary>
        /// Empty text for official builds doubles as the visibility flag below, so the two
        /// properties stay in step.
        /// </summary>
        public string UnofficialBuildString => _model.IsUnofficial
            ? "Unofficial build: not for public release!"
            : string.Empty;

        public bool IsUnofficialBuildStringVisible => !string.IsNullOrEmpty(UnofficialBuildString);

        public List<CopyrightNotice> CopyrightNotices => _model.CopyrightNotices;

        public string HelpString => string.Format(Localization.Languages.Resources.ABOUT_TAB_HELP_STRING,
                                     Localization.Languages.Resources.INTEL_OPTANE_MEMORY_PAGE);

        /// <summary>
        /// This form builds its own model; the other overload accepts a model from the caller.
        /// </summary>
        public AboutViewModel() : this(new AboutModel())
        {
        }

        public AboutViewModel(AboutModel aboutModel)
        {
            _model = aboutModel;
        }
    }
}
