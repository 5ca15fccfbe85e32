using System.Windows.Controls;

namespace WpfResources.Controls
{
    /// <summary>
    /// An entry of the main window's tab menu.
    /// </summary>
    public class TreeViewMenuItem : TreeViewItem
    {
    }
}
