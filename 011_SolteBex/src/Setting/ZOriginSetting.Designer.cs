namespace SolteBex.Setting
{
    partial class ZOriginSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZOriginSetting));
            this.m_labelHeadHeight = new System.Windows.Forms.Label();
            this.m_groupBoxSemiautomatic = new System.Windows.Forms.GroupBox();
            this.checkBoxMeasureBeforePrint = new System.Windows.Forms.CheckBox();
            this.m_checkBoxProtectHead = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_numericUpDownFallDistance = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.m_numericUpDownOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cbEnableMediaSensor = new System.Windows.Forms.CheckBox();
            this.m_buttonAutoMeasure = new System.Windows.Forms.Button();
            this.m_numericUpDownCalculatedZOrigin = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.m_numericUpDownHead2Media = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.m_numericUpDownMediaHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.m_groupBoxManual = new System.Windows.Forms.GroupBox();
            this.m_numericUpDownZOrigin = new System.Windows.Forms.NumericUpDown();
            this.m_buttonGet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_radioButtonSemiautomatic = new System.Windows.Forms.RadioButton();
            this.m_radioButtonManul = new System.Windows.Forms.RadioButton();
            this.m_numericUpDownHeadHeight = new System.Windows.Forms.NumericUpDown();
            this.m_groupBoxSemiautomatic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFallDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCalculatedZOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHead2Media)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMediaHeight)).BeginInit();
            this.m_groupBoxManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownZOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeadHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelHeadHeight
            // 
            resources.ApplyResources(this.m_labelHeadHeight, "m_labelHeadHeight");
            this.m_labelHeadHeight.Name = "m_labelHeadHeight";
            // 
            // m_groupBoxSemiautomatic
            // 
            this.m_groupBoxSemiautomatic.Controls.Add(this.checkBoxMeasureBeforePrint);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_checkBoxProtectHead);
            this.m_groupBoxSemiautomatic.Controls.Add(this.label7);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_numericUpDownFallDistance);
            this.m_groupBoxSemiautomatic.Controls.Add(this.label6);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_numericUpDownOffset);
            this.m_groupBoxSemiautomatic.Controls.Add(this.label2);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_cbEnableMediaSensor);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_buttonAutoMeasure);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_numericUpDownCalculatedZOrigin);
            this.m_groupBoxSemiautomatic.Controls.Add(this.label5);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_numericUpDownHead2Media);
            this.m_groupBoxSemiautomatic.Controls.Add(this.label4);
            this.m_groupBoxSemiautomatic.Controls.Add(this.m_numericUpDownMediaHeight);
            this.m_groupBoxSemiautomatic.Controls.Add(this.label3);
            resources.ApplyResources(this.m_groupBoxSemiautomatic, "m_groupBoxSemiautomatic");
            this.m_groupBoxSemiautomatic.Name = "m_groupBoxSemiautomatic";
            this.m_groupBoxSemiautomatic.TabStop = false;
            // 
            // checkBoxMeasureBeforePrint
            // 
            resources.ApplyResources(this.checkBoxMeasureBeforePrint, "checkBoxMeasureBeforePrint");
            this.checkBoxMeasureBeforePrint.Name = "checkBoxMeasureBeforePrint";
            this.checkBoxMeasureBeforePrint.UseVisualStyleBackColor = true;
            this.checkBoxMeasureBeforePrint.CheckedChanged += new System.EventHandler(this.checkBoxMeasureBeforePrint_CheckedChanged);
            // 
            // m_checkBoxProtectHead
            // 
            resources.ApplyResources(this.m_checkBoxProtectHead, "m_checkBoxProtectHead");
            this.m_checkBoxProtectHead.Name = "m_checkBoxProtectHead";
            this.m_checkBoxProtectHead.UseVisualStyleBackColor = true;
            this.m_checkBoxProtectHead.CheckedChanged += new System.EventHandler(this.m_checkBoxProtectHead_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // m_numericUpDownFallDistance
            // 
            this.m_numericUpDownFallDistance.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownFallDistance, "m_numericUpDownFallDistance");
            this.m_numericUpDownFallDistance.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.m_numericUpDownFallDistance.Name = "m_numericUpDownFallDistance";
            this.m_numericUpDownFallDistance.ValueChanged += new System.EventHandler(this.m_numericUpDownFallDistance_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_numericUpDownOffset
            // 
            this.m_numericUpDownOffset.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownOffset, "m_numericUpDownOffset");
            this.m_numericUpDownOffset.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.m_numericUpDownOffset.Name = "m_numericUpDownOffset";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_cbEnableMediaSensor
            // 
            resources.ApplyResources(this.m_cbEnableMediaSensor, "m_cbEnableMediaSensor");
            this.m_cbEnableMediaSensor.Name = "m_cbEnableMediaSensor";
            this.m_cbEnableMediaSensor.UseVisualStyleBackColor = true;
            this.m_cbEnableMediaSensor.CheckedChanged += new System.EventHandler(this.m_cbEnableMediaSensor_CheckedChanged);
            // 
            // m_buttonAutoMeasure
            // 
            resources.ApplyResources(this.m_buttonAutoMeasure, "m_buttonAutoMeasure");
            this.m_buttonAutoMeasure.Name = "m_buttonAutoMeasure";
            this.m_buttonAutoMeasure.UseVisualStyleBackColor = true;
            this.m_buttonAutoMeasure.Click += new System.EventHandler(this.m_buttonAutoMeasure_Click);
            // 
            // m_numericUpDownCalculatedZOrigin
            // 
            this.m_numericUpDownCalculatedZOrigin.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownCalculatedZOrigin, "m_numericUpDownCalculatedZOrigin");
            this.m_numericUpDownCalculatedZOrigin.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.m_numericUpDownCalculatedZOrigin.Name = "m_numericUpDownCalculatedZOrigin";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_numericUpDownHead2Media
            // 
            this.m_numericUpDownHead2Media.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownHead2Media, "m_numericUpDownHead2Media");
            this.m_numericUpDownHead2Media.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.m_numericUpDownHead2Media.Name = "m_numericUpDownHead2Media";
            this.m_numericUpDownHead2Media.ValueChanged += new System.EventHandler(this.m_numericUpDownHead2Media_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_numericUpDownMediaHeight
            // 
            this.m_numericUpDownMediaHeight.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownMediaHeight, "m_numericUpDownMediaHeight");
            this.m_numericUpDownMediaHeight.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.m_numericUpDownMediaHeight.Name = "m_numericUpDownMediaHeight";
            this.m_numericUpDownMediaHeight.ReadOnly = true;
            this.m_numericUpDownMediaHeight.ValueChanged += new System.EventHandler(this.m_numericUpDownMediaHeight_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_groupBoxManual
            // 
            this.m_groupBoxManual.Controls.Add(this.m_numericUpDownZOrigin);
            this.m_groupBoxManual.Controls.Add(this.m_buttonGet);
            this.m_groupBoxManual.Controls.Add(this.label1);
            resources.ApplyResources(this.m_groupBoxManual, "m_groupBoxManual");
            this.m_groupBoxManual.Name = "m_groupBoxManual";
            this.m_groupBoxManual.TabStop = false;
            // 
            // m_numericUpDownZOrigin
            // 
            this.m_numericUpDownZOrigin.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownZOrigin, "m_numericUpDownZOrigin");
            this.m_numericUpDownZOrigin.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.m_numericUpDownZOrigin.Minimum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            int.MinValue});
            this.m_numericUpDownZOrigin.Name = "m_numericUpDownZOrigin";
            this.m_numericUpDownZOrigin.ValueChanged += new System.EventHandler(this.m_numericUpDownZOrigin_ValueChanged);
            // 
            // m_buttonGet
            // 
            resources.ApplyResources(this.m_buttonGet, "m_buttonGet");
            this.m_buttonGet.Name = "m_buttonGet";
            this.m_buttonGet.UseVisualStyleBackColor = true;
            this.m_buttonGet.Click += new System.EventHandler(this.m_buttonGet_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_radioButtonSemiautomatic
            // 
            resources.ApplyResources(this.m_radioButtonSemiautomatic, "m_radioButtonSemiautomatic");
            this.m_radioButtonSemiautomatic.Name = "m_radioButtonSemiautomatic";
            this.m_radioButtonSemiautomatic.TabStop = true;
            this.m_radioButtonSemiautomatic.UseVisualStyleBackColor = true;
            this.m_radioButtonSemiautomatic.CheckedChanged += new System.EventHandler(this.m_radioButtonSemiautomatic_CheckedChanged);
            // 
            // m_radioButtonManul
            // 
            resources.ApplyResources(this.m_radioButtonManul, "m_radioButtonManul");
            this.m_radioButtonManul.Name = "m_radioButtonManul";
            this.m_radioButtonManul.TabStop = true;
            this.m_radioButtonManul.UseVisualStyleBackColor = true;
            this.m_radioButtonManul.CheckedChanged += new System.EventHandler(this.m_radioButtonManul_CheckedChanged);
            // 
            // m_numericUpDownHeadHeight
            // 
            this.m_numericUpDownHeadHeight.DecimalPlaces = 2;
            resources.ApplyResources(this.m_numericUpDownHeadHeight, "m_numericUpDownHeadHeight");
            this.m_numericUpDownHeadHeight.Name = "m_numericUpDownHeadHeight";
            // 
            // ZOriginSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownHeadHeight);
            this.Controls.Add(this.m_labelHeadHeight);
            this.Controls.Add(this.m_groupBoxSemiautomatic);
            this.Controls.Add(this.m_groupBoxManual);
            this.Controls.Add(this.m_radioButtonSemiautomatic);
            this.Controls.Add(this.m_radioButtonManul);
            this.Name = "ZOriginSetting";
            this.Leave += new System.EventHandler(this.ZOriginSetting_Leave);
            this.m_groupBoxSemiautomatic.ResumeLayout(false);
            this.m_groupBoxSemiautomatic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFallDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCalculatedZOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHead2Media)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMediaHeight)).EndInit();
            this.m_groupBoxManual.ResumeLayout(false);
            this.m_groupBoxManual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownZOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeadHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton m_radioButtonManul;
        private System.Windows.Forms.RadioButton m_radioButtonSemiautomatic;
        private System.Windows.Forms.GroupBox m_groupBoxManual;
        private System.Windows.Forms.GroupBox m_groupBoxSemiautomatic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_buttonGet;
        private System.Windows.Forms.NumericUpDown m_numericUpDownMediaHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown m_numericUpDownHead2Media;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown m_numericUpDownZOrigin;
        private System.Windows.Forms.Label m_labelHeadHeight;
        private System.Windows.Forms.NumericUpDown m_numericUpDownHeadHeight;
        private System.Windows.Forms.NumericUpDown m_numericUpDownCalculatedZOrigin;
        private System.Windows.Forms.Button m_buttonAutoMeasure;
        private System.Windows.Forms.CheckBox m_cbEnableMediaSensor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_numericUpDownOffset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFallDistance;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox m_checkBoxProtectHead;
        private System.Windows.Forms.CheckBox checkBoxMeasureBeforePrint;
    }
}
