using PFHttpInterface.Models;
using PFHttpInterface.Pipelines;
using System;
using System.Collections.Generic;

namespace PFHttpInterface.Modules
{
    public class HeadModule : BaseModule
    {
        /// <summary>
        /// Handlers are static and shared by every module instance; assign them before the host
        /// starts.
        /// </summary>
        public static Func<ResponseModel> CleanHead { get; set; }

        public static Func<ResponseModel> NozzleCheckPrint { get; set; }

        public static Func<List<DisabledNozzle>> GetDisabledNozzles { get; set; }

        public static HandleRequest<DisabledNozzle[]> SetDisabledNozzles { get; set; }

        public static HandleRequest<Point> RelativeMoveHead { get; set; }

        public static HandleRequest<Home> MoveToHome { get; set; }

        public static Func<ResponseModel> SetOrigin { get; set; }

        /// <summary>
        /// The GET routes call their handlers without binding or validation.
        /// </summary>
        public HeadModule()
        {
            //传入自动验证Model方法
            Get[Config.GetString("CleanHead")] = param => CleanHead();
            Get[Config.GetString("NozzleCheckPrint")] = param => NozzleCheckPrint();
            Get[Config.GetString("DisabledNozzles")] = param => GetDisabledNozzles();
            // Needs a route path containing "disablednozzles" so BaseModule parses the body as an
            // array.
            Post[Config.GetString("SetDisabledNozzles")] = param => ValidateParamAndProcess(SetDisabledNozzles);
            Post[Config.GetString("RelativeMoveHead")] = param => ValidateParamAndProcess(RelativeMoveHead);
            Post[Config.GetString("MoveToHome")] = param => ValidateParamAndProcess(MoveToHome);
            Get[Config.GetString("SetOrigin")] = param => SetOrigin();
        }

    }
}
