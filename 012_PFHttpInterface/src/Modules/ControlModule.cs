using Nancy;
using Nancy.Security;
using PFHttpInterface.Models;
using System;
using System.Text;

namespace PFHttpInterface.Modules
{
    public class ControlModule : BaseModule
    {
        public static Func<string> GetControlPanelHtml { get; set; }

        public static HandleRequest<Info> SetInfo { get; set; }


        /// <summary>
        /// Routes come from app settings. The static handlers must be assigned before a request
        /// arrives, or the call throws and becomes a 500.
        /// </summary>
        public ControlModule()
        {
            Get[Config.GetString("ControlPanel")] = param => GetControlPanelHtml();
            Post[Config.GetString("Info")] = param => ValidateParamAndProcess(SetInfo);
        }

    }
}
