/*
 * Edits a job's work-position usage: an enable flag, X/Y print-start offsets and three
 * work-position checkboxes, while showing derived origin, tile count and spacing in read-only
 * spinners. Each offset or checkbox change runs Calculate, which feeds the clip width in inches,
 * the offsets converted to inches and a three-character "0"/"1" mask to WorkPosUsage.Calculate.
 * When WorkPosUsage raises ValueChanged, the handler subscribed in the EditJob setter refreshes
 * the read-only spinners. Load reads whatever job EditJob holds at that moment, so assign it
 * before showing the form. OK writes the inputs back into the job and rebuilds its tiling and
 * miniature.
 */
using System;
using System.Windows.Forms;

namespace SolteBex.JobListView
{
    public partial class TShirtWorkPosForm : Form
    {
        /// <summary>
        /// Until EditJob is assigned, this is a fresh UIJob that has no ValueChanged subscription
        /// from this form.
        /// </summary>
        private UIJob m_EditJob = new UIJob();
        private AllParam m_allParam;

        public TShirtWorkPosForm(AllParam allParam)
        {
            InitializeComponent();
            m_allParam = allParam;

            // Adjusts each length spinner for the preference unit against inches. The tile-count
            // spinner is unitless and is not adjusted.
            UIPreference.OnFloatNumericUpDownUnitChanged(m_allParam.Preference.Unit, UILengthUnit.UIUnitInch, m_numericUpDownXOffset);
            UIPreference.OnFloatNumericUpDownUnitChanged(m_allParam.Preference.Unit, UILengthUnit.UIUnitInch, m_numericUpDownYOffset);
            UIPreference.OnFloatNumericUpDownUnitChanged(m_allParam.Preference.Unit, UILengthUnit.UIUnitInch, m_numericUpDownOriginX);
            UIPreference.OnFloatNumericUpDownUnitChanged(m_allParam.Preference.Unit, UILengthUnit.UIUnitInch, m_numericUpDownOriginY);
            UIPreference.OnFloatNumericUpDownUnitChanged(m_allParam.Preference.Unit, UILengthUnit.UIUnitInch, m_numericUpDownXDis);
        }

        public UIJob EditJob
        {
            set 
            {
                m_EditJob = value;

                // Each assignment adds another handler to the new job's WorkPosUsage. Assigning
                // the same job twice subscribes twice, and a previously assigned job keeps its
                // handler.
                m_EditJob.WorkPosUsage.ValueChanged += new WorkPosUsageInfoChanged(WorkPosUsage_ValueChanged);
            }
            get 
            {
                return m_EditJob;
            }
        }

        void WorkPosUsage_ValueChanged()
        {
            UpdateCalculatePartUI();
        }

        private void TShirtWorkPosForm_Load(object sender, EventArgs e)
        {
            UpdateUI();
        }
        void UpdateUI()
        {
            m_checkBoxEnable.Checked = m_EditJob.WorkPosUsage.m_enabled;
            // groupBox3 is not toggled because its spinners are read-only output.
            groupBox1.Enabled = m_checkBoxEnable.Checked ;
            groupBox2.Enabled = m_checkBoxEnable.Checked ;

            // Setting these values or the checkboxes below can raise ValueChanged or
            // CheckedChanged, which run Calculate before UpdateUI has loaded the remaining inputs.
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownXOffset, m_allParam.Preference.Unit, m_EditJob.WorkPosUsage.m_printStartXOffsetInWorkPos);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownYOffset, m_allParam.Preference.Unit, m_EditJob.WorkPosUsage.m_printStartYOffsetInWorkPos);

