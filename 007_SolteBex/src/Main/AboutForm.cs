/*
 * Builds a multi-line report and shows it in an about dialog. The report covers software version,
 * board versions, print area, time and ink limits and per-colour ink use, and its values come from
 * CoreInterface queries. Constructors fill the version label either from those queries or from
 * caller text, and the window title comes from ResString. The Help button finds a PDF viewer
 * through file associations under HKLM\SOFTWARE\Classes and opens a help PDF. The save button
 * writes the label text to a file. CacheVersionText builds a shorter report without showing the
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SolteBex.Main
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_ButtonOK;
		private System.Windows.Forms.Button m_ButtonCopyInfo;
        private System.Windows.Forms.Button m_ButtonHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox m_PictureBoxLogo;
        private System.Windows.Forms.Label m_LabelCopyRight;
        /// <summary>
        /// Holds the assembled report. SaveVersionInfo reads its Text back, so the saved file
        /// matches what is displayed.
        /// </summary>
        private System.Windows.Forms.Label m_LabelVersion;
        private DividerPanel.DividerPanel dividerPanel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        #region  Constructor
        /////////////////////////////////////////////////////////////////////////////
        /// Constructor
        /////////////////////////////////////////////////////////////////////////////

        public AboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Each section ends in "\n" or is empty when its query fails, so a failed section
            // simply drops out of the concatenation.
            this.m_LabelVersion.Text = this.GetPanelVersion() + this.GetBoardVersion() +
                                       this.GetPrintArea() + this.GetTimerInfo() + this.GetLangInfo();
            this.Text = ResString.GetProductName();
		}

        /// <summary>
        /// vtext must not be null, since Trim is called on it. The title is not set here, so it
        /// stays as the resource value.
        /// </summary>
        public AboutForm(string vtext)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Blank or whitespace-only text falls back to the same queries as the default
            // constructor.
            if (vtext.Trim() == string.Empty || vtext.Trim() == null)
            {
                this.m_LabelVersion.Text = this.GetPanelVersion() + this.GetBoardVersion() +
                                       this.GetPrintArea() + this.GetTimerInfo() + this.GetLangInfo();
            }
            else
            {
                this.m_LabelVersion.Text = vtext;
            }
        }
        #endregion

        #region  Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_PictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.m_LabelCopyRight = new System.Windows.Forms.Label();
            this.m_LabelVersion = new System.Windows.Forms.Label();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.m_ButtonCopyInfo = new System.Windows.Forms.Button();
            this.m_ButtonHelp = new System.Windows.Forms.Button();
            this.m_ButtonOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_PictureBoxLogo);
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // m_PictureBoxLogo
            // 
            this.m_PictureBoxLogo.AccessibleDescription = resources.GetString("m_PictureBoxLogo.AccessibleDescription");
            this.m_PictureBoxLogo.AccessibleName = resources.GetString("m_PictureBoxLogo.AccessibleName");
            this.m_PictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_PictureBoxLogo.Anchor")));
            this.m_PictureBoxLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_PictureBoxLogo.BackgroundImage")));
            this.m_PictureBoxLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_PictureBoxLogo.Dock")));
            this.m_PictureBoxLogo.Enabled = ((bool)(resources.GetObject("m_PictureBoxLogo.Enabled")));
            this.m_PictureBoxLogo.Font = ((System.Drawing.Font)(resources.GetObject("m_PictureBoxLogo.Font")));
            this.m_PictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("m_PictureBoxLogo.Image")));
            this.m_PictureBoxLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_PictureBoxLogo.ImeMode")));
            this.m_PictureBoxLogo.Location = ((System.Drawing.Point)(resources.GetObject("m_PictureBoxLogo.Location")));
            this.m_PictureBoxLogo.Name = "m_PictureBoxLogo";
            this.m_PictureBoxLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_PictureBoxLogo.RightToLeft")));
            this.m_PictureBoxLogo.Size = ((System.Drawing.Size)(resources.GetObject("m_PictureBoxLogo.Size")));
            this.m_PictureBoxLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_PictureBoxLogo.SizeMode")));
            this.m_PictureBoxLogo.TabIndex = ((int)(resources.GetObject("m_PictureBoxLogo.TabIndex")));
            this.m_PictureBoxLogo.TabStop = false;
            this.m_PictureBoxLogo.Text = resources.GetString("m_PictureBoxLogo.Text");
            this.m_PictureBoxLogo.Visible = ((bool)(resources.GetObject("m_PictureBoxLogo.Visible")));
            // 
            // m_LabelCopyRight
            // 
            this.m_LabelCopyRight.AccessibleDescription = resources.GetString("m_LabelCopyRight.AccessibleDescription");
            this.m_LabelCopyRight.AccessibleName = resources.GetString("m_LabelCopyRight.AccessibleName");
            this.m_LabelCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_LabelCopyRight.Anchor")));
            this.m_LabelCopyRight.AutoSize = ((bool)(resources.GetObject("m_LabelCopyRight.AutoSize")));
            this.m_LabelCopyRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_LabelCopyRight.Dock")));
            this.m_LabelCopyRight.Enabled = ((bool)(resources.GetObject("m_LabelCopyRight.Enabled")));
            this.m_LabelCopyRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_LabelCopyRight.Font = ((System.Drawing.Font)(resources.GetObject("m_LabelCopyRight.Font")));
            this.m_LabelCopyRight.Image = ((System.Drawing.Image)(resources.GetObject("m_LabelCopyRight.Image")));
            this.m_LabelCopyRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LabelCopyRight.ImageAlign")));
            this.m_LabelCopyRight.ImageIndex = ((int)(resources.GetObject("m_LabelCopyRight.ImageIndex")));
            this.m_LabelCopyRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_LabelCopyRight.ImeMode")));
            this.m_LabelCopyRight.Location = ((System.Drawing.Point)(resources.GetObject("m_LabelCopyRight.Location")));
            this.m_LabelCopyRight.Name = "m_LabelCopyRight";
            this.m_LabelCopyRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_LabelCopyRight.RightToLeft")));
            this.m_LabelCopyRight.Size = ((System.Drawing.Size)(resources.GetObject("m_LabelCopyRight.Size")));
            this.m_LabelCopyRight.TabIndex = ((int)(resources.GetObject("m_LabelCopyRight.TabIndex")));
            this.m_LabelCopyRight.Text = resources.GetString("m_LabelCopyRight.Text");
            this.m_LabelCopyRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LabelCopyRight.TextAlign")));
            this.m_LabelCopyRight.Visible = ((bool)(resources.GetObject("m_LabelCopyRight.Visible")));
            // 
            // m_LabelVersion
            // 
            this.m_LabelVersion.AccessibleDescription = resources.GetString("m_LabelVersion.AccessibleDescription");
            this.m_LabelVersion.AccessibleName = resources.GetString("m_LabelVersion.AccessibleName");
            this.m_LabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_LabelVersion.Anchor")));
            this.m_LabelVersion.AutoSize = ((bool)(resources.GetObject("m_LabelVersion.AutoSize")));
            this.m_LabelVersion.BackColor = System.Drawing.SystemColors.Control;
            this.m_LabelVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_LabelVersion.Dock")));
            this.m_LabelVersion.Enabled = ((bool)(resources.GetObject("m_LabelVersion.Enabled")));
            this.m_LabelVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_LabelVersion.Font = ((System.Drawing.Font)(resources.GetObject("m_LabelVersion.Font")));
            this.m_LabelVersion.Image = ((System.Drawing.Image)(resources.GetObject("m_LabelVersion.Image")));
            this.m_LabelVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LabelVersion.ImageAlign")));
            this.m_LabelVersion.ImageIndex = ((int)(resources.GetObject("m_LabelVersion.ImageIndex")));
            this.m_LabelVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_LabelVersion.ImeMode")));
            this.m_LabelVersion.Location = ((System.Drawing.Point)(resources.GetObject("m_LabelVersion.Location")));
            this.m_LabelVersion.Name = "m_LabelVersion";
            this.m_LabelVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_LabelVersion.RightToLeft")));
            this.m_LabelVersion.Size = ((System.Drawing.Size)(resources.GetObject("m_LabelVersion.Size")));
            this.m_LabelVersion.TabIndex = ((int)(resources.GetObject("m_LabelVersion.TabIndex")));
            this.m_LabelVersion.Text = resources.GetString("m_LabelVersion.Text");
            this.m_LabelVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LabelVersion.TextAlign")));
            this.m_LabelVersion.Visible = ((bool)(resources.GetObject("m_LabelVersion.Visible")));
            // 
            // dividerPanel1
            // 
            this.dividerPanel1.AccessibleDescription = resources.GetString("dividerPanel1.AccessibleDescription");
            this.dividerPanel1.AccessibleName = resources.GetString("dividerPanel1.AccessibleName");
            this.dividerPanel1.AllowDrop = true;
            this.dividerPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dividerPanel1.Anchor")));
            this.dividerPanel1.AutoScroll = ((bool)(resources.GetObject("dividerPanel1.AutoScroll")));
            this.dividerPanel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dividerPanel1.AutoScrollMargin")));
            this.dividerPanel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dividerPanel1.AutoScrollMinSize")));
            this.dividerPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dividerPanel1.BackgroundImage")));
            this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.dividerPanel1.Controls.Add(this.m_ButtonCopyInfo);
            this.dividerPanel1.Controls.Add(this.m_ButtonHelp);
            this.dividerPanel1.Controls.Add(this.m_ButtonOK);
            this.dividerPanel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dividerPanel1.Dock")));
            this.dividerPanel1.Enabled = ((bool)(resources.GetObject("dividerPanel1.Enabled")));
            this.dividerPanel1.Font = ((System.Drawing.Font)(resources.GetObject("dividerPanel1.Font")));
            this.dividerPanel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dividerPanel1.ImeMode")));
            this.dividerPanel1.Location = ((System.Drawing.Point)(resources.GetObject("dividerPanel1.Location")));
            this.dividerPanel1.Name = "dividerPanel1";
            this.dividerPanel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dividerPanel1.RightToLeft")));
            this.dividerPanel1.Size = ((System.Drawing.Size)(resources.GetObject("dividerPanel1.Size")));
            this.dividerPanel1.TabIndex = ((int)(resources.GetObject("dividerPanel1.TabIndex")));
            this.dividerPanel1.Text = resources.GetString("dividerPanel1.Text");
            this.dividerPanel1.Visible = ((bool)(resources.GetObject("dividerPanel1.Visible")));
            // 
            // m_ButtonCopyInfo
            // 
            this.m_ButtonCopyInfo.AccessibleDescription = resources.GetString("m_ButtonCopyInfo.AccessibleDescription");
            this.m_ButtonCopyInfo.AccessibleName = resources.GetString("m_ButtonCopyInfo.AccessibleName");
            this.m_ButtonCopyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ButtonCopyInfo.Anchor")));
            this.m_ButtonCopyInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ButtonCopyInfo.BackgroundImage")));
            this.m_ButtonCopyInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ButtonCopyInfo.Dock")));
            this.m_ButtonCopyInfo.Enabled = ((bool)(resources.GetObject("m_ButtonCopyInfo.Enabled")));
            this.m_ButtonCopyInfo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ButtonCopyInfo.FlatStyle")));
            this.m_ButtonCopyInfo.Font = ((System.Drawing.Font)(resources.GetObject("m_ButtonCopyInfo.Font")));
            this.m_ButtonCopyInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_ButtonCopyInfo.Image")));
            this.m_ButtonCopyInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ButtonCopyInfo.ImageAlign")));
            this.m_ButtonCopyInfo.ImageIndex = ((int)(resources.GetObject("m_ButtonCopyInfo.ImageIndex")));
            this.m_ButtonCopyInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ButtonCopyInfo.ImeMode")));
            this.m_ButtonCopyInfo.Location = ((System.Drawing.Point)(resources.GetObject("m_ButtonCopyInfo.Location")));
            this.m_ButtonCopyInfo.Name = "m_ButtonCopyInfo";
            this.m_ButtonCopyInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ButtonCopyInfo.RightToLeft")));
            this.m_ButtonCopyInfo.Size = ((System.Drawing.Size)(resources.GetObject("m_ButtonCopyInfo.Size")));
            this.m_ButtonCopyInfo.TabIndex = ((int)(resources.GetObject("m_ButtonCopyInfo.TabIndex")));
            this.m_ButtonCopyInfo.Text = resources.GetString("m_ButtonCopyInfo.Text");
            this.m_ButtonCopyInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ButtonCopyInfo.TextAlign")));
            this.m_ButtonCopyInfo.Visible = ((bool)(resources.GetObject("m_ButtonCopyInfo.Visible")));
            this.m_ButtonCopyInfo.Click += new System.EventHandler(this.m_ButtonCopyInfo_Click);
            // 
            // m_ButtonHelp
            // 
            this.m_ButtonHelp.AccessibleDescription = resources.GetString("m_ButtonHelp.AccessibleDescription");
            this.m_ButtonHelp.AccessibleName = resources.GetString("m_ButtonHelp.AccessibleName");
            this.m_ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ButtonHelp.Anchor")));
            this.m_ButtonHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ButtonHelp.BackgroundImage")));
            this.m_ButtonHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ButtonHelp.Dock")));
            this.m_ButtonHelp.Enabled = ((bool)(resources.GetObject("m_ButtonHelp.Enabled")));
            this.m_ButtonHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ButtonHelp.FlatStyle")));
            this.m_ButtonHelp.Font = ((System.Drawing.Font)(resources.GetObject("m_ButtonHelp.Font")));
            this.m_ButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("m_ButtonHelp.Image")));
            this.m_ButtonHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ButtonHelp.ImageAlign")));
            this.m_ButtonHelp.ImageIndex = ((int)(resources.GetObject("m_ButtonHelp.ImageIndex")));
            this.m_ButtonHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ButtonHelp.ImeMode")));
            this.m_ButtonHelp.Location = ((System.Drawing.Point)(resources.GetObject("m_ButtonHelp.Location")));
            this.m_ButtonHelp.Name = "m_ButtonHelp";
            this.m_ButtonHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ButtonHelp.RightToLeft")));
            this.m_ButtonHelp.Size = ((System.Drawing.Size)(resources.GetObject("m_ButtonHelp.Size")));
            this.m_ButtonHelp.TabIndex = ((int)(resources.GetObject("m_ButtonHelp.TabIndex")));
            this.m_ButtonHelp.Text = resources.GetString("m_ButtonHelp.Text");
            this.m_ButtonHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ButtonHelp.TextAlign")));
            this.m_ButtonHelp.Visible = ((bool)(resources.GetObject("m_ButtonHelp.Visible")));
            this.m_ButtonHelp.Click += new System.EventHandler(this.m_ButtonHelp_Click);
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.AccessibleDescription = resources.GetString("m_ButtonOK.AccessibleDescription");
            this.m_ButtonOK.AccessibleName = resources.GetString("m_ButtonOK.AccessibleName");
            this.m_ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ButtonOK.Anchor")));
            this.m_ButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ButtonOK.BackgroundImage")));
            this.m_ButtonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ButtonOK.Dock")));
            this.m_ButtonOK.Enabled = ((bool)(resources.GetObject("m_ButtonOK.Enabled")));
            this.m_ButtonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ButtonOK.FlatStyle")));
            this.m_ButtonOK.Font = ((System.Drawing.Font)(resources.GetObject("m_ButtonOK.Font")));
            this.m_ButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("m_ButtonOK.Image")));
            this.m_ButtonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ButtonOK.ImageAlign")));
            this.m_ButtonOK.ImageIndex = ((int)(resources.GetObject("m_ButtonOK.ImageIndex")));
            this.m_ButtonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ButtonOK.ImeMode")));
            this.m_ButtonOK.Location = ((System.Drawing.Point)(resources.GetObject("m_ButtonOK.Location")));
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ButtonOK.RightToLeft")));
            this.m_ButtonOK.Size = ((System.Drawing.Size)(resources.GetObject("m_ButtonOK.Size")));
            this.m_ButtonOK.TabIndex = ((int)(resources.GetObject("m_ButtonOK.TabIndex")));
            this.m_ButtonOK.Text = resources.GetString("m_ButtonOK.Text");
            this.m_ButtonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ButtonOK.TextAlign")));
            this.m_ButtonOK.Visible = ((bool)(resources.GetObject("m_ButtonOK.Visible")));
            // 
            // AboutForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.m_LabelVersion);
            this.Controls.Add(this.m_LabelCopyRight);
            this.Controls.Add(this.panel1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "AboutForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.panel1.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private string VersionToString(uint nVersion)
        {
            SFWVersion ver = new SFWVersion(nVersion);
            string szVersion = ver.m_nMainVersion.ToString() + "." + ver.m_nSubVersion.ToString()
                              + "." + ver.m_nBuildVersion.ToString() + "." + ver.m_nHWVersion.ToString();
            return szVersion;

        }
        /// <summary>
        /// A nonzero return from CoreInterface means success; otherwise the section is empty.
        /// </summary>
        private string GetPrintArea()
        {
            string szResult = "";
            double nArea = 0;
            if (CoreInterface.GetPrintArea(ref nArea) != 0)
            {
                // Each step multiplies by 25.4/1000, converting one dimension from inches to
                // metres. Applied twice, it turns square inches into square metres, so 1550
                // becomes about 1.0 "m2".
                nArea = nArea * 25.4d / 1000;
                nArea = nArea * 25.4d / 1000;
                szResult += "Area:" + nArea.ToString() + "m2\n";
            }
            return szResult;
        }
        /// <summary>
        /// Queries board 0. On success it returns four lines (main, MT and HB versions plus serial
        /// number); otherwise it returns an empty string.
        /// </summary>
        private string GetBoardVersion()
        {
            SBoardInfo info = new SBoardInfo();
            if (CoreInterface.GetBoardInfo(0, ref info) != 0)
            {
                // Manufacturer and product IDs are each four hex digits and are joined with no
                // separator, so 0x1A2B and 0x3 give "1A2B0003".
                string szBoardVersion = "MB version:" + VersionToString(info.m_nBoradVersion) + " "
                      + info.sProduceDateTime + " " + info.m_nBoardManufatureID.ToString("X4")
                      + info.m_nBoardProductID.ToString("X4") + "\n" ;

                string szMTVersion = "MT version:" + VersionToString(info.m_nMTBoradVersion) + " " + info.sMTProduceDateTime + " \n";

                string szReserveBoardVersion = "HB version:" + VersionToString(info.m_nHBBoardVersion) + " " + info.sReserveProduceDateTime + " \n";

                string szBoardSN = "ID :" + info.m_nBoardSerialNum.ToString() + " \n";

                return szBoardVersion + szMTVersion + szReserveBoardVersion + szBoardSN;
            }
            return "";
        }
        /// <summary>
        /// Reports the limit time, elapsed hours, language, ink limit and ink printed per colour.
        /// It returns an empty string if the license query fails.
        /// </summary>
        private string GetTimerInfo()
        {
            SPwdInfo info = new SPwdInfo();
            string szResult = "";
            if (CoreInterface.GetPWDInfo(ref info) != 0)
            {
                string szLeam = info.nLimitTime.ToString() + "(Hours)";
                // A limit of zero is shown as "Permanent" instead of "0(Hours)".
                if (info.nLimitTime == 0)
                {
                    szLeam = "Permanent";
                }

                string szLimitInk = info.nLimitInk[0].ToString() + "(L)";
                // 0xffffffff in the first ink slot is the marker for no ink limit.
                if (info.nLimitInk[0] == 0xffffffff)
                {
                    szLimitInk = "Not Limit Ink" ;
                }
                string szInfo = "Limit time:" + szLeam
                              + "\nElapsed time:" + info.nDuration.ToString()
                              + "(Hours)\n" + DoWithLangInfo(info.nLang)
                              + "Limit Ink:" + szLimitInk + "\n";
                SPrinterProperty prop = new SPrinterProperty();
                // If this second query fails, only the per-colour lines are omitted; the rest of
                // the section is still returned.
                if (CoreInterface.GetSPrinterProperty(ref prop) != 0)
                {
                    int nRealNum = prop.GetRealColorNum();
                    // Walks the real colour count, naming each colour by casting its eColorOrder
                    // entry to ColorEnum_Short. It reads nDurationInk at the same index, so that
                    // array needs at least nRealNum entries.
                    for (int i = 0; i < nRealNum; i++)
                    {
                        szInfo += ((ColorEnum_Short)prop.eColorOrder[i]).ToString() +
                                  " Printed Ink:" + info.nDurationInk[i].ToString() + "(L)\n";
                    }
                }
                szResult += szInfo;
            }
            return szResult;
        }
        /// <summary>
        /// Receives the language code (nLang) despite the parameter name. Codes 0, 1 and 3 map to
        /// culture identifiers; any other code yields "Unkown:" plus the number.
        /// </summary>
        private string DoWithLangInfo(int nLimitTime)
        {
            string szLangInfo = "";
            try
            {
                int lcid = 0;
                switch (nLimitTime)
                {
                    case 0x0:
                        lcid = 0x0004;
                        break;
                    case 0x1:
                        lcid = 0x7C04;
                        break;
                    case 0x3:
                        lcid = 0x0409;
                        break;
                }

                if (lcid != 0)
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(lcid);
                    // When the UI culture's LCID is 0x0409 the culture's English name is used;
                    // otherwise its native name is used.
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.LCID == 0x0409)
                    {
                        szLangInfo = culture.EnglishName;
                    }
                    else
                    {
                        szLangInfo = culture.NativeName;
                    }
                }
                else
                {
                    szLangInfo = "Unkown:" + nLimitTime.ToString();
                }
            }
            catch (System.Exception)
            {
                // Reached if the CultureInfo cannot be created for the mapped identifier, giving
                // the same text as an unmapped code.
                szLangInfo = "Unkown:" + nLimitTime.ToString();
            }

            return "Language:" + szLangInfo + "\n";
        }
        private string GetLangInfo()
        {
            string szLang = "";
            return szLang;
        }
        /// <summary>
        /// Returns "SW version: 32bit " followed by major.minor of the entry assembly and the last
        /// write time of its first file. Version 2.5, for example, gives "SW version: 32bit 2.5 "
        /// followed by the time in MM/dd/yyyy HHmm form.
        /// </summary>
        private string GetPanelVersion()
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Reflection.Assembly.GetEntryAssembly().GetFiles()[0].Name);
            DateTime timeExe = fileInfo.LastWriteTime;
            string strExe = "SW version: 32bit ";
            string strDateTime = timeExe.ToString("MM/dd/yyyy HHmm");
            System.Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            string strVersion = version.Major.ToString() + "." + version.Minor.ToString() + " ";
            return strExe + strVersion + strDateTime + "\n";
        }
        /// <summary>
        /// Tries &lt;startup&gt;\&lt;UI culture name&gt;\Help.pdf first, such as
        /// &lt;startup&gt;\de-DE\Help.pdf, then &lt;startup&gt;\Manual.pdf. Each failure shows its
        /// own message box.
        /// </summary>
        private void m_ButtonHelp_Click(object sender, System.EventArgs e)
        {
            string szPath = Application.StartupPath;
            string szHelp = szPath + System.IO.Path.DirectorySeparatorChar +
                            System.Threading.Thread.CurrentThread.CurrentUICulture.Name +
                            System.IO.Path.DirectorySeparatorChar + "Help.pdf";
            // szPath is reused: from here on it holds the fallback manual path, not the startup
            // folder.
            szPath = szPath + System.IO.Path.DirectorySeparatorChar + "Manual.pdf";
            if (System.IO.File.Exists(szHelp))
            {
                if (StartReadFileProcess(szHelp, ".pdf") == false)
                {
                    string szErr = ResString.GetEnumDisplayName(typeof(UIError), UIError.UI_Warning_Adobe_Failure);
                    MessageBox.Show(szErr, ResString.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (System.IO.File.Exists(szPath))
            {
                if (StartReadFileProcess(szPath, ".pdf") == false)
                {
                    string szErr = ResString.GetEnumDisplayName(typeof(UIError), UIError.UI_Warning_Adobe_Failure);
                    MessageBox.Show(szErr, ResString.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                string szErr = ResString.GetEnumDisplayName(typeof(UIError), UIError.UI_Warning_HelpFileError);
                MessageBox.Show(szErr, ResString.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
		/// <summary>
		/// Opens names as a chain of nested subkeys. It returns null for null or empty input, or if
		/// any step in the chain cannot be opened.
		/// </summary>
		Microsoft.Win32.RegistryKey GetRegistryKey(Microsoft.Win32.RegistryKey regKey, string[] names)
		{
			if (regKey == null) return null;
			if (names == null) return null;
			if (names.Length == 0) return null;

			Microsoft.Win32.RegistryKey regKey1 = regKey.OpenSubKey(names[0]);
			if (regKey1 == null) return null;

			for (int i = 1; i < names.Length; ++i)
			{
				regKey1 = regKey1.OpenSubKey(names[i]);
				// After a failed step regKey1 is null, so breaking here makes the method return
				// null.
				if (regKey1 == null) break;
			}

			return regKey1;
		}

        /// <summary>
        /// Strips every double quote, then cuts the text at the first "%1". For example,
        /// "C:\V\v.exe" "%1" becomes C:\V\v.exe followed by the space that stood before %1.
        /// </summary>
        string RemoveChars(string fileName)
        {
            if (fileName == null) return null;

            int i = 0;
            while (i >= 0)
            {
                // The search restarts at the same index, because removing a character shifts the
                // rest of the string left. The loop ends when IndexOf returns -1.
                i = fileName.IndexOf('"', i);
                if (i >= 0) 
                    fileName = fileName.Remove(i, 1);
            }
            i = fileName.IndexOf("%1", 0);
            if (i >= 0) 
                fileName = fileName.Substring(0, i);

            return fileName;
        }

        /// <summary>
        /// Resolves the extension's default value to a class name, reads that class's
        /// shell\open\command, and launches the resulting executable. Each missing step returns
        /// false.
        /// </summary>
        private bool StartReadFileProcess(string fileName, string fileType)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

            // If this lookup fails, key is null, and every later GetRegistryKey call returns null
            // as well, so the method returns false.
            key = GetRegistryKey(key, new string[] { "SOFTWARE", "Classes" });

            Microsoft.Win32.RegistryKey key1;
            key1 = GetRegistryKey(key, new string[] { fileType });
            if (key1 == null) return false;

            string s = (string)key1.GetValue("");
            if (s == null) return false;

            Microsoft.Win32.RegistryKey key2;
            key2 = GetRegistryKey(key, new string[] { s, "shell", "open", "command" });
            if (key2 == null) return false;

            string exe = RemoveChars((string)key2.GetValue(""));
            if (exe == null) return false;

            if (System.IO.File.Exists(exe))
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Quoting the path keeps a file name containing spaces as a single argument.
                p.StartInfo.Arguments = string.Format("\"{0}\"", fileName);
                p.StartInfo.FileName = exe;
                p.Start();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns 1 on success and 0 otherwise. Empty label text still creates an empty file but
        /// returns 0, and any exception is swallowed into 0.
        /// </summary>
        int SaveVersionInfo(string sFileName)
        {
            System.IO.FileStream fs = null;
            int nResult = 0; // 0 error; 1 success;
            try
            {
                fs = new System.IO.FileStream(sFileName, System.IO.FileMode.Create);

                if (fs != null && this.m_LabelVersion.Text != null && this.m_LabelVersion.Text.Length>0)
                {
                    // ASCII encoding yields one byte per character, so the byte count equals
                    // Text.Length; non-ASCII characters are written as '?'.
                    fs.Write(System.Text.Encoding.ASCII.GetBytes(this.m_LabelVersion.Text), 0, this.m_LabelVersion.Text.Length);
                    nResult = 1;
                }
            }
            catch
            {

            }
            finally
            {
                if (fs != null)
                {
                    // Runs on every path, so the file handle is released even when the write
                    // throws.
                    fs.Close();
                }
            }
            return nResult;
        }
        private void m_ButtonCopyInfo_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.OverwritePrompt = true;
            fileDialog.DefaultExt = ".txt";
            fileDialog.Filter = ResString.GetEnumDisplayName(typeof(FileFilter), FileFilter.Label_File_Filter_Text);
            fileDialog.InitialDirectory = Application.StartupPath;
            // Cancelling the dialog does nothing. An error box appears only when SaveVersionInfo
            // reports 0.
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                if (SaveVersionInfo(fileDialog.FileName) == 0) // 0 error , 1 success  
                {
                    MessageBox.Show(this, ResString.GetEnumDisplayName(typeof(UIError), UIError.UI_Error_SaveFileTxt), ResString.GetProductName());
                }
            }
        }


        /// <summary>
        /// Returns the software, board and timer sections (no print area) only when all three are
        /// non-blank; otherwise it returns an empty string.
        /// </summary>
        public string CacheVersionText()
        {
            bool bResult = true;
            string sCache = string.Empty;
            string strPanelVer = GetPanelVersion();
            string strBoradVer = GetBoardVersion();
            string szInfo = GetTimerInfo();
            if (strPanelVer.Trim() == string.Empty || strPanelVer.Trim() == null ||
               strBoradVer.Trim() == string.Empty || strBoradVer.Trim() == null ||
               szInfo.Trim() == string.Empty || szInfo.Trim() == null)
            {
                bResult = false;
            }
            if (bResult)
            {
                // The getters run a second time, so CoreInterface is queried again and the
                // returned text reflects this later round of calls.
                sCache = GetPanelVersion() + GetBoardVersion() + GetTimerInfo();
            }
            else
            {
                sCache = string.Empty;
            }
            return sCache; 
        }
	}
}
