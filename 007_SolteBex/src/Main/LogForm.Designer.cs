namespace SolteBex.Main
{
    partial class LogForm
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

        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_Percent = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ReadFwLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Export = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ExportAll = new System.Windows.Forms.ToolStripButton();
            this.tabControl_Content = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.richTextBox_FwLog = new System.Windows.Forms.RichTextBox();
            this.groupBox_FwLogControl = new System.Windows.Forms.GroupBox();
            this.numericUpDown_PackageSize = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBox_UiLog = new System.Windows.Forms.ListBox();
            this.richTextBox_UiLog = new System.Windows.Forms.RichTextBox();
            this.tabPage_DllLog = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listBox_DllLog = new System.Windows.Forms.ListBox();
            this.richTextBox_DllLog = new System.Windows.Forms.RichTextBox();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl_Content.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_FwLogControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PackageSize)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPage_DllLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel_Percent});
            this.statusStrip1.Location = new System.Drawing.Point(0, 470);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(639, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 17);
            this.toolStripStatusLabel1.Text = "进度：";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(300, 16);
            // 
            // toolStripStatusLabel_Percent
            // 
            this.toolStripStatusLabel_Percent.Name = "toolStripStatusLabel_Percent";
            this.toolStripStatusLabel_Percent.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ReadFwLog,
            this.toolStripButton_Export,
            this.toolStripButton_ExportAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(639, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_ReadFwLog
            // 
            this.toolStripButton_ReadFwLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ReadFwLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ReadFwLog.Name = "toolStripButton_ReadFwLog";
            this.toolStripButton_ReadFwLog.Size = new System.Drawing.Size(84, 22);
            this.toolStripButton_ReadFwLog.Text = "读取主板日志";
            this.toolStripButton_ReadFwLog.Click += new System.EventHandler(this.toolStripButton_ReadFwLog_Click);
            // 
            // toolStripButton_Export
            // 
            this.toolStripButton_Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Export.Name = "toolStripButton_Export";
            this.toolStripButton_Export.Size = new System.Drawing.Size(84, 22);
            this.toolStripButton_Export.Text = "导出今天日志";
            this.toolStripButton_Export.Click += new System.EventHandler(this.toolStripButton_Export_Click);
            // 
            // toolStripButton_ExportAll
            // 
            this.toolStripButton_ExportAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ExportAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ExportAll.Name = "toolStripButton_ExportAll";
            this.toolStripButton_ExportAll.Size = new System.Drawing.Size(84, 22);
            this.toolStripButton_ExportAll.Text = "导出全部日志";
            this.toolStripButton_ExportAll.Click += new System.EventHandler(this.toolStripButton_ExportAll_Click);
            // 
            // tabControl_Content
            // 
            this.tabControl_Content.Controls.Add(this.tabPage1);
            this.tabControl_Content.Controls.Add(this.tabPage2);
            this.tabControl_Content.Controls.Add(this.tabPage_DllLog);
            this.tabControl_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Content.Location = new System.Drawing.Point(0, 25);
            this.tabControl_Content.Name = "tabControl_Content";
            this.tabControl_Content.SelectedIndex = 0;
            this.tabControl_Content.Size = new System.Drawing.Size(639, 445);
            this.tabControl_Content.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.richTextBox_FwLog);
            this.tabPage1.Controls.Add(this.groupBox_FwLogControl);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(631, 419);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "主板日志";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // richTextBox_FwLog
            // 
            this.richTextBox_FwLog.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox_FwLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_FwLog.Location = new System.Drawing.Point(3, 3);
            this.richTextBox_FwLog.Name = "richTextBox_FwLog";
            this.richTextBox_FwLog.ReadOnly = true;
            this.richTextBox_FwLog.Size = new System.Drawing.Size(625, 368);
            this.richTextBox_FwLog.TabIndex = 3;
            this.richTextBox_FwLog.Text = "";
            this.richTextBox_FwLog.WordWrap = false;
            // 
            // groupBox_FwLogControl
            // 
            this.groupBox_FwLogControl.Controls.Add(this.numericUpDown_PackageSize);
            this.groupBox_FwLogControl.Controls.Add(this.label1);
            this.groupBox_FwLogControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_FwLogControl.Location = new System.Drawing.Point(3, 371);
            this.groupBox_FwLogControl.Name = "groupBox_FwLogControl";
            this.groupBox_FwLogControl.Size = new System.Drawing.Size(625, 45);
            this.groupBox_FwLogControl.TabIndex = 1;
            this.groupBox_FwLogControl.TabStop = false;
            // 
            // numericUpDown_PackageSize
            // 
            this.numericUpDown_PackageSize.Location = new System.Drawing.Point(101, 15);
            this.numericUpDown_PackageSize.Name = "numericUpDown_PackageSize";
            this.numericUpDown_PackageSize.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_PackageSize.TabIndex = 1;
            this.numericUpDown_PackageSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据包（字节）";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(631, 419);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "界面日志";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.listBox_UiLog);
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox_UiLog);
            this.splitContainer1.Size = new System.Drawing.Size(625, 413);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 4;
            // 
            // listBox_UiLog
            // 
            this.listBox_UiLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_UiLog.FormattingEnabled = true;
            this.listBox_UiLog.ItemHeight = 12;
            this.listBox_UiLog.Location = new System.Drawing.Point(0, 0);
            this.listBox_UiLog.Name = "listBox_UiLog";
            this.listBox_UiLog.Size = new System.Drawing.Size(150, 413);
            this.listBox_UiLog.TabIndex = 0;
            this.listBox_UiLog.SelectedIndexChanged += new System.EventHandler(this.listBox_UiLog_SelectedIndexChanged);
            // 
            // richTextBox_UiLog
            // 
            this.richTextBox_UiLog.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox_UiLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_UiLog.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_UiLog.Name = "richTextBox_UiLog";
            this.richTextBox_UiLog.ReadOnly = true;
            this.richTextBox_UiLog.Size = new System.Drawing.Size(471, 413);
            this.richTextBox_UiLog.TabIndex = 3;
            this.richTextBox_UiLog.Text = "";
            this.richTextBox_UiLog.WordWrap = false;
            // 
            // tabPage_DllLog
            // 
            this.tabPage_DllLog.Controls.Add(this.splitContainer2);
            this.tabPage_DllLog.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DllLog.Name = "tabPage_DllLog";
            this.tabPage_DllLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DllLog.Size = new System.Drawing.Size(631, 419);
            this.tabPage_DllLog.TabIndex = 2;
            this.tabPage_DllLog.Text = "算法日志";
            this.tabPage_DllLog.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.listBox_DllLog);
            this.splitContainer2.Panel2.Controls.Add(this.richTextBox_DllLog);
            this.splitContainer2.Size = new System.Drawing.Size(625, 413);
            this.splitContainer2.SplitterDistance = 150;
            this.splitContainer2.TabIndex = 4;
            // 
            // listBox_DllLog
            // 
            this.listBox_DllLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_DllLog.FormattingEnabled = true;
            this.listBox_DllLog.ItemHeight = 12;
            this.listBox_DllLog.Location = new System.Drawing.Point(0, 0);
            this.listBox_DllLog.Name = "listBox_DllLog";
            this.listBox_DllLog.Size = new System.Drawing.Size(150, 413);
            this.listBox_DllLog.TabIndex = 0;
            this.listBox_DllLog.SelectedIndexChanged += new System.EventHandler(this.listBox_DllLog_SelectedIndexChanged);
            // 
            // richTextBox_DllLog
            // 
            this.richTextBox_DllLog.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox_DllLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_DllLog.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_DllLog.Name = "richTextBox_DllLog";
            this.richTextBox_DllLog.ReadOnly = true;
            this.richTextBox_DllLog.Size = new System.Drawing.Size(471, 413);
            this.richTextBox_DllLog.TabIndex = 3;
            this.richTextBox_DllLog.Text = "";
            this.richTextBox_DllLog.WordWrap = false;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 492);
            this.Controls.Add(this.tabControl_Content);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "LogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日志";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogForm_FormClosing);
            this.Load += new System.EventHandler(this.LogForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl_Content.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_FwLogControl.ResumeLayout(false);
            this.groupBox_FwLogControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PackageSize)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabPage_DllLog.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_ReadFwLog;
        private System.Windows.Forms.ToolStripButton toolStripButton_Export;
        private System.Windows.Forms.TabControl tabControl_Content;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RichTextBox richTextBox_FwLog;
        private System.Windows.Forms.TabPage tabPage2;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Percent;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.RichTextBox richTextBox_UiLog;
        private System.Windows.Forms.TabPage tabPage_DllLog;
        private System.Windows.Forms.RichTextBox richTextBox_DllLog;
        private System.Windows.Forms.GroupBox groupBox_FwLogControl;
        private System.Windows.Forms.NumericUpDown numericUpDown_PackageSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox listBox_UiLog;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox listBox_DllLog;
        private System.Windows.Forms.ToolStripButton toolStripButton_ExportAll;
    }
}
