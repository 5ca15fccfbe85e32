namespace PSI
{
    /// <summary>
    /// One error the middleware answers to a request.
    /// </summary>
    public class MwError
    {
        public int ErrorCode { get; }
        public string ErrorType { get; }
        public string ErrorMessage { get; }

        public MwError(int errorCode, string errorType, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorType = errorType;
            ErrorMessage = errorMessage;
        }
    }
}
