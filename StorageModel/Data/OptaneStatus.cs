/*
 * The machine's Optane support flags and on/off state, as the middleware reports them.
 */
using Utils.Enums;

namespace StorageModel.Data
{
    public class OptaneStatus
    {
        public OptaneSupportFlag OptaneSupport { get; set; }
        public bool IsEnabled { get; set; }
    }
}
