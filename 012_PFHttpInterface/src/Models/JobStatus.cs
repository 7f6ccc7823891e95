/*
 * Carries a job's reported status, progress, error text, error code and localized text on top of
 * JobBase's shared fields.
 */
namespace PFHttpInterface.Models
{
    public class JobStatus : JobBase
    {
        public Status Status { get; set; }
        /// <summary>
        /// 进度
        /// </summary>
        public double Progress { get; set; }

        public string Error { get; set; }

        public string ErrorCode { get; set; }
        /// <summary>
        /// 本地化
        /// </summary>
        public string Localized { get; set; }
    }
}
