using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;
using static Tests.Ui;

namespace Tests.UnZipConfigsAction
{
    public class CustomActionsTests
    {
        // Runs the action as a deferred installer step would, with the folder as CustomActionData.
        private static ActionResult Run(string dir)
        {
            Session session = Session.FromHandle((IntPtr)1, false);
            // A deferred action can read only CustomActionData, so the folder reaches it that way.
            session["CustomActionData"] = dir;
            return global::UnZipConfigsAction.CustomActions.UnZipConfigsAction(session);
        }

        [Fact]
        public void ConfigZipUnpacksIntoTheFolderWithItsSubfoldersOverwriting()
        {
            string dir = NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            // A file already in place, so the test shows the archive overwrites it.
            File.WriteAllText(Path.Combine(dir, "Config", "a.txt"), "old");
            using (var zip = ZipFile.Open(Path.Combine(dir, "Config.zip"), ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("Config/a.txt").Open()))
                    writer.Write("new");
                // A nested entry, so the test shows missing subfolders are created.
                using (var writer = new StreamWriter(zip.CreateEntry("Config/Head/Type1/wave.txt").Open()))
                    writer.Write("wave");
            }

            Assert.Equal(ActionResult.Success, Run(dir));

            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "Config", "a.txt")));
            Assert.Equal("wave", File.ReadAllText(Path.Combine(dir, "Config", "Head", "Type1", "wave.txt")));
        }

        [Fact]
        public void NoConfigZipSucceedsAndUnpacksNothing()
        {
            string dir = NewFolder();

            Assert.Equal(ActionResult.Success, Run(dir));

            // With no archive the action still succeeds and creates nothing in the folder.
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }
    }
}
