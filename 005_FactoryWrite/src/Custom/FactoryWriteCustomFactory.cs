/*
 * Chooses the per-model customization object for the main form. The model checks run in a fixed
 * order and the first match wins. When no check matches, null is returned, so callers must handle
 * a missing customization.
 */
using SolteBex;
using FactoryWriter;

namespace FactoryWrite.Custom
{
    public class FactoryWriteCustomFactory
    {
        public static FactoryWriteCustomBase GetCustom(PrinterWrite mainForm, AllParam allParam)
        {
            FactoryWriteCustomBase result = null;


            if(Misc.IsZensavia_Flat_UV())
            {
                result = new FactoryWriteCustomFluency(mainForm, allParam);
                
            }
            else if(Misc.IsHuman_Flat)
            {
                result = new FactoryWriteCustomHumanFlat(mainForm, allParam);
            }
            else if(Misc.IsZennoVik_Flat)
            {
                result = new FactoryWriteCustomZennoVikFlat(mainForm, allParam);
            }

            return result;
        }

    }
}
