/*
 * Lays out four clean-parameter panels under a button bar and runs the same action on all of them
 * together. On load each panel gets its own mode, 0 to 3. Read and Write then call one method on
 * every panel in panel order. Export serializes each panel's parameter object into one XML file,
 * and Import gives the matching nodes of such a file back to the panels by position. Panel order 1
 * to 4 is the only link between a file entry and a panel, so reordering the panels or the calls
 * changes which settings land where.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EpsonControlLibrary;

namespace FactoryWrite
{
    public class EpsonCleanForm3:Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the form, it places the button bar first and then the panels two per row.
        /// Each panel takes 15 + 697 + 15 = 727 pixels, so the second panel starts at x 742 and,
        /// with its margin, ends at 1454, inside the 1461-pixel width.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private SolteBex.Setting.IxdazaCleanControl ixdazaCleanControl1;
        private SolteBex.Setting.IxdazaCleanControl ixdazaCleanControl2;
        private SolteBex.Setting.IxdazaCleanControl ixdazaCleanControl3;
        private SolteBex.Setting.IxdazaCleanControl ixdazaCleanControl4;
        private Panel panel1;
        private Button m_btnExport;
        private Button m_btnWrite;
        private Button m_btnImport;
        private Button m_btnRead;

        public EpsonCleanForm3()
        {
            InitializeComponent();
        }

        private void EpsonCleanForm3_Load(object sender, EventArgs e)
        {
            // Panel n gets mode n - 1, so a file exported here pairs each entry with the panel of
            // the same mode when imported.
            ixdazaCleanControl1.HideButton();
            ixdazaCleanControl1.SetCurrentMode(0);

            ixdazaCleanControl2.HideButton();
            ixdazaCleanControl2.SetCurrentMode(1);

            ixdazaCleanControl3.HideButton();
            ixdazaCleanControl3.SetCurrentMode(2);

            ixdazaCleanControl4.HideButton();
            ixdazaCleanControl4.SetCurrentMode(3);
        }

        /// <summary>
        /// If one panel's Read throws, the panels after it are skipped, as nothing here catches the
        /// exception.
        /// </summary>
        private void m_btnRead_Click(object sender, EventArgs e)
        {
            ixdazaCleanControl1.Read();
            ixdazaCleanControl2.Read();
            ixdazaCleanControl3.Read();
            ixdazaCleanControl4.Read();
        }

        /// <summary>
        /// Sends the values now shown in each panel, in order 1 to 4; nothing is read back
        /// afterwards to confirm them.
        /// </summary>
        private void m_btnWrite_Click(object sender, EventArgs e)
        {
            ixdazaCleanControl1.SetIxdaZaCleanParameter();
            ixdazaCleanControl2.SetIxdaZaCleanParameter();
            ixdazaCleanControl3.SetIxdaZaCleanParameter();
            ixdazaCleanControl4.SetIxdaZaCleanParameter();
        }

        private void m_btnExport_Click(object sender, EventArgs e)
        {
            string strPath = string.Empty;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Setting Files (*.xml)|*.xml";
            sfd.FileName = Application.StartupPath;

            DialogResult dr = sfd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                strPath = sfd.FileName;
            }
            else
            {
                return;
            }

            // The file holds an AWCP root with four serialized IxdazaCleanParameter elements in
            // panel order 1 to 4, which is the order import expects.
            XmlDocument doc = new XmlDocument();
            try
            {
                // Set Root Node Name
                // 配置文件通用根结点
                XmlElement root = doc.CreateElement("AWCP");
                doc.AppendChild(root);


                // The four serialized strings are joined with no separator and set as the root's
                // inner XML. If the joined text is not valid element content, setting InnerXml
                // throws and the catch reports it.
                string strSContent = PubFunc.SystemConvertToXml(ixdazaCleanControl1.GetCleanParameter(), typeof(SolteBex.IxdazaCleanParameter));
                strSContent += PubFunc.SystemConvertToXml(ixdazaCleanControl2.GetCleanParameter(), typeof(SolteBex.IxdazaCleanParameter));
                strSContent += PubFunc.SystemConvertToXml(ixdazaCleanControl3.GetCleanParameter(), typeof(SolteBex.IxdazaCleanParameter));
                strSContent += PubFunc.SystemConvertToXml(ixdazaCleanControl4.GetCleanParameter(), typeof(SolteBex.IxdazaCleanParameter));

                // 保存数据.
                root.InnerXml = strSContent;
                //save to file

                doc.Save(strPath);
            }
            catch (Exception ex)
            {
                // The save is the last step, so a serialization or parsing failure is reported
                // here before the file is written.
                MessageBox.Show("Export failed: " + ex.Message);
            }
        }

        private void m_btnImport_Click(object sender, EventArgs e)
        {
            string strPath = string.Empty;

            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "Setting Files (*.xml)|*.xml";
            sfd.FileName = Application.StartupPath;

            DialogResult dr = sfd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                strPath = sfd.FileName;
            }
            else
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as a DTD named in
            // the file.
            doc.XmlResolver = null;
            try
            {
                // Only direct children of the root named IxdazaCleanParameter are used, matched to
                // panels by position. The catch reports any error in a message. A file with fewer
                // than four such nodes is rejected before any panel is updated.
                doc.Load(strPath);
                // 配置文件通用根结点
                XmlElement root = doc.DocumentElement;

                // 加载数据
                XmlNodeList nlList = root.SelectNodes("IxdazaCleanParameter");
                // Nodes beyond the fourth are ignored; the check only sets a lower bound.
                if (nlList.Count < 4)
                {
                    MessageBox.Show("Import failed: the file does not contain four parameter sets.");
                    return;
                }
                // 设置数据到相关控件
                ixdazaCleanControl1.Import(nlList[0]);
                // An exception in one panel's Import reaches the catch after the earlier panels
                // have already been updated, so the panels can end up partly imported.
                ixdazaCleanControl2.Import(nlList[1]);
                ixdazaCleanControl3.Import(nlList[2]);
                ixdazaCleanControl4.Import(nlList[3]);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed: " + ex.Message);
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ixdazaCleanControl1 = new SolteBex.Setting.IxdazaCleanControl();
            this.ixdazaCleanControl2 = new SolteBex.Setting.IxdazaCleanControl();
            this.ixdazaCleanControl3 = new SolteBex.Setting.IxdazaCleanControl();
            this.ixdazaCleanControl4 = new SolteBex.Setting.IxdazaCleanControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btnRead = new System.Windows.Forms.Button();
            this.m_btnImport = new System.Windows.Forms.Button();
            this.m_btnWrite = new System.Windows.Forms.Button();
            this.m_btnExport = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.ixdazaCleanControl1);
            this.flowLayoutPanel1.Controls.Add(this.ixdazaCleanControl2);
            this.flowLayoutPanel1.Controls.Add(this.ixdazaCleanControl3);
            this.flowLayoutPanel1.Controls.Add(this.ixdazaCleanControl4);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1461, 836);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ixdazaCleanControl1
            // 
            this.ixdazaCleanControl1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ixdazaCleanControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ixdazaCleanControl1.GrouperTitleStyle = null;
            this.ixdazaCleanControl1.Location = new System.Drawing.Point(15, 70);
            this.ixdazaCleanControl1.Margin = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.ixdazaCleanControl1.Name = "ixdazaCleanControl1";
            this.ixdazaCleanControl1.Size = new System.Drawing.Size(697, 364);
            this.ixdazaCleanControl1.TabIndex = 0;
            // 
            // ixdazaCleanControl2
            // 
            this.ixdazaCleanControl2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ixdazaCleanControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ixdazaCleanControl2.GrouperTitleStyle = null;
            this.ixdazaCleanControl2.Location = new System.Drawing.Point(742, 70);
            this.ixdazaCleanControl2.Margin = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.ixdazaCleanControl2.Name = "ixdazaCleanControl2";
            this.ixdazaCleanControl2.Size = new System.Drawing.Size(697, 364);
            this.ixdazaCleanControl2.TabIndex = 1;
            // 
            // ixdazaCleanControl3
            // 
            this.ixdazaCleanControl3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ixdazaCleanControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ixdazaCleanControl3.GrouperTitleStyle = null;
            this.ixdazaCleanControl3.Location = new System.Drawing.Point(15, 454);
            this.ixdazaCleanControl3.Margin = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.ixdazaCleanControl3.Name = "ixdazaCleanControl3";
            this.ixdazaCleanControl3.Size = new System.Drawing.Size(697, 362);
            this.ixdazaCleanControl3.TabIndex = 2;
            // 
            // ixdazaCleanControl4
            // 
            this.ixdazaCleanControl4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ixdazaCleanControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ixdazaCleanControl4.GrouperTitleStyle = null;
            this.ixdazaCleanControl4.Location = new System.Drawing.Point(742, 454);
            this.ixdazaCleanControl4.Margin = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.ixdazaCleanControl4.Name = "ixdazaCleanControl4";
            this.ixdazaCleanControl4.Size = new System.Drawing.Size(697, 362);
            this.ixdazaCleanControl4.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_btnExport);
            this.panel1.Controls.Add(this.m_btnWrite);
            this.panel1.Controls.Add(this.m_btnImport);
            this.panel1.Controls.Add(this.m_btnRead);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1426, 59);
            this.panel1.TabIndex = 4;
            // 
            // m_btnRead
            // 
            this.m_btnRead.Location = new System.Drawing.Point(1082, 9);
            this.m_btnRead.Name = "m_btnRead";
            this.m_btnRead.Size = new System.Drawing.Size(75, 39);
            this.m_btnRead.TabIndex = 0;
            this.m_btnRead.Text = "Read";
            this.m_btnRead.UseVisualStyleBackColor = true;
            this.m_btnRead.Click += new System.EventHandler(this.m_btnRead_Click);
            // 
            // m_btnImport
            // 
            this.m_btnImport.Location = new System.Drawing.Point(1252, 9);
            this.m_btnImport.Name = "m_btnImport";
            this.m_btnImport.Size = new System.Drawing.Size(75, 39);
            this.m_btnImport.TabIndex = 1;
            this.m_btnImport.Text = "Import";
            this.m_btnImport.UseVisualStyleBackColor = true;
            this.m_btnImport.Click += new System.EventHandler(this.m_btnImport_Click);
            // 
            // m_btnWrite
            // 
            this.m_btnWrite.Location = new System.Drawing.Point(1167, 9);
            this.m_btnWrite.Name = "m_btnWrite";
            this.m_btnWrite.Size = new System.Drawing.Size(75, 39);
            this.m_btnWrite.TabIndex = 2;
            this.m_btnWrite.Text = "Write";
            this.m_btnWrite.UseVisualStyleBackColor = true;
            this.m_btnWrite.Click += new System.EventHandler(this.m_btnWrite_Click);
            // 
            // m_btnExport
            // 
            this.m_btnExport.Location = new System.Drawing.Point(1337, 9);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Size = new System.Drawing.Size(75, 39);
            this.m_btnExport.TabIndex = 3;
            this.m_btnExport.Text = "Export";
            this.m_btnExport.UseVisualStyleBackColor = true;
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            // 
            // EpsonCleanForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1461, 836);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "EpsonCleanForm3";
            this.Text = "EpsonCleanForm3";
            this.Load += new System.EventHandler(this.EpsonCleanForm3_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
