using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using SetupHelpLibrary;
using Xunit;
using static Tests.Ui;

namespace Tests.SetupHelpLibrary
{
    public class Installer1Tests
    {
        private static void Write(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, Path.GetFileName(path));
        }

        private static void Commit(params string[] parameters)
        {
            // Parameters are passed as "name=value". Install runs before Commit with the same
            // state, as the Installer base expects.
            var installer = new Installer1 { Context = new InstallContext(null, parameters) };
            var state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);
        }

        [Fact]
        public void CommitCopiesTheSetupFilesAndSkipsTheRest()
        {
            string src = NewFolder(), dst = NewFolder();
            Write(Path.Combine(src, "Config", "a.plb"));
            Write(Path.Combine(src, "Config", "LayoutSettingList.xml"));
            Write(Path.Combine(src, "Config", "Color_Order.txt"));
            Write(Path.Combine(src, "Config", "Head", "direct.txt"));
            Write(Path.Combine(src, "Config", "Head", "Type1", "wave.txt"));
            Write(Path.Combine(src, "Layout", "Preset1", "p.plb"));
            Write(Path.Combine(src, "Layout", "Preset1", "JobConfigModes.xml"));
            Write(Path.Combine(dst, "LayoutSwitch", "Old", "old.plb"));

            Commit("sarg=" + src + "//", "targ=" + dst + "//");

            // Write stores each file's own name as its content. "a.plb" therefore shows which
            // source file was copied under the fixed name test.plb.
            Assert.Equal("a.plb", File.ReadAllText(Path.Combine(dst, "test.plb")));
            Assert.True(File.Exists(Path.Combine(dst, "LayoutSettingList.xml")));
            Assert.True(File.Exists(Path.Combine(dst, "Color_Order.txt")));
            Assert.True(File.Exists(Path.Combine(dst, "Head", "Type1", "wave.txt")));
            // Files lying directly in Config/Head are skipped; only its subfolders are copied.
            Assert.False(File.Exists(Path.Combine(dst, "Head", "direct.txt")));
            Assert.True(File.Exists(Path.Combine(dst, "LayoutSwitch", "Preset1", "p.plb")));
            Assert.True(File.Exists(Path.Combine(dst, "LayoutSwitch", "Preset1", "JobConfigModes.xml")));
            // Existing LayoutSwitch presets are removed before the Layout presets are copied in.
            Assert.False(Directory.Exists(Path.Combine(dst, "LayoutSwitch", "Old")));
        }

        [Fact]
        public void CommitCopiesOnlyTheFirstPlb()
        {
            string src = NewFolder(), dst = NewFolder();
            Write(Path.Combine(src, "Config", "a.plb"));
            Write(Path.Combine(src, "Config", "b.plb"));

            Commit("sarg=" + src + "//", "targ=" + dst + "//");

            // Two .plb files still give one copy, because only the first is taken.
            Assert.Single(Directory.GetFiles(dst, "*.plb"));
            Assert.False(File.Exists(Path.Combine(dst, "b.plb")));
        }

        [Fact]
        public void CommitWithoutSourceFails()
        {
            string dst = NewFolder();
            // Without sarg, the failure surfaces as a NullReferenceException.
            Assert.Throws<NullReferenceException>(() => Commit("targ=" + dst + "//"));
        }
    }
}
