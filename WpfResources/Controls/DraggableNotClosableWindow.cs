/*
 * Base class for borderless, transparent WPF windows that are dragged with the left mouse button
 * and only hide when closed. The static constructor sets the style defaults, OnInitialized wires
 * four handlers, and ShowOnTop shows the window through the synchronization context given at
 * construction. Interface members forward to the Window members.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WpfResources.Controls
{
    public abstract class DraggableNotClosableWindow : Window, IDraggableNotClosableWindow
    {
        private readonly System.Threading.SynchronizationContext _synchronizationContext;

        /// <summary>
        /// WPF requires WindowStyle.None whenever AllowsTransparency is true, so these two defaults
        /// must change together.
        /// </summary>
        static DraggableNotClosableWindow()
        {
            AllowsTransparencyProperty.OverrideMetadata(typeof(DraggableNotClosableWindow),
                new FrameworkPropertyMetadata(true));
            BackgroundProperty.OverrideMetadata(typeof(DraggableNotClosableWindow),
                new FrameworkPropertyMetadata(Brushes.Transparent));
            WindowStyleProperty.OverrideMetadata(typeof(DraggableNotClosableWindow),
                new FrameworkPropertyMetadata(WindowStyle.None));
            ResizeModeProperty.OverrideMetadata(typeof(DraggableNotClosableWindow),
                new FrameworkPropertyMetadata(ResizeMode.CanMinimize));
            UseLayoutRoundingProperty.OverrideMetadata(typeof(DraggableNotClosableWindow),
                new FrameworkPropertyMetadata(true));
        }

        protected DraggableNotClosableWindow(System.Threading.SynchronizationContext synchronizationContext)
        {
            _synchronizationContext = synchronizationContext;
        }

        /// <summary>
        /// In the tunneling preview pass any left click first calls HelpPopup.Hide; the bubbling
        /// MouseLeftButtonDown then drags.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            MouseLeftButtonDown += Window_OnMouseDown;
            Closing += MainWindow_OnClosing;
            PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
            Deactivated += OnDeactivated;
        }

        private void OnDeactivated(object sender, EventArgs eventArgs)
        {
            HelpPopup.Hide();
        }

        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            HelpPopup.Hide();
            // Leaving the event unhandled lets it reach MouseLeftButtonDown, so dragging still
            // works.
            mouseButtonEventArgs.Handled = false;
        }

        /// <summary>
        /// Cancelling keeps the window for reuse; Close also raises Closing, so an explicit Close
        /// ends in Hide unless a subclass overrides this.
        /// </summary>
        protected virtual void MainWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        private void Window_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is pressed.
            if (e.LeftButton != MouseButtonState.Pressed) return;

            DragMove();
        }

        public virtual void ShowOnTop()
        {
            // Send runs synchronously, so a caller on another thread waits until the window is
            // shown.
            _synchronizationContext.Send(param =>
            {
                ShowOptaneUiInternal();
            }, null);
        }

        private void ShowOptaneUiInternal()
        {
            Show();
            // Restores a minimized window; toggling Topmost brings it forward without pinning it
            // above other windows.
            WindowState = WindowState.Normal;
            Topmost = true;
            Topmost = false;
        }

        bool IDraggableNotClosableWindow.IsVisible => IsVisible;

        object IDraggableNotClosableWindow.DataContext { get { return DataContext; } set { DataContext = value; } }

        void IDraggableNotClosableWindow.Hide()
        {
            Hide();
        }

        void IDraggableNotClosableWindow.Close()
        {
            Close();
        }
    }
}
