/*
 * Reads a pair of signed 32-bit X and Y values from the device through
 * CoreInterface.GetEpsonEP0Cmd when the form loads. It writes the edited pair back through
 * SetEpsonEP0Cmd when Set is clicked. Both directions use BitConverter with four bytes per value,
 * so the byte order follows the machine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolteBex;

namespace FactoryWrite
{
    public class XYDistanceSetForm : Form
    {
        private IContainer components;

        GroupBox m_GroupBox1;
        Button m_Button_Set;
        NumericUpDown m_NumericUpDown_Y;
        NumericUpDown m_NumericUpDown_X;
        Label m_Label_Y;
        Label m_Label_X;
        
        public XYDistanceSetForm()
        {
            InitializeComponent();
            // Replaces the designer limit of 10,000,000. The minimums keep their designer values:
            // 0 for X and -10,000,000 for Y.
            m_NumericUpDown_X.Maximum = Int32.MaxValue;
            m_NumericUpDown_Y.Maximum = Int32.MaxValue;
        }

        private void XYDistanceSetForm_Load(object sender, EventArgs e)
        {
            byte[] buf = new byte[10];
            uint length = (uint)buf.Length;
            buf[0] = 127;
            buf[1] = 74;
            // A zero return ends the load silently and leaves both controls at their defaults. The
            // reply holds X in bytes 2 to 5 and Y in bytes 6 to 9.
            if (CoreInterface.GetEpsonEP0Cmd(127, buf, ref length, 74, 0) == 0)
            {
                return;
            }

            int x = BitConverter.ToInt32(buf, 2);
            int y = BitConverter.ToInt32(buf, 6);

            // Out-of-range values are skipped rather than clamped, because assigning them to Value
            // would throw. For example, a Y of -20,000,000 is ignored.
            if ((x >= m_NumericUpDown_X.Minimum) && (x < m_NumericUpDown_X.Maximum))
            {
                m_NumericUpDown_X.Value = x;
            }
            if ((y >= m_NumericUpDown_Y.Minimum) && (y< m_NumericUpDown_Y.Maximum))
            {
                m_NumericUpDown_Y.Value = y;
            }
        }

        private void m_Button_Set_Click(object sender, EventArgs e)
        {
            int x = (int)m_NumericUpDown_X.Value;
            int y = (int)m_NumericUpDown_Y.Value;
            byte[] buf = new byte[8];
            uint length = (uint)buf.Length;
            byte[] xByte = new byte[4];
            xByte = BitConverter.GetBytes(x);

            Buffer.BlockCopy(xByte, 0, buf, 0, xByte.Length);

            byte[] yByte = new byte[4];
            yByte = BitConverter.GetBytes(y);

            Buffer.BlockCopy(yByte, 0, buf, 4, yByte.Length);

            // X goes in bytes 0 to 3 and Y in bytes 4 to 7. The button's DialogResult is OK, so a
            // modal dialog still closes after a failure message.
            if (CoreInterface.SetEpsonEP0Cmd(127, buf, ref length, 87, 0) == 0)
            {
                MessageBox.Show("Set XY distance fialed!");
            }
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYDistanceSetForm));
            this.m_GroupBox1 = new System.Windows.Forms.GroupBox();
            this.m_Button_Set = new System.Windows.Forms.Button();
            this.m_NumericUpDown_Y = new System.Windows.Forms.NumericUpDown();
            this.m_NumericUpDown_X = new System.Windows.Forms.NumericUpDown();
            this.m_Label_Y = new System.Windows.Forms.Label();
            this.m_Label_X = new System.Windows.Forms.Label();
            this.m_GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_X)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GroupBox1
            // 
            this.m_GroupBox1.Controls.Add(this.m_Button_Set);
            this.m_GroupBox1.Controls.Add(this.m_NumericUpDown_Y);
            this.m_GroupBox1.Controls.Add(this.m_NumericUpDown_X);
            this.m_GroupBox1.Controls.Add(this.m_Label_Y);
            this.m_GroupBox1.Controls.Add(this.m_Label_X);
            resources.ApplyResources(this.m_GroupBox1, "m_GroupBox1");
            this.m_GroupBox1.Name = "m_GroupBox1";
            this.m_GroupBox1.TabStop = false;
            // 
            // m_Button_Set
            // 
            this.m_Button_Set.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_Button_Set, "m_Button_Set");
            this.m_Button_Set.Name = "m_Button_Set";
            this.m_Button_Set.UseVisualStyleBackColor = true;
            this.m_Button_Set.Click += new System.EventHandler(this.m_Button_Set_Click);
            // 
            // m_NumericUpDown_Y
            // 
            resources.ApplyResources(this.m_NumericUpDown_Y, "m_NumericUpDown_Y");
            this.m_NumericUpDown_Y.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_NumericUpDown_Y.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.m_NumericUpDown_Y.Name = "m_NumericUpDown_Y";
            // 
            // m_NumericUpDown_X
            // 
            resources.ApplyResources(this.m_NumericUpDown_X, "m_NumericUpDown_X");
            this.m_NumericUpDown_X.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_NumericUpDown_X.Name = "m_NumericUpDown_X";
            // 
            // m_Label_Y
            // 
            resources.ApplyResources(this.m_Label_Y, "m_Label_Y");
            this.m_Label_Y.Name = "m_Label_Y";
            // 
            // m_Label_X
            // 
            resources.ApplyResources(this.m_Label_X, "m_Label_X");
            this.m_Label_X.Name = "m_Label_X";
            // 
            // XYDistanceSetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBox1);
            this.Name = "XYDistanceSetForm";
            this.Load += new System.EventHandler(this.XYDistanceSetForm_Load);
            this.m_GroupBox1.ResumeLayout(false);
            this.m_GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_X)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
