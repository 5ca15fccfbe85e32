/*
 * Warning control exposing two dependency properties, a button caption and the command for its
 * button. Both default to null and are meant to be set from markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OptaneUI.Optane.Controls
{
    /// <summary>
    ///     Interaction logic for ProceedWarning.xaml
    /// </summary>
    public partial class ProceedWarning : UserControl
    {
        public static readonly DependencyProperty ButtonCaptionProperty =
            DependencyProperty.Register("ButtonCaption", typeof(string), typeof(ProceedWarning), new PropertyMetadata(null));

        public string ButtonCaption
        {
            get => (string)GetValue(ButtonCaptionProperty);
            set => SetValue(ButtonCaptionProperty, value);
        }

        /// <summary>
        /// Registered on ProceedWarning with a null default, so a host must assign a command for
        /// the button to have one.
        /// </summary>
        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register("ButtonCommand", typeof(ICommand), typeof(ProceedWarning), new PropertyMetadata(null));

        public ICommand ButtonCommand
        {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public ProceedWarning()
        {
            InitializeComponent();
        }
    }
}
