/*
 * Lets the user pick one of four feed-direction radio buttons and a single checkbox, and mirrors
 * them to the printer through CoreInterface EP0 commands with value 0x92. The Rear and Front
 * properties turn the selected radio button into two bytes that cbkFeed_CheckedChanged sends.
 * GetMediaControlInfo reads the state back and checks the matching button, and
 * OnPrinterStatusChanged calls it whenever the printer reports enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    public class ManualTakeMediaControl : FENRORAUserControl
    {
        

        
        private ImageList imageList2;
        private RadioButton cbkrearInverterToCCW;
        private RadioButton cbkfrontInverterToCCW;
        private RadioButton cbkrearInverterToCW;
        private RadioButton cbkfrontInverterToCW;
        private CheckBox cbxTPKZ;
        private IContainer components;
        private CheckBox checkBox1;
        private GroupBox grouperControl;
        /// <summary>
        /// True at construction; only OnPrinterStatusChanged changes it.
        /// </summary>
        public bool hasReady = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualTakeMediaControl));
            this.cbxTPKZ = new System.Windows.Forms.CheckBox();
            this.cbkfrontInverterToCW = new System.Windows.Forms.RadioButton();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.cbkrearInverterToCW = new System.Windows.Forms.RadioButton();
            this.cbkfrontInverterToCCW = new System.Windows.Forms.RadioButton();
            this.cbkrearInverterToCCW = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.grouperControl = new System.Windows.Forms.GroupBox();
            this.grouperControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxTPKZ
            // 
            resources.ApplyResources(this.cbxTPKZ, "cbxTPKZ");
            this.cbxTPKZ.BackColor = System.Drawing.Color.Transparent;
            this.cbxTPKZ.Name = "cbxTPKZ";
            this.cbxTPKZ.UseVisualStyleBackColor = false;
            this.cbxTPKZ.CheckedChanged += new System.EventHandler(this.cbxTPKZ_CheckedChanged);
            // 
            // cbkfrontInverterToCW
            // 
            this.cbkfrontInverterToCW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbkfrontInverterToCW, "cbkfrontInverterToCW");
            this.cbkfrontInverterToCW.ImageList = this.imageList2;
            this.cbkfrontInverterToCW.Name = "cbkfrontInverterToCW";
            this.cbkfrontInverterToCW.UseVisualStyleBackColor = false;
            this.cbkfrontInverterToCW.CheckedChanged += new System.EventHandler(this.cbkFeed_CheckedChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "SupraQ3200TX-SG6_289.bmp");
            this.imageList2.Images.SetKeyName(1, "SupraQ3200TX-SG6_290.bmp");
            this.imageList2.Images.SetKeyName(2, "SupraQ3200TX-SG6_291.bmp");
            this.imageList2.Images.SetKeyName(3, "SupraQ3200TX-SG6_292.bmp");
            // 
            // cbkrearInverterToCW
            // 
            this.cbkrearInverterToCW.BackColor = System.Drawing.Color.Transparent;
            this.cbkrearInverterToCW.Checked = true;
            resources.ApplyResources(this.cbkrearInverterToCW, "cbkrearInverterToCW");
            this.cbkrearInverterToCW.ImageList = this.imageList2;
            this.cbkrearInverterToCW.Name = "cbkrearInverterToCW";
            this.cbkrearInverterToCW.TabStop = true;
            this.cbkrearInverterToCW.UseVisualStyleBackColor = false;
            this.cbkrearInverterToCW.CheckedChanged += new System.EventHandler(this.cbkFeed_CheckedChanged);
            // 
            // cbkfrontInverterToCCW
            // 
            this.cbkfrontInverterToCCW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbkfrontInverterToCCW, "cbkfrontInverterToCCW");
            this.cbkfrontInverterToCCW.ImageList = this.imageList2;
            this.cbkfrontInverterToCCW.Name = "cbkfrontInverterToCCW";
            this.cbkfrontInverterToCCW.UseVisualStyleBackColor = false;
            this.cbkfrontInverterToCCW.Click += new System.EventHandler(this.cbkFeed_CheckedChanged);
            // 
            // cbkrearInverterToCCW
            // 
            this.cbkrearInverterToCCW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbkrearInverterToCCW, "cbkrearInverterToCCW");
            this.cbkrearInverterToCCW.ImageList = this.imageList2;
            this.cbkrearInverterToCCW.Name = "cbkrearInverterToCCW";
            this.cbkrearInverterToCCW.UseVisualStyleBackColor = false;
            this.cbkrearInverterToCCW.Click += new System.EventHandler(this.cbkFeed_CheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // grouperControl
            // 
            this.grouperControl.BackColor = System.Drawing.Color.Transparent;
            this.grouperControl.Controls.Add(this.cbkfrontInverterToCW);
            this.grouperControl.Controls.Add(this.cbkrearInverterToCW);
            this.grouperControl.Controls.Add(this.cbxTPKZ);
            this.grouperControl.Controls.Add(this.cbkfrontInverterToCCW);
            this.grouperControl.Controls.Add(this.cbkrearInverterToCCW);
            resources.ApplyResources(this.grouperControl, "grouperControl");
            this.grouperControl.Name = "grouperControl";
            this.grouperControl.TabStop = false;
            // 
            // ManualTakeMediaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grouperControl);
            this.Name = "ManualTakeMediaControl";
            this.Load += new System.EventHandler(this.ManualTakeMediaControl_Load);
            this.grouperControl.ResumeLayout(false);
            this.grouperControl.PerformLayout();
            this.ResumeLayout(false);
        }

        public ManualTakeMediaControl()
        {
            this.InitializeComponent();
        }

        public void OnPrinterStatusChanged(JetStatusEnum status)
        {
            if (status == JetStatusEnum.enabled)
            {
                hasReady = true;
                GetMediaControlInfo();
            }
            if (status == JetStatusEnum.disabled)
            {
                hasReady = false;
            }
            // For statuses other than enabled or disabled, hasReady keeps its previous value, so
            // the control stays as it was last set.
            this.Enabled = hasReady && (status != JetStatusEnum.disabled);
        }

        /// <summary>
        /// Selection to bytes: frontCW gives Rear 1 and Front 1, frontCCW gives 1 and 0, rearCW
        /// gives 0 and 1, rearCCW gives 0 and 0.
        /// </summary>
        public byte Rear
        {
            get
            {
                if (cbkfrontInverterToCW.Checked || cbkfrontInverterToCCW.Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        
        public byte Front
        {
            get
            {
                if (cbkfrontInverterToCW.Checked || cbkrearInverterToCW.Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// The CW buttons reach this through CheckedChanged, which fires for the button losing its
        /// check as well as the one gaining it, so one change can send more than once; each send
        /// reads the current Rear and Front.
        /// </summary>
        private void cbkFeed_CheckedChanged(object sender, EventArgs e)
        {
            byte[] outbuf = null;
            outbuf = new byte[3];
            int index = 0;
            outbuf[index++] = 0x01;
            outbuf[index++] = Rear;
            outbuf[index++] = Front;

            uint num = (uint)outbuf.Length;
            CoreInterface.SetEpsonEP0Cmd(0x92, outbuf, ref num, 0, 0x53);
            
        }

        private void cbxTPKZ_CheckedChanged(object sender, EventArgs e)
        {
            byte[] outbuf = new byte[] { (byte)(this.cbxTPKZ.Checked ? 1 : 0) };
            uint num = (uint)outbuf.Length;
            CoreInterface.SetEpsonEP0Cmd(0x92, outbuf, ref num, 0, 84);
        }

        /// <summary>
        /// Nothing changes when the read returns 0. Checking a CW button here raises CheckedChanged
        /// and so sends the state back to the printer; checking a CCW button does not, since those
        /// are wired to Click.
        /// </summary>
        public void GetMediaControlInfo()
        {
            byte[] buffer = new byte[30];
            uint num = (uint)buffer.Length;
            int count = CoreInterface.GetEpsonEP0Cmd(0x92, buffer, ref num, 0, 0x53);
            if (count != 0)
            {
                byte fU1_Rtn_Front = buffer[3];
                byte fU1_Rtn_Rear = buffer[4];
                if (fU1_Rtn_Front == 0x01)
                {
                    if (fU1_Rtn_Rear == 0x01)
                    {
                        this.cbkfrontInverterToCW.Checked = true;
                    }
                    else
                    {
                        this.cbkfrontInverterToCCW.Checked = true;
                    }
                }
                else if(fU1_Rtn_Rear == 0x01)
                {
                    this.cbkrearInverterToCW.Checked = true;
                }
                else
                {
                    this.cbkrearInverterToCCW.Checked = true;
                }
            }
        }

        private void ManualTakeMediaControl_Load(object sender, EventArgs e)
        {

        }



    }

}
