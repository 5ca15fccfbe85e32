using System.Collections.Generic;
using PelveTec.Exceptions;
using StorageCommon;
using StorageManager;

namespace PelveTec.Actions
{
    /// <summary>
    /// One request to the middleware: its parameters are checked, then sent as a dictionary.
    /// </summary>
    public abstract class MwAction
    {
        protected abstract UpdateReasonDomain ActionName { get; }

        /// <summary>
        /// Throws MwActionValidationException when a parameter cannot be sent.
        /// </summary>
        protected abstract void VerifyParameters();

        protected abstract Dictionary<string, object> CreateParametersDictionary();

        public void Execute()
        {
            VerifyParameters();
            var errors = MiddlewareManager.Instance.Execute(CreateParametersDictionary());
            if (errors.Count > 0)
            {
                throw new MwActionException(errors);
            }
        }
    }
}
