using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyUSB;
using SolteBex;
using SolteBex.Preview;
using Xunit;
using Xunit.Sdk;

[assembly: Tests.FinalizeAfterTest]

namespace Tests
{
    /// <summary>
    /// Tests that touch shared static state (the board stand-in's memory, the open forms, the
    /// loopback ports) run one at a time, never beside another test.
    /// </summary>
    [CollectionDefinition("SolteBex", DisableParallelization = true)]
    public class SolteBexCollection { }

    /// <summary>
    /// Mono's libgdiplus deletes fonts and regions on the finalizer thread, and doing so while the
    /// UI thread works has corrupted the heap ("free(): invalid pointer" in GdipDeleteFontFamily
    /// and GdipDeleteRegion ends the test run). What a test leaves is finalized after it, while
    /// nothing draws.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class FinalizeAfterTestAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>What the tests share: private members by name, the UI thread pumped, board memory read, dialogs answered.</summary>
    internal static class Ui
    {
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        public static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static byte[] Read(int cmd, ushort value, ushort index, int len)
        {
            byte[] buf = new byte[len];
            BoardMemory.Read(cmd, value, index, buf, len);
            return buf;
        }

        /// <summary>
        /// A temp copy of the shipped board description loaded, as a program starts with it beside
        /// it; returns its path. PrinterBoard.Load(null) empties the board again.
        /// </summary>
        public static string LoadBoard()
        {
            string file = Path.Combine(NewFolder(), "Board.xml");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(PrinterBoard).Assembly.Location), "Board.xml"), file);
            PrinterBoard.Load(file);
            return file;
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// A job's files in a new folder, as Add job takes them: a print file of the given inches at
        /// 720 dots an inch (its header), then a preview image.
        /// </summary>
        public static string[] JobFiles(float width, float height)
        {
            string folder = NewFolder(), prt = Path.Combine(folder, "job.prt"), png = Path.Combine(folder, "job.png");
            Clip_SPrtImageInfo header = new Clip_SPrtImageInfo { nImageWidth = (int)(width * 720), nImageHeight = (int)(height * 720), nImageResolutionX = 720, nImageResolutionY = 720, nReserve = new byte[31] };
            File.WriteAllBytes(prt, EpsonLCD.StructToBytes(header));
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(20, 10))
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            return new[] { prt, png };
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().DeclaringType == typeof(MessageBox);
        }

        /// <summary>Types file into a file dialog and accepts it; false when f is no file dialog.</summary>
        public static bool TypeFileName(Form f, string file)
        {
            ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return false;
            name.Text = file;
            ((Button)f.AcceptButton).PerformClick();
            return true;
        }

        /// <summary>
        /// Runs act while each modal dialog it opens is closed, or, given files, each file dialog
        /// takes the next of them. Returns the dialogs' types.
        /// </summary>
        public static List<Type> WithDialogs(Action act, params string[] files)
        {
            Queue<string> next = new Queue<string>(files);
            using (Dialogs dialogs = new Dialogs(f => { if (next.Count == 0 || !TypeFileName(f, next.Peek())) f.Close(); else next.Dequeue(); }))
            {
                act();
                return dialogs.Seen.ConvertAll(f => f.GetType());
            }
        }
    }

    /// <summary>
    /// Hands each modal dialog, once, to an answer from a timer on the UI thread, until disposed:
    /// the last one opened first, so one that opens another while loading is answered after it.
    /// The answer runs after the tick, so a dialog that it opens is answered by a later tick.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        public readonly List<Form> Seen = new List<Form>();

        public Dialogs(Action<Form> answer)
        {
            _timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => !x.InvokeRequired && x.Modal);
                if (f != null && !Seen.Contains(f))
                {
                    Seen.Add(f);
                    f.BeginInvoke(answer, f);
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
