/*
 * Contract for a set of checks, exposing its member checks, an overall status and change
 * notification.
 */
using OptaneUI.Optane.Checker.Enums;
using System;
using System.Collections.Generic;


namespace OptaneUI.Optane.Checker.Models.Interfaces
{
    public interface ICheckerModel
    {
        IEnumerable<ICheckModel> CheckModels { get; }
        CheckStatus Status { get; }
        event EventHandler StatusChanged;
    }
}
