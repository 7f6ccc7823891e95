using System.ComponentModel;
using System.Windows.Forms;
using AxPrintCtrlLib;
using AxVisualLayoutCtrlLib;
using Stubs;
using Xunit;

namespace Tests.ActiveX
{
    [Collection("SolteBex")]
    public class AxWrapperTests
    {
        // Adds the wrapper to a form as designer code does.
        private static Form Host(AxHost ax)
        {
            // Adding the wrapper between BeginInit and EndInit makes it initialise the way a
            // designed form does. Disposing the form also disposes the wrapper.
            var form = new Form();
            ((ISupportInitialize)ax).BeginInit();
            form.Controls.Add(ax);
            ((ISupportInitialize)ax).EndInit();
            return form;
        }

        [Fact]
        public void PrintCtrlCallsReachTheControl()
        {
            var ax = new AxPrintCtrl();
            using (Host(ax))
            {
                new PrintCtrlStandIn { TestResult = 1, BoardStatus = 0x21 }.AttachTo(ax);
                Assert.Equal(1, ax.HelloWord());
                Assert.Equal(0x21, ax.GetBoardStatus());
            }
        }

        [Fact]
        public void LayoutCtrlCallsReachTheControl()
        {
            var ax = new AxLayoutCtrl();
            var ctrl = new LayoutCtrlStandIn();
            using (Host(ax))
            {
                ctrl.AttachTo(ax);
                byte[] data = { 7, 8, 9 };
                ax.Init();
                ax.Start(true);
                ax.SetMode(2);
                // SetLayout gets the first element by ref and the length separately. GetLayout
                // giving 7 and 3 shows that both reached the control.
                ax.SetLayout(ref data[0], data.Length);
                ax.GetLayout(out byte first, out int len);
                Assert.Equal(7, first);
                Assert.Equal(3, len);
                Assert.Equal(LayoutCtrlStandIn.Started, ax.GetStatus());
                ax.Close();
                Assert.Equal(LayoutCtrlStandIn.Closed, ax.GetStatus());
            }
        }

        [Fact]
        public void CallsBeforeTheControlIsAttachedThrow()
        {
            var print = new AxPrintCtrl();
            var layout = new AxLayoutCtrl();
            using (Host(print))
            using (Host(layout))
            {
                // The wrappers are on a form but nothing is attached, so each call throws instead
                // of returning a default.
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => print.HelloWord());
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => layout.GetStatus());
            }
        }
    }
}
