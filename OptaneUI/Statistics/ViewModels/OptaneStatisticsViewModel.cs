/*
 * View model of the Statistics tab; it supplies only the tab's localized title.
 */
using Localization.Languages;
using OptaneUI.BaseClasses;

namespace OptaneUI.Statistics.ViewModels
{
    /// <summary>
    /// The Statistics tab.
    /// </summary>
    public class OptaneStatisticsViewModel : AbstractTabViewModel
    {
        public override string Title => Resources.STATISTICS;
    }
}
