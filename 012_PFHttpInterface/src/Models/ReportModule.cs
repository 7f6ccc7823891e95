/*
 * Registers two Nancy POST routes that log each incoming printer-status or job-status request body
 * and reply with a fixed acknowledgement.
 */
using Nancy;
using Nancy.Extensions;

using PFHttpInterface.Pipelines;
using PFHttpInterface.Test;

namespace PFHttpInterface.Models
{
    public class ReportModule : NancyModule
    {
        public ReportModule()
        {
            this.Post["/fenrora/printerstatus"] = p =>
            {
                // The body is logged as raw text and never parsed, so every payload gets the same
                // reply.
                TestHelper.Log("ReportModule.printerstatus", Request.Body.AsString());
                return new ResponseModel("receive data");
            };

            this.Post["/fenrora/jobstatus"] = p =>
            {
                TestHelper.Log("ReportModule.jobstatus", Request.Body.AsString());
                return new ResponseModel("receive data");
            };
        }
    }
}
