/*
 * A static table of eight-hex-digit product ID strings, one per model name. The fields are public
 * and non-readonly, so any code can reassign them at run time.
 */
namespace SolteBex
{
    class VendorProductId
    {
        public static string WeltaVex = "00840500";
        public static string ZENVOVIO = "00C20500";
        public static string PRIDEFEN = "00BE0500";
        public static string Zensavia_Flat = "00BA0400";
        public static string PRIDANEX_Ricoh = "00C30500";
        public static string PRIDANEX_Flat_UV = "00C30400";
        public static string RENLAVEL_3H = "00B00500";
        public static string RENLAVEL_16H = "00BF0500";
        public static string BrideVo = "00C10400";
        /// <summary>Code not in the tree: matches no product.</summary>
        public static string AOJET = null;
    }
}
