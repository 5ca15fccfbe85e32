/*
 * Root view model for the main window. It exposes the product title from assembly metadata and the
 * current menu tab. It also holds one instance each of the taskbar, main, statistics and about
 * view models, all created with the object.
 */
using OptaneUI.About.ViewModels;
using OptaneUI.BaseClasses;
using OptaneUI.Optane.ViewModels;
using OptaneUI.Statistics.ViewModels;
using Utils;
using WpfResources.Controls;

namespace OptaneUI.Main.ViewModels
{
    public class MainViewModel : AbstractViewModel
    {
        private TreeViewMenuItem _currentTab;

        public string Title => AssemblyHelper.Instance.AssemblyProduct;

        public TreeViewMenuItem CurrentTab
        {
            get => _currentTab;
            set
            {
                _currentTab = value;
                OnPropertyChanged(nameof(CurrentTab));
            }
        }

        public TaskbarItemInfoViewModel TaskbarViewModel { get; } = new TaskbarItemInfoViewModel();

        /// <summary>
        /// Created with IsSelected already true, unlike the other child view models here.
        /// </summary>
        public MainOptaneViewModel OptaneVm { get; } = new MainOptaneViewModel{IsSelected=true};

        public OptaneStatisticsViewModel StatisticsVm { get; } = new OptaneStatisticsViewModel();

        public AboutViewModel AboutVm { get; } = new AboutViewModel();
    }
}
