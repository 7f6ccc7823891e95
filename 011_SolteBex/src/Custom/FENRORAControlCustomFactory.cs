namespace SolteBex.Custom
{
    public class FENRORAControlCustomFactory
    {
        /// <summary>The per-model custom part of the controls: Tate printers have their own, all others the defaults.</summary>
        public static FENRORAControlCustomBase GetCustom()
        {
            if (Misc.IsTate())
            {
                return new FENRORAControlCustomTate();
            }
            return new FENRORAControlCustomBase();
        }
    }
}
