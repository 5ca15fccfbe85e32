/*
 * Mirrors the shared model's status events onto taskbar progress. The constructor subscribes to
 * StatusChanged. Each event then sets a progress fraction from 0 to 1 and a
 * TaskbarItemProgressState for binding.
 */
using System.Windows.Shell;
using OptaneUI.Optane.Models;
using Utils;
using Utils.EventArgs;
using Utils.Enums;

namespace OptaneUI.Main.ViewModels
{
    public class TaskbarItemInfoViewModel : NotifyPropertyChanged
    {
        private double _progress;
        private TaskbarItemProgressState _progressState;

        public TaskbarItemInfoViewModel()
        {
            OptaneModel.Instance.StatusChanged += OnStatusChanged;
        }

        /// <summary>
        /// Progress arrives as a percentage, so 45 becomes 0.45. States are checked in priority
        /// order: Failed shows Error even while a process runs; otherwise no running process clears
        /// the indicator; otherwise indeterminate; else Normal.
        /// </summary>
        private void OnStatusChanged(object sender, OptaneStatusChangedEventArgs args)
        {
            Progress = args.Progress / 100.0;
            if (args.NewStatus == OptaneStatusEnum.Failed)
            {
                ProgressState = TaskbarItemProgressState.Error;
            }
            else if (!args.IsProcessInProgress)
            {
                ProgressState = TaskbarItemProgressState.None;
            }
            else if (args.IsProcessIndeterminate)
            {
                ProgressState = TaskbarItemProgressState.Indeterminate;
            }
            else
            {
                ProgressState = TaskbarItemProgressState.Normal;
            }
        }

        public double Progress
        {
            get => _progress;
            set
            {
                _progress = value;
                OnPropertyChanged(nameof(Progress));
            }
        }

        public TaskbarItemProgressState ProgressState
        {
            get => _progressState;
            set
            {
                // Skips notification when the state is unchanged, whereas Progress notifies on
                // every set.
                if (value == _progressState) return;
                _progressState = value;
                OnPropertyChanged(nameof(ProgressState));
            }
        }
    }
}
