/*
 * Presents four clean-parameter panels, one per mode in the combo box order Strong, Normal, Weak,
 * Fill. The panels are stacked at the same position, so only the front one can be seen. The list
 * m_cleanControls fixes the mapping from index to panel, and every handler uses it. The combo
 * index picks the panel to show, and Read and Write act on all four panels whatever is shown.
 * Import and Export move the four parameter sets to and from one XML file in list order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolteBex.Setting;
using SolteBex;
using System.Xml;
using EpsonControlLibrary;

namespace FactoryWrite
{
    public class EpsonCleanForm4 : Form
    {
        /// <summary>
        /// Index i holds the panel given mode i. The constructor, the combo handler and Import all
        /// depend on this order and on the list having four entries.
        /// </summary>
        List<IxdazaCleanControl> m_cleanControls = new List<IxdazaCleanControl>();
        public EpsonCleanForm4()
        {
            InitializeComponent();

            m_cleanControls.Add(ixdazaCleanControl1);
            m_cleanControls.Add(ixdazaCleanControl2);
            m_cleanControls.Add(ixdazaCleanControl3);
            m_cleanControls.Add(ixdazaCleanControl4);

            // Mode i goes to the panel at list index i, so Strong maps to mode 0 and Fill to mode
            // 3.
            for (int i = 0; i < 4; i++)
            {
                m_cleanControls[i].HideButton();
                m_cleanControls[i].SetCurrentMode(i);
            }

            // Only the first panel is visible at start, even though the combo box starts with no
            // selection.
            for (int i = 1; i < 4; i++)
            {
                m_cleanControls[i].Visible = false;
            }
        }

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

        private IxdazaCleanControl ixdazaCleanControl1;
        private ComboBox m_comboBoxCleanWay;
        private Button m_btnRead;
        private IxdazaCleanControl ixdazaCleanControl2;
        private IxdazaCleanControl ixdazaCleanControl3;
        private IxdazaCleanControl ixdazaCleanControl4;
        private System.ComponentModel.IContainer components;
        private Button m_btnWrite;
        private Button m_btnImport;
        private Button m_btnExport;
        private void InitializeComponent()
        {
            this.ixdazaCleanControl1 = new SolteBex.Setting.IxdazaCleanControl();
            this.m_comboBoxCleanWay = new System.Windows.Forms.ComboBox();
            this.m_btnRead = new System.Windows.Forms.Button();
            this.ixdazaCleanControl2 = new SolteBex.Setting.IxdazaCleanControl();
            this.ixdazaCleanControl3 = new SolteBex.Setting.IxdazaCleanControl();
            this.ixdazaCleanControl4 = new SolteBex.Setting.IxdazaCleanControl();
            this.m_btnWrite = new System.Windows.Forms.Button();
            this.m_btnImport = new System.Windows.Forms.Button();
            this.m_btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ixdazaCleanControl1
            // 
            this.ixdazaCleanControl1.GrouperTitleStyle = null;
            this.ixdazaCleanControl1.Location = new System.Drawing.Point(12, 58);
            this.ixdazaCleanControl1.Name = "ixdazaCleanControl1";
            this.ixdazaCleanControl1.Size = new System.Drawing.Size(697, 359);
            this.ixdazaCleanControl1.TabIndex = 0;
            // 
            // m_comboBoxCleanWay
            // 
            this.m_comboBoxCleanWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCleanWay.FormattingEnabled = true;
            this.m_comboBoxCleanWay.Items.AddRange(new object[] {
            "Strong",
            "Normal",
            "Weak",
            "Fill"});
            this.m_comboBoxCleanWay.Location = new System.Drawing.Point(13, 13);
            this.m_comboBoxCleanWay.Name = "m_comboBoxCleanWay";
            this.m_comboBoxCleanWay.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxCleanWay.TabIndex = 1;
            this.m_comboBoxCleanWay.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCleanWay_SelectedIndexChanged);
            // 
            // m_btnRead
            // 
            this.m_btnRead.Location = new System.Drawing.Point(388, 10);
            this.m_btnRead.Name = "m_btnRead";
            this.m_btnRead.Size = new System.Drawing.Size(75, 23);
            this.m_btnRead.TabIndex = 2;
            this.m_btnRead.Text = "Read";
            this.m_btnRead.UseVisualStyleBackColor = true;
            this.m_btnRead.Click += new System.EventHandler(this.m_btnRead_Click);
            // 
            // ixdazaCleanControl2
            // 
            this.ixdazaCleanControl2.GrouperTitleStyle = null;
            this.ixdazaCleanControl2.Location = new System.Drawing.Point(12, 58);
            this.ixdazaCleanControl2.Name = "ixdazaCleanControl2";
            this.ixdazaCleanControl2.Size = new System.Drawing.Size(697, 359);
            this.ixdazaCleanControl2.TabIndex = 3;
            // 
            // ixdazaCleanControl3
            // 
            this.ixdazaCleanControl3.GrouperTitleStyle = null;
            this.ixdazaCleanControl3.Location = new System.Drawing.Point(12, 58);
            this.ixdazaCleanControl3.Name = "ixdazaCleanControl3";
            this.ixdazaCleanControl3.Size = new System.Drawing.Size(697, 359);
            this.ixdazaCleanControl3.TabIndex = 4;
            // 
            // ixdazaCleanControl4
            // 
            this.ixdazaCleanControl4.GrouperTitleStyle = null;
            this.ixdazaCleanControl4.Location = new System.Drawing.Point(12, 58);
            this.ixdazaCleanControl4.Name = "ixdazaCleanControl4";
            this.ixdazaCleanControl4.Size = new System.Drawing.Size(697, 359);
            this.ixdazaCleanControl4.TabIndex = 5;
            // 
            // m_btnWrite
            // 
            this.m_btnWrite.Location = new System.Drawing.Point(469, 10);
            this.m_btnWrite.Name = "m_btnWrite";
            this.m_btnWrite.Size = new System.Drawing.Size(75, 23);
            this.m_btnWrite.TabIndex = 6;
            this.m_btnWrite.Text = "Write";
            this.m_btnWrite.UseVisualStyleBackColor = true;
            this.m_btnWrite.Click += new System.EventHandler(this.m_btnWrite_Click);
            // 
            // m_btnImport
            // 
            this.m_btnImport.Location = new System.Drawing.Point(583, 10);
            this.m_btnImport.Name = "m_btnImport";
            this.m_btnImport.Size = new System.Drawing.Size(75, 23);
            this.m_btnImport.TabIndex = 7;
            this.m_btnImport.Text = "Import";
            this.m_btnImport.UseVisualStyleBackColor = true;
            this.m_btnImport.Click += new System.EventHandler(this.m_btnImport_Click);
            // 
            // m_btnExport
            // 
            this.m_btnExport.Location = new System.Drawing.Point(664, 10);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Size = new System.Drawing.Size(75, 23);
            this.m_btnExport.TabIndex = 8;
            this.m_btnExport.Text = "Export";
            this.m_btnExport.UseVisualStyleBackColor = true;
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            // 
            // EpsonCleanForm4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 429);
            this.Controls.Add(this.m_btnExport);
            this.Controls.Add(this.m_btnImport);
            this.Controls.Add(this.m_btnWrite);
            this.Controls.Add(this.ixdazaCleanControl4);
            this.Controls.Add(this.ixdazaCleanControl3);
            this.Controls.Add(this.ixdazaCleanControl2);
            this.Controls.Add(this.m_btnRead);
            this.Controls.Add(this.m_comboBoxCleanWay);
            this.Controls.Add(this.ixdazaCleanControl1);
            this.Name = "EpsonCleanForm4";
            this.Text = "EpsonCleanForm4";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The chosen panel is shown and raised, but earlier ones are not hidden. All panels share
        /// one location and size, so the raised one covers the rest. Picking Weak, index 2, brings
        /// ixdazaCleanControl3 to the front.
        /// </summary>
        private void m_comboBoxCleanWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cleanControls[m_comboBoxCleanWay.SelectedIndex].Visible = true;
            m_cleanControls[m_comboBoxCleanWay.SelectedIndex].BringToFront();
        }

        /// <summary>
        /// Hidden panels are read as well, so all four modes are refreshed at once.
        /// </summary>
        private void m_btnRead_Click(object sender, EventArgs e)
        {
            foreach (IxdazaCleanControl control in m_cleanControls)
            {
                control.Read();
            }
        }

        /// <summary>
        /// Every panel sends its parameters, not just the visible one.
        /// </summary>
        private void m_btnWrite_Click(object sender, EventArgs e)
        {
            foreach (IxdazaCleanControl control in m_cleanControls)
            {
                control.SetIxdaZaCleanParameter();
            }
        }

        private void m_btnImport_Click(object sender, EventArgs e)
        {
            string filename = string.Empty;
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "Setting Files (*.xml)|*.xml";
            sfd.FileName = Application.StartupPath;

            DialogResult result = sfd.ShowDialog();
            if (result == DialogResult.OK)
            {
                filename = sfd.FileName;
            }
            else
                return;

            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            xDoc.XmlResolver = null;
            try
            {
                xDoc.Load(filename);
                System.Xml.XmlElement xRoot = xDoc.DocumentElement;

                // Only direct children of the root with this name are taken. Any beyond the fourth
                // are ignored.
                System.Xml.XmlNodeList nodes = xRoot.SelectNodes("IxdazaCleanParameter");
                // A file with fewer than four nodes is rejected before any control is changed.
                if (nodes.Count < 4)
                    throw new XmlException("The file does not contain four clean parameter sets.");
                // Node i goes to panel i in document order. If a later Import throws, the panels
                // before it keep their new values.
                for (int i = 0; i < 4; i++)
                {
                    // Any exception is reported to the user.
                    m_cleanControls[i].Import(nodes[i]);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Import failed: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_btnExport_Click(object sender, EventArgs e)
        {
            string filename = string.Empty;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Setting Files (*.xml)|*.xml";
            sfd.FileName = Application.StartupPath;

            DialogResult result = sfd.ShowDialog();
            if (result == DialogResult.OK)
            {
                filename = sfd.FileName;
            }
            else
                return;

            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            try
            {
                // Each panel's parameter object is serialized to an XML fragment, and the
                // fragments are joined in list order under one AWCP root. Setting InnerXml parses
                // the joined text, so malformed output raises an exception before anything is
                // saved. Save replaces any existing file with that name.
                System.Xml.XmlElement xRoot = xDoc.CreateElement("AWCP");
                xDoc.AppendChild(xRoot);

                string str = string.Empty;
                foreach (IxdazaCleanControl control in m_cleanControls)
                {
                    str += PubFunc.SystemConvertToXml(control.GetCleanParameter(), typeof(IxdazaCleanParameter));
                }

                xRoot.InnerXml = str;
                xDoc.Save(filename);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Export failed: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
