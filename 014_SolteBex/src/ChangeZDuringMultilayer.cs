/*
 * Blocks a caller during multilayer printing until a Z move ends. Work resets the event, asks the
 * LCD side for the Z move and waits on the event. HandleEP6Cmd, on the move-finished command, or
 * HandlePowerOff sets the event and frees that wait.
 */
using System.Threading;

namespace SolteBex
{
    public class ChangeZDuringMultilayer
    {
        ManualResetEvent m_moveComplete;

        public ChangeZDuringMultilayer()
        {
            m_moveComplete = new ManualResetEvent(false);
        }

        public void HandlePowerOff()
        {
            m_moveComplete.Set();
        }

        public void HandleEP6Cmd(Ep6Cmd cmd)
        {
            switch (cmd)
            {
                case Ep6Cmd.EP6_CMD_T_MoveZ_FINISH:
                        m_moveComplete.Set();
                    break;
                default:
                    break;
            }
        }

        public void Work(bool enable, int layerCount, int layerToPrint)
        {
            //the end of the loop, there's no need to call T_MoveZ
            if (layerToPrint+1 < layerCount) 
            {
                m_moveComplete.Reset();
                EpsonLCD.SetMoveZOperationDuringMultiLayerPrint(enable, layerCount, layerToPrint);
                // The wait has no timeout, so only the finish command or power-off ends it.
                m_moveComplete.WaitOne();
            }
        }

    }
}
