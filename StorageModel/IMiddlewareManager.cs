using System;
using System.Collections.Generic;
using PSI;

namespace StorageModel
{
    /// <summary>
    /// The storage middleware as the program uses it.
    /// </summary>
    public interface IMiddlewareManager
    {
        /// <summary>
        /// Raised by Initialize once the middleware runs, before SystemData is filled.
        /// </summary>
        event EventHandler MiddlewareInitialized;

        void Initialize();

        /// <summary>
        /// Sends one request; the list is empty when the middleware did it.
        /// </summary>
        List<MwError> Execute(Dictionary<string, object> request);

        void Reboot();
    }
}
