using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AppFramework;
using DocManagerExample;
using Xunit;
using static Tests.Ui;

namespace Tests.AppFramework
{
    // DocManager over a text document; a timer on the test's thread answers every prompt and file dialog.
    [Collection("SolteBex")]
    public class DocManagerTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test writes its own temp file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pm");

        // Calls the action while answering each dialog with the next answer: a DialogResult, or a
        // file name typed into a file dialog. Every answer must be used, and no other dialog shown.
        private static bool Answering(Func<bool> action, params object[] answers)
        {
            var left = new Queue<object>(answers);
            using (var dialogs = new Dialogs(dialog =>
            {
                // A dialog beyond the given answers is cancelled. The count check below then fails
                // the test.
                object answer = left.Count > 0 ? left.Dequeue() : DialogResult.Cancel;
                if (answer is string file)
                {
                    TypeFileName(dialog, file);
                }
                else
                {
                    dialog.DialogResult = (DialogResult)answer;
                }
            }))
            {
                bool done = action();
                Assert.Equal(answers.Length, dialogs.Seen.Count);
                return done;
            }
        }

        [Fact]
        public void SaveWithAPathNewWhenUnmodifiedAndOpenOfAFileShowNoDialog()
        {
            var doc = new TextDocument { Text = "abc", FilePath = path, Modified = true };
            var manager = new DocManager(doc);
            // With a path and changes, Save writes without asking. New on a saved document and
            // Open with a path ask nothing either.
            Assert.True(Answering(manager.SaveDocument));
            Assert.Equal("abc", File.ReadAllText(path));
            Assert.False(doc.Modified);
            Assert.True(Answering(manager.NewDocument));
            Assert.Equal("", doc.Text);
            Assert.True(Answering(() => manager.OpenDocument(path)));
            Assert.Equal("abc", doc.Text);
            Assert.Equal(path, doc.FilePath);
        }

        [Fact]
        public void ANeverSavedDocumentAsksForAPathAndIsNotSavedWhenTheDialogIsCancelled()
        {
            var doc = new TextDocument { Text = "abc", Modified = true };
            var manager = new DocManager(doc);
            Assert.Null(doc.FilePath);
            // Cancelling the file dialog makes Save return false and leaves Modified set.
            Assert.False(Answering(manager.SaveDocument, DialogResult.Cancel));
            Assert.True(doc.Modified);
            Assert.True(Answering(manager.SaveDocument, path));
            Assert.Equal(path, doc.FilePath);
            Assert.Equal("abc", File.ReadAllText(path));
        }

        [Fact]
        public void NewOnAModifiedDocumentStartsOverOnlyAfterTheSaveGoesThrough()
        {
            var doc = new TextDocument { Text = "abc", Modified = true };
            var manager = new DocManager(doc);
            // Yes to the save question followed by a cancelled file dialog stops New, and the text
            // stays. With a path typed, it saves first and then clears.
            Assert.False(Answering(manager.NewDocument, DialogResult.Yes, DialogResult.Cancel));
            Assert.Equal("abc", doc.Text);
            Assert.True(Answering(manager.NewDocument, DialogResult.Yes, path));
            Assert.Equal("abc", File.ReadAllText(path));
            Assert.Equal("", doc.Text);
        }

        [Fact]
        public void CloseGoesAheadOnYesOrNoAndSavesOnlyOnYes()
        {
            var doc = new TextDocument { Text = "abc", FilePath = path };
            var manager = new DocManager(doc);
            // An unmodified document still asks once and closes only on Yes. A modified one asks
            // to save: Cancel stops, No closes without writing, and Yes writes and closes.
            Assert.False(Answering(manager.Close, DialogResult.No));
            Assert.True(Answering(manager.Close, DialogResult.Yes));
            doc.Modified = true;
            Assert.False(Answering(manager.Close, DialogResult.Cancel));
            Assert.True(Answering(manager.Close, DialogResult.No));
            Assert.False(File.Exists(path));
            Assert.True(Answering(manager.Close, DialogResult.Yes));
            Assert.Equal("abc", File.ReadAllText(path));
        }
    }
}
