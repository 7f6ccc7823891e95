using System.Windows.Forms;

namespace SolteBex.Setting
{
    public partial class CloseGroupNozzle : UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseGroupNozzle));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblDownSide = new System.Windows.Forms.Label();
            this.lblUpSide = new System.Windows.Forms.Label();
            this.listGroup = new System.Windows.Forms.ListBox();
            this.numDown = new System.Windows.Forms.NumericUpDown();
            this.numUp = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.lblDownSide);
            this.groupBox1.Controls.Add(this.lblUpSide);
            this.groupBox1.Controls.Add(this.listGroup);
            this.groupBox1.Controls.Add(this.numDown);
            this.groupBox1.Controls.Add(this.numUp);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblDownSide
            // 
            resources.ApplyResources(this.lblDownSide, "lblDownSide");
            this.lblDownSide.Name = "lblDownSide";
            // 
            // lblUpSide
            // 
            resources.ApplyResources(this.lblUpSide, "lblUpSide");
            this.lblUpSide.Name = "lblUpSide";
            // 
            // listGroup
            // 
            resources.ApplyResources(this.listGroup, "listGroup");
            this.listGroup.FormattingEnabled = true;
            this.listGroup.Name = "listGroup";
            this.listGroup.SelectedIndexChanged += new System.EventHandler(this.listGroup_SelectedIndexChanged);
            // 
            // numDown
            // 
            resources.ApplyResources(this.numDown, "numDown");
            this.numDown.Name = "numDown";
            this.numDown.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            // 
            // numUp
            // 
            resources.ApplyResources(this.numUp, "numUp");
            this.numUp.Name = "numUp";
            this.numUp.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            // 
            // CloseGroupNozzle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CloseGroupNozzle";
            this.Load += new System.EventHandler(this.CloseGroupNozzle_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private ListBox listGroup;
        private NumericUpDown numDown;
        private NumericUpDown numUp;
        private Label lblDownSide;
        private Label lblUpSide;
        private Button btnClear;
        private Button btnPrint;
    }
}
