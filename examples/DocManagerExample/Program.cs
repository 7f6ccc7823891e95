using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppFramework;

namespace DocManagerExample
{
    // A *.pm document that is a plain text file.
    public class TextDocument : Document
    {
        public string Text = "";

        public override void New()
        {
            Text = "";
            // The path is cleared so the document has no file until one is chosen.
            m_FilePath = null;
            m_Modified = false;
        }

        public override void Open(string FilePath)
        {
            Text = File.ReadAllText(FilePath);
            m_FilePath = FilePath;
            m_Modified = false;
        }

        public override void Save()
        {
            // File.WriteAllText throws ArgumentNullException if m_FilePath is null.
            File.WriteAllText(m_FilePath, Text);
            m_Modified = false;
        }
    }

    // Plays the host's menu: DocManagerExample [folder]. Each step calls DocManager as a menu item
    // would; a timer answers the prompts and file dialogs as the user would (Yes, or the file name
    // typed into the dialog).
    internal static class Program
    {
        private static string file;

        [STAThread]
        private static void Main(string[] args)
        {
            file = Path.Combine(args.Length > 0 ? args[0] : Path.GetTempPath(), "example.pm");
            // File.Delete does not throw when the file is absent, so the first run starts like
            // every other.
            File.Delete(file);
            var doc = new TextDocument();
            var manager = new DocManager(doc);
            // A Windows Forms timer ticks through the UI thread's message loop. No Application.Run
            // is called here, so it ticks only while a modal dialog runs its own loop, which is
            // when an answer is needed.
            var user = new Timer { Interval = 200 };
            user.Tick += Answer;
            user.Start();

            Step("New", manager.NewDocument(), doc);
            doc.Text = "first line";
            doc.Modified = true;
            Step("Save As", manager.SaveAsDocument(), doc);
            doc.Text += Environment.NewLine + "second line";
            doc.Modified = true;
            Step("Close", manager.Close(), doc);
            Step("New", manager.NewDocument(), doc);
            Step("Open", manager.OpenDocument(), doc);
            Console.WriteLine("Text of " + doc.FilePath + ":" + Environment.NewLine + doc.Text);
        }

        private static void Step(string menu, bool done, TextDocument doc)
        {
            Console.WriteLine(menu + ": " + (done ? "done" : "not done") + ", path " + (doc.FilePath ?? "(none)") + ", modified " + doc.Modified);
        }

        private static void Answer(object sender, EventArgs e)
        {
            // If no modal form is open yet, the next tick tries again.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dialog == null)
            {
                return;
            }
            // A combo box in DropDown style marks the file dialog's name box. A prompt without one
            // is answered Yes.
            ComboBox name = Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Console.WriteLine("  " + dialog.Text + ": " + (name == null ? "Yes" : file));
            if (name == null)
            {
                // Setting DialogResult on a modal form closes it.
                dialog.DialogResult = DialogResult.Yes;
            }
            else
            {
                name.Text = file;
                ((Button)dialog.AcceptButton).PerformClick();
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                // The walk is depth-first and yields each parent before its children.
                foreach (Control inner in Controls(c))
                {
                    yield return inner;
                }
            }
        }
    }
}
