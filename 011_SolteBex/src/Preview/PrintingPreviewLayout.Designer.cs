namespace SolteBex.Preview
{
    partial class PrintingPreviewLayout
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingPreviewLayout));
            this.panel_img = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_selectall = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_selectno = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_alignleft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_aligncenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_alignright = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_margin = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_margin = new System.Windows.Forms.ToolStripTextBox();
            this.m_LabelPrintingJobInfo = new SolteBex.GradientControls.CrystalLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_img
            // 
            resources.ApplyResources(this.panel_img, "panel_img");
            this.panel_img.BackColor = System.Drawing.Color.Transparent;
            this.panel_img.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_img.Name = "panel_img";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_selectall,
            this.toolStripButton_selectno,
            this.toolStripButton_alignleft,
            this.toolStripButton_aligncenter,
            this.toolStripButton_alignright,
            this.toolStripSeparator2,
            this.toolStripButton_delete,
            this.toolStripSeparator1,
            this.toolStripLabel_margin,
            this.toolStripTextBox_margin});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton_selectall
            // 
            this.toolStripButton_selectall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_selectall.Image = SolteBex.Properties.Resources.selectall;
            resources.ApplyResources(this.toolStripButton_selectall, "toolStripButton_selectall");
            this.toolStripButton_selectall.Name = "toolStripButton_selectall";
            this.toolStripButton_selectall.Click += new System.EventHandler(this.toolStripButton_selectall_Click);
            // 
            // toolStripButton_selectno
            // 
            this.toolStripButton_selectno.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_selectno.Image = SolteBex.Properties.Resources.selectno;
            resources.ApplyResources(this.toolStripButton_selectno, "toolStripButton_selectno");
            this.toolStripButton_selectno.Name = "toolStripButton_selectno";
            this.toolStripButton_selectno.Click += new System.EventHandler(this.toolStripButton_selectno_Click);
            // 
            // toolStripButton_alignleft
            // 
            this.toolStripButton_alignleft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_alignleft.Image = SolteBex.Properties.Resources.AlignLeft;
            resources.ApplyResources(this.toolStripButton_alignleft, "toolStripButton_alignleft");
            this.toolStripButton_alignleft.Name = "toolStripButton_alignleft";
            this.toolStripButton_alignleft.Click += new System.EventHandler(this.toolStripButton_alignleft_Click);
            // 
            // toolStripButton_aligncenter
            // 
            this.toolStripButton_aligncenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_aligncenter.Image = SolteBex.Properties.Resources.AlignCenter;
            resources.ApplyResources(this.toolStripButton_aligncenter, "toolStripButton_aligncenter");
            this.toolStripButton_aligncenter.Name = "toolStripButton_aligncenter";
            this.toolStripButton_aligncenter.Click += new System.EventHandler(this.toolStripButton_aligncenter_Click);
            // 
            // toolStripButton_alignright
            // 
            this.toolStripButton_alignright.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_alignright.Image = SolteBex.Properties.Resources.AlignRight;
            resources.ApplyResources(this.toolStripButton_alignright, "toolStripButton_alignright");
            this.toolStripButton_alignright.Name = "toolStripButton_alignright";
            this.toolStripButton_alignright.Click += new System.EventHandler(this.toolStripButton_alignright_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton_delete
            // 
            this.toolStripButton_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_delete, "toolStripButton_delete");
            this.toolStripButton_delete.Name = "toolStripButton_delete";
            this.toolStripButton_delete.Click += new System.EventHandler(this.toolStripButton_delete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel_margin
            // 
            this.toolStripLabel_margin.Name = "toolStripLabel_margin";
            resources.ApplyResources(this.toolStripLabel_margin, "toolStripLabel_margin");
            // 
            // toolStripTextBox_margin
            // 
            this.toolStripTextBox_margin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox_margin.Name = "toolStripTextBox_margin";
            resources.ApplyResources(this.toolStripTextBox_margin, "toolStripTextBox_margin");
            this.toolStripTextBox_margin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBox_margin_KeyPress);
            this.toolStripTextBox_margin.TextChanged += new System.EventHandler(this.toolStripTextBox_margin_TextChanged);
            // 
            // m_LabelPrintingJobInfo
            // 
            this.m_LabelPrintingJobInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPrintingJobInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_LabelPrintingJobInfo, "m_LabelPrintingJobInfo");
            this.m_LabelPrintingJobInfo.GradientColors = null;
            this.m_LabelPrintingJobInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.m_LabelPrintingJobInfo.Name = "m_LabelPrintingJobInfo";
            this.m_LabelPrintingJobInfo.TabStop = false;
            this.m_LabelPrintingJobInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            this.m_LabelPrintingJobInfo.TransparentMode = true;
            // 
            // PrintingPreviewLayout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_img);
            this.Controls.Add(this.m_LabelPrintingJobInfo);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PrintingPreviewLayout";
            this.SizeChanged += new System.EventHandler(this.PrintingPreviewLayout_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_img;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_alignleft;
        private System.Windows.Forms.ToolStripButton toolStripButton_aligncenter;
        private System.Windows.Forms.ToolStripButton toolStripButton_alignright;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_margin;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_margin;
        private System.Windows.Forms.ToolStripButton toolStripButton_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_selectall;
        private System.Windows.Forms.ToolStripButton toolStripButton_selectno;
        public SolteBex.GradientControls.CrystalLabel m_LabelPrintingJobInfo;
    }
}
