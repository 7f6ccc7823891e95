namespace SolteBex.JobListView
{
    partial class EditMultiLayerModesForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMultiLayerModesForm));
            this.m_ListBoxStep = new System.Windows.Forms.ListBox();
            this.m_buttonAddLayer = new System.Windows.Forms.Button();
            this.m_buttonRemoveLayer = new System.Windows.Forms.Button();
            this.m_ButtonMoveUp = new System.Windows.Forms.Button();
            this.m_ButtonMoveDown = new System.Windows.Forms.Button();
            this.m_PropertyGridStep = new System.Windows.Forms.PropertyGrid();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.m_listBoxLayerSettings = new System.Windows.Forms.ListBox();
            this.m_buttonAddMode = new System.Windows.Forms.Button();
            this.m_buttonRemoveMode = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_ListBoxStep
            // 
            resources.ApplyResources(this.m_ListBoxStep, "m_ListBoxStep");
            this.m_ListBoxStep.FormattingEnabled = true;
            this.m_ListBoxStep.Name = "m_ListBoxStep";
            this.m_ListBoxStep.SelectedIndexChanged += new System.EventHandler(this.m_ListBoxStep_SelectedIndexChanged);
            // 
            // m_buttonAddLayer
            // 
            resources.ApplyResources(this.m_buttonAddLayer, "m_buttonAddLayer");
            this.m_buttonAddLayer.Name = "m_buttonAddLayer";
            this.m_buttonAddLayer.UseVisualStyleBackColor = true;
            this.m_buttonAddLayer.Click += new System.EventHandler(this.m_ButtonAddStep_Click);
            // 
            // m_buttonRemoveLayer
            // 
            resources.ApplyResources(this.m_buttonRemoveLayer, "m_buttonRemoveLayer");
            this.m_buttonRemoveLayer.Name = "m_buttonRemoveLayer";
            this.m_buttonRemoveLayer.UseVisualStyleBackColor = true;
            this.m_buttonRemoveLayer.Click += new System.EventHandler(this.m_ButtonRemoveStep_Click);
            // 
            // m_ButtonMoveUp
            // 
            resources.ApplyResources(this.m_ButtonMoveUp, "m_ButtonMoveUp");
            this.m_ButtonMoveUp.Name = "m_ButtonMoveUp";
            this.m_ButtonMoveUp.UseVisualStyleBackColor = true;
            this.m_ButtonMoveUp.Click += new System.EventHandler(this.m_ButtonMoveUp_Click);
            // 
            // m_ButtonMoveDown
            // 
            resources.ApplyResources(this.m_ButtonMoveDown, "m_ButtonMoveDown");
            this.m_ButtonMoveDown.Name = "m_ButtonMoveDown";
            this.m_ButtonMoveDown.UseVisualStyleBackColor = true;
            this.m_ButtonMoveDown.Click += new System.EventHandler(this.m_ButtonMoveDown_Click);
            // 
            // m_PropertyGridStep
            // 
            resources.ApplyResources(this.m_PropertyGridStep, "m_PropertyGridStep");
            this.m_PropertyGridStep.Name = "m_PropertyGridStep";
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // m_listBoxLayerSettings
            // 
            resources.ApplyResources(this.m_listBoxLayerSettings, "m_listBoxLayerSettings");
            this.m_listBoxLayerSettings.FormattingEnabled = true;
            this.m_listBoxLayerSettings.Name = "m_listBoxLayerSettings";
            this.m_listBoxLayerSettings.SelectedIndexChanged += new System.EventHandler(this.m_listBoxLayerSettings_SelectedIndexChanged);
            // 
            // m_buttonAddMode
            // 
            resources.ApplyResources(this.m_buttonAddMode, "m_buttonAddMode");
            this.m_buttonAddMode.Name = "m_buttonAddMode";
            this.m_buttonAddMode.UseVisualStyleBackColor = true;
            this.m_buttonAddMode.Click += new System.EventHandler(this.m_buttonAddMode_Click);
            // 
            // m_buttonRemoveMode
            // 
            resources.ApplyResources(this.m_buttonRemoveMode, "m_buttonRemoveMode");
            this.m_buttonRemoveMode.Name = "m_buttonRemoveMode";
            this.m_buttonRemoveMode.UseVisualStyleBackColor = true;
            this.m_buttonRemoveMode.Click += new System.EventHandler(this.m_buttonRemoveMode_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // EditMultiLayerModesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_buttonRemoveMode);
            this.Controls.Add(this.m_buttonAddMode);
            this.Controls.Add(this.m_listBoxLayerSettings);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.m_PropertyGridStep);
            this.Controls.Add(this.m_ButtonMoveDown);
            this.Controls.Add(this.m_ButtonMoveUp);
            this.Controls.Add(this.m_buttonRemoveLayer);
            this.Controls.Add(this.m_buttonAddLayer);
            this.Controls.Add(this.m_ListBoxStep);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMultiLayerModesForm";
            this.Load += new System.EventHandler(this.EditJobStepForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox m_ListBoxStep;
        private System.Windows.Forms.Button m_buttonAddLayer;
        private System.Windows.Forms.Button m_buttonRemoveLayer;
        private System.Windows.Forms.Button m_ButtonMoveUp;
        private System.Windows.Forms.Button m_ButtonMoveDown;
        private System.Windows.Forms.PropertyGrid m_PropertyGridStep;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ListBox m_listBoxLayerSettings;
        private System.Windows.Forms.Button m_buttonAddMode;
        private System.Windows.Forms.Button m_buttonRemoveMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
