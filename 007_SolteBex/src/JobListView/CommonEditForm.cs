using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolteBex.JobListView
{
    /// <summary>
    /// Asks for a new name. OK is enabled only for a name that is not empty and not among the
    /// existing names given to the constructor.
    /// </summary>
    public class CommonEditForm : Form
    {
        private List<string> m_ExistingNames;
        private TextBox m_TextBoxInput = new TextBox();
        private Button m_ButtonOK = new Button();
        private Button m_ButtonCancel = new Button();

        public CommonEditForm(List<string> existingNames)
        {
            m_ExistingNames = existingNames;
            this.m_TextBoxInput.SetBounds(12, 12, 260, 20);
            this.m_TextBoxInput.TextChanged += new EventHandler(m_TextBoxInput_TextChanged);
            this.m_ButtonOK.SetBounds(116, 44, 75, 23);
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.DialogResult = DialogResult.OK;
            // OK starts out disabled and only TextChanged turns it on. A preset Input differs from
            // the empty box, so it raises TextChanged and is checked too.
            this.m_ButtonOK.Enabled = false;
            this.m_ButtonCancel.SetBounds(197, 44, 75, 23);
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.m_TextBoxInput, this.m_ButtonOK, this.m_ButtonCancel });
            this.AcceptButton = this.m_ButtonOK;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 79);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        public string Input
        {
            // Trimmed, so "  " counts as empty and " A " matches the name "A".
            get { return this.m_TextBoxInput.Text.Trim(); }
            set { this.m_TextBoxInput.Text = value; }
        }

        private void m_TextBoxInput_TextChanged(object sender, EventArgs e)
        {
            // The check uses exact, case-sensitive string equality, so "Mode1" is blocked but
            // "mode1" is allowed. m_ExistingNames must not be null.
            this.m_ButtonOK.Enabled = Input.Length > 0 && !m_ExistingNames.Contains(Input);
        }
    }
}
