using Nancy;
using Nancy.Bootstrapper;
using System;

namespace PFHttpInterface.Pipelines
{
    public class ExceptionFilter : IRequestStartup
    {
        public void Initialize(IPipelines pipelines, NancyContext context)
        {
            Func<NancyContext, Exception, dynamic> pipeline = (NancyContext ctx, Exception e) =>
            {
                // Set on the negotiation context so the ResponseModel goes out as 500; only the
                // exception message is returned.
                ctx.NegotiationContext.StatusCode = HttpStatusCode.InternalServerError;
                return new ResponseModel()
                {
                    Message = e.Message
                };
            };
            pipelines.OnError += pipeline;
        }
    }
}
