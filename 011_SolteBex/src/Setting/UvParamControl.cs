/*
 * Moves UV settings between a job-mode or print-mode parameter struct and this panel's controls.
 * Each OnSet method first fills four 32-entry lists (left and right segment checkboxes and power
 * spinners) by looking up controls by name. It then loads the pass flags and, when segment power
 * control is supported, the segment masks and powers. Each OnGet method reads the controls back
 * into newly built structs and indexes the lists by position, so an OnSet call must come first.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PrinterStubC.Common;

namespace SolteBex.Setting
{
    public partial class UvParamControl : UserControl
    {
		/// <summary>
		/// Filled in order 1..32, so list index i holds the control whose name ends in i+1, and it
		/// maps to bit i of maskL or maskR and to element i of power_L or power_R.
		/// </summary>
		private List<CheckBox> LeftCheckBoxList = new List<CheckBox>();
	    private List<CheckBox> RightCheckBoxList = new List<CheckBox>();
	    private List<NumericUpDown> LeftNumericUpDownList = new List<NumericUpDown>();
	    private List<NumericUpDown> RightNumericUpDownList = new List<NumericUpDown>();

        public UvParamControl()
        {
			InitializeComponent();
	    }

        /// <summary>
        /// The lists are built before SetJobModeUVSegPower runs because that method indexes them.
        /// </summary>
        public void OnSetJobModeParam(JobModeParam JobModeParam)
        {
            groupBoxUVSegControl.Visible = UIFunctionOnOff.SupportRalvezoUVSegPowerControl;
			// Controls.Find searches all child controls; the [0] throws if a named control is not
			// present.
			for (int i = 1; i <= 32; ++i)
			{
				LeftCheckBoxList.Add((CheckBox)groupBox_LeftControl.Controls.Find("checkBox_Left" + i, true)[0]);
				RightCheckBoxList.Add((CheckBox)groupBox_RightControl.Controls.Find("checkBox_Right" + i, true)[0]);
				LeftNumericUpDownList.Add((NumericUpDown)groupBox_LeftControl.Controls.Find("numericUpDown_Left" + i, true)[0]);
				RightNumericUpDownList.Add((NumericUpDown)groupBox_RightControl.Controls.Find("numericUpDown_Right" + i, true)[0]);
			}
            checkBox_Enable.Checked = JobModeParam.UseUvSetting;
            SetJobModeData(JobModeParam.UVParamCtlEX);

			if (UIFunctionOnOff.SupportRalvezoUVSegPowerControl)
			{
				SetJobModeUVSegPower(JobModeParam.RalvezoUVParam_tag);
			}

		    // Labels 1..nRowNum are shown and the rest hidden. For example, a row count of 3 shows
		    // labels 1 to 3 and hides 4 to 8; any count of 8 or more shows all eight.
		    int nRowNum = CoreInterface.GetRowNum();
		    for (int i = 1; i <= 8; i++)
		    {
				Label label = (Label)groupBox_Row.Controls.Find("label_Row" + i, true)[0];
		        label.Visible = i <= nRowNum;
		    }
		}

		/// <summary>
		/// Does the same work as OnSetJobModeParam for a PrintParamModeItem, except that
		/// UseUvSetting is applied before the lists are built.
		/// </summary>
		public void OnSetPrintParamModeItem(PrinterStubC.CInterface.PrintParamModeItem JobModeParam)
		{
			checkBox_Enable.Checked = JobModeParam.UseUvSetting;
			groupBoxUVSegControl.Visible = UIFunctionOnOff.SupportRalvezoUVSegPowerControl;
			for (int i = 1; i <= 32; ++i)
			{
				LeftCheckBoxList.Add((CheckBox)groupBox_LeftControl.Controls.Find("checkBox_Left" + i, true)[0]);
				RightCheckBoxList.Add((CheckBox)groupBox_RightControl.Controls.Find("checkBox_Right" + i, true)[0]);
				LeftNumericUpDownList.Add((NumericUpDown)groupBox_LeftControl.Controls.Find("numericUpDown_Left" + i, true)[0]);
				RightNumericUpDownList.Add((NumericUpDown)groupBox_RightControl.Controls.Find("numericUpDown_Right" + i, true)[0]);
			}
			SetJobModeData(JobModeParam.UVParamCtlEX);

			if (UIFunctionOnOff.SupportRalvezoUVSegPowerControl)
			{
				SetJobModeUVSegPower(JobModeParam.RalvezoUVParam_tag);
			}

		    int nRowNum = CoreInterface.GetRowNum();
		    for (int i = 1; i <= 8; i++)
		    {
				Label label = (Label)groupBox_Row.Controls.Find("label_Row" + i, true)[0];
		        label.Visible = i <= nRowNum;
		    }
		}

		/// <summary>
		/// Only bits 0 and 1 are read. OpenUVCurMvF drives the two Right boxes and OpenUVCurMvB the
		/// two Left boxes; for example, OpenUVCurMvF = 3 checks both Right boxes.
		/// </summary>
		private void SetJobModeData(UVParamCtlEX param)
		{
			checkBox1Rightprinton.Checked = (param.OpenUVCurMvF & 0x1) == 0x1;
			checkBox2Rightprinton.Checked = ((param.OpenUVCurMvF >> 1) & 0x1) == 0x1;
			checkBox1Leftprinton.Checked = (param.OpenUVCurMvB & 0x1) == 0x1;
			checkBox2Leftprinton.Checked = ((param.OpenUVCurMvB >> 1) & 0x1) == 0x1;
		}

		private void SetJobModeUVSegPower(RalvezoUVParam_tag param)
		{
			// This resets every segment to unchecked at power 10 and sets segment visibility from
			// the device; the loop below then overwrites checks and powers with the stored values.
			InitUVPowerControl();
			for (int i = 0; i < 32; ++i)
			{
				// Bit i selects segment i+1; for example, maskL = 5 checks left segments 1 and 3.
				LeftCheckBoxList[i].Checked = (param.maskL >> i & 0x1) == 0x1;
				RightCheckBoxList[i].Checked = (param.maskR >> i & 0x1) == 0x1;

			    // Powers are clamped to 10..100 before being assigned, because NumericUpDown.Value
			    // throws when given a value outside Minimum..Maximum. The clamp writes into the
			    // power array, which this struct copy shares with the caller.
			    if (param.power_L[i] < 10)
			    {
			        param.power_L[i] = 10;
			    }
			    else if (param.power_L[i] > 100)
			    {
			        param.power_L[i] = 100;
			    }

				LeftNumericUpDownList[i].Value = param.power_L[i];

			    if (param.power_R[i] < 10)
			    {
			        param.power_R[i] = 10;
			    }
			    else if (param.power_R[i] > 100)
			    {
			        param.power_R[i] = 100;
			    }
				RightNumericUpDownList[i].Value = param.power_R[i];
			}
			// UV_Len is not taken from param here; numericUpDown_UVLen is set from the device in
			// InitUVPowerControl.
			checkBox_UVAuto.Checked = param.UV_Auto == 1;
			UIPreference.SetValueAndClampWithMinMax(numericUpDown_UVFirstOffset, param.UV_First_Offset);
			UIPreference.SetValueAndClampWithMinMax(numericUpDown_UVEndOffset, param.UV_End_Offset);
		}

        public void OnGetJobModeParam(ref JobModeParam JobModeParam)
        {
			// A new UVParamCtlEX is built from scratch, so any field other than the two flag words
			// keeps its default value.
			UVParamCtlEX tmpUv = new UVParamCtlEX();
            if (checkBox1Rightprinton.Checked)
                tmpUv.OpenUVCurMvF |= 0x1;
            if (checkBox2Rightprinton.Checked)
                tmpUv.OpenUVCurMvF |= 0x2;
            if (checkBox1Leftprinton.Checked)
                tmpUv.OpenUVCurMvB |= 0x1;
            if (checkBox2Leftprinton.Checked)
                tmpUv.OpenUVCurMvB |= 0x2;
            JobModeParam.UVParamCtlEX = tmpUv;

			// When segment control is unsupported, RalvezoUVParam_tag in the caller's struct is
			// left as it was.
			if (UIFunctionOnOff.SupportRalvezoUVSegPowerControl)
			{
				RalvezoUVParam_tag tmpUVseg = new RalvezoUVParam_tag();
				tmpUVseg.maskL = 0;
				tmpUVseg.power_L = new Byte[32];
				tmpUVseg.maskR = 0;
				tmpUVseg.power_R = new Byte[32];
				for (int i = 0; i < 32; ++i)
				{
					tmpUVseg.maskL |= (LeftCheckBoxList[i].Checked ? (1 << i) : 0);
					tmpUVseg.maskR |= (RightCheckBoxList[i].Checked ? (1 << i) : 0);
					// The (Byte) cast drops any fractional part of the spinner value.
					tmpUVseg.power_L[i] = (Byte)LeftNumericUpDownList[i].Value;
					tmpUVseg.power_R[i] = (Byte)RightNumericUpDownList[i].Value;
				}

				tmpUVseg.UV_Auto = (checkBox_UVAuto.Checked ? (byte)1 : (byte)0);
				tmpUVseg.UV_Len = (float)numericUpDown_UVLen.Value;
				tmpUVseg.UV_First_Offset = (float)numericUpDown_UVFirstOffset.Value;
				tmpUVseg.UV_End_Offset = (float)numericUpDown_UVEndOffset.Value;
				
				JobModeParam.RalvezoUVParam_tag = tmpUVseg;
			}

			JobModeParam.UseUvSetting = checkBox_Enable.Checked;
		}
		/// <summary>
		/// Mirrors OnGetJobModeParam for a PrintParamModeItem, writing UseUvSetting first.
		/// </summary>
		public void OnGetPrintParamModeItem(ref PrinterStubC.CInterface.PrintParamModeItem JobModeParam)
		{
			JobModeParam.UseUvSetting = checkBox_Enable.Checked;
			UVParamCtlEX tmpUv = new UVParamCtlEX();
			if (checkBox1Rightprinton.Checked)
				tmpUv.OpenUVCurMvF |= 0x1;
			if (checkBox2Rightprinton.Checked)
				tmpUv.OpenUVCurMvF |= 0x2;
			if (checkBox1Leftprinton.Checked)
				tmpUv.OpenUVCurMvB |= 0x1;
			if (checkBox2Leftprinton.Checked)
				tmpUv.OpenUVCurMvB |= 0x2;
			JobModeParam.UVParamCtlEX = tmpUv;

			if (UIFunctionOnOff.SupportRalvezoUVSegPowerControl)
			{
				RalvezoUVParam_tag tmpUVseg = new RalvezoUVParam_tag();
				tmpUVseg.maskL = 0;
				tmpUVseg.power_L = new Byte[32];
				tmpUVseg.maskR = 0;
				tmpUVseg.power_R = new Byte[32];
				for (int i = 0; i < 32; ++i)
				{
					tmpUVseg.maskL |= (LeftCheckBoxList[i].Checked ? (1 << i) : 0);
					tmpUVseg.maskR |= (RightCheckBoxList[i].Checked ? (1 << i) : 0);
					tmpUVseg.power_L[i] = (Byte)LeftNumericUpDownList[i].Value;
					tmpUVseg.power_R[i] = (Byte)RightNumericUpDownList[i].Value;
				}

				tmpUVseg.UV_Auto = (checkBox_UVAuto.Checked ? (byte)1 : (byte)0);
				tmpUVseg.UV_Len = (float)numericUpDown_UVLen.Value;
				tmpUVseg.UV_First_Offset = (float)numericUpDown_UVFirstOffset.Value;
				tmpUVseg.UV_End_Offset = (float)numericUpDown_UVEndOffset.Value;

				JobModeParam.RalvezoUVParam_tag = tmpUVseg;
			}

		}

		/// <summary>
		/// Copies the All state onto every left segment, including hidden ones. Before any OnSet
		/// call the list is empty and nothing changes.
		/// </summary>
		private void checkBox_LeftAll_CheckedChanged(object sender, EventArgs e)
		{
			foreach (var cb in LeftCheckBoxList)
			{
				cb.Checked = checkBox_LeftAll.Checked;
			}
		}

		/// <summary>
		/// Setting numericUpDown_LeftAll.Value fires this handler only when the value actually
		/// changes.
		/// </summary>
		private void numericUpDown_LeftAll_ValueChanged(object sender, EventArgs e)
		{
			foreach (var num in LeftNumericUpDownList)
			{
				num.Value = numericUpDown_LeftAll.Value;
			}

		}

		private void checkBox_RightAll_CheckedChanged(object sender, EventArgs e)
		{
			foreach (var cb in RightCheckBoxList)
			{
				cb.Checked = checkBox_RightAll.Checked;
			}
		}

		private void numericUpDown_RightAll_ValueChanged(object sender, EventArgs e)
		{
			foreach (var num in RightNumericUpDownList)
			{
				num.Value = numericUpDown_RightAll.Value;
			}
		}

		private void numericUpDown_UVLen_ValueChanged(object sender, EventArgs e)
		{
		}

	    /// <summary>
	    /// Reads segment parameters from the device. On success, the number of visible segments is
	    /// (int)(UV_Len / 1.5), capped at 32; for example, UV_Len 12 shows 8 segments and 50 shows
	    /// all 32.
	    /// </summary>
	    private void InitUVPowerControl()
	    {
	        RalvezoUVParam_tag param = new RalvezoUVParam_tag();
	        if (EpsonLCD.GetRalvezoUVParam_tag(ref param))
	        {
				UIPreference.SetValueAndClampWithMinMax(numericUpDown_UVLen, param.UV_Len);
                Single fLen = param.UV_Len;
	            int nCount = (int)(fLen / 1.5);
	            for (int i = 0; i < 32; i++)
	            {
					// Every segment is hidden and reset before the first nCount are shown again,
					// so a shorter UV length never leaves stale segments visible.
					LeftCheckBoxList[i].Visible = false;
					LeftCheckBoxList[i].Checked = false;
					RightCheckBoxList[i].Visible = false;
					RightCheckBoxList[i].Checked = false;
					LeftNumericUpDownList[i].Visible = false;
					LeftNumericUpDownList[i].Value = 10;
					RightNumericUpDownList[i].Visible = false;
					RightNumericUpDownList[i].Value = 10;
	            }
	            for (int i = 0; i < nCount && i < 32; i++)
	            {
					LeftCheckBoxList[i].Visible = true;
					RightCheckBoxList[i].Visible = true;
					LeftNumericUpDownList[i].Visible = true;
					RightNumericUpDownList[i].Visible = true;
	            }

				// The All controls are reset to match the per-segment defaults set above.
				checkBox_LeftAll.Checked = false;
				numericUpDown_LeftAll.Value = 10;
				checkBox_RightAll.Checked = false;
				numericUpDown_RightAll.Value = 10;
	        }
	        else
	        {
	            // On failure only this message appears and the controls keep their earlier state;
	            // SetJobModeUVSegPower still goes on to apply the stored masks and powers.
	            MessageBox.Show("Get UV Seg Power Failed!");
	        }
	    }
	}
}
