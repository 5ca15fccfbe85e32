using OptaneUI.BaseClasses;

namespace OptaneUI.Optane.Checker.Views
{
    /// <summary>
    ///     Interaction logic for CheckerOptaneView.xaml
    /// </summary>
    public partial class CheckerOptaneView : AbstractView
    {
        /// <summary>
        /// Its layout comes only from the XAML, and its data from whatever DataContext it is given.
        /// </summary>
        public CheckerOptaneView()
        {
            InitializeComponent();
        }
    }
}
