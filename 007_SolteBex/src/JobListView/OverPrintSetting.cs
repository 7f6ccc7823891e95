using System;
using System.Windows.Forms;

namespace SolteBex.JobListView
{
    /// <summary>
    /// Edits the overprint values of a job mode for the layout chosen with it. OK puts the edited
    /// copy in OverSetting; Cancel leaves OverSetting as it was given.
    /// </summary>
    public class OverPrintSetting : Form
    {
        /// <summary>
        /// Both fields must be set before the form is shown, because Load reads them.
        /// </summary>
        public OverPrintClass OverSetting;
        public LayoutSettingClass layoutSettingClass;
        private DataGridView m_Grid = new DataGridView();
        private Button m_ButtonOK = new Button();
        private Button m_ButtonCancel = new Button();

        public OverPrintSetting()
        {
            this.m_Grid.SetBounds(12, 12, 260, 300);
            this.m_Grid.AllowUserToAddRows = false;
            this.m_Grid.AllowUserToDeleteRows = false;
            this.m_Grid.Columns.Add("Index", "#");
            this.m_Grid.Columns.Add("Value", "Value");
            this.m_Grid.Columns[0].ReadOnly = true;
            this.m_ButtonOK.SetBounds(116, 320, 75, 23);
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.Click += new EventHandler(m_ButtonOK_Click);
            this.m_ButtonCancel.SetBounds(197, 320, 75, 23);
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.m_Grid, this.m_ButtonOK, this.m_ButtonCancel });
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 355);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(OverPrintSetting_Load);
        }

        /// <summary>
        /// Row i shows index i next to OverPrintSetting[i]. The user cannot add or delete rows, so
        /// the row count matches the array given.
        /// </summary>
        private void OverPrintSetting_Load(object sender, EventArgs e)
        {
            this.Text = layoutSettingClass.Name;
            for (int i = 0; i < OverSetting.OverPrintSetting.Length; i++)
                this.m_Grid.Rows.Add(i, OverSetting.OverPrintSetting[i]);
        }

        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            // The values go into a new object, so the object that was passed in is never changed,
            // whether the user cancels or a value fails to convert.
            OverPrintClass setting = new OverPrintClass();
            setting.Name = OverSetting.Name;
            // The loop runs over the length of the new object's array and reads grid row i.
            // Convert.ToByte accepts only 0 to 255; any other text throws before OverSetting is
            // replaced.
            for (int i = 0; i < setting.OverPrintSetting.Length; i++)
                setting.OverPrintSetting[i] = Convert.ToByte(this.m_Grid.Rows[i].Cells[1].Value);
            OverSetting = setting;
            // The OK button has no DialogResult of its own, so the dialog closes with OK only
            // after every value has converted.
            this.DialogResult = DialogResult.OK;
        }
    }
}
