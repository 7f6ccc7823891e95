using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELBEVIO
{
    /// <summary>
    /// Asks how many heads one L1440 head board carries. OK closes with DialogResult.Yes.
    /// </summary>
    public class L1440HeadBoardSelect : Form
    {
        private readonly NumericUpDown numericUpDown_HeadNum;

        public int HeadNumPerHeadBoard
        {
            // The control keeps Value a whole number from 1 to 8, so the cast to int cannot lose
            // range.
            get { return (int)numericUpDown_HeadNum.Value; }
        }

        public L1440HeadBoardSelect()
        {
            Text = "L1440";
            ClientSize = new Size(220, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "喷头数/头板：", Location = new Point(12, 14), AutoSize = true });
            numericUpDown_HeadNum = new NumericUpDown { Minimum = 1, Maximum = 8, Value = 4, Location = new Point(110, 10), Size = new Size(90, 21) };
            Controls.Add(numericUpDown_HeadNum);
            // This button closes the form with Yes, not OK, so callers must test for
            // DialogResult.Yes.
            var button_Ok = new Button { Text = "OK", Location = new Point(125, 45), DialogResult = DialogResult.Yes };
            Controls.Add(button_Ok);
            // Enter presses OK, so it also returns Yes.
            AcceptButton = button_Ok;
        }
    }
}
