/*
 * Loads a UVSetting, lets the user edit that object directly in a PropertyGrid, and saves it only
 * when OK is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteBex;

namespace FactoryWrite
{
    public class UVSettingForm : Form
    {
        private IContainer components;

        PropertyGrid propertyGrid1;
        Button m_buttonOK;
        Button m_buttonCancel;

        /// <summary>
        /// Owned by the form. The grid edits this instance in place, and Cancel never calls Save,
        /// so cancelled edits stay only in this object.
        /// </summary>
        UVSetting m_UVSetting = new UVSetting();

        public UVSettingForm()
        {
            InitializeComponent();
        }

        private void UVSettingForm_Load(object sender, EventArgs e)
        {
            m_UVSetting.Load();
            // Load runs first so the grid shows the loaded values.
            this.propertyGrid1.SelectedObject = m_UVSetting;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            m_UVSetting.Save();
            // DialogResult is set only after Save returns.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(5, 12);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(354, 280);
            this.propertyGrid1.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(159, 298);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(240, 298);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // UVSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 339);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.propertyGrid1);
            this.Name = "UVSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UVSettingForm";
            this.Load += new System.EventHandler(this.UVSettingForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
