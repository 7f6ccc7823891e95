namespace PFHttpInterface.Models
{
    /// <summary>
    /// Model bound by the abort, pause and resume routes, which carry only the job GUID.
    /// </summary>
    public class JobBase
    {
        /// <summary>
        /// 打印任务唯一标识
        /// </summary>
        public string JobGUID { get; set; }
    }
}
