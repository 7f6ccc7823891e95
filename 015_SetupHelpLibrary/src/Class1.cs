/*
 * Copies configuration and layout files from a source folder to the install target when setup
 * commits. The folders come from the "sarg" and "targ" installer parameters. Commit copies the
 * logo first, then the loose Config files and the Config files two folders deep. It then rebuilds
 * the LayoutSwitch folder from Layout's subfolders. Every copy except the renamed .plb goes
 * through CopyFile, which skips missing sources and overwrites existing targets.
 */
using System.Collections.Generic;
using System.IO;
using System.Configuration.Install;
using System.ComponentModel;

namespace SetupHelpLibrary
{
    public class SetupHelpPlaceholder
    {
        public SetupHelpPlaceholder()
        {
        }
    }

    /// <summary>
    /// RunInstaller(true) lets installer tooling find and run this class in the assembly.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        public Installer1()
        {
            InitializeComponent();
        }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
        }

        /// <summary>
        /// The copying runs in Commit, after the base commit, so nothing is copied if installation
        /// fails earlier.
        /// </summary>
        public override void Commit(System.Collections.IDictionary savedState)
        {
            base.Commit(savedState);
            string SL_dir = Context.Parameters["sarg"];
            // Drops the last two characters of the parameter, so "C:\Src\ab" becomes "C:\Src\". A
            // missing parameter throws on the null, and a value shorter than two characters throws
            // ArgumentOutOfRangeException.
            SL_dir = SL_dir.Remove(SL_dir.Length - 2);
            string TAR_Dir = Context.Parameters["targ"];
            TAR_Dir = TAR_Dir.Remove(TAR_Dir.Length - 2);
            //先复制Logo
            CopyFile("Logo.txt", SL_dir, Path.Combine(TAR_Dir, @"00C2\0500"));

            // Everything in this block is skipped when the source has no Config folder.
            string ConfigDir = Path.Combine(SL_dir, "Config");
            DirectoryInfo CDir = new DirectoryInfo(ConfigDir);
            if (CDir.Exists)
            {
                //检查Config目录中是否有文件
                if (CDir.GetFiles().Length > 0)
                {//如果Config文件夹中有文件
                    foreach (FileInfo fInfo in CDir.GetFiles())
                    {//判断类型
                        // Only the first .plb file found is copied, renamed to test.plb in the
                        // target root. GetFiles does not guarantee order, so with several .plb
                        // files which one wins is not fixed.
                        if (fInfo.Extension==".plb")
                        {
                            File.Copy(fInfo.FullName, Path.Combine(TAR_Dir, "test.plb"),true);
                            break;
                        }
                    }
                    //复制Config下的配置文件
                    CopyFile("LayoutSettingList.xml", ConfigDir, TAR_Dir);
                    CopyFile("JobConfigModes.xml", ConfigDir, TAR_Dir);
                    CopyFile("CustomInfo.bin", ConfigDir, TAR_Dir);
                    CopyFile("Color_Order.txt", ConfigDir, TAR_Dir);
                }
                //开始检查Config目录中有没有文件夹
                if (CDir.GetDirectories().Length > 0)
                {
                    // Only files in grandchild folders (Config\A\B\file) are copied, into the same
                    // relative path under the target. Files directly in Config\A are not copied by
                    // this loop.
                    foreach (DirectoryInfo dInfo in CDir.GetDirectories())
                    {
                        foreach (DirectoryInfo d in dInfo.GetDirectories())
                        {
                            foreach (FileInfo fInfo in d.GetFiles())
                            {
                                string fileName = fInfo.Name;
                                string SourceDir = Path.Combine(ConfigDir, dInfo.Name, d.Name);
                                string TargetDir = Path.Combine(TAR_Dir, dInfo.Name, d.Name);
                                CopyFile(fileName, SourceDir, TargetDir);

                            }

                        }

                    }

                }
            }

            //接下来是layout目录的操作
            string LayoutDir = Path.Combine(SL_dir, "Layout");
            {
                DirectoryInfo LDir = new DirectoryInfo(LayoutDir);
                {
                    string TarLayout = Path.Combine(TAR_Dir, "LayoutSwitch");
                    if (LDir.Exists)
                    {
                        if (Directory.Exists(TarLayout))
                        {//如果目录存在
                            // Deletes the existing LayoutSwitch folder and all its contents first,
                            // so nothing from earlier layouts remains. This happens only when a
                            // source Layout folder exists.
                            Directory.Delete(TarLayout,true);
                        }
                        Directory.CreateDirectory(TarLayout);
                        foreach (DirectoryInfo dInfo in LDir.GetDirectories())
                        {
                            string tarlayoutsubDir=Path.Combine(TarLayout,dInfo.Name);
                                Directory.CreateDirectory(tarlayoutsubDir);
                                // As with Config, only the first .plb in each layout subfolder is
                                // copied, and it keeps its own name.
                                foreach (FileInfo fInfo in dInfo.GetFiles())
                                {//判断类型
                                    if (fInfo.Extension == ".plb")
                                    {
                                        CopyFile(fInfo.Name, dInfo.FullName, tarlayoutsubDir);
                                        break;
                                    }
                                }
                                CopyFile("LayoutSettingList.xml", dInfo.FullName, tarlayoutsubDir);
                                CopyFile("JobConfigModes.xml", dInfo.FullName, tarlayoutsubDir);
                        }
                    }
                }

            }

        }

        public override void Rollback(System.Collections.IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

        /// <summary>
        /// Builds both paths from the same file name. If the source file is missing it does nothing
        /// and reports nothing. Otherwise it creates the target folder if needed and overwrites any
        /// existing file. Any other I/O error propagates out of Commit.
        /// </summary>
        private void CopyFile(string fileName, string SourceDir, string TargetDir)
        {
            string SourceFile = System.IO.Path.Combine(SourceDir, fileName);
            string TargetFile = System.IO.Path.Combine(TargetDir, fileName);
            if (System.IO.File.Exists(SourceFile))
            {
                if (!System.IO.Directory.Exists(TargetDir))
                {
                    System.IO.Directory.CreateDirectory(TargetDir);
                }
                System.IO.File.Copy(SourceFile, TargetFile, true);
            }
        }
    }

}
