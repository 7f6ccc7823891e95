namespace SolteBex
{
    // Firmware layout block parts that FWLayoutDataClass groups; no code reads their contents.
    public class FW_BlockHead { }
    public class FW_PrinterHeadType { }
    public class FW_PrinterHeaad { }
    public class FW_NozzleLine { }

    // Customisation types that CustomLib.dll implements (see Factory).
    public interface IToolbarCustom { }
    public interface IMiscCustom { }
}
