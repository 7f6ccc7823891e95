/*
 * Shows four pairs of spinners, each pairing a nozzle number with a gray value, and exchanges them
 * as a GrayInHeadStruct through GrayInHeadValue. The getter builds a fresh struct from the
 * spinners on every read. The setter fills the spinners only from arrays of exactly four entries.
 * SetMaxNozzle raises the upper limit of the nozzle spinners only, so it must run before nozzle
 * numbers above the resource limit are assigned, or those assignments fail silently.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteBex.Instance.StructDefine;

namespace SolteBex.Setting
{
    public class GrayInHeadControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownGray4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownGray3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownGray2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownGray1;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        public GrayInHeadControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The gray spinners keep their resource ranges. Lowering Maximum below a spinner's current
        /// value makes NumericUpDown clamp that value down to it.
        /// </summary>
        public void SetMaxNozzle( int maxNozzle )
        {
            this.numericUpDown1.Maximum = maxNozzle;
            this.numericUpDown2.Maximum = maxNozzle;
            this.numericUpDown3.Maximum = maxNozzle;
            this.numericUpDown4.Maximum = maxNozzle;
        }

        /// <summary>
        /// Holds the last struct read or assigned; nothing else in the class reads it.
        /// </summary>
        private GrayInHeadStruct _Data;

        public GrayInHeadStruct GrayInHeadValue
        {
            get
            {
                 // Builds new arrays on each read, so changing the returned arrays does not touch
                 // the spinners.
                 _Data = new GrayInHeadStruct();
                _Data.nozzle = new int[4];
                _Data.Gray = new int[4];

                 _Data.nozzle[0] = (int)this.numericUpDown1.Value;
                 _Data.nozzle[1] = (int)this.numericUpDown2.Value;
                 _Data.nozzle[2] = (int)this.numericUpDown3.Value;
                 _Data.nozzle[3] = (int)this.numericUpDown4.Value;

                 _Data.Gray[0] = (int)this.numericUpDownGray1.Value;
                 _Data.Gray[1] = (int)this.numericUpDownGray2.Value;
                 _Data.Gray[2] = (int)this.numericUpDownGray3.Value;
                 _Data.Gray[3] = (int)this.numericUpDownGray4.Value;

                return _Data;
            }
            set
            {
                _Data = value;
                // A value outside a spinner's range throws, and the empty catch then skips the
                // remaining assignments. Earlier spinners keep their new values, and if a nozzle
                // value failed, the gray spinners are not set at all.
                try
                {
                    // Null arrays, or arrays of any other length, leave that group of spinners
                    // unchanged.
                    if(_Data.nozzle != null && _Data.nozzle.Length == 4)
                    {
                        this.numericUpDown1.Value = _Data.nozzle[0];
                        this.numericUpDown2.Value = _Data.nozzle[1];
                        this.numericUpDown3.Value = _Data.nozzle[2];
                        this.numericUpDown4.Value = _Data.nozzle[3];
                    }
                    if (_Data.Gray != null && _Data.Gray.Length == 4)
                    {
                        this.numericUpDownGray1.Value = _Data.Gray[0];
                        this.numericUpDownGray2.Value = _Data.Gray[1];
                        this.numericUpDownGray3.Value = _Data.Gray[2];
                        this.numericUpDownGray4.Value = _Data.Gray[3];
                    }
                }
                catch{}
            }
        }

		/// <summary>
		/// Layout and properties of each control are applied from resources by name; all the nozzle
		/// and gray spinners sit inside panel1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrayInHeadControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDownGray4 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownGray3 = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownGray2 = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownGray1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.numericUpDownGray4);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.numericUpDownGray3);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.numericUpDownGray2);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.numericUpDownGray1);
			this.panel1.Controls.Add(this.numericUpDown3);
			this.panel1.Controls.Add(this.numericUpDown4);
			this.panel1.Controls.Add(this.numericUpDown2);
			this.panel1.Controls.Add(this.numericUpDown1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// numericUpDownGray4
			// 
			resources.ApplyResources(this.numericUpDownGray4, "numericUpDownGray4");
			this.numericUpDownGray4.Name = "numericUpDownGray4";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// numericUpDownGray3
			// 
			resources.ApplyResources(this.numericUpDownGray3, "numericUpDownGray3");
			this.numericUpDownGray3.Name = "numericUpDownGray3";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// numericUpDownGray2
			// 
			resources.ApplyResources(this.numericUpDownGray2, "numericUpDownGray2");
			this.numericUpDownGray2.Name = "numericUpDownGray2";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// numericUpDownGray1
			// 
			resources.ApplyResources(this.numericUpDownGray1, "numericUpDownGray1");
			this.numericUpDownGray1.Name = "numericUpDownGray1";
			// 
			// numericUpDown3
			// 
			resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
			this.numericUpDown3.Name = "numericUpDown3";
			// 
			// numericUpDown4
			// 
			resources.ApplyResources(this.numericUpDown4, "numericUpDown4");
			this.numericUpDown4.Name = "numericUpDown4";
			// 
			// numericUpDown2
			// 
			resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
			this.numericUpDown2.Name = "numericUpDown2";
			// 
			// numericUpDown1
			// 
			resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
			this.numericUpDown1.Name = "numericUpDown1";
			// 
			// GrayInHeadControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "GrayInHeadControl";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGray1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
