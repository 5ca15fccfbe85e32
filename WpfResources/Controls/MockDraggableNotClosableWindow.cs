/*
 * Test double that records calls as flags instead of showing anything; ShowOnTop and Hide only
 * toggle IsVisible, and Close sets only IsClosed, leaving IsVisible unchanged.
 */
namespace WpfResources.Controls
{
    internal class MockDraggableNotClosableWindow<T> : IDraggableNotClosableWindow
    {
        public bool IsClosed { get; private set; }
        public bool IsVisible { get; private set; }
        public object DataContext { get; set; }

        public void ShowOnTop()
        {
            IsVisible = true;
        }

        public void Hide()
        {
            IsVisible = false;
        }

        public void Close()
        {
            IsClosed = true;
        }
    }
}
