using Nancy;
using Nancy.Bootstrapper;
using System;
using System.Text;

namespace PFHttpInterface.Pipelines
{
    public class NotFoundFilter : IRequestStartup
    {
        public void Initialize(IPipelines pipelines, NancyContext context)
        {
            Action<NancyContext> pipeline = (NancyContext ctx) =>
            {
                if (ctx.Response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Runs after every request and replaces only the body of any 404, including
                    // one a handler returns; headers are left unchanged.
                    ctx.Response.Contents = (s) =>
                    {
                        var data = Encoding.UTF8.GetBytes("api not found");
                        s.Write(data, 0, data.Length);
                    };
                }
            };

            pipelines.AfterRequest += pipeline;
        }
    }
}