            // The mask's first character is position 3 and its last is position 1, so "101" checks
            // positions 3 and 1. Substring needs at least three characters.
            m_checkBoxWorkPos3.Checked = ("1" == m_EditJob.WorkPosUsage.m_workPosUsage.Substring(0,1));
            m_checkBoxWorkPos2.Checked = ("1" == m_EditJob.WorkPosUsage.m_workPosUsage.Substring(1, 1));
            m_checkBoxWorkPos1.Checked = ("1" == m_EditJob.WorkPosUsage.m_workPosUsage.Substring(2, 1));
        }

        void UpdateCalculatePartUI()
        {
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownOriginX, m_allParam.Preference.Unit, m_EditJob.WorkPosUsage.m_originX);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownOriginY, m_allParam.Preference.Unit, m_EditJob.WorkPosUsage.m_originY);
            // The value is assigned without clamping, so a count outside the spinner's
            // Minimum/Maximum makes NumericUpDown throw ArgumentOutOfRangeException.
            m_numericUpDownXCnt.Value = m_EditJob.WorkPosUsage.m_tileCount;
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownXDis, m_allParam.Preference.Unit, m_EditJob.WorkPosUsage.m_space);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            m_EditJob.WorkPosUsage.m_printStartXOffsetInWorkPos = UIPreference.ToInchLength( m_allParam.Preference.Unit, Convert.ToSingle(m_numericUpDownXOffset.Value));
            m_EditJob.WorkPosUsage.m_printStartYOffsetInWorkPos = UIPreference.ToInchLength(m_allParam.Preference.Unit, Convert.ToSingle(m_numericUpDownYOffset.Value));
            // Builds the mask in the same 3-2-1 order that UpdateUI reads and Calculate sends.
            m_EditJob.WorkPosUsage.m_workPosUsage = (m_checkBoxWorkPos3.Checked ? "1" : "0") + (m_checkBoxWorkPos2.Checked ? "1" : "0") + (m_checkBoxWorkPos1.Checked ? "1" : "0");

            m_EditJob.Clips.XCnt = Convert.ToInt32(m_numericUpDownXCnt.Value);
            // Tiling applies only for more than one copy. For example, XCnt 3, clip width 1000 and
            // XDis 200 give W = 3*1000 + 2*200 = 3400.
            if (m_EditJob.Clips.XCnt > 1)
            {
                m_EditJob.IsTile = true;
                // The spinner spacing times ResolutionX is passed through ToInchLength, and
                // Convert.ToInt32 rounds the result to an integer.
                m_EditJob.Clips.XDis = Convert.ToInt32(UIPreference.ToInchLength(m_allParam.Preference.Unit, Convert.ToSingle((float)m_numericUpDownXDis.Value * m_EditJob.ResolutionX)));
                m_EditJob.Clips.W = m_EditJob.Clips.XCnt * m_EditJob.Clips.ClipRect.Width + (m_EditJob.Clips.XCnt - 1) * m_EditJob.Clips.XDis;
            }
            else
            {
                m_EditJob.IsTile = false;
                // W is left as it was in the single-copy case.
                m_EditJob.Clips.XDis = 0;
            }
            m_EditJob.WorkPosUsage.m_enabled = m_checkBoxEnable.Checked;
            // Runs last so the miniature reflects the XCnt, XDis and W just set.
            m_EditJob.Miniature = m_EditJob.Clips.CreateClipsMiniature();
        }

        private void m_numericUpDownXOffset_ValueChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        void Calculate()
        {
            // Clip width in pixels divided by ResolutionX gives inches; for example, 1440 px at
            // 720 gives 2.0.
            m_EditJob.WorkPosUsage.Calculate((float)m_EditJob.Clips.ClipRect.Width/(float)m_EditJob.ResolutionX, UIPreference.ToInchLength(m_allParam.Preference.Unit, Convert.ToSingle(m_numericUpDownXOffset.Value)),
                                        UIPreference.ToInchLength(m_allParam.Preference.Unit, Convert.ToSingle(m_numericUpDownYOffset.Value)),
                                        (m_checkBoxWorkPos3.Checked ? "1" : "0") + (m_checkBoxWorkPos2.Checked ? "1" : "0") + (m_checkBoxWorkPos1.Checked ? "1" : "0"));
        }

        private void m_numericUpDownYOffset_ValueChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        private void m_checkBoxWorkPos3_CheckedChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        private void m_checkBoxWorkPos2_CheckedChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        private void m_checkBoxWorkPos1_CheckedChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        private void m_checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // This only unlocks the inputs. The flag reaches the job only when OK is clicked.
            groupBox1.Enabled = m_checkBoxEnable.Checked;
            groupBox2.Enabled = m_checkBoxEnable.Checked;
        }

    }
}
