namespace PFHttpInterface.Pipelines
{
    public class ResponseModel
    {
        /// <summary>
        /// Needed by object initializers such as the one in ExceptionFilter.
        /// </summary>
        public ResponseModel()
        { }

        /// <summary>
        /// The second positional argument is the error code, not the localized text.
        /// </summary>
        public ResponseModel(string msg, string errorCode = null, string localString = null)
        {
            Message = msg;
            Localized = localString;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// 出错信息 必须
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// 本地化语言
        /// </summary>
        public string Localized { get; set; }
    }
}
