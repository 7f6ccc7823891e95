using Newtonsoft.Json;
using Nancy;
using Nancy.Validation;
using PFHttpInterface.Pipelines;
using System.IO;
using System.Text;
using Nancy.ModelBinding;

namespace PFHttpInterface.Modules
{
    public class BaseModule : NancyModule
    {
        /// <summary>
        /// 验证参数，执行处理业务逻辑函数
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="action"></param>
        /// <returns></returns>
        protected object ValidateParamAndProcess<TModel>(HandleRequest<TModel> action)
        {
            // Bound for every route; the disablednozzles branch below replaces it with a Json.NET
            // parse of the raw body.
            var model = this.Bind<TModel>();

            //强制处理 DisabledNozzle[]的问题
            if (Request.Url.Path.Contains("disablednozzles"))
            {
                using (StreamReader reader = new StreamReader(Request.Body))
                {
                    var result = reader.ReadToEnd();
                    model = JsonConvert.DeserializeObject<TModel>(result);
                }
            }

            var validResult = this.Validate(model);

            if (validResult.IsValid)
            {
                ResponseModel rpModel;
                // The handler's bool result is ignored; rpModel is sent with the default status
                // either way.
                action(model, out rpModel);
                return rpModel;
            }

            //验证需要 进行错误处理

            StringBuilder sb = new StringBuilder();
            foreach (var item in validResult.Errors)
            {
                // Keeps only the first message per property, each followed by a space: two failing
                // fields give "A B ".
                sb.Append(string.Format("{0} ", item.Value[0].ErrorMessage));
            }
            var badPara= new ResponseModel(sb.ToString());
            return Negotiate.WithModel(badPara).WithStatusCode(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// 验证Model ，执行操作字符串得业务逻辑
        /// </summary>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="action"></param>
        /// <returns></returns>
        protected object ValidateParamAndProcess<TInput, TModel>(System.Func<TInput, TModel> action, System.Func<string, ResponseModel> badModelFunc)
        {
            //读取request参数
            var para = this.Bind<TInput>();
            var validResult = this.Validate(para);
            if (validResult.IsValid)
            {
                return action(para);
            }
            else
            {
                //验证需要 进行错误处理
                StringBuilder sb = new StringBuilder();
                foreach (var item in validResult.Errors)
                {
                    sb.Append(string.Format("{0} ", item.Value[0].ErrorMessage));
                }

                // The caller decides the shape of the 400 body from the joined messages.
                var badPara = badModelFunc(sb.ToString());
               
                return Negotiate.WithModel(badPara).WithStatusCode(HttpStatusCode.BadRequest);
            }
        }
    }
}
