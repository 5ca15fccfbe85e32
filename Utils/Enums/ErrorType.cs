namespace Utils.Enums
{
    /// <summary>
    /// The kind of error the Optane model last reported.
    /// </summary>
    public enum ErrorType
    {
        None = 0,
        /// <summary>
        /// The middleware found no data provider when it was started.
        /// </summary>
        DataProviderNotFound,
        /// <summary>
        /// The middleware refused a request.
        /// </summary>
        MiddlewareRequestFailed
    }
}
