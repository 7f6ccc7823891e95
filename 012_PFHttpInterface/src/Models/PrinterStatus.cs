namespace PFHttpInterface.Models
{
    /// <summary>
    /// Event holds a PrinterEvent name, as TestHelper sends it via ToString.
    /// </summary>
    public class PrinterStatus
    {
        /// <summary>
        /// 打印机事件
        /// </summary>
        public string Event { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 本地化语言
        /// </summary>
        public string Localized { get; set; }
    }
}
