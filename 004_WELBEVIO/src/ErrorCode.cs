namespace WELBEVIO
{
    /// <summary>
    /// The board error code of an error-code message, split into its parts: code in the low byte,
    /// cause in the next, action in the third.
    /// </summary>
    public class SErrorCode
    {
        public int nErrorCode;
        public int nErrorCause;
        public int nErrorAction;

        public SErrorCode(int errorCode)
        {
            nErrorCode = errorCode & 0xFF;
            nErrorCause = (errorCode >> 8) & 0xFF;
            nErrorAction = (errorCode >> 16) & 0xFF;
        }
    }

    public enum ErrorCause
    {
        PRINT_ERROR_CAUSE_SETJETCONDITION = 1,
    }

    public enum ErrorAction
    {
        PRINT_ERROR_ACTION_SETJETCONDITION = 1,
    }

    public enum CommandID
    {
        COMMAND_CLEAN_ERROR_STATUS = 1,
    }
}
