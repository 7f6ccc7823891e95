/*
 * Dialog that exports chosen job modes to an XML file. The constructor binds the given collection
 * to a checked list, checks every entry and proposes a timestamped path. Browse may change that
 * path. OK copies the checked entries, in list order, into a new collection, serializes it with
 * PubFunc.SystemConvertToXml and saves it to whatever path the text box holds. Any exception
 * during export is shown in a message box and leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EpsonControlLibrary;
// The job modes this dialog exports are those of the job mode dialog, which imports them back.
using JobModes = SolteBex.JobListView.MultiLayerModes;
using JobMode = SolteBex.JobListView.MultiLayerMode;

namespace SolteBex.Setting
{
    public class ExportJobConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source collection; bound as DataSource, so list row i is Items[i].
        /// </summary>
        JobModes m_LayerSettings;
        private System.ComponentModel.IContainer components;
        private CheckedListBox cbxPrintMode;
        private GroupBox groupBox1;
        private Button btnBrowse;
        private TextBox textBox1;
        private Label label1;
        private Button btnOK;
        private Button btnCannel;
        /// <summary>
        /// One dialog instance is reused across Browse clicks.
        /// </summary>
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        /// <summary>
        /// Default or browsed path; on OK it is overwritten from the text box.
        /// </summary>
        string fileName = "";
        /// <summary>
        /// Rebuilt from scratch on every OK click, so an earlier failed attempt leaves nothing
        /// behind.
        /// </summary>
        JobModes newLayerSettings;

        public ExportJobConfig(JobModes obj)
        {
            m_LayerSettings = obj;
            InitializeComponent();
            // The yyMMddHHmmss format yields 12 digits, so default names differ from one second to
            // the next.
            fileName = "C:\\JobMode_" + DateTime.Now.ToString("yyMMddHHmmss") + ".xml";
            this.textBox1.Text = fileName;
            cbxPrintMode.DataSource = this.m_LayerSettings.Items;
            cbxPrintMode.DisplayMember = "Name";
            cbxPrintMode.ValueMember = "Name";
            // Every mode starts checked, so OK with no changes exports the whole collection.
            for (int i = 0; i < this.cbxPrintMode.Items.Count; i++)
            {
                this.cbxPrintMode.SetItemChecked(i, true);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.RestoreDirectory = true;
            // The save dialog opens with the current path already filled in.
            this.saveFileDialog.FileName = fileName;
            this.saveFileDialog.Filter = "Job Files (*.xml)|*.xml";
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox1.Text = this.saveFileDialog.FileName;
                fileName = this.saveFileDialog.FileName;
            }
        }

        private void btnCannel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                newLayerSettings = new JobModes();
                for (int i = 0; i < this.cbxPrintMode.Items.Count; i++)
                {
                    if (this.cbxPrintMode.GetItemChecked(i))
                    {
                        newLayerSettings.Items.Add((JobMode)this.cbxPrintMode.Items[i]);
                    }
                }

                XmlDocument xmldoc = new XmlDocument();
                string strInnerXml = string.Empty;
                // An empty collection is still serialized and saved when nothing is checked.
                strInnerXml += PubFunc.SystemConvertToXml(newLayerSettings, typeof(JobModes));
                xmldoc.InnerXml = strInnerXml;
                // The file is saved to the path shown in textBox1, whether typed or set by Browse.
                fileName = this.textBox1.Text;
                // A bad or unwritable path throws here and is reported by the catch below.
                xmldoc.Save(this.fileName);
                MessageBox.Show("Export print mode successfully!");
                this.Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open, so the user can fix the path and try again.
                MessageBox.Show("Export JobConfig Error:" + ex.Message);
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportJobConfig));
            this.cbxPrintMode = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCannel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxPrintMode
            // 
            this.cbxPrintMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbxPrintMode, "cbxPrintMode");
            this.cbxPrintMode.Name = "cbxPrintMode";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxPrintMode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCannel
            // 
            resources.ApplyResources(this.btnCannel, "btnCannel");
            this.btnCannel.Name = "btnCannel";
            this.btnCannel.UseVisualStyleBackColor = true;
            this.btnCannel.Click += new System.EventHandler(this.btnCannel_Click);
            // 
            // ExportJobConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCannel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportJobConfig";

            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
