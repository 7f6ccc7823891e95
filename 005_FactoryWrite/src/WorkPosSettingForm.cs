/*
 * Edits four lengths held in a WorkPosBasicInfo: OffsetXToPos1, OffsetYToPos1, WorkPosWidth and
 * WorkPosSpace. The stored values are in inches, while the four numeric controls work in the unit
 * chosen in the shared preferences. The constructor prepares each control for that unit. The
 * ValueChanged handler writes the stored values into the controls. The OK click converts the
 * control values back to inches and saves them. Cancel closes without touching the stored values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteBex;

namespace FactoryWrite
{
    public class WorkPosSettingForm : Form
    {
        private AllParam         m_allParam;
        WorkPosBasicInfo m_workPosInfo = new WorkPosBasicInfo();

        public WorkPosSettingForm(AllParam allParam)
        {
            InitializeComponent();
            this.m_allParam = allParam;
            // Subscribed after InitializeComponent because the handler writes to controls that
            // must already exist. It is also subscribed before the Load event, so changes raised
            // while loading reach the controls.
            m_workPosInfo.ValueChanged += new WorkPosBasicInfoChanged(m_workPosInfo_ValueChanged);

            // Each of the four controls gets the same unit setup, so all of them show lengths in
            // the preference unit.
            UIPreference.OnFloatNumericUpDownUnitChanged(this.m_allParam.Preference.Unit, UILengthUnit.Inch, this.m_numericUpDownXOffset);
            UIPreference.OnFloatNumericUpDownUnitChanged(this.m_allParam.Preference.Unit, UILengthUnit.Inch, this.m_numericUpDownYOffset);
            UIPreference.OnFloatNumericUpDownUnitChanged(this.m_allParam.Preference.Unit, UILengthUnit.Inch, this.m_numericUpDownWorkPosWidth);
            UIPreference.OnFloatNumericUpDownUnitChanged(this.m_allParam.Preference.Unit, UILengthUnit.Inch, this.m_numericUpDownWorkPosSpace);
        }

        private void m_workPosInfo_ValueChanged()
        {
            // Each call passes an inch value together with the preference unit. These four calls
            // match the four fields read back in m_btnOK_Click.
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownXOffset, m_allParam.Preference.Unit, m_workPosInfo.OffsetXToPos1);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownYOffset, m_allParam.Preference.Unit, m_workPosInfo.OffsetYToPos1);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownWorkPosWidth, m_allParam.Preference.Unit, m_workPosInfo.WorkPosWidth);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownWorkPosSpace, m_allParam.Preference.Unit, m_workPosInfo.WorkPosSpace);
        }

        private void WorkPosSettingForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has set up the controls, so the loaded values land in
            // controls already prepared for the display unit.
            m_workPosInfo.Load();
        }

        private IContainer components;

        private GroupBox groupBox1;
        private NumericUpDown m_numericUpDownXOffset;
        private Label label1;
        private NumericUpDown m_numericUpDownYOffset;
        private Label label2;
        private GroupBox groupBox2;
        private Label label3;
        private NumericUpDown m_numericUpDownWorkPosSpace;
        private Label label4;
        private NumericUpDown m_numericUpDownWorkPosWidth;
        private Button m_btnOK;
        private Button button2;

        private void m_btnOK_Click(object sender, EventArgs e)
        {
             // Every control value is converted back to inches before it is stored, so the saved
             // data stays in inches whatever unit is shown. Save runs only after all four fields
             // are set.
             m_workPosInfo.OffsetXToPos1    = UIPreference.ToInchLength(m_allParam.Preference.Unit, (float)this.m_numericUpDownXOffset.Value);
             m_workPosInfo.OffsetYToPos1    = UIPreference.ToInchLength(m_allParam.Preference.Unit, (float)this.m_numericUpDownYOffset.Value);
             m_workPosInfo.WorkPosWidth     = UIPreference.ToInchLength(m_allParam.Preference.Unit, (float)this.m_numericUpDownWorkPosWidth.Value);
             m_workPosInfo.WorkPosSpace     = UIPreference.ToInchLength(m_allParam.Preference.Unit, (float)this.m_numericUpDownWorkPosSpace.Value);
             m_workPosInfo.Save();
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkPosSettingForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_numericUpDownYOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_numericUpDownXOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_numericUpDownWorkPosSpace = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.m_numericUpDownWorkPosWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXOffset)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWorkPosSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWorkPosWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_numericUpDownYOffset);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_numericUpDownXOffset);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_numericUpDownYOffset
            // 
            resources.ApplyResources(this.m_numericUpDownYOffset, "m_numericUpDownYOffset");
            this.m_numericUpDownYOffset.Name = "m_numericUpDownYOffset";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_numericUpDownXOffset
            // 
            resources.ApplyResources(this.m_numericUpDownXOffset, "m_numericUpDownXOffset");
            this.m_numericUpDownXOffset.Name = "m_numericUpDownXOffset";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_numericUpDownWorkPosSpace);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.m_numericUpDownWorkPosWidth);
            this.groupBox2.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_numericUpDownWorkPosSpace
            // 
            resources.ApplyResources(this.m_numericUpDownWorkPosSpace, "m_numericUpDownWorkPosSpace");
            this.m_numericUpDownWorkPosSpace.Name = "m_numericUpDownWorkPosSpace";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_numericUpDownWorkPosWidth
            // 
            resources.ApplyResources(this.m_numericUpDownWorkPosWidth, "m_numericUpDownWorkPosWidth");
            this.m_numericUpDownWorkPosWidth.Name = "m_numericUpDownWorkPosWidth";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_btnOK
            // 
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // WorkPosSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "WorkPosSettingForm";
            this.Load += new System.EventHandler(this.WorkPosSettingForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXOffset)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWorkPosSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWorkPosWidth)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
