/*
 * Support-flag check for the CPU. It passes when the first reported status includes the CPU flag,
 * and supplies a failure message and a suggestion formatted with a page reference from resources.
 * The public constructor uses the shared manager singletons.
 */
using Localization.Languages;
using OptaneUI.Optane.Checker.Enums;
using StorageManager;
using StorageModel;
using Utils.Enums;

namespace OptaneUI.Optane.Checker.Models
{
    public class CpuCheckModel : SupportFlagCheckModel
    {
        public override string FailedMessage => Resources.CPU_CHECK_FAILED_MESSAGE;
        public override string Suggestion => string.Format(Resources.CPU_CHECK_SUGGESTION, Resources.INTEL_OPTANE_MEMORY_PAGE);
        protected override OptaneSupportFlag CheckerOptaneSupportFlag => OptaneSupportFlag.CPU;

        internal CpuCheckModel(IMiddlewareManager middlewareManager, ISystemDataManager systemDataManager) : base(middlewareManager, systemDataManager)
        {
        }

        public CpuCheckModel() : this(MiddlewareManager.Instance, SystemDataManager.Instance)
        {
        }
    }
}
