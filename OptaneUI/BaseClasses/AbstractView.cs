/*
 * Empty base class for views, adding nothing to UserControl.
 */
using System.Windows.Controls;

namespace OptaneUI.BaseClasses
{
    public abstract class AbstractView : UserControl
    {
    }
}
