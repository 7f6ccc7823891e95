namespace SolteBex.Setting
{
    partial class FeatherInkAdjustControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatherInkAdjustControl));
            this.labelColor = new System.Windows.Forms.Label();
            this.labelDark = new System.Windows.Forms.Label();
            this.labelMiddle = new System.Windows.Forms.Label();
            this.labelLight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // labelDark
            // 
            resources.ApplyResources(this.labelDark, "labelDark");
            this.labelDark.Name = "labelDark";
            // 
            // labelMiddle
            // 
            resources.ApplyResources(this.labelMiddle, "labelMiddle");
            this.labelMiddle.Name = "labelMiddle";
            // 
            // labelLight
            // 
            resources.ApplyResources(this.labelLight, "labelLight");
            this.labelLight.Name = "labelLight";
            // 
            // FeatherInkAdjustControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelLight);
            this.Controls.Add(this.labelMiddle);
            this.Controls.Add(this.labelDark);
            this.Controls.Add(this.labelColor);
            this.Name = "FeatherInkAdjustControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label labelDark;
        private System.Windows.Forms.Label labelMiddle;
        private System.Windows.Forms.Label labelLight;
    }
}
