/*
 * Window operations abstracted so callers can use a real or mock window.
 */
namespace WpfResources.Controls
{
    public interface IDraggableNotClosableWindow
    {
        bool IsVisible { get; }
        object DataContext { get; set; }
        void ShowOnTop();
        void Hide();
        void Close();
    }
}
