using Newtonsoft.Json;
using PFHttpInterface.Models;
using PFHttpInterface.Modules;
using PFHttpInterface.Pipelines;
using System;
using System.Collections.Generic;
using static PFHttpInterface.Modules.HeadModule;
using static PFHttpInterface.Modules.JobModule;

namespace PFHttpInterface.Test
{
    /// <summary>
    /// Stub handlers that log their input and report success, so the routes can be exercised
    /// without a printer.
    /// </summary>
    public class TestHelper
    {
        /// <summary>
        /// Must be assigned before any route is called; Log invokes it without a null check.
        /// </summary>
        public static System.Action<string> LogDelegate;

        /// <summary>
        /// Runs before any static member of TestHelper is used, so StartHost always installs these
        /// handlers before the host starts listening.
        /// </summary>
        static TestHelper()
        {
            ControlModule.GetControlPanelHtml = () =>
            {
                Log("ControlModule.GetControlPanelHtml", null);
                return "html";
            };

            ControlModule.SetInfo = (Info info, out ResponseModel response) =>
            {
                Log("ControlModule.SetInfo", info);
                response = new ResponseModel("set info success");
                // BaseModule does not read this true; only the response object is sent.
                return true;
            };

            AbortJob = (JobBase job, out ResponseModel response) =>
            {
                Log("JobModule.AbortJob", job);
                response = new ResponseModel("abort job");
                return true;
            };

            PauseJob = (JobBase job, out ResponseModel response) =>
            {
                Log("JobModule.PauseJob", job);
                response = new ResponseModel("pause job");
                return true;
            };

            ResumeJob = (JobBase job, out ResponseModel response) =>
            {
                Log("JobModule.ResumeJob", job);
                response = new ResponseModel("resume job");
                return true;
            };

            StartJob = (JobDeliver job, out ResponseModel response) =>
            {
                Log("JobModule.StartJob", job);
                response = new ResponseModel("start job");
                return true;
            };

            HeadModule.CleanHead = () =>
            {
                Log("HeadModule.CleanHead", null);
                return new ResponseModel("clean head success");
            };

            HeadModule.GetDisabledNozzles = () =>
            {
                Log("HeadModule.GetDisabledNozzles", null);
                // Fixed sample data; every request gets these same two entries.
                return new List<DisabledNozzle>(){
                    new DisabledNozzle(){ Color="C",Column= 1,Head=2,Row=3,Array=4 },
                    new DisabledNozzle(){ Color="Y",Column= 5,Head=6,Row=7,Array=8 },
                };
            };

            MoveToHome = (Home home, out ResponseModel response) =>
            {
                Log("HeadModule.MoveToHome", home);
                response = new ResponseModel("move to home success");
                return true;
            };

            HeadModule.NozzleCheckPrint = () =>
            {
                Log("HeadModule.NozzleCheckPrint", null);
                return new ResponseModel("nozzle check success");
            };

            HeadModule.RelativeMoveHead = (Point point, out ResponseModel response) =>
            {
                Log("HeadModule.RelativeMoveHead", point);
                response = new ResponseModel("Relative Move Head success");
                return true;
            };

            HeadModule.SetDisabledNozzles = (DisabledNozzle[] list, out ResponseModel response) =>
            {
                Log("HeadModule.SetDisabledNozzles", list);
                response = new ResponseModel("Set DisabledNozzles success");
                return true;
            };

            HeadModule.SetOrigin = () =>
            {
                Log("HeadModule.SetOrigin", null);
                return new ResponseModel("Set SetOrigin success");
            };
        }


        public static void StartHost()
        {
            PFHttpInterface.HttpHost.StartListen();
        }

        /// <summary>
        /// 上报打印机状态 
        /// </summary>
        public static void ReportPrinterStatusChange()
        {
            UpdateStatusModule.UpdatePrinterStatus(new PrinterStatus()
            {
                Event = PrinterEvent.Busy.ToString(),
                Message = "ok",
                Localized = "成功",
            });
        }

        /// <summary>
        /// 上报打印进度变化
        /// </summary>
        public static void ReportJobStatusChange()
        {
            // A fresh GUID each call, so the progress report is unrelated to any job started
            // through StartJob.
            UpdateStatusModule.UpdateJobPrintProgress(new JobStatus()
            {
                JobGUID = Guid.NewGuid().ToString(),
                Progress = 30.0,
                Status = Status.Printing,
                Error = "no error",
                ErrorCode = "0x9999",
                Localized = "没有错误",
            });
        }

        public static void Log(string method,object receiveObj=null)
        {
           LogDelegate($"call {method}");
            
            // Handlers without input pass null and log only the call line.
            if (receiveObj!=null)
            {
                LogDelegate($"receive data:");
                LogDelegate(JsonConvert.SerializeObject(receiveObj));
            }

        }
    }
}
