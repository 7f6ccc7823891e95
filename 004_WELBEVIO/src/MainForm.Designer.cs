using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace WELBEVIO
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    partial class MainForm : Form
    {

        #region 变量
        private string Yan2Zip = Path.Combine(Application.StartupPath, "研二.zip");
        private string Yan1Zip = Path.Combine(Application.StartupPath, "研一.zip");


        #endregion

        #region 视觉控件

        #endregion  

        #region UI控件

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_Yan1_S1600_V2 = new System.Windows.Forms.Button();
            this.button_Yan1_S1600 = new System.Windows.Forms.Button();
            this.button_Yan1_L1440_V2 = new System.Windows.Forms.Button();
            this.button_Yan1_L1440 = new System.Windows.Forms.Button();
            this.button_Yan1_S2840_V2 = new System.Windows.Forms.Button();
            this.button_Yan1_S2840 = new System.Windows.Forms.Button();
            this.button_Yan1_4720 = new System.Windows.Forms.Button();
            this.button_Yan1_XP600 = new System.Windows.Forms.Button();
            this.button_Yan1_5113 = new System.Windows.Forms.Button();
            this.button_Yan1_DX5 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button_Yan2_I3200 = new System.Windows.Forms.Button();
            this.button_Yan2_L1440_V2 = new System.Windows.Forms.Button();
            this.button_Yan2_L1440 = new System.Windows.Forms.Button();
            this.button_Yan2_4720 = new System.Windows.Forms.Button();
            this.button_Yan2_XP600 = new System.Windows.Forms.Button();
            this.button_Yan2_5113 = new System.Windows.Forms.Button();
            this.button_Yan2_DX5 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(339, 261);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button_Yan1_S1600_V2);
            this.tabPage1.Controls.Add(this.button_Yan1_S1600);
            this.tabPage1.Controls.Add(this.button_Yan1_L1440_V2);
            this.tabPage1.Controls.Add(this.button_Yan1_L1440);
            this.tabPage1.Controls.Add(this.button_Yan1_S2840_V2);
            this.tabPage1.Controls.Add(this.button_Yan1_S2840);
            this.tabPage1.Controls.Add(this.button_Yan1_4720);
            this.tabPage1.Controls.Add(this.button_Yan1_XP600);
            this.tabPage1.Controls.Add(this.button_Yan1_5113);
            this.tabPage1.Controls.Add(this.button_Yan1_DX5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(331, 235);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "研一";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button_Yan1_S1600_V2
            // 
            this.button_Yan1_S1600_V2.Enabled = false;
            this.button_Yan1_S1600_V2.Location = new System.Drawing.Point(169, 93);
            this.button_Yan1_S1600_V2.Name = "button_Yan1_S1600_V2";
            this.button_Yan1_S1600_V2.Size = new System.Drawing.Size(156, 23);
            this.button_Yan1_S1600_V2.TabIndex = 22;
            this.button_Yan1_S1600_V2.Text = "S1600可调温度曲线";
            this.button_Yan1_S1600_V2.UseVisualStyleBackColor = true;
            this.button_Yan1_S1600_V2.Click += new System.EventHandler(this.button_Yan1_S1600_V2_Click);
            // 
            // button_Yan1_S1600
            // 
            this.button_Yan1_S1600.Enabled = false;
            this.button_Yan1_S1600.Location = new System.Drawing.Point(7, 93);
            this.button_Yan1_S1600.Name = "button_Yan1_S1600";
            this.button_Yan1_S1600.Size = new System.Drawing.Size(156, 23);
            this.button_Yan1_S1600.TabIndex = 21;
            this.button_Yan1_S1600.Text = "S1600不可调温度曲线";
            this.button_Yan1_S1600.UseVisualStyleBackColor = true;
            this.button_Yan1_S1600.Click += new System.EventHandler(this.button_Yan1_S1600_Click);
            // 
            // button_Yan1_L1440_V2
            // 
            this.button_Yan1_L1440_V2.Location = new System.Drawing.Point(170, 64);
            this.button_Yan1_L1440_V2.Name = "button_Yan1_L1440_V2";
            this.button_Yan1_L1440_V2.Size = new System.Drawing.Size(156, 23);
            this.button_Yan1_L1440_V2.TabIndex = 20;
            this.button_Yan1_L1440_V2.Text = "L1440可调温度曲线";
            this.button_Yan1_L1440_V2.UseVisualStyleBackColor = true;
            this.button_Yan1_L1440_V2.Click += new System.EventHandler(this.button_Yan1_L1440_V2_Click);
            // 
            // button_Yan1_L1440
            // 
            this.button_Yan1_L1440.Location = new System.Drawing.Point(8, 64);
            this.button_Yan1_L1440.Name = "button_Yan1_L1440";
            this.button_Yan1_L1440.Size = new System.Drawing.Size(156, 23);
            this.button_Yan1_L1440.TabIndex = 19;
            this.button_Yan1_L1440.Text = "L1440不可调温度曲线";
            this.button_Yan1_L1440.UseVisualStyleBackColor = true;
            this.button_Yan1_L1440.Click += new System.EventHandler(this.button_Yan1_L1440_Click);
            // 
            // button_Yan1_S2840_V2
            // 
            this.button_Yan1_S2840_V2.Location = new System.Drawing.Point(170, 35);
            this.button_Yan1_S2840_V2.Name = "button_Yan1_S2840_V2";
            this.button_Yan1_S2840_V2.Size = new System.Drawing.Size(156, 23);
            this.button_Yan1_S2840_V2.TabIndex = 7;
            this.button_Yan1_S2840_V2.Text = "S2840可调温度曲线";
            this.button_Yan1_S2840_V2.UseVisualStyleBackColor = true;
            this.button_Yan1_S2840_V2.Click += new System.EventHandler(this.button_Yan1_S2840_V2_Click);
            // 
            // button_Yan1_S2840
            // 
            this.button_Yan1_S2840.Location = new System.Drawing.Point(8, 35);
            this.button_Yan1_S2840.Name = "button_Yan1_S2840";
            this.button_Yan1_S2840.Size = new System.Drawing.Size(156, 23);
            this.button_Yan1_S2840.TabIndex = 5;
            this.button_Yan1_S2840.Text = "S2840不可调温度曲线";
            this.button_Yan1_S2840.UseVisualStyleBackColor = true;
            this.button_Yan1_S2840.Click += new System.EventHandler(this.button_Yan1_S2840_Click);
            // 
            // button_Yan1_4720
            // 
            this.button_Yan1_4720.Location = new System.Drawing.Point(251, 6);
            this.button_Yan1_4720.Name = "button_Yan1_4720";
            this.button_Yan1_4720.Size = new System.Drawing.Size(75, 23);
            this.button_Yan1_4720.TabIndex = 3;
            this.button_Yan1_4720.Text = "4720";
            this.button_Yan1_4720.UseVisualStyleBackColor = true;
            this.button_Yan1_4720.Click += new System.EventHandler(this.button_Yan1_4720_Click);
            // 
            // button_Yan1_XP600
            // 
            this.button_Yan1_XP600.Location = new System.Drawing.Point(170, 6);
            this.button_Yan1_XP600.Name = "button_Yan1_XP600";
            this.button_Yan1_XP600.Size = new System.Drawing.Size(75, 23);
            this.button_Yan1_XP600.TabIndex = 2;
            this.button_Yan1_XP600.Text = "XP600";
            this.button_Yan1_XP600.UseVisualStyleBackColor = true;
            this.button_Yan1_XP600.Click += new System.EventHandler(this.button_Yan1_XP600_Click);
            // 
            // button_Yan1_5113
            // 
            this.button_Yan1_5113.Location = new System.Drawing.Point(89, 6);
            this.button_Yan1_5113.Name = "button_Yan1_5113";
            this.button_Yan1_5113.Size = new System.Drawing.Size(75, 23);
            this.button_Yan1_5113.TabIndex = 1;
            this.button_Yan1_5113.Text = "5113(DX6)";
            this.button_Yan1_5113.UseVisualStyleBackColor = true;
            this.button_Yan1_5113.Click += new System.EventHandler(this.button_Yan1_5113_Click);
            // 
            // button_Yan1_DX5
            // 
            this.button_Yan1_DX5.Location = new System.Drawing.Point(8, 6);
            this.button_Yan1_DX5.Name = "button_Yan1_DX5";
            this.button_Yan1_DX5.Size = new System.Drawing.Size(75, 23);
            this.button_Yan1_DX5.TabIndex = 0;
            this.button_Yan1_DX5.Text = "DX5";
            this.button_Yan1_DX5.UseVisualStyleBackColor = true;
            this.button_Yan1_DX5.Click += new System.EventHandler(this.button_Yan1_DX5_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button_Yan2_I3200);
            this.tabPage3.Controls.Add(this.button_Yan2_L1440_V2);
            this.tabPage3.Controls.Add(this.button_Yan2_L1440);
            this.tabPage3.Controls.Add(this.button_Yan2_4720);
            this.tabPage3.Controls.Add(this.button_Yan2_XP600);
            this.tabPage3.Controls.Add(this.button_Yan2_5113);
            this.tabPage3.Controls.Add(this.button_Yan2_DX5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(331, 235);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "研二";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button_Yan2_I3200
            // 
            this.button_Yan2_I3200.Location = new System.Drawing.Point(8, 35);
            this.button_Yan2_I3200.Name = "button_Yan2_I3200";
            this.button_Yan2_I3200.Size = new System.Drawing.Size(75, 23);
            this.button_Yan2_I3200.TabIndex = 19;
            this.button_Yan2_I3200.Text = "I3200";
            this.button_Yan2_I3200.UseVisualStyleBackColor = true;
            this.button_Yan2_I3200.Click += new System.EventHandler(this.button_Yan2_4720_Click);
            // 
            // button_Yan2_L1440_V2
            // 
            this.button_Yan2_L1440_V2.Location = new System.Drawing.Point(170, 64);
            this.button_Yan2_L1440_V2.Name = "button_Yan2_L1440_V2";
            this.button_Yan2_L1440_V2.Size = new System.Drawing.Size(156, 23);
            this.button_Yan2_L1440_V2.TabIndex = 18;
            this.button_Yan2_L1440_V2.Text = "L1440可调温度曲线";
            this.button_Yan2_L1440_V2.UseVisualStyleBackColor = true;
            this.button_Yan2_L1440_V2.Visible = false;
            this.button_Yan2_L1440_V2.Click += new System.EventHandler(this.button_Yan2_L1440_V2_Click);
            // 
            // button_Yan2_L1440
            // 
            this.button_Yan2_L1440.Location = new System.Drawing.Point(8, 64);
            this.button_Yan2_L1440.Name = "button_Yan2_L1440";
            this.button_Yan2_L1440.Size = new System.Drawing.Size(156, 23);
            this.button_Yan2_L1440.TabIndex = 16;
            this.button_Yan2_L1440.Text = "L1440不可调温度曲线";
            this.button_Yan2_L1440.UseVisualStyleBackColor = true;
            this.button_Yan2_L1440.Visible = false;
            this.button_Yan2_L1440.Click += new System.EventHandler(this.button_Yan2_L1440_Click);
            // 
            // button_Yan2_4720
            // 
            this.button_Yan2_4720.Location = new System.Drawing.Point(251, 6);
            this.button_Yan2_4720.Name = "button_Yan2_4720";
            this.button_Yan2_4720.Size = new System.Drawing.Size(75, 23);
            this.button_Yan2_4720.TabIndex = 15;
            this.button_Yan2_4720.Text = "4720";
            this.button_Yan2_4720.UseVisualStyleBackColor = true;
            this.button_Yan2_4720.Visible = false;
            this.button_Yan2_4720.Click += new System.EventHandler(this.button_Yan2_4720_Click);
            // 
            // button_Yan2_XP600
            // 
            this.button_Yan2_XP600.Location = new System.Drawing.Point(170, 6);
            this.button_Yan2_XP600.Name = "button_Yan2_XP600";
            this.button_Yan2_XP600.Size = new System.Drawing.Size(75, 23);
            this.button_Yan2_XP600.TabIndex = 14;
            this.button_Yan2_XP600.Text = "XP600";
            this.button_Yan2_XP600.UseVisualStyleBackColor = true;
            this.button_Yan2_XP600.Visible = false;
            this.button_Yan2_XP600.Click += new System.EventHandler(this.button_Yan2_XP600_Click);
            // 
            // button_Yan2_5113
            // 
            this.button_Yan2_5113.Location = new System.Drawing.Point(89, 6);
            this.button_Yan2_5113.Name = "button_Yan2_5113";
            this.button_Yan2_5113.Size = new System.Drawing.Size(75, 23);
            this.button_Yan2_5113.TabIndex = 13;
            this.button_Yan2_5113.Text = "5113(DX6)";
            this.button_Yan2_5113.UseVisualStyleBackColor = true;
            this.button_Yan2_5113.Click += new System.EventHandler(this.button_Yan2_5113_Click);
            // 
            // button_Yan2_DX5
            // 
            this.button_Yan2_DX5.Location = new System.Drawing.Point(8, 6);
            this.button_Yan2_DX5.Name = "button_Yan2_DX5";
            this.button_Yan2_DX5.Size = new System.Drawing.Size(75, 23);
            this.button_Yan2_DX5.TabIndex = 12;
            this.button_Yan2_DX5.Text = "DX5";
            this.button_Yan2_DX5.UseVisualStyleBackColor = true;
            this.button_Yan2_DX5.Click += new System.EventHandler(this.button_Yan2_DX5_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 261);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波形工具主页";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button_Yan1_5113;
        private System.Windows.Forms.Button button_Yan1_DX5;
        private System.Windows.Forms.Button button_Yan1_S2840;
        private System.Windows.Forms.Button button_Yan1_4720;
        private System.Windows.Forms.Button button_Yan1_XP600;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button_Yan2_4720;
        private System.Windows.Forms.Button button_Yan2_XP600;
        private System.Windows.Forms.Button button_Yan2_5113;
        private System.Windows.Forms.Button button_Yan2_DX5;
        private System.Windows.Forms.Button button_Yan1_S2840_V2;
        private System.Windows.Forms.Button button_Yan2_L1440_V2;
        private System.Windows.Forms.Button button_Yan2_L1440;
        private System.Windows.Forms.Button button_Yan1_L1440_V2;
        private System.Windows.Forms.Button button_Yan1_L1440;
        private System.Windows.Forms.Button button_Yan1_S1600_V2;
        private System.Windows.Forms.Button button_Yan1_S1600;
        private System.Windows.Forms.Button button_Yan2_I3200;
    }
}
