/*
 * The states OptaneModel moves through; Unknown is the default before the first check.
 */
namespace Utils.Enums
{
    public enum OptaneStatusEnum
    {
        Unknown = 0,
        NotSupported,
        Disabled,
        Enabling,
        EnablingRestartNeeded,
        Enabled,
        Disabling,
        DisablingRestartNeeded,
        Failed,
        NotRunningWithErrors
    }
}
