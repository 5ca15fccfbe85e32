/*
 * Code-behind for a balloon control. Its close-command handler forwards to the bound view model's
 * CloseBalloonCommand. It also forces command requery once the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OptaneUI.Balloons
{
    /// <summary>
    ///     Interaction logic for BalloonControl.xaml
    /// </summary>
    public partial class BalloonControl : UserControl
    {
        public BalloonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing when DataContext is not a BalloonViewModel or its command is null, and
        /// always passes a null parameter.
        /// </summary>
        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            (DataContext as BalloonViewModel)?.CloseBalloonCommand?.Execute(null);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //WPF bug - https://stackoverflow.com/questions/34425055/wpf-wpftoolkit-checkbox-command-not-firing/34425553
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
