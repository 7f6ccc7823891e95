using PFHttpInterface.Models;

namespace PFHttpInterface.Modules
{
    public class JobModule : BaseModule
    {

        public static HandleRequest<JobDeliver> StartJob { get; set; }

        public static HandleRequest<JobBase> AbortJob { get; set; }

        public static HandleRequest<JobBase> PauseJob { get; set; }

        public static HandleRequest<JobBase> ResumeJob { get; set; }

        /// <summary>
        /// 构造函数注册URL
        /// </summary>
        public JobModule()
        {
            //将请求转交给上层，传入自动验证Model方法
            Post[Config.GetString("JobDelivery")] = param => ValidateParamAndProcess(StartJob);
            // Abort uses DELETE and pause and resume use GET, so JobGUID must come from something
            // Bind reads for those verbs, such as the query string.
            Delete[Config.GetString("AbortJob")] = param => ValidateParamAndProcess(AbortJob);
            Get[Config.GetString("PauseJob")] = param => ValidateParamAndProcess(PauseJob);
            Get[Config.GetString("ResumeJob")] = param => ValidateParamAndProcess(ResumeJob);                 
        }
    }
}
