namespace PFHttpInterface.Models
{
    /// <summary>
    /// Value-type fields are nullable so an absent JSON field stays null and JobDeliverValidation
    /// can reject it. VSD and EpsonPrintMode have no rule and stay optional. StartPosition and
    /// Resolution share the Point type.
    /// </summary>
    public class JobDeliver: JobBase
    {
        /// <summary>
        /// 打印结果回调URL
        /// </summary>
        public string StatusHook { get; set; }

        /// <summary>
        /// 打印区域开始位置
        /// </summary>
        public Point StartPosition { get; set; }

        /// <summary>
        /// 打印区域的宽度
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// 打印区域的高度
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// 分辨率
        /// </summary>
        public Point Resolution { get; set; }

        /// <summary>
        /// 通道
        /// </summary>
        public string[] Channels { get; set; }

        /// <summary>
        /// 色深
        /// </summary>
        public int? ColorDeep { get; set; }

        /// <summary>
        /// 喉宽
        /// </summary>
        public int? BytesPerLine { get; set; }

        /// <summary>
        /// 是否双向打印
        /// </summary>
        public bool? BiDirectional { get; set; }

        /// <summary>
        /// 扫描次数
        /// </summary>
        public int? Passes { get; set; }

        /// <summary>
        /// VSD 延时,可选参数
        /// </summary>
        public int? VSD { get; set; }

        /// <summary>
        /// Epson 打印模式,可选参数
        /// </summary>
        public int? EpsonPrintMode { get; set; }
    }
}
