/*
 * Defines an exception raised when no suitable data provider is found, carrying a fixed message.
 */
using System;
using StorageModel;
using System.ComponentModel.Composition;

namespace StorageManager
{
    public class DataProviderNotFoundException : Exception
    {
        public DataProviderNotFoundException() : base("Could not find suitable data provider for Intel® Optane™ Memory.")
        {
        }

        /// <summary>
        /// The reason is appended after the fixed text, and a null reason formats as empty.
        /// </summary>
        public DataProviderNotFoundException(string reason) : base(string.Format("Could not find suitable data provider for Intel® Optane™ Memory. Reason: {0}", reason))
        {
        }
    }
}
