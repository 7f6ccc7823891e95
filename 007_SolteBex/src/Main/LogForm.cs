/*
 * Shows the three logs and packs them into zip files. On load it lists the UI log files from the
 * Logs folder and the DLL log files from the startup folder, and selecting a name loads that file
 * into the matching text box. Reading the firmware log runs on the BackgroundWorker, which fetches
 * chunks through CoreInterface.GetEpsonEP0Cmd and passes each one to the UI thread as progress
 * text. Both export handlers copy logs into the scratch Log folder, write the firmware text there,
 * zip the folder's files if the user picks a target, and delete the folder in finally.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SolteBex.Main
{
    public partial class LogForm : Form
    {
        /// <summary>
        /// Scratch folder for exports; every export deletes it recursively at the end, so anything
        /// stored here is lost.
        /// </summary>
        string path = Path.Combine(Application.StartupPath, "Log");
        string fwlogfile = Path.Combine(Application.StartupPath, "Log", "log_fw.txt");

        string uilogdirectory = Path.Combine(Application.StartupPath, "Logs");
        string dlllogdirectory = Application.StartupPath;

        /// <summary>
        /// Starting value for the control; ReadFwLog overwrites it from the control before each
        /// read, within the 128 to 1024 range set on load.
        /// </summary>
        int packageSize = 128;
        /// <summary>
        /// Upper bound of the firmware read: 2 * 1024 * 1024 = 2097152 bytes.
        /// </summary>
        int FwLogSize = 2 * 1024 * 1024;
        public LogForm()
        {
            InitializeComponent();
        }

        private void LogForm_Load(object sender, EventArgs e)
        {
            // The bounds are set before Value because the designer leaves Maximum at its default
            // of 100, and assigning 128 against that bound would throw.
            numericUpDown_PackageSize.Minimum = 128;
            numericUpDown_PackageSize.Maximum = 1024;
            numericUpDown_PackageSize.Value = packageSize;

            listBox_UiLog.Items.Clear();
            // A missing Logs folder, as on a fresh install, lists no files.
            var uifiles = Directory.Exists(uilogdirectory) ? Directory.GetFiles(uilogdirectory, "log-*-*-*.txt") : new string[0];
            foreach (var file in uifiles)
            {
                listBox_UiLog.Items.Add(Path.GetFileName(file));
            }

            listBox_DllLog.Items.Clear();
            // DLL logs sit in the startup folder itself, so the pattern keeps only the
            // Print-*-*-*.log files.
            var dllfiles = Directory.GetFiles(dlllogdirectory, "Print-*-*-*.log");
            foreach (var file in dllfiles)
            {
                listBox_DllLog.Items.Add(Path.GetFileName(file));
            }
        }

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync is only a request that DoWork checks between chunks, so progress and
            // completion events can still arrive after closing; their handlers test IsDisposed for
            // that reason.
            if (worker.IsBusy)
                worker.CancelAsync();
        }

        private void toolStripButton_ReadFwLog_Click(object sender, EventArgs e)
        {
            ReadFwLog();
        }

        private void ReadFwLog()
        {
            // 读取
            packageSize = (int)numericUpDown_PackageSize.Value;
            // Disabling the toolbar and size box prevents a second RunWorkerAsync while busy,
            // which would throw, and keeps packageSize fixed during the read; RunWorkerCompleted
            // enables them again.
            toolStrip1.Enabled = false;
            groupBox_FwLogControl.Enabled = false;
            tabControl_Content.SelectedIndex = 0;
            richTextBox_FwLog.Clear();
            richTextBox_FwLog.Focus();
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            int total = 0;
            while (total < FwLogSize)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // The last chunk is trimmed to fit: with packageSize 1000 and total 2097000,
                // 2098000 exceeds 2097152, so len is 152, and total then passes FwLogSize and the
                // loop ends.
                uint len = (uint)((total + packageSize <= FwLogSize) ? packageSize : (FwLogSize - total));
                byte[] buff = new byte[len];
                // The byte offset is split into low and high 16-bit words, so 0x12345 is sent as
                // 0x2345 and 0x0001; a result of 0 reports the failing offset as text and stops
                // the read.
                if (CoreInterface.GetEpsonEP0Cmd(0xE3, buff, ref len, (ushort)(total & 0xffff), (ushort)((total >> 16) & 0xffff)) == 0)
                {
                    worker.ReportProgress((int)(total * 100.0 / FwLogSize), "读取失败:" + total);
                    return;
                }
                // An all-zero chunk is taken as the end of the log, so the bar jumps to 100 with
                // no text appended.
                if (buff.All(x => x == 0))
                {
                    worker.ReportProgress((100), "");
                    return;
                }
                // The percentage uses the offset before this chunk, so total 1048576 reports 50;
                // the whole buffer is decoded as ASCII.
                worker.ReportProgress((int)(total * 100.0 / FwLogSize), Encoding.ASCII.GetString(buff));
                total += packageSize;
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
                return;
            // ProgressChanged is raised on the UI thread, which is why the controls are updated
            // here and not in DoWork.
            toolStripProgressBar1.Value = e.ProgressPercentage;
            toolStripStatusLabel_Percent.Text = e.ProgressPercentage.ToString() + "%";
            richTextBox_FwLog.AppendText(e.UserState.ToString());
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            toolStrip1.Enabled = true;
            groupBox_FwLogControl.Enabled = true;
        }

        private void toolStripButton_Export_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.CreateDirectory(path);
                // 日志文件复制到临时目录
                string dllfile = Path.Combine(Application.StartupPath, "Print-" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + ".log");
                string dllfilecopy = Path.Combine(path, Path.GetFileName(dllfile));

                if (File.Exists(dllfile))
                    File.Copy(dllfile, dllfilecopy, true);

                // The UI log name pads month and day to two digits, so March is 03, while the DLL
                // name above writes the bare number 3.
                string uifile = Path.Combine(Application.StartupPath, "Logs", "log-" + DateTime.Now.Year.ToString("D4") + '-' + DateTime.Now.Month.ToString("D2") + '-' + DateTime.Now.Day.ToString("D2") + ".txt");
                string uifilecopy = Path.Combine(path, Path.GetFileName(uifile));

                if (File.Exists(uifile))
                    File.Copy(uifile, uifilecopy, true);

                // The firmware text is written even when nothing has been read, and it lands
                // inside the scratch folder created above.
                File.WriteAllText(fwlogfile, richTextBox_FwLog.Text);

                // 压缩日志文件
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = "Log";
                sfd.Filter = "压缩文件(*.zip)|*.zip";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (ZipFile zip = ZipFile.Create(sfd.FileName))
                    {
                        zip.BeginUpdate();
                        if (File.Exists(fwlogfile))
                            zip.Add(fwlogfile);
                        // Only today's files that existed and were copied end up in the archive.
                        if (File.Exists(uifilecopy))
                            zip.Add(uifilecopy);
                        if (File.Exists(dllfilecopy))
                            zip.Add(dllfilecopy);
                        zip.CommitUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // 删除目录
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
            }
        }

        private void listBox_UiLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            if (lb.SelectedIndex < 0)
                return;
            richTextBox_UiLog.Clear();
            // FileShare.ReadWrite lets the file open while another process still holds it for
            // writing; UI logs are read as UTF-8.
            using (FileStream fs = new FileStream(Path.Combine(uilogdirectory,lb.SelectedItem.ToString()), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                {
                    richTextBox_UiLog.AppendText(sr.ReadToEnd());
                }
            }
        }

        private void listBox_DllLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            if (lb.SelectedIndex < 0)
                return;
            richTextBox_DllLog.Clear();
            using (FileStream fs = new FileStream(Path.Combine(dlllogdirectory,lb.SelectedItem.ToString()), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                // DLL logs are decoded as GB2312, unlike the UTF-8 UI logs.
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("GB2312")))
                {
                    richTextBox_DllLog.AppendText(sr.ReadToEnd());
                }
            }
        }
        private void toolStripButton_ExportAll_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.CreateDirectory(path);

                // Copies overwrite same-named files, and a missing Logs folder adds nothing from
                // it.
                var uifiles = Directory.Exists(uilogdirectory) ? Directory.GetFiles(uilogdirectory, "log-*-*-*.txt") : new string[0];
                foreach (var file in uifiles)
                {
                    File.Copy(file, Path.Combine(path, Path.GetFileName(file)), true);
                }

                var dllfiles = Directory.GetFiles(dlllogdirectory, "Print-*-*-*.log");
                foreach (var file in dllfiles)
                {
                    File.Copy(file, Path.Combine(path, Path.GetFileName(file)), true);
                }

                File.WriteAllText(fwlogfile, richTextBox_FwLog.Text);

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = "Log";
                sfd.Filter = "压缩文件(*.zip)|*.zip";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (ZipFile zip = ZipFile.Create(sfd.FileName))
                    {
                        zip.BeginUpdate();
                        // Every file in the scratch folder goes in, including the firmware text
                        // written above.
                        foreach (var file in Directory.GetFiles(path))
                        {
                            zip.Add(file);
                        }
                        zip.CommitUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // 删除目录
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
            }
        }
    }
}
