/*
 * Outcome of a check: passed, failed, or not yet known.
 */
namespace OptaneUI.Optane.Checker.Enums
{
    public enum CheckStatus
    {
        Passed = 0,
        Failed = 1,
        Unknown = 2
    }
}
