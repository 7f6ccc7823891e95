/*
 * Holds replaceable static callbacks for job progress and printer status updates. By default each
 * passes the object to StringExtension.Post along with a Config value looked up by key.
 */
using System;

using PFHttpInterface;
using PFHttpInterface.HttpExtension;
using PFHttpInterface.Models;

using StringExtension = PFHttpInterface.HttpExtension.StringExtension;

namespace PFHttpInterface.Modules
{
    public class UpdateStatusModule
    {
        static UpdateStatusModule()
        {
            // Config is read on every call rather than once, because the lookup sits inside the
            // lambda.
            UpdateJobPrintProgress = s => { StringExtension.Post(Config.GetString("UpdateJobPrintProgress"), s); };
            UpdatePrinterStatus = s => { StringExtension.Post(Config.GetString("UpdatePrinterStatus"), s); };
        }

        public static Action<JobStatus> UpdateJobPrintProgress { get; set; }

        public static Action<PrinterStatus> UpdatePrinterStatus { get; set; }
    }
}
