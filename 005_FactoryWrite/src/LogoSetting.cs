/*
 * Shows and edits two fields of the printer configuration: a watermark flag and a logo name picked
 * from a fixed list. Load fetches the whole configuration record into a field. Save changes only
 * those two fields and writes the whole record back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolteBex;

namespace FactoryWrite
{
	public class LogoSetting : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;

		public LogoSetting()
		{

            InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.checkBoxWaterMark = new System.Windows.Forms.CheckBox();
            this.cmbLogoList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxWaterMark
            // 
            this.checkBoxWaterMark.AutoSize = true;
            this.checkBoxWaterMark.Location = new System.Drawing.Point(60, 101);
            this.checkBoxWaterMark.Name = "checkBoxWaterMark";
            this.checkBoxWaterMark.Size = new System.Drawing.Size(72, 16);
            this.checkBoxWaterMark.TabIndex = 0;
            this.checkBoxWaterMark.Text = "显示水印";
            this.checkBoxWaterMark.UseVisualStyleBackColor = true;
            // 
            // cmbLogoList
            // 
            this.cmbLogoList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogoList.FormattingEnabled = true;
            this.cmbLogoList.Items.AddRange(new object[] {
            "NONE",
            "XULI",
            "JIGUANG"});
            this.cmbLogoList.Location = new System.Drawing.Point(143, 41);
            this.cmbLogoList.Name = "cmbLogoList";
            this.cmbLogoList.Size = new System.Drawing.Size(121, 20);
            this.cmbLogoList.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "选择LOGO";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(189, 97);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // LogoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 164);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbLogoList);
            this.Controls.Add(this.checkBoxWaterMark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogoSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LOGO配置";
            this.Load += new System.EventHandler(this.LogoSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private CheckBox checkBoxWaterMark;
        private ComboBox cmbLogoList;
        private Label label1;
        private Button btnSave;
        private PM_ConfigData config;

        private void LogoSetting_Load(object sender, EventArgs e)
        {
            // Set before the fetch so the list shows its first entry when loading stops early or
            // the stored name matches no entry.
            cmbLogoList.SelectedIndex = 0;
            int iRes = CoreInterface.GetPMConfigData(ref config);
            if (iRes == 0)
            {
                MessageBox.Show("获取配置信息失败.");
                return;
            }

            // Any return value other than 0 or 2 goes on to fill the controls.
            if(iRes == 2)
            {
                MessageBox.Show("请先在工厂配置中配置信息");
                return;
            }

            checkBoxWaterMark.Checked = (1 == config.bitFlag);
            // The stored name is NUL-padded. For example, "xuli" followed by zeros trims to
            // "xuli", becomes "XULI" in upper case and selects index 1.
            string strLogo = new string(config.logo);
            string strTemp = strLogo.Trim(new char[] { '\0' });
            strTemp = strTemp.ToUpper();
            for (int i = 0; i < cmbLogoList.Items.Count; i++)
            {
                if (strTemp == cmbLogoList.Items[i].ToString())
                {
                    cmbLogoList.SelectedIndex = i;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A fresh 24-char buffer is zero-filled, so a shorter name such as "NONE" leaves
            // trailing NULs that Load trims off. The longest list entry has 7 characters.
            config.logo = new char[24];
            if (checkBoxWaterMark.Checked)
            {
                config.bitFlag = 1;
            }
            else
            {
                config.bitFlag = 0;
            }
            cmbLogoList.Text.ToCharArray().CopyTo(config.logo,0);

            // All other fields go back exactly as Load read them.
            CoreInterface.SetPMConfigData(ref config);
            MessageBox.Show("保存完成!");
            this.Close();
        }
	}
}
