/*
 * Wraps MwError values as readable lines, one per error, each with its code, type and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PSI;

namespace PelveTec.Exceptions
{
    public class MwActionException : Exception
    {
        public IEnumerable<string> ErrorList { get; }

        public MwActionException(IEnumerable<MwError> errorList)
        {
            // Select is deferred, so the lines are rebuilt each time ErrorList is enumerated.
            ErrorList = errorList.Select(e =>
                "Error code: " + e.ErrorCode + ". Error type: " + e.ErrorType + ". Error message: " + e.ErrorMessage);
        }
    }  
}
