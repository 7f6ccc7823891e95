/*
 * A WinForms panel that edits two flags and two lengths in the printer settings struct.
 * OnPrinterSettingChange copies the struct into the controls, and OnGetPrinterSetting writes them
 * back. Both lengths pass through UIPreference helpers keyed by m_CurrentUnit, so
 * OnPreferenceChange should run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolteBex.Setting
{
	public class AutoLocation : UserControl
	{
		/// <summary>
		/// Unit used for both loading and saving lengths. A unit change between the two calls
		/// alters what gets written.
		/// </summary>
		private UILengthUnit m_CurrentUnit;

		private IContainer components;

		private GroupBox groupAutoLocationSetting;

		private NumericUpDown numCameraDistanceY;

		private NumericUpDown numMarkOriginX;

		private Label label2;

		private Label label1;

		private CheckBox cbxTCP;

		private CheckBox cbxMark;

		public AutoLocation()
		{
			this.InitializeComponent();
		}

		public void OnPreferenceChange(UIPreference up)
		{
			if (this.m_CurrentUnit != up.Unit)
			{
				this.m_CurrentUnit = up.Unit;
			}
		}

		public void OnPrinterSettingChange(SPrinterSetting ss)
		{
			try
			{
				// Only a stored value of 1 checks a box. If both flags are 1, checking cbxTCP next
				// clears cbxMark, so TCP wins.
				this.cbxMark.Checked = (ss.sBaseSetting.bUsedMark == 1);
				this.cbxTCP.Checked = (ss.sBaseSetting.bUsedTcpServer == 1);
				UIPreference.SetValueAndClampWithMinMax(this.numMarkOriginX, this.m_CurrentUnit, (double)ss.sBaseSetting.fMarkOriginX);
				UIPreference.SetValueAndClampWithMinMax(this.numCameraDistanceY, this.m_CurrentUnit, (double)ss.sBaseSetting.fCameraDistanceY);
			}
			catch
			{
			}
		}

		public void OnGetPrinterSetting(ref SPrinterSetting ss)
		{
			try
			{
				// Writes 1 or 0, so any other stored value becomes 0.
				ss.sBaseSetting.bUsedMark = (byte)(this.cbxMark.Checked ? 1 : 0);
				ss.sBaseSetting.bUsedTcpServer = (byte)(this.cbxTCP.Checked ? 1 : 0);
				ss.sBaseSetting.fMarkOriginX = UIPreference.ToInchLength(this.m_CurrentUnit, decimal.ToSingle(this.numMarkOriginX.Value));
				ss.sBaseSetting.fCameraDistanceY = UIPreference.ToInchLength(this.m_CurrentUnit, decimal.ToSingle(this.numCameraDistanceY.Value));
			}
			catch
			{
			}
		}

		private void cbxMark_CheckedChanged(object sender, EventArgs e)
		{
			// Clearing cbxTCP fires its handler, which does nothing while it is unchecked, so the
			// two handlers never loop.
			if (this.cbxMark.Checked)
			{
				this.cbxTCP.Checked = false;
			}
		}

		private void cbxTCP_CheckedChanged(object sender, EventArgs e)
		{
			if (this.cbxTCP.Checked)
			{
				this.cbxMark.Checked = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AutoLocation));
			this.groupAutoLocationSetting = new GroupBox();
			this.numCameraDistanceY = new NumericUpDown();
			this.numMarkOriginX = new NumericUpDown();
			this.label2 = new Label();
			this.label1 = new Label();
			this.cbxTCP = new CheckBox();
			this.cbxMark = new CheckBox();
			this.groupAutoLocationSetting.SuspendLayout();
			this.numCameraDistanceY.BeginInit();
			this.numMarkOriginX.BeginInit();
			base.SuspendLayout();
			this.groupAutoLocationSetting.Controls.Add(this.numCameraDistanceY);
			this.groupAutoLocationSetting.Controls.Add(this.numMarkOriginX);
			this.groupAutoLocationSetting.Controls.Add(this.label2);
			this.groupAutoLocationSetting.Controls.Add(this.label1);
			this.groupAutoLocationSetting.Controls.Add(this.cbxTCP);
			this.groupAutoLocationSetting.Controls.Add(this.cbxMark);
			componentResourceManager.ApplyResources(this.groupAutoLocationSetting, "groupAutoLocationSetting");
			this.groupAutoLocationSetting.Name = "groupAutoLocationSetting";
			this.groupAutoLocationSetting.TabStop = false;
			this.numCameraDistanceY.DecimalPlaces = 1;
			this.numCameraDistanceY.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			componentResourceManager.ApplyResources(this.numCameraDistanceY, "numCameraDistanceY");
			this.numCameraDistanceY.Maximum = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.numCameraDistanceY.Name = "numCameraDistanceY";
			this.numMarkOriginX.DecimalPlaces = 1;
			this.numMarkOriginX.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			componentResourceManager.ApplyResources(this.numMarkOriginX, "numMarkOriginX");
			this.numMarkOriginX.Maximum = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.numMarkOriginX.Name = "numMarkOriginX";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.cbxTCP, "cbxTCP");
			this.cbxTCP.Name = "cbxTCP";
			this.cbxTCP.UseVisualStyleBackColor = true;
			this.cbxTCP.CheckedChanged += new EventHandler(this.cbxTCP_CheckedChanged);
			componentResourceManager.ApplyResources(this.cbxMark, "cbxMark");
			this.cbxMark.Name = "cbxMark";
			this.cbxMark.UseVisualStyleBackColor = true;
			this.cbxMark.CheckedChanged += new EventHandler(this.cbxMark_CheckedChanged);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupAutoLocationSetting);
			base.Name = "AutoLocation";
			this.groupAutoLocationSetting.ResumeLayout(false);
			this.groupAutoLocationSetting.PerformLayout();
			this.numCameraDistanceY.EndInit();
			this.numMarkOriginX.EndInit();
			base.ResumeLayout(false);
		}
	}
}
