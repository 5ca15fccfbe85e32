using Utils.Enums;

namespace Utils.EventArgs
{
    public class OptaneStatusChangedEventArgs : System.EventArgs
    {
        public OptaneStatusEnum OldStatus { get; }

        public OptaneStatusEnum NewStatus { get; }

        /// <summary>
        /// Progress in percent, 0 to 100.
        /// </summary>
        public uint Progress { get; }

        public bool IsProcessInProgress =>
            NewStatus == OptaneStatusEnum.Enabling || NewStatus == OptaneStatusEnum.Disabling;

        /// <summary>
        /// A process that has not reported any progress yet.
        /// </summary>
        public bool IsProcessIndeterminate => IsProcessInProgress && Progress == 0;

        public OptaneStatusChangedEventArgs(OptaneStatusEnum oldStatus, OptaneStatusEnum newStatus, uint progress)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
            Progress = progress;
        }
    }
}
