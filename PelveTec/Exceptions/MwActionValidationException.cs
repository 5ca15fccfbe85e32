/*
 * Exception for validation failures that can also carry an UpdateReasonDomain value in ActionName.
 */
using StorageCommon;
using System;

namespace PelveTec.Exceptions
{
    public class MwActionValidationException : Exception
    {
        /// <summary>
        /// Set only by the constructor taking an UpdateReasonDomain; the other constructors leave
        /// its default unless assigned later.
        /// </summary>
        public UpdateReasonDomain ActionName { get; set; }

        public MwActionValidationException(string message)
            : base(message)
        {
        }

        public MwActionValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public MwActionValidationException(UpdateReasonDomain actionName, string message)
            : base(message)
        {
            this.ActionName = actionName;
        }
    }
}
