/*
 * Support-flag check for the OS. It passes when the first reported status includes the OS flag,
 * and reads its failure message and formatted suggestion from resources on each access. The
 * internal constructor accepts other managers.
 */
using Localization.Languages;
using OptaneUI.Optane.Checker.Enums;
using StorageManager;
using StorageModel;
using Utils.Enums;

namespace OptaneUI.Optane.Checker.Models
{
    public class OsCheckModel : SupportFlagCheckModel
    {
        public override string FailedMessage => Resources.OS_CHECK_FAILED_MESSAGE;
        public override string Suggestion => string.Format(Resources.OS_CHECK_SUGGESTION, Resources.INTEL_OPTANE_MEMORY_PAGE);
        protected override OptaneSupportFlag CheckerOptaneSupportFlag => OptaneSupportFlag.OS;

        internal OsCheckModel(IMiddlewareManager middlewareManager, ISystemDataManager systemDataManager) : base(middlewareManager, systemDataManager)
        {
        }

        public OsCheckModel() : this(MiddlewareManager.Instance, SystemDataManager.Instance)
        {
        }
    }
}
