/*
 * Shows the used time of the left and right UV lights and lets each one be reset. Both reset
 * handlers show success or failure in a message and then call UpdateUI, which reloads the shared
 * UVData object before filling the labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteBex;

namespace FactoryWrite
{
	public class ResetForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_gpUVTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_leftLightTime;
        private System.Windows.Forms.Label m_rightLightTime;
        private System.Windows.Forms.Button m_buttonResetLeftLightTime;
        private System.Windows.Forms.Button m_buttonResetRightLight;

        /// <summary>
        /// One instance serves all handlers. UpdateUI reloads it every time, so the labels follow
        /// what Load reads, not earlier values.
        /// </summary>
        UVData m_uvData = new UVData();

		public ResetForm()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetForm));
            this.m_gpUVTime = new System.Windows.Forms.GroupBox();
            this.m_buttonResetRightLight = new System.Windows.Forms.Button();
            this.m_buttonResetLeftLightTime = new System.Windows.Forms.Button();
            this.m_rightLightTime = new System.Windows.Forms.Label();
            this.m_leftLightTime = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_gpUVTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gpUVTime
            // 
            resources.ApplyResources(this.m_gpUVTime, "m_gpUVTime");
            this.m_gpUVTime.Controls.Add(this.m_buttonResetRightLight);
            this.m_gpUVTime.Controls.Add(this.m_buttonResetLeftLightTime);
            this.m_gpUVTime.Controls.Add(this.m_rightLightTime);
            this.m_gpUVTime.Controls.Add(this.m_leftLightTime);
            this.m_gpUVTime.Controls.Add(this.label2);
            this.m_gpUVTime.Controls.Add(this.label1);
            this.m_gpUVTime.Name = "m_gpUVTime";
            this.m_gpUVTime.TabStop = false;
            // 
            // m_buttonResetRightLight
            // 
            resources.ApplyResources(this.m_buttonResetRightLight, "m_buttonResetRightLight");
            this.m_buttonResetRightLight.Name = "m_buttonResetRightLight";
            this.m_buttonResetRightLight.UseVisualStyleBackColor = true;
            this.m_buttonResetRightLight.Click += new System.EventHandler(this.m_buttonResetRightLight_Click);
            // 
            // m_buttonResetLeftLightTime
            // 
            resources.ApplyResources(this.m_buttonResetLeftLightTime, "m_buttonResetLeftLightTime");
            this.m_buttonResetLeftLightTime.Name = "m_buttonResetLeftLightTime";
            this.m_buttonResetLeftLightTime.UseVisualStyleBackColor = true;
            this.m_buttonResetLeftLightTime.Click += new System.EventHandler(this.m_buttonResetLeftLightTime_Click);
            // 
            // m_rightLightTime
            // 
            resources.ApplyResources(this.m_rightLightTime, "m_rightLightTime");
            this.m_rightLightTime.Name = "m_rightLightTime";
            // 
            // m_leftLightTime
            // 
            resources.ApplyResources(this.m_leftLightTime, "m_leftLightTime");
            this.m_leftLightTime.Name = "m_leftLightTime";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ResetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gpUVTime);
            this.Name = "ResetForm";
            this.Load += new System.EventHandler(this.ResetForm_Load);
            this.m_gpUVTime.ResumeLayout(false);
            this.m_gpUVTime.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void m_buttonResetLeftLightTime_Click(object sender, EventArgs e)
        {
            bool bRet = m_uvData.ResetLeftLightUsedTime();
            MessageBox.Show(String.Format("reset is {0}", bRet ? "ok" : "fail"));

            // Refreshes even after a failed reset, so the labels show whatever time Load returns.
            UpdateUI();
        }

        private void ResetForm_Load(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void m_buttonResetRightLight_Click(object sender, EventArgs e)
        {
            bool bRet = m_uvData.ResetRightLightUsedTime();
            MessageBox.Show(String.Format("reset is {0}", bRet ? "ok" : "fail"));

            UpdateUI();
        }

        private void UpdateUI()
        {
            m_uvData.Load();
            // When supported, each light's total used time is formatted into its label.
            if (m_uvData.SupportTotalTimeUsed)
            {
                TimeSpan uvTime = m_uvData.LeftLightTotalUsedTime;
                m_leftLightTime.Text = Misc.GetFormattedTimeSpan(uvTime);

                uvTime = m_uvData.RightLightTotalUsedTime;
                m_rightLightTime.Text = Misc.GetFormattedTimeSpan(uvTime);
            }
            else
            {
                // Disabling the group also disables both reset buttons inside it, and the labels
                // keep their resource text. Nothing here enables the group again if a later reload
                // reports support.
                m_gpUVTime.Enabled = false;
            }
        }
	}
}
