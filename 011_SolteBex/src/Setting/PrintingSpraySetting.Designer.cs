namespace SolteBex.Setting
{
    partial class PrintingSpraySetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingSpraySetting));
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.numFlashFreqInterval = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numFlashIdleInCycle = new System.Windows.Forms.NumericUpDown();
            this.numPassTime = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cbxIsAutoSpray = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numFlashCycle = new System.Windows.Forms.NumericUpDown();
            this.numFlashTime = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashFreqInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashIdleInCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnRead);
            this.groupBox6.Controls.Add(this.btnSave);
            this.groupBox6.Controls.Add(this.numFlashFreqInterval);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.numFlashIdleInCycle);
            this.groupBox6.Controls.Add(this.numPassTime);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.cbxIsAutoSpray);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.numFlashCycle);
            this.groupBox6.Controls.Add(this.numFlashTime);
            this.groupBox6.Controls.Add(this.label23);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // numFlashFreqInterval
            // 
            resources.ApplyResources(this.numFlashFreqInterval, "numFlashFreqInterval");
            this.numFlashFreqInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFlashFreqInterval.Name = "numFlashFreqInterval";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // numFlashIdleInCycle
            // 
            resources.ApplyResources(this.numFlashIdleInCycle, "numFlashIdleInCycle");
            this.numFlashIdleInCycle.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFlashIdleInCycle.Name = "numFlashIdleInCycle";
            // 
            // numPassTime
            // 
            resources.ApplyResources(this.numPassTime, "numPassTime");
            this.numPassTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPassTime.Name = "numPassTime";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cbxIsAutoSpray
            // 
            resources.ApplyResources(this.cbxIsAutoSpray, "cbxIsAutoSpray");
            this.cbxIsAutoSpray.Name = "cbxIsAutoSpray";
            this.cbxIsAutoSpray.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // numFlashCycle
            // 
            resources.ApplyResources(this.numFlashCycle, "numFlashCycle");
            this.numFlashCycle.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFlashCycle.Name = "numFlashCycle";
            // 
            // numFlashTime
            // 
            resources.ApplyResources(this.numFlashTime, "numFlashTime");
            this.numFlashTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFlashTime.Name = "numFlashTime";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // PrintingSpraySetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox6);
            this.Name = "PrintingSpraySetting";
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashFreqInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashIdleInCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlashTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown numFlashFreqInterval;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numFlashIdleInCycle;
        private System.Windows.Forms.NumericUpDown numPassTime;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox cbxIsAutoSpray;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numFlashCycle;
        private System.Windows.Forms.NumericUpDown numFlashTime;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
    }
}
