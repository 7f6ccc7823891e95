namespace SolteBex.Main
{
    partial class NegativePressureControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NegativePressureControl));
            this.label_B1P1 = new System.Windows.Forms.Label();
            this.label_B1NP1 = new System.Windows.Forms.Label();
            this.label_B1NP2 = new System.Windows.Forms.Label();
            this.label_B1P2 = new System.Windows.Forms.Label();
            this.label_B2NP2 = new System.Windows.Forms.Label();
            this.label_B2P2 = new System.Windows.Forms.Label();
            this.label_B2NP1 = new System.Windows.Forms.Label();
            this.label_B2P1 = new System.Windows.Forms.Label();
            this.label_B4NP2 = new System.Windows.Forms.Label();
            this.label_B4P2 = new System.Windows.Forms.Label();
            this.label_B4NP1 = new System.Windows.Forms.Label();
            this.label_B4P1 = new System.Windows.Forms.Label();
            this.label_B3NP2 = new System.Windows.Forms.Label();
            this.label_B3P2 = new System.Windows.Forms.Label();
            this.label_B3NP1 = new System.Windows.Forms.Label();
            this.label_B3P1 = new System.Windows.Forms.Label();
            this.label_B5NP2 = new System.Windows.Forms.Label();
            this.label_B5P2 = new System.Windows.Forms.Label();
            this.label_B5NP1 = new System.Windows.Forms.Label();
            this.label_B5P1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label_B10NP2 = new System.Windows.Forms.Label();
            this.label_B10P2 = new System.Windows.Forms.Label();
            this.label_B10NP1 = new System.Windows.Forms.Label();
            this.label_B10P1 = new System.Windows.Forms.Label();
            this.label_B9NP2 = new System.Windows.Forms.Label();
            this.label_B9P2 = new System.Windows.Forms.Label();
            this.label_B9NP1 = new System.Windows.Forms.Label();
            this.label_B9P1 = new System.Windows.Forms.Label();
            this.label_B8NP2 = new System.Windows.Forms.Label();
            this.label_B8P2 = new System.Windows.Forms.Label();
            this.label_B8NP1 = new System.Windows.Forms.Label();
            this.label_B8P1 = new System.Windows.Forms.Label();
            this.label_B7NP2 = new System.Windows.Forms.Label();
            this.label_B7P2 = new System.Windows.Forms.Label();
            this.label_B7NP1 = new System.Windows.Forms.Label();
            this.label_B7P1 = new System.Windows.Forms.Label();
            this.label_B6NP2 = new System.Windows.Forms.Label();
            this.label_B6P2 = new System.Windows.Forms.Label();
            this.label_B6NP1 = new System.Windows.Forms.Label();
            this.label_B6P1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_B1P1
            // 
            resources.ApplyResources(this.label_B1P1, "label_B1P1");
            this.label_B1P1.Name = "label_B1P1";
            // 
            // label_B1NP1
            // 
            resources.ApplyResources(this.label_B1NP1, "label_B1NP1");
            this.label_B1NP1.Name = "label_B1NP1";
            // 
            // label_B1NP2
            // 
            resources.ApplyResources(this.label_B1NP2, "label_B1NP2");
            this.label_B1NP2.Name = "label_B1NP2";
            // 
            // label_B1P2
            // 
            resources.ApplyResources(this.label_B1P2, "label_B1P2");
            this.label_B1P2.Name = "label_B1P2";
            // 
            // label_B2NP2
            // 
            resources.ApplyResources(this.label_B2NP2, "label_B2NP2");
            this.label_B2NP2.Name = "label_B2NP2";
            // 
            // label_B2P2
            // 
            resources.ApplyResources(this.label_B2P2, "label_B2P2");
            this.label_B2P2.Name = "label_B2P2";
            // 
            // label_B2NP1
            // 
            resources.ApplyResources(this.label_B2NP1, "label_B2NP1");
            this.label_B2NP1.Name = "label_B2NP1";
            // 
            // label_B2P1
            // 
            resources.ApplyResources(this.label_B2P1, "label_B2P1");
            this.label_B2P1.Name = "label_B2P1";
            // 
            // label_B4NP2
            // 
            resources.ApplyResources(this.label_B4NP2, "label_B4NP2");
            this.label_B4NP2.Name = "label_B4NP2";
            // 
            // label_B4P2
            // 
            resources.ApplyResources(this.label_B4P2, "label_B4P2");
            this.label_B4P2.Name = "label_B4P2";
            // 
            // label_B4NP1
            // 
            resources.ApplyResources(this.label_B4NP1, "label_B4NP1");
            this.label_B4NP1.Name = "label_B4NP1";
            // 
            // label_B4P1
            // 
            resources.ApplyResources(this.label_B4P1, "label_B4P1");
            this.label_B4P1.Name = "label_B4P1";
            // 
            // label_B3NP2
            // 
            resources.ApplyResources(this.label_B3NP2, "label_B3NP2");
            this.label_B3NP2.Name = "label_B3NP2";
            // 
            // label_B3P2
            // 
            resources.ApplyResources(this.label_B3P2, "label_B3P2");
            this.label_B3P2.Name = "label_B3P2";
            // 
            // label_B3NP1
            // 
            resources.ApplyResources(this.label_B3NP1, "label_B3NP1");
            this.label_B3NP1.Name = "label_B3NP1";
            // 
            // label_B3P1
            // 
            resources.ApplyResources(this.label_B3P1, "label_B3P1");
            this.label_B3P1.Name = "label_B3P1";
            // 
            // label_B5NP2
            // 
            resources.ApplyResources(this.label_B5NP2, "label_B5NP2");
            this.label_B5NP2.Name = "label_B5NP2";
            // 
            // label_B5P2
            // 
            resources.ApplyResources(this.label_B5P2, "label_B5P2");
            this.label_B5P2.Name = "label_B5P2";
            // 
            // label_B5NP1
            // 
            resources.ApplyResources(this.label_B5NP1, "label_B5NP1");
            this.label_B5NP1.Name = "label_B5NP1";
            // 
            // label_B5P1
            // 
            resources.ApplyResources(this.label_B5P1, "label_B5P1");
            this.label_B5P1.Name = "label_B5P1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label_B10NP2
            // 
            resources.ApplyResources(this.label_B10NP2, "label_B10NP2");
            this.label_B10NP2.Name = "label_B10NP2";
            // 
            // label_B10P2
            // 
            resources.ApplyResources(this.label_B10P2, "label_B10P2");
            this.label_B10P2.Name = "label_B10P2";
            // 
            // label_B10NP1
            // 
            resources.ApplyResources(this.label_B10NP1, "label_B10NP1");
            this.label_B10NP1.Name = "label_B10NP1";
            // 
            // label_B10P1
            // 
            resources.ApplyResources(this.label_B10P1, "label_B10P1");
            this.label_B10P1.Name = "label_B10P1";
            // 
            // label_B9NP2
            // 
            resources.ApplyResources(this.label_B9NP2, "label_B9NP2");
            this.label_B9NP2.Name = "label_B9NP2";
            // 
            // label_B9P2
            // 
            resources.ApplyResources(this.label_B9P2, "label_B9P2");
            this.label_B9P2.Name = "label_B9P2";
            // 
            // label_B9NP1
            // 
            resources.ApplyResources(this.label_B9NP1, "label_B9NP1");
            this.label_B9NP1.Name = "label_B9NP1";
            // 
            // label_B9P1
            // 
            resources.ApplyResources(this.label_B9P1, "label_B9P1");
            this.label_B9P1.Name = "label_B9P1";
            // 
            // label_B8NP2
            // 
            resources.ApplyResources(this.label_B8NP2, "label_B8NP2");
            this.label_B8NP2.Name = "label_B8NP2";
            // 
            // label_B8P2
            // 
            resources.ApplyResources(this.label_B8P2, "label_B8P2");
            this.label_B8P2.Name = "label_B8P2";
            // 
            // label_B8NP1
            // 
            resources.ApplyResources(this.label_B8NP1, "label_B8NP1");
            this.label_B8NP1.Name = "label_B8NP1";
            // 
            // label_B8P1
            // 
            resources.ApplyResources(this.label_B8P1, "label_B8P1");
            this.label_B8P1.Name = "label_B8P1";
            // 
            // label_B7NP2
            // 
            resources.ApplyResources(this.label_B7NP2, "label_B7NP2");
            this.label_B7NP2.Name = "label_B7NP2";
            // 
            // label_B7P2
            // 
            resources.ApplyResources(this.label_B7P2, "label_B7P2");
            this.label_B7P2.Name = "label_B7P2";
            // 
            // label_B7NP1
            // 
            resources.ApplyResources(this.label_B7NP1, "label_B7NP1");
            this.label_B7NP1.Name = "label_B7NP1";
            // 
            // label_B7P1
            // 
            resources.ApplyResources(this.label_B7P1, "label_B7P1");
            this.label_B7P1.Name = "label_B7P1";
            // 
            // label_B6NP2
            // 
            resources.ApplyResources(this.label_B6NP2, "label_B6NP2");
            this.label_B6NP2.Name = "label_B6NP2";
            // 
            // label_B6P2
            // 
            resources.ApplyResources(this.label_B6P2, "label_B6P2");
            this.label_B6P2.Name = "label_B6P2";
            // 
            // label_B6NP1
            // 
            resources.ApplyResources(this.label_B6NP1, "label_B6NP1");
            this.label_B6NP1.Name = "label_B6NP1";
            // 
            // label_B6P1
            // 
            resources.ApplyResources(this.label_B6P1, "label_B6P1");
            this.label_B6P1.Name = "label_B6P1";
            // 
            // NegativePressureControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_B10NP2);
            this.Controls.Add(this.label_B10P2);
            this.Controls.Add(this.label_B10NP1);
            this.Controls.Add(this.label_B10P1);
            this.Controls.Add(this.label_B9NP2);
            this.Controls.Add(this.label_B9P2);
            this.Controls.Add(this.label_B9NP1);
            this.Controls.Add(this.label_B9P1);
            this.Controls.Add(this.label_B8NP2);
            this.Controls.Add(this.label_B8P2);
            this.Controls.Add(this.label_B8NP1);
            this.Controls.Add(this.label_B8P1);
            this.Controls.Add(this.label_B7NP2);
            this.Controls.Add(this.label_B7P2);
            this.Controls.Add(this.label_B7NP1);
            this.Controls.Add(this.label_B7P1);
            this.Controls.Add(this.label_B6NP2);
            this.Controls.Add(this.label_B6P2);
            this.Controls.Add(this.label_B6NP1);
            this.Controls.Add(this.label_B6P1);
            this.Controls.Add(this.label_B5NP2);
            this.Controls.Add(this.label_B5P2);
            this.Controls.Add(this.label_B5NP1);
            this.Controls.Add(this.label_B5P1);
            this.Controls.Add(this.label_B4NP2);
            this.Controls.Add(this.label_B4P2);
            this.Controls.Add(this.label_B4NP1);
            this.Controls.Add(this.label_B4P1);
            this.Controls.Add(this.label_B3NP2);
            this.Controls.Add(this.label_B3P2);
            this.Controls.Add(this.label_B3NP1);
            this.Controls.Add(this.label_B3P1);
            this.Controls.Add(this.label_B2NP2);
            this.Controls.Add(this.label_B2P2);
            this.Controls.Add(this.label_B2NP1);
            this.Controls.Add(this.label_B2P1);
            this.Controls.Add(this.label_B1NP2);
            this.Controls.Add(this.label_B1P2);
            this.Controls.Add(this.label_B1NP1);
            this.Controls.Add(this.label_B1P1);
            this.Name = "NegativePressureControl";
            this.Load += new System.EventHandler(this.NegativePressureControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_B1P1;
        private System.Windows.Forms.Label label_B1NP1;
        private System.Windows.Forms.Label label_B1NP2;
        private System.Windows.Forms.Label label_B1P2;
        private System.Windows.Forms.Label label_B2NP2;
        private System.Windows.Forms.Label label_B2P2;
        private System.Windows.Forms.Label label_B2NP1;
        private System.Windows.Forms.Label label_B2P1;
        private System.Windows.Forms.Label label_B4NP2;
        private System.Windows.Forms.Label label_B4P2;
        private System.Windows.Forms.Label label_B4NP1;
        private System.Windows.Forms.Label label_B4P1;
        private System.Windows.Forms.Label label_B3NP2;
        private System.Windows.Forms.Label label_B3P2;
        private System.Windows.Forms.Label label_B3NP1;
        private System.Windows.Forms.Label label_B3P1;
        private System.Windows.Forms.Label label_B5NP2;
        private System.Windows.Forms.Label label_B5P2;
        private System.Windows.Forms.Label label_B5NP1;
        private System.Windows.Forms.Label label_B5P1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_B10NP2;
        private System.Windows.Forms.Label label_B10P2;
        private System.Windows.Forms.Label label_B10NP1;
        private System.Windows.Forms.Label label_B10P1;
        private System.Windows.Forms.Label label_B9NP2;
        private System.Windows.Forms.Label label_B9P2;
        private System.Windows.Forms.Label label_B9NP1;
        private System.Windows.Forms.Label label_B9P1;
        private System.Windows.Forms.Label label_B8NP2;
        private System.Windows.Forms.Label label_B8P2;
        private System.Windows.Forms.Label label_B8NP1;
        private System.Windows.Forms.Label label_B8P1;
        private System.Windows.Forms.Label label_B7NP2;
        private System.Windows.Forms.Label label_B7P2;
        private System.Windows.Forms.Label label_B7NP1;
        private System.Windows.Forms.Label label_B7P1;
        private System.Windows.Forms.Label label_B6NP2;
        private System.Windows.Forms.Label label_B6P2;
        private System.Windows.Forms.Label label_B6NP1;
        private System.Windows.Forms.Label label_B6P1;
    }
}
