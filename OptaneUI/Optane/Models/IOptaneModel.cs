/*
 * Contract for the model that drives Optane state: status and progress, error details, the
 * checker, the system disk and its filtered disk pairs, plus asynchronous validation, enable and
 * disable operations and a reboot. Listeners learn of status and disk changes through events.
 */
using OptaneUI.Optane.Checker.Models.Interfaces;
using StorageModel.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Utils;
using Utils.Enums;
using Utils.EventArgs;

namespace OptaneUI.Optane.Models
{
    public interface IOptaneModel
    {
        OptaneStatusEnum Status { get; set; }

        uint Progress { get; set; }

        string ErrorMessage { get; }

        ICheckerModel CheckerModel { get; }

        Disk SystemDisk { get; }

        IEnumerable<DiskPair> FilteredDiskPairsWithSystemDisk();

        event EventHandler<OptaneStatusChangedEventArgs> StatusChanged;
        event EventHandler DisksChanged;
        ErrorType ErrorType { get; }

        Task CheckerValidation();
        Task EnableOptane(uint optaneDiskId, uint dataDiskId);
        Task DisableOptane();
        void Reboot();
    }

}
