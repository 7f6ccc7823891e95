using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolteBex
{
    /// <summary>
    /// Shows one setting control opened from the main window: its load runs when the form opens,
    /// its apply when Apply is clicked (no Apply button when it has none).
    /// </summary>
    public class ControlHostForm : Form
    {
        public ControlHostForm(string text, Control control, Action load, Action apply)
        {
            HostedControl = control;
            Text = text;
            ClientSize = new Size(Math.Max(control.Width, 300), control.Height + (apply != null ? 30 : 0));
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            if (apply != null)
            {
                Button button = new Button();
                button.Name = "Apply";
                button.Text = "Apply";
                button.Dock = DockStyle.Bottom;
                button.Click += delegate { apply(); };
                Controls.Add(button);
            }
            if (load != null)
            {
                Load += delegate { load(); };
            }
        }

        public Control HostedControl { get; private set; }
    }
}
