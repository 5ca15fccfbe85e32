using System.Windows.Controls;
using OptaneUI.BaseClasses;

namespace OptaneUI.About.Views
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : AbstractView
    {
        /// <summary>
        /// Only loads the XAML; behaviour comes from the AbstractView base.
        /// </summary>
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
