using System.Drawing;

namespace SolteBex.Setting
{
    public class PLCStatusControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtnStatus2 = new System.Windows.Forms.RadioButton();
            this.rbtnStatus1 = new System.Windows.Forms.RadioButton();
            this.labelStatusText = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtnStatus2);
            this.panel1.Controls.Add(this.rbtnStatus1);
            this.panel1.Controls.Add(this.labelStatusText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 40);
            this.panel1.TabIndex = 0;
            // 
            // rbtnStatus2
            // 
            this.rbtnStatus2.AutoCheck = false;
            this.rbtnStatus2.BackColor = System.Drawing.SystemColors.Window;
            this.rbtnStatus2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtnStatus2.Location = new System.Drawing.Point(305, 8);
            this.rbtnStatus2.Name = "rbtnStatus2";
            this.rbtnStatus2.Size = new System.Drawing.Size(90, 25);
            this.rbtnStatus2.TabIndex = 2;
            this.rbtnStatus2.Text = "Close";
            this.rbtnStatus2.UseVisualStyleBackColor = false;
            // 
            // rbtnStatus1
            // 
            this.rbtnStatus1.AutoCheck = false;
            this.rbtnStatus1.Location = new System.Drawing.Point(205, 9);
            this.rbtnStatus1.Name = "rbtnStatus1";
            this.rbtnStatus1.Size = new System.Drawing.Size(90, 25);
            this.rbtnStatus1.TabIndex = 1;
            this.rbtnStatus1.Text = "Open";
            this.rbtnStatus1.UseVisualStyleBackColor = true;
            // 
            // labelStatusText
            // 
            this.labelStatusText.AutoSize = true;
            this.labelStatusText.Location = new System.Drawing.Point(5, 13);
            this.labelStatusText.Name = "labelStatusText";
            this.labelStatusText.Size = new System.Drawing.Size(39, 15);
            this.labelStatusText.TabIndex = 0;
            this.labelStatusText.Text = "Info";
            // 
            // PLCStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Name = "PLCStatusControl";
            this.Size = new System.Drawing.Size(400, 40);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public PLCStatusControl()
        {
            InitializeComponent();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtnStatus2;
        private System.Windows.Forms.RadioButton rbtnStatus1;
        private System.Windows.Forms.Label labelStatusText;

        [System.ComponentModel.Browsable(true)]
        public string Text1
        {
            get { return this.labelStatusText.Text; }
            set { this.labelStatusText.Text = value; }
        }
        [System.ComponentModel.Browsable(true)]
        public string Text2
        {
            get { return this.rbtnStatus1.Text; }
            set { this.rbtnStatus1.Text = value; }
        }
        [System.ComponentModel.Browsable(true)]
        public string Text3
        {
            get { return this.rbtnStatus2.Text; }
            set { this.rbtnStatus2.Text = value; }
        }

        public void SetStatus(int info)
        {
            if (info != 0)
            {
                rbtnStatus1.Checked = true;
                rbtnStatus1.BackColor = Color.Lime;
                rbtnStatus2.Checked = false;
                rbtnStatus2.BackColor = SystemColors.Window;
            }
            else
            {
                rbtnStatus2.Checked = true;
                rbtnStatus2.BackColor = Color.Lime;
                rbtnStatus1.Checked = false;
                rbtnStatus1.BackColor = SystemColors.Window;
            }
        }
    }
}
