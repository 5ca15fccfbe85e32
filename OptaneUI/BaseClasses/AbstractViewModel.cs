/*
 * Empty base for view models; property-change notification comes from NotifyPropertyChanged.
 */
using Utils;

namespace OptaneUI.BaseClasses
{
    public abstract class AbstractViewModel : NotifyPropertyChanged
    {
    }
}
