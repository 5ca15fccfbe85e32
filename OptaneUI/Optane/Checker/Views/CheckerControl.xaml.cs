/*
 * User control exposing a Checks dependency property, a collection of check view models for use
 * from its markup.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using OptaneUI.Optane.Checker.ViewModels;

namespace OptaneUI.Optane.Checker.Views
{
    /// <summary>
    ///     Interaction logic for CheckerControl.xaml
    /// </summary>
    public partial class CheckerControl : UserControl
    {
        #region WPF fields

        /// <summary>
        /// The default collection lives in the static metadata, so every control without an
        /// assigned value shares that single instance.
        /// </summary>
        public static readonly DependencyProperty ChecksProperty =
            DependencyProperty.Register("Checks", typeof(ObservableCollection<CheckViewModel>), typeof(CheckerControl),
                new PropertyMetadata(new ObservableCollection<CheckViewModel>()));

        public ObservableCollection<CheckViewModel> Checks
        {
            get => (ObservableCollection<CheckViewModel>)GetValue(ChecksProperty);
            set
            {
                SetValue(ChecksProperty, value);
            }
        }

        #endregion

        public CheckerControl()
        {
            InitializeComponent();
        }
    }
}
