/*
 * Start window code-behind: it only loads its markup, passing a dispatcher synchronization context
 * to the DraggableNotClosableWindow base.
 */
using System.Windows;
using System.Windows.Threading;
using OptaneUI.Balloons;
using WpfResources.Controls;

namespace OptaneUI.Main.Views
{
    /// <summary>
    ///     Interaction logic for StartWindow.xaml
    /// </summary>
    public partial class StartWindow : DraggableNotClosableWindow
    {
        public StartWindow() : base(new DispatcherSynchronizationContext(Application.Current.Dispatcher))
        {
            InitializeComponent();
        }
    }
}
