using System.Collections.Generic;

namespace SolteBex.JobListView
{
    /// <summary>The job modes kept in JobConfigModes.xml.</summary>
    public class MultiLayerModes
    {
        public List<MultiLayerMode> Items = new List<MultiLayerMode>();
    }

    /// <summary>
    /// One job mode: its print layer settings and the white, varnish, spot colour and grey ink
    /// masks. A mask 0xff00 is "All" at 100%, the value JobConfigModes resets to.
    /// </summary>
    public class MultiLayerMode
    {
        public string Name { get; set; }
        public List<Layer> Items = new List<Layer>();
        /// <summary>The layer settings edited in the job mode dialog's grid.</summary>
        public Layer Item = new Layer();
        public int LayerNum;
        public uint LayerColorArray;
        public ushort SpotColor1Mask = 0xff00;
        public ushort SpotColor2Mask = 0xff00;
        public bool EnableSpotColor;
        /// <summary>Per spot colour slot: its layout colour ID (0 = unused) and mask.</summary>
        public byte[] SpotColorID = new byte[4];
        public ushort[] SpotColorMask = { 0xff00, 0xff00, 0xff00, 0xff00 };
        public bool IsUseGrey;
        public bool IsGreyRip;
        public byte GreyColor1Mask;
        public byte GreyColor2Mask;
        public LayoutSettingClass LayoutSettingClass = new LayoutSettingClass();
        public OverPrintClass OverPrint = new OverPrintClass();
    }

    /// <summary>A layout of LayoutSettingList.xml, known to a job mode by its name.</summary>
    public class LayoutSettingClass
    {
        public string Name;
    }

    public class LayoutSettingClassList
    {
        public List<LayoutSettingClass> Items = new List<LayoutSettingClass>();
    }
}
