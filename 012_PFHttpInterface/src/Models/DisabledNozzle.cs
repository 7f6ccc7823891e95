namespace PFHttpInterface.Models
{
    /// <summary>
    /// 打印头故障喷嘴
    /// </summary>
    public class DisabledNozzle
    {
        /// <summary>
        /// 颜色
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// 打印头
        /// </summary>
        public int? Head { get; set; }
        /// <summary>
        /// 阵列
        /// </summary>
        public int? Array { get; set; }
        /// <summary>
        /// 行
        /// </summary>
        public int? Row { get; set; }
        /// <summary>
        /// 列
        /// </summary>
        public int? Column { get; set; }
    }
}
