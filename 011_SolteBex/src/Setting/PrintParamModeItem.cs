using System;
using SolteBex.Setting;

namespace PrinterStubC.CInterface
{
    /// <summary>UV settings of a print parameter mode.</summary>
    [Serializable]
    public struct PrintParamModeItem
    {
        public bool UseUvSetting;
        public UVParamCtlEX UVParamCtlEX;
        public RalvezoUVParam_tag RalvezoUVParam_tag;
    }
}
