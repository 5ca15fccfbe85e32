/*
 * Contract for one check: its current status, a failure message, a suggestion, and change
 * notification.
 */
using OptaneUI.Optane.Checker.Enums;
using System;


namespace OptaneUI.Optane.Checker.Models.Interfaces
{
    public interface ICheckModel
    {
        event EventHandler StatusChanged;
   
        CheckStatus Status { get; }
        string FailedMessage { get; }
        string Suggestion { get; }


    }
}
