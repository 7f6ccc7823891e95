#pragma warning disable 1591

namespace SolteBex.Setting
{
    partial class UvParamControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UvParamControl));
            this.groupBoxUVSegControl = new System.Windows.Forms.GroupBox();
            this.groupBox_Row = new System.Windows.Forms.GroupBox();
            this.label_Row8 = new System.Windows.Forms.Label();
            this.label_Row7 = new System.Windows.Forms.Label();
            this.label_Row6 = new System.Windows.Forms.Label();
            this.label_Row5 = new System.Windows.Forms.Label();
            this.label_Row4 = new System.Windows.Forms.Label();
            this.label_Row3 = new System.Windows.Forms.Label();
            this.label_Row2 = new System.Windows.Forms.Label();
            this.label_Row1 = new System.Windows.Forms.Label();
            this.numericUpDown_UVEndOffset = new System.Windows.Forms.NumericUpDown();
            this.label_UVEndOffset = new System.Windows.Forms.Label();
            this.numericUpDown_UVFirstOffset = new System.Windows.Forms.NumericUpDown();
            this.groupBox_RightControl = new System.Windows.Forms.GroupBox();
            this.label_RightPower = new System.Windows.Forms.Label();
            this.numericUpDown_Right32 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right32 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right31 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right31 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right30 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right30 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right29 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right29 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right28 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right28 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right27 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right27 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right26 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right26 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right25 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right25 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right24 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right24 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right23 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right23 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right22 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right22 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right21 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right21 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right20 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right20 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right19 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right19 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right18 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right18 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right17 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right17 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right16 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right16 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right15 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right15 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right14 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right14 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right13 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right13 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right12 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right12 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right11 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right11 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right10 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right10 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right9 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right9 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right8 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right8 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right7 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right7 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right6 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right6 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right5 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right5 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right4 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right4 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right3 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right2 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right2 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Right1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Right1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RightAll = new System.Windows.Forms.NumericUpDown();
            this.checkBox_RightAll = new System.Windows.Forms.CheckBox();
            this.groupBox_LeftControl = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Left32 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left32 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left31 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left31 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left30 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left30 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left29 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left29 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left28 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left28 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left27 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left27 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left26 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left26 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left25 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left25 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left24 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left24 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left23 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left23 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left22 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left22 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left21 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left21 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left20 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left20 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left19 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left19 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left18 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left18 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left17 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left17 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left16 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left16 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left15 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left15 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left14 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left14 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left13 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left13 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left12 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left12 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left11 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left11 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left10 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left10 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left9 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left9 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left8 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left8 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left7 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left7 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left6 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left6 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left5 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left5 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left4 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left4 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left3 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left2 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left2 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Left1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Left1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_LeftAll = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LeftAll = new System.Windows.Forms.CheckBox();
            this.label_LeftPower = new System.Windows.Forms.Label();
            this.checkBox_UVAuto = new System.Windows.Forms.CheckBox();
            this.label_UVFirstOffset = new System.Windows.Forms.Label();
            this.numericUpDown_UVLen = new System.Windows.Forms.NumericUpDown();
            this.label_UVLen = new System.Windows.Forms.Label();
            this.groupBox_Printing = new System.Windows.Forms.GroupBox();
            this.groupBox_PrintingRight = new System.Windows.Forms.GroupBox();
            this.button32 = new System.Windows.Forms.Button();
            this.checkBox2Rightprinton = new System.Windows.Forms.CheckBox();
            this.checkBox1Rightprinton = new System.Windows.Forms.CheckBox();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.groupBox_PrintingLeft = new System.Windows.Forms.GroupBox();
            this.button16 = new System.Windows.Forms.Button();
            this.checkBox2Leftprinton = new System.Windows.Forms.CheckBox();
            this.checkBox1Leftprinton = new System.Windows.Forms.CheckBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_Enable = new System.Windows.Forms.CheckBox();
            this.groupBoxUVSegControl.SuspendLayout();
            this.groupBox_Row.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UVEndOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UVFirstOffset)).BeginInit();
            this.groupBox_RightControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RightAll)).BeginInit();
            this.groupBox_LeftControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UVLen)).BeginInit();
            this.groupBox_Printing.SuspendLayout();
            this.groupBox_PrintingRight.SuspendLayout();
            this.groupBox_PrintingLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxUVSegControl
            // 
            this.groupBoxUVSegControl.Controls.Add(this.groupBox_Row);
            this.groupBoxUVSegControl.Controls.Add(this.numericUpDown_UVEndOffset);
            this.groupBoxUVSegControl.Controls.Add(this.label_UVEndOffset);
            this.groupBoxUVSegControl.Controls.Add(this.numericUpDown_UVFirstOffset);
            this.groupBoxUVSegControl.Controls.Add(this.groupBox_RightControl);
            this.groupBoxUVSegControl.Controls.Add(this.groupBox_LeftControl);
            this.groupBoxUVSegControl.Controls.Add(this.checkBox_UVAuto);
            this.groupBoxUVSegControl.Controls.Add(this.label_UVFirstOffset);
            this.groupBoxUVSegControl.Controls.Add(this.numericUpDown_UVLen);
            this.groupBoxUVSegControl.Controls.Add(this.label_UVLen);
            resources.ApplyResources(this.groupBoxUVSegControl, "groupBoxUVSegControl");
            this.groupBoxUVSegControl.Name = "groupBoxUVSegControl";
            this.groupBoxUVSegControl.TabStop = false;
            // 
            // groupBox_Row
            // 
            this.groupBox_Row.Controls.Add(this.label_Row8);
            this.groupBox_Row.Controls.Add(this.label_Row7);
            this.groupBox_Row.Controls.Add(this.label_Row6);
            this.groupBox_Row.Controls.Add(this.label_Row5);
            this.groupBox_Row.Controls.Add(this.label_Row4);
            this.groupBox_Row.Controls.Add(this.label_Row3);
            this.groupBox_Row.Controls.Add(this.label_Row2);
            this.groupBox_Row.Controls.Add(this.label_Row1);
            resources.ApplyResources(this.groupBox_Row, "groupBox_Row");
            this.groupBox_Row.Name = "groupBox_Row";
            this.groupBox_Row.TabStop = false;
            // 
            // label_Row8
            // 
            this.label_Row8.BackColor = System.Drawing.Color.White;
            this.label_Row8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row8, "label_Row8");
            this.label_Row8.Name = "label_Row8";
            // 
            // label_Row7
            // 
            this.label_Row7.BackColor = System.Drawing.Color.White;
            this.label_Row7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row7, "label_Row7");
            this.label_Row7.Name = "label_Row7";
            // 
            // label_Row6
            // 
            this.label_Row6.BackColor = System.Drawing.Color.White;
            this.label_Row6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row6, "label_Row6");
            this.label_Row6.Name = "label_Row6";
            // 
            // label_Row5
            // 
            this.label_Row5.BackColor = System.Drawing.Color.White;
            this.label_Row5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row5, "label_Row5");
            this.label_Row5.Name = "label_Row5";
            // 
            // label_Row4
            // 
            this.label_Row4.BackColor = System.Drawing.Color.White;
            this.label_Row4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row4, "label_Row4");
            this.label_Row4.Name = "label_Row4";
            // 
            // label_Row3
            // 
            this.label_Row3.BackColor = System.Drawing.Color.White;
            this.label_Row3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row3, "label_Row3");
            this.label_Row3.Name = "label_Row3";
            // 
            // label_Row2
            // 
            this.label_Row2.BackColor = System.Drawing.Color.White;
            this.label_Row2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row2, "label_Row2");
            this.label_Row2.Name = "label_Row2";
            // 
            // label_Row1
            // 
            this.label_Row1.BackColor = System.Drawing.Color.White;
            this.label_Row1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Row1, "label_Row1");
            this.label_Row1.Name = "label_Row1";
            // 
            // numericUpDown_UVEndOffset
            // 
            this.numericUpDown_UVEndOffset.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_UVEndOffset, "numericUpDown_UVEndOffset");
            this.numericUpDown_UVEndOffset.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.numericUpDown_UVEndOffset.Name = "numericUpDown_UVEndOffset";
            // 
            // label_UVEndOffset
            // 
            resources.ApplyResources(this.label_UVEndOffset, "label_UVEndOffset");
            this.label_UVEndOffset.Name = "label_UVEndOffset";
            // 
            // numericUpDown_UVFirstOffset
            // 
            this.numericUpDown_UVFirstOffset.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_UVFirstOffset, "numericUpDown_UVFirstOffset");
            this.numericUpDown_UVFirstOffset.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.numericUpDown_UVFirstOffset.Name = "numericUpDown_UVFirstOffset";
            // 
            // groupBox_RightControl
            // 
            this.groupBox_RightControl.Controls.Add(this.label_RightPower);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right32);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right32);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right31);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right31);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right30);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right30);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right29);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right29);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right28);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right28);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right27);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right27);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right26);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right26);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right25);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right25);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right24);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right24);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right23);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right23);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right22);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right22);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right21);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right21);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right20);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right20);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right19);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right19);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right18);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right18);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right17);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right17);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right16);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right16);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right15);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right15);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right14);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right14);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right13);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right13);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right12);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right12);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right11);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right11);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right10);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right10);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right9);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right9);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right8);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right8);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right7);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right7);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right6);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right6);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right5);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right5);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right4);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right4);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right3);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right3);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right2);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right2);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_Right1);
            this.groupBox_RightControl.Controls.Add(this.checkBox_Right1);
            this.groupBox_RightControl.Controls.Add(this.numericUpDown_RightAll);
            this.groupBox_RightControl.Controls.Add(this.checkBox_RightAll);
            resources.ApplyResources(this.groupBox_RightControl, "groupBox_RightControl");
            this.groupBox_RightControl.Name = "groupBox_RightControl";
            this.groupBox_RightControl.TabStop = false;
            // 
            // label_RightPower
            // 
            resources.ApplyResources(this.label_RightPower, "label_RightPower");
            this.label_RightPower.Name = "label_RightPower";
            // 
            // numericUpDown_Right32
            // 
            resources.ApplyResources(this.numericUpDown_Right32, "numericUpDown_Right32");
            this.numericUpDown_Right32.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right32.Name = "numericUpDown_Right32";
            this.numericUpDown_Right32.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right32
            // 
            resources.ApplyResources(this.checkBox_Right32, "checkBox_Right32");
            this.checkBox_Right32.Name = "checkBox_Right32";
            this.checkBox_Right32.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right31
            // 
            resources.ApplyResources(this.numericUpDown_Right31, "numericUpDown_Right31");
            this.numericUpDown_Right31.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right31.Name = "numericUpDown_Right31";
            this.numericUpDown_Right31.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right31
            // 
            resources.ApplyResources(this.checkBox_Right31, "checkBox_Right31");
            this.checkBox_Right31.Name = "checkBox_Right31";
            this.checkBox_Right31.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right30
            // 
            resources.ApplyResources(this.numericUpDown_Right30, "numericUpDown_Right30");
            this.numericUpDown_Right30.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right30.Name = "numericUpDown_Right30";
            this.numericUpDown_Right30.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right30
            // 
            resources.ApplyResources(this.checkBox_Right30, "checkBox_Right30");
            this.checkBox_Right30.Name = "checkBox_Right30";
            this.checkBox_Right30.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right29
            // 
            resources.ApplyResources(this.numericUpDown_Right29, "numericUpDown_Right29");
            this.numericUpDown_Right29.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right29.Name = "numericUpDown_Right29";
            this.numericUpDown_Right29.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right29
            // 
            resources.ApplyResources(this.checkBox_Right29, "checkBox_Right29");
            this.checkBox_Right29.Name = "checkBox_Right29";
            this.checkBox_Right29.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right28
            // 
            resources.ApplyResources(this.numericUpDown_Right28, "numericUpDown_Right28");
            this.numericUpDown_Right28.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right28.Name = "numericUpDown_Right28";
            this.numericUpDown_Right28.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right28
            // 
            resources.ApplyResources(this.checkBox_Right28, "checkBox_Right28");
            this.checkBox_Right28.Name = "checkBox_Right28";
            this.checkBox_Right28.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right27
            // 
            resources.ApplyResources(this.numericUpDown_Right27, "numericUpDown_Right27");
            this.numericUpDown_Right27.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right27.Name = "numericUpDown_Right27";
            this.numericUpDown_Right27.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right27
            // 
            resources.ApplyResources(this.checkBox_Right27, "checkBox_Right27");
            this.checkBox_Right27.Name = "checkBox_Right27";
            this.checkBox_Right27.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right26
            // 
            resources.ApplyResources(this.numericUpDown_Right26, "numericUpDown_Right26");
            this.numericUpDown_Right26.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right26.Name = "numericUpDown_Right26";
            this.numericUpDown_Right26.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right26
            // 
            resources.ApplyResources(this.checkBox_Right26, "checkBox_Right26");
            this.checkBox_Right26.Name = "checkBox_Right26";
            this.checkBox_Right26.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right25
            // 
            resources.ApplyResources(this.numericUpDown_Right25, "numericUpDown_Right25");
            this.numericUpDown_Right25.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right25.Name = "numericUpDown_Right25";
            this.numericUpDown_Right25.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right25
            // 
            resources.ApplyResources(this.checkBox_Right25, "checkBox_Right25");
            this.checkBox_Right25.Name = "checkBox_Right25";
            this.checkBox_Right25.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right24
            // 
            resources.ApplyResources(this.numericUpDown_Right24, "numericUpDown_Right24");
            this.numericUpDown_Right24.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right24.Name = "numericUpDown_Right24";
            this.numericUpDown_Right24.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right24
            // 
            resources.ApplyResources(this.checkBox_Right24, "checkBox_Right24");
            this.checkBox_Right24.Name = "checkBox_Right24";
            this.checkBox_Right24.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right23
            // 
            resources.ApplyResources(this.numericUpDown_Right23, "numericUpDown_Right23");
            this.numericUpDown_Right23.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right23.Name = "numericUpDown_Right23";
            this.numericUpDown_Right23.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right23
            // 
            resources.ApplyResources(this.checkBox_Right23, "checkBox_Right23");
            this.checkBox_Right23.Name = "checkBox_Right23";
            this.checkBox_Right23.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right22
            // 
            resources.ApplyResources(this.numericUpDown_Right22, "numericUpDown_Right22");
            this.numericUpDown_Right22.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right22.Name = "numericUpDown_Right22";
            this.numericUpDown_Right22.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right22
            // 
            resources.ApplyResources(this.checkBox_Right22, "checkBox_Right22");
            this.checkBox_Right22.Name = "checkBox_Right22";
            this.checkBox_Right22.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right21
            // 
            resources.ApplyResources(this.numericUpDown_Right21, "numericUpDown_Right21");
            this.numericUpDown_Right21.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right21.Name = "numericUpDown_Right21";
            this.numericUpDown_Right21.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right21
            // 
            resources.ApplyResources(this.checkBox_Right21, "checkBox_Right21");
            this.checkBox_Right21.Name = "checkBox_Right21";
            this.checkBox_Right21.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right20
            // 
            resources.ApplyResources(this.numericUpDown_Right20, "numericUpDown_Right20");
            this.numericUpDown_Right20.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right20.Name = "numericUpDown_Right20";
            this.numericUpDown_Right20.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right20
            // 
            resources.ApplyResources(this.checkBox_Right20, "checkBox_Right20");
            this.checkBox_Right20.Name = "checkBox_Right20";
            this.checkBox_Right20.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right19
            // 
            resources.ApplyResources(this.numericUpDown_Right19, "numericUpDown_Right19");
            this.numericUpDown_Right19.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right19.Name = "numericUpDown_Right19";
            this.numericUpDown_Right19.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right19
            // 
            resources.ApplyResources(this.checkBox_Right19, "checkBox_Right19");
            this.checkBox_Right19.Name = "checkBox_Right19";
            this.checkBox_Right19.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right18
            // 
            resources.ApplyResources(this.numericUpDown_Right18, "numericUpDown_Right18");
            this.numericUpDown_Right18.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right18.Name = "numericUpDown_Right18";
            this.numericUpDown_Right18.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right18
            // 
            resources.ApplyResources(this.checkBox_Right18, "checkBox_Right18");
            this.checkBox_Right18.Name = "checkBox_Right18";
            this.checkBox_Right18.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right17
            // 
            resources.ApplyResources(this.numericUpDown_Right17, "numericUpDown_Right17");
            this.numericUpDown_Right17.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right17.Name = "numericUpDown_Right17";
            this.numericUpDown_Right17.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right17
            // 
            resources.ApplyResources(this.checkBox_Right17, "checkBox_Right17");
            this.checkBox_Right17.Name = "checkBox_Right17";
            this.checkBox_Right17.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right16
            // 
            resources.ApplyResources(this.numericUpDown_Right16, "numericUpDown_Right16");
            this.numericUpDown_Right16.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right16.Name = "numericUpDown_Right16";
            this.numericUpDown_Right16.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right16
            // 
            resources.ApplyResources(this.checkBox_Right16, "checkBox_Right16");
            this.checkBox_Right16.Name = "checkBox_Right16";
            this.checkBox_Right16.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right15
            // 
            resources.ApplyResources(this.numericUpDown_Right15, "numericUpDown_Right15");
            this.numericUpDown_Right15.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right15.Name = "numericUpDown_Right15";
            this.numericUpDown_Right15.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right15
            // 
            resources.ApplyResources(this.checkBox_Right15, "checkBox_Right15");
            this.checkBox_Right15.Name = "checkBox_Right15";
            this.checkBox_Right15.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right14
            // 
            resources.ApplyResources(this.numericUpDown_Right14, "numericUpDown_Right14");
            this.numericUpDown_Right14.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right14.Name = "numericUpDown_Right14";
            this.numericUpDown_Right14.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right14
            // 
            resources.ApplyResources(this.checkBox_Right14, "checkBox_Right14");
            this.checkBox_Right14.Name = "checkBox_Right14";
            this.checkBox_Right14.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right13
            // 
            resources.ApplyResources(this.numericUpDown_Right13, "numericUpDown_Right13");
            this.numericUpDown_Right13.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right13.Name = "numericUpDown_Right13";
            this.numericUpDown_Right13.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right13
            // 
            resources.ApplyResources(this.checkBox_Right13, "checkBox_Right13");
            this.checkBox_Right13.Name = "checkBox_Right13";
            this.checkBox_Right13.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right12
            // 
            resources.ApplyResources(this.numericUpDown_Right12, "numericUpDown_Right12");
            this.numericUpDown_Right12.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right12.Name = "numericUpDown_Right12";
            this.numericUpDown_Right12.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right12
            // 
            resources.ApplyResources(this.checkBox_Right12, "checkBox_Right12");
            this.checkBox_Right12.Name = "checkBox_Right12";
            this.checkBox_Right12.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right11
            // 
            resources.ApplyResources(this.numericUpDown_Right11, "numericUpDown_Right11");
            this.numericUpDown_Right11.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right11.Name = "numericUpDown_Right11";
            this.numericUpDown_Right11.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right11
            // 
            resources.ApplyResources(this.checkBox_Right11, "checkBox_Right11");
            this.checkBox_Right11.Name = "checkBox_Right11";
            this.checkBox_Right11.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right10
            // 
            resources.ApplyResources(this.numericUpDown_Right10, "numericUpDown_Right10");
            this.numericUpDown_Right10.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right10.Name = "numericUpDown_Right10";
            this.numericUpDown_Right10.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right10
            // 
            resources.ApplyResources(this.checkBox_Right10, "checkBox_Right10");
            this.checkBox_Right10.Name = "checkBox_Right10";
            this.checkBox_Right10.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right9
            // 
            resources.ApplyResources(this.numericUpDown_Right9, "numericUpDown_Right9");
            this.numericUpDown_Right9.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right9.Name = "numericUpDown_Right9";
            this.numericUpDown_Right9.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right9
            // 
            resources.ApplyResources(this.checkBox_Right9, "checkBox_Right9");
            this.checkBox_Right9.Name = "checkBox_Right9";
            this.checkBox_Right9.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right8
            // 
            resources.ApplyResources(this.numericUpDown_Right8, "numericUpDown_Right8");
            this.numericUpDown_Right8.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right8.Name = "numericUpDown_Right8";
            this.numericUpDown_Right8.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right8
            // 
            resources.ApplyResources(this.checkBox_Right8, "checkBox_Right8");
            this.checkBox_Right8.Name = "checkBox_Right8";
            this.checkBox_Right8.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right7
            // 
            resources.ApplyResources(this.numericUpDown_Right7, "numericUpDown_Right7");
            this.numericUpDown_Right7.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right7.Name = "numericUpDown_Right7";
            this.numericUpDown_Right7.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right7
            // 
            resources.ApplyResources(this.checkBox_Right7, "checkBox_Right7");
            this.checkBox_Right7.Name = "checkBox_Right7";
            this.checkBox_Right7.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right6
            // 
            resources.ApplyResources(this.numericUpDown_Right6, "numericUpDown_Right6");
            this.numericUpDown_Right6.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right6.Name = "numericUpDown_Right6";
            this.numericUpDown_Right6.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right6
            // 
            resources.ApplyResources(this.checkBox_Right6, "checkBox_Right6");
            this.checkBox_Right6.Name = "checkBox_Right6";
            this.checkBox_Right6.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right5
            // 
            resources.ApplyResources(this.numericUpDown_Right5, "numericUpDown_Right5");
            this.numericUpDown_Right5.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right5.Name = "numericUpDown_Right5";
            this.numericUpDown_Right5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right5
            // 
            resources.ApplyResources(this.checkBox_Right5, "checkBox_Right5");
            this.checkBox_Right5.Name = "checkBox_Right5";
            this.checkBox_Right5.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right4
            // 
            resources.ApplyResources(this.numericUpDown_Right4, "numericUpDown_Right4");
            this.numericUpDown_Right4.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right4.Name = "numericUpDown_Right4";
            this.numericUpDown_Right4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right4
            // 
            resources.ApplyResources(this.checkBox_Right4, "checkBox_Right4");
            this.checkBox_Right4.Name = "checkBox_Right4";
            this.checkBox_Right4.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right3
            // 
            resources.ApplyResources(this.numericUpDown_Right3, "numericUpDown_Right3");
            this.numericUpDown_Right3.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right3.Name = "numericUpDown_Right3";
            this.numericUpDown_Right3.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right3
            // 
            resources.ApplyResources(this.checkBox_Right3, "checkBox_Right3");
            this.checkBox_Right3.Name = "checkBox_Right3";
            this.checkBox_Right3.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right2
            // 
            resources.ApplyResources(this.numericUpDown_Right2, "numericUpDown_Right2");
            this.numericUpDown_Right2.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right2.Name = "numericUpDown_Right2";
            this.numericUpDown_Right2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right2
            // 
            resources.ApplyResources(this.checkBox_Right2, "checkBox_Right2");
            this.checkBox_Right2.Name = "checkBox_Right2";
            this.checkBox_Right2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Right1
            // 
            resources.ApplyResources(this.numericUpDown_Right1, "numericUpDown_Right1");
            this.numericUpDown_Right1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Right1.Name = "numericUpDown_Right1";
            this.numericUpDown_Right1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Right1
            // 
            resources.ApplyResources(this.checkBox_Right1, "checkBox_Right1");
            this.checkBox_Right1.BackColor = System.Drawing.SystemColors.Control;
            this.checkBox_Right1.Name = "checkBox_Right1";
            this.checkBox_Right1.UseVisualStyleBackColor = false;
            // 
            // numericUpDown_RightAll
            // 
            resources.ApplyResources(this.numericUpDown_RightAll, "numericUpDown_RightAll");
            this.numericUpDown_RightAll.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_RightAll.Name = "numericUpDown_RightAll";
            this.numericUpDown_RightAll.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_RightAll.ValueChanged += new System.EventHandler(this.numericUpDown_RightAll_ValueChanged);
            // 
            // checkBox_RightAll
            // 
            resources.ApplyResources(this.checkBox_RightAll, "checkBox_RightAll");
            this.checkBox_RightAll.Name = "checkBox_RightAll";
            this.checkBox_RightAll.UseVisualStyleBackColor = true;
            this.checkBox_RightAll.CheckedChanged += new System.EventHandler(this.checkBox_RightAll_CheckedChanged);
            // 
            // groupBox_LeftControl
            // 
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left32);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left32);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left31);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left31);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left30);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left30);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left29);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left29);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left28);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left28);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left27);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left27);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left26);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left26);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left25);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left25);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left24);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left24);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left23);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left23);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left22);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left22);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left21);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left21);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left20);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left20);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left19);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left19);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left18);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left18);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left17);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left17);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left16);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left16);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left15);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left15);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left14);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left14);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left13);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left13);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left12);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left12);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left11);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left11);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left10);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left10);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left9);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left9);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left8);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left8);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left7);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left7);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left6);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left6);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left5);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left5);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left4);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left4);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left3);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left3);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left2);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left2);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_Left1);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_Left1);
            this.groupBox_LeftControl.Controls.Add(this.numericUpDown_LeftAll);
            this.groupBox_LeftControl.Controls.Add(this.checkBox_LeftAll);
            this.groupBox_LeftControl.Controls.Add(this.label_LeftPower);
            resources.ApplyResources(this.groupBox_LeftControl, "groupBox_LeftControl");
            this.groupBox_LeftControl.Name = "groupBox_LeftControl";
            this.groupBox_LeftControl.TabStop = false;
            // 
            // numericUpDown_Left32
            // 
            resources.ApplyResources(this.numericUpDown_Left32, "numericUpDown_Left32");
            this.numericUpDown_Left32.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left32.Name = "numericUpDown_Left32";
            this.numericUpDown_Left32.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left32
            // 
            resources.ApplyResources(this.checkBox_Left32, "checkBox_Left32");
            this.checkBox_Left32.Name = "checkBox_Left32";
            this.checkBox_Left32.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left31
            // 
            resources.ApplyResources(this.numericUpDown_Left31, "numericUpDown_Left31");
            this.numericUpDown_Left31.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left31.Name = "numericUpDown_Left31";
            this.numericUpDown_Left31.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left31
            // 
            resources.ApplyResources(this.checkBox_Left31, "checkBox_Left31");
            this.checkBox_Left31.Name = "checkBox_Left31";
            this.checkBox_Left31.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left30
            // 
            resources.ApplyResources(this.numericUpDown_Left30, "numericUpDown_Left30");
            this.numericUpDown_Left30.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left30.Name = "numericUpDown_Left30";
            this.numericUpDown_Left30.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left30
            // 
            resources.ApplyResources(this.checkBox_Left30, "checkBox_Left30");
            this.checkBox_Left30.Name = "checkBox_Left30";
            this.checkBox_Left30.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left29
            // 
            resources.ApplyResources(this.numericUpDown_Left29, "numericUpDown_Left29");
            this.numericUpDown_Left29.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left29.Name = "numericUpDown_Left29";
            this.numericUpDown_Left29.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left29
            // 
            resources.ApplyResources(this.checkBox_Left29, "checkBox_Left29");
            this.checkBox_Left29.Name = "checkBox_Left29";
            this.checkBox_Left29.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left28
            // 
            resources.ApplyResources(this.numericUpDown_Left28, "numericUpDown_Left28");
            this.numericUpDown_Left28.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left28.Name = "numericUpDown_Left28";
            this.numericUpDown_Left28.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left28
            // 
            resources.ApplyResources(this.checkBox_Left28, "checkBox_Left28");
            this.checkBox_Left28.Name = "checkBox_Left28";
            this.checkBox_Left28.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left27
            // 
            resources.ApplyResources(this.numericUpDown_Left27, "numericUpDown_Left27");
            this.numericUpDown_Left27.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left27.Name = "numericUpDown_Left27";
            this.numericUpDown_Left27.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left27
            // 
            resources.ApplyResources(this.checkBox_Left27, "checkBox_Left27");
            this.checkBox_Left27.Name = "checkBox_Left27";
            this.checkBox_Left27.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left26
            // 
            resources.ApplyResources(this.numericUpDown_Left26, "numericUpDown_Left26");
            this.numericUpDown_Left26.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left26.Name = "numericUpDown_Left26";
            this.numericUpDown_Left26.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left26
            // 
            resources.ApplyResources(this.checkBox_Left26, "checkBox_Left26");
            this.checkBox_Left26.Name = "checkBox_Left26";
            this.checkBox_Left26.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left25
            // 
            resources.ApplyResources(this.numericUpDown_Left25, "numericUpDown_Left25");
            this.numericUpDown_Left25.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left25.Name = "numericUpDown_Left25";
            this.numericUpDown_Left25.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left25
            // 
            resources.ApplyResources(this.checkBox_Left25, "checkBox_Left25");
            this.checkBox_Left25.Name = "checkBox_Left25";
            this.checkBox_Left25.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left24
            // 
            resources.ApplyResources(this.numericUpDown_Left24, "numericUpDown_Left24");
            this.numericUpDown_Left24.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left24.Name = "numericUpDown_Left24";
            this.numericUpDown_Left24.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left24
            // 
            resources.ApplyResources(this.checkBox_Left24, "checkBox_Left24");
            this.checkBox_Left24.Name = "checkBox_Left24";
            this.checkBox_Left24.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left23
            // 
            resources.ApplyResources(this.numericUpDown_Left23, "numericUpDown_Left23");
            this.numericUpDown_Left23.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left23.Name = "numericUpDown_Left23";
            this.numericUpDown_Left23.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left23
            // 
            resources.ApplyResources(this.checkBox_Left23, "checkBox_Left23");
            this.checkBox_Left23.Name = "checkBox_Left23";
            this.checkBox_Left23.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left22
            // 
            resources.ApplyResources(this.numericUpDown_Left22, "numericUpDown_Left22");
            this.numericUpDown_Left22.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left22.Name = "numericUpDown_Left22";
            this.numericUpDown_Left22.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left22
            // 
            resources.ApplyResources(this.checkBox_Left22, "checkBox_Left22");
            this.checkBox_Left22.Name = "checkBox_Left22";
            this.checkBox_Left22.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left21
            // 
            resources.ApplyResources(this.numericUpDown_Left21, "numericUpDown_Left21");
            this.numericUpDown_Left21.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left21.Name = "numericUpDown_Left21";
            this.numericUpDown_Left21.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left21
            // 
            resources.ApplyResources(this.checkBox_Left21, "checkBox_Left21");
            this.checkBox_Left21.Name = "checkBox_Left21";
            this.checkBox_Left21.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left20
            // 
            resources.ApplyResources(this.numericUpDown_Left20, "numericUpDown_Left20");
            this.numericUpDown_Left20.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left20.Name = "numericUpDown_Left20";
            this.numericUpDown_Left20.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left20
            // 
            resources.ApplyResources(this.checkBox_Left20, "checkBox_Left20");
            this.checkBox_Left20.Name = "checkBox_Left20";
            this.checkBox_Left20.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left19
            // 
            resources.ApplyResources(this.numericUpDown_Left19, "numericUpDown_Left19");
            this.numericUpDown_Left19.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left19.Name = "numericUpDown_Left19";
            this.numericUpDown_Left19.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left19
            // 
            resources.ApplyResources(this.checkBox_Left19, "checkBox_Left19");
            this.checkBox_Left19.Name = "checkBox_Left19";
            this.checkBox_Left19.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left18
            // 
            resources.ApplyResources(this.numericUpDown_Left18, "numericUpDown_Left18");
            this.numericUpDown_Left18.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left18.Name = "numericUpDown_Left18";
            this.numericUpDown_Left18.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left18
            // 
            resources.ApplyResources(this.checkBox_Left18, "checkBox_Left18");
            this.checkBox_Left18.Name = "checkBox_Left18";
            this.checkBox_Left18.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left17
            // 
            resources.ApplyResources(this.numericUpDown_Left17, "numericUpDown_Left17");
            this.numericUpDown_Left17.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left17.Name = "numericUpDown_Left17";
            this.numericUpDown_Left17.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left17
            // 
            resources.ApplyResources(this.checkBox_Left17, "checkBox_Left17");
            this.checkBox_Left17.Name = "checkBox_Left17";
            this.checkBox_Left17.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left16
            // 
            resources.ApplyResources(this.numericUpDown_Left16, "numericUpDown_Left16");
            this.numericUpDown_Left16.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left16.Name = "numericUpDown_Left16";
            this.numericUpDown_Left16.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left16
            // 
            resources.ApplyResources(this.checkBox_Left16, "checkBox_Left16");
            this.checkBox_Left16.Name = "checkBox_Left16";
            this.checkBox_Left16.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left15
            // 
            resources.ApplyResources(this.numericUpDown_Left15, "numericUpDown_Left15");
            this.numericUpDown_Left15.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left15.Name = "numericUpDown_Left15";
            this.numericUpDown_Left15.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left15
            // 
            resources.ApplyResources(this.checkBox_Left15, "checkBox_Left15");
            this.checkBox_Left15.Name = "checkBox_Left15";
            this.checkBox_Left15.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left14
            // 
            resources.ApplyResources(this.numericUpDown_Left14, "numericUpDown_Left14");
            this.numericUpDown_Left14.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left14.Name = "numericUpDown_Left14";
            this.numericUpDown_Left14.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left14
            // 
            resources.ApplyResources(this.checkBox_Left14, "checkBox_Left14");
            this.checkBox_Left14.Name = "checkBox_Left14";
            this.checkBox_Left14.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left13
            // 
            resources.ApplyResources(this.numericUpDown_Left13, "numericUpDown_Left13");
            this.numericUpDown_Left13.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left13.Name = "numericUpDown_Left13";
            this.numericUpDown_Left13.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left13
            // 
            resources.ApplyResources(this.checkBox_Left13, "checkBox_Left13");
            this.checkBox_Left13.Name = "checkBox_Left13";
            this.checkBox_Left13.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left12
            // 
            resources.ApplyResources(this.numericUpDown_Left12, "numericUpDown_Left12");
            this.numericUpDown_Left12.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left12.Name = "numericUpDown_Left12";
            this.numericUpDown_Left12.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left12
            // 
            resources.ApplyResources(this.checkBox_Left12, "checkBox_Left12");
            this.checkBox_Left12.Name = "checkBox_Left12";
            this.checkBox_Left12.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left11
            // 
            resources.ApplyResources(this.numericUpDown_Left11, "numericUpDown_Left11");
            this.numericUpDown_Left11.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left11.Name = "numericUpDown_Left11";
            this.numericUpDown_Left11.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left11
            // 
            resources.ApplyResources(this.checkBox_Left11, "checkBox_Left11");
            this.checkBox_Left11.Name = "checkBox_Left11";
            this.checkBox_Left11.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left10
            // 
            resources.ApplyResources(this.numericUpDown_Left10, "numericUpDown_Left10");
            this.numericUpDown_Left10.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left10.Name = "numericUpDown_Left10";
            this.numericUpDown_Left10.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left10
            // 
            resources.ApplyResources(this.checkBox_Left10, "checkBox_Left10");
            this.checkBox_Left10.Name = "checkBox_Left10";
            this.checkBox_Left10.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left9
            // 
            resources.ApplyResources(this.numericUpDown_Left9, "numericUpDown_Left9");
            this.numericUpDown_Left9.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left9.Name = "numericUpDown_Left9";
            this.numericUpDown_Left9.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left9
            // 
            resources.ApplyResources(this.checkBox_Left9, "checkBox_Left9");
            this.checkBox_Left9.Name = "checkBox_Left9";
            this.checkBox_Left9.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left8
            // 
            resources.ApplyResources(this.numericUpDown_Left8, "numericUpDown_Left8");
            this.numericUpDown_Left8.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left8.Name = "numericUpDown_Left8";
            this.numericUpDown_Left8.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left8
            // 
            resources.ApplyResources(this.checkBox_Left8, "checkBox_Left8");
            this.checkBox_Left8.Name = "checkBox_Left8";
            this.checkBox_Left8.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left7
            // 
            resources.ApplyResources(this.numericUpDown_Left7, "numericUpDown_Left7");
            this.numericUpDown_Left7.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left7.Name = "numericUpDown_Left7";
            this.numericUpDown_Left7.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left7
            // 
            resources.ApplyResources(this.checkBox_Left7, "checkBox_Left7");
            this.checkBox_Left7.Name = "checkBox_Left7";
            this.checkBox_Left7.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left6
            // 
            resources.ApplyResources(this.numericUpDown_Left6, "numericUpDown_Left6");
            this.numericUpDown_Left6.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left6.Name = "numericUpDown_Left6";
            this.numericUpDown_Left6.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left6
            // 
            resources.ApplyResources(this.checkBox_Left6, "checkBox_Left6");
            this.checkBox_Left6.Name = "checkBox_Left6";
            this.checkBox_Left6.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left5
            // 
            resources.ApplyResources(this.numericUpDown_Left5, "numericUpDown_Left5");
            this.numericUpDown_Left5.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left5.Name = "numericUpDown_Left5";
            this.numericUpDown_Left5.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left5
            // 
            resources.ApplyResources(this.checkBox_Left5, "checkBox_Left5");
            this.checkBox_Left5.Name = "checkBox_Left5";
            this.checkBox_Left5.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left4
            // 
            resources.ApplyResources(this.numericUpDown_Left4, "numericUpDown_Left4");
            this.numericUpDown_Left4.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left4.Name = "numericUpDown_Left4";
            this.numericUpDown_Left4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left4
            // 
            resources.ApplyResources(this.checkBox_Left4, "checkBox_Left4");
            this.checkBox_Left4.Name = "checkBox_Left4";
            this.checkBox_Left4.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left3
            // 
            resources.ApplyResources(this.numericUpDown_Left3, "numericUpDown_Left3");
            this.numericUpDown_Left3.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left3.Name = "numericUpDown_Left3";
            this.numericUpDown_Left3.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left3
            // 
            resources.ApplyResources(this.checkBox_Left3, "checkBox_Left3");
            this.checkBox_Left3.Name = "checkBox_Left3";
            this.checkBox_Left3.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left2
            // 
            resources.ApplyResources(this.numericUpDown_Left2, "numericUpDown_Left2");
            this.numericUpDown_Left2.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left2.Name = "numericUpDown_Left2";
            this.numericUpDown_Left2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left2
            // 
            resources.ApplyResources(this.checkBox_Left2, "checkBox_Left2");
            this.checkBox_Left2.Name = "checkBox_Left2";
            this.checkBox_Left2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Left1
            // 
            resources.ApplyResources(this.numericUpDown_Left1, "numericUpDown_Left1");
            this.numericUpDown_Left1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Left1.Name = "numericUpDown_Left1";
            this.numericUpDown_Left1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            
            // 
            // checkBox_Left1
            // 
            resources.ApplyResources(this.checkBox_Left1, "checkBox_Left1");
            this.checkBox_Left1.Name = "checkBox_Left1";
            this.checkBox_Left1.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_LeftAll
            // 
           resources.ApplyResources(this.numericUpDown_LeftAll, "numericUpDown_LeftAll");
            this.numericUpDown_LeftAll.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LeftAll.Name = "numericUpDown_LeftAll";
            this.numericUpDown_LeftAll.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LeftAll.ValueChanged += new System.EventHandler(this.numericUpDown_LeftAll_ValueChanged);
            // 
            // checkBox_LeftAll
            // 
            resources.ApplyResources(this.checkBox_LeftAll, "checkBox_LeftAll");
            this.checkBox_LeftAll.Name = "checkBox_LeftAll";
            this.checkBox_LeftAll.UseVisualStyleBackColor = true;
            this.checkBox_LeftAll.CheckedChanged += new System.EventHandler(this.checkBox_LeftAll_CheckedChanged);
            // 
            // label_LeftPower
            // 
            resources.ApplyResources(this.label_LeftPower, "label_LeftPower");
            this.label_LeftPower.Name = "label_LeftPower";
            // 
            // checkBox_UVAuto
            // 
            resources.ApplyResources(this.checkBox_UVAuto, "checkBox_UVAuto");
            this.checkBox_UVAuto.Name = "checkBox_UVAuto";
            this.checkBox_UVAuto.UseVisualStyleBackColor = true;
            // 
            // label_UVFirstOffset
            // 
            resources.ApplyResources(this.label_UVFirstOffset, "label_UVFirstOffset");
            this.label_UVFirstOffset.Name = "label_UVFirstOffset";
            // 
            // numericUpDown_UVLen
            // 
            this.numericUpDown_UVLen.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_UVLen, "numericUpDown_UVLen");
            this.numericUpDown_UVLen.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDown_UVLen.Name = "numericUpDown_UVLen";
            this.numericUpDown_UVLen.ValueChanged += new System.EventHandler(this.numericUpDown_UVLen_ValueChanged);
            // 
            // label_UVLen
            // 
            resources.ApplyResources(this.label_UVLen, "label_UVLen");
            this.label_UVLen.Name = "label_UVLen";
            // 
            // groupBox_Printing
            // 
            this.groupBox_Printing.Controls.Add(this.groupBox_PrintingRight);
            this.groupBox_Printing.Controls.Add(this.groupBox_PrintingLeft);
            resources.ApplyResources(this.groupBox_Printing, "groupBox_Printing");
            this.groupBox_Printing.Name = "groupBox_Printing";
            this.groupBox_Printing.TabStop = false;
            // 
            // groupBox_PrintingRight
            // 
            this.groupBox_PrintingRight.Controls.Add(this.button32);
            this.groupBox_PrintingRight.Controls.Add(this.checkBox2Rightprinton);
            this.groupBox_PrintingRight.Controls.Add(this.checkBox1Rightprinton);
            this.groupBox_PrintingRight.Controls.Add(this.button33);
            this.groupBox_PrintingRight.Controls.Add(this.button34);
            this.groupBox_PrintingRight.Controls.Add(this.button35);
            this.groupBox_PrintingRight.Controls.Add(this.button36);
            resources.ApplyResources(this.groupBox_PrintingRight, "groupBox_PrintingRight");
            this.groupBox_PrintingRight.Name = "groupBox_PrintingRight";
            this.groupBox_PrintingRight.TabStop = false;
            // 
            // button32
            // 
            this.button32.BackgroundImage = global::SolteBex.Properties.Resources.foward;
            resources.ApplyResources(this.button32, "button32");
            this.button32.Name = "button32";
            this.button32.UseVisualStyleBackColor = true;
           
            // 
            // checkBox2Rightprinton
            // 
            resources.ApplyResources(this.checkBox2Rightprinton, "checkBox2Rightprinton");
            this.checkBox2Rightprinton.Name = "checkBox2Rightprinton";
            this.checkBox2Rightprinton.UseVisualStyleBackColor = true;
            // 
            // checkBox1Rightprinton
            // 
            resources.ApplyResources(this.checkBox1Rightprinton, "checkBox1Rightprinton");
            this.checkBox1Rightprinton.Name = "checkBox1Rightprinton";
            this.checkBox1Rightprinton.UseVisualStyleBackColor = true;
            // 
            // button33
            // 
            resources.ApplyResources(this.button33, "button33");
            this.button33.Name = "button33";
            this.button33.UseVisualStyleBackColor = true;
            // 
            // button34
            // 
            resources.ApplyResources(this.button34, "button34");
            this.button34.Name = "button34";
            this.button34.UseVisualStyleBackColor = true;
            // 
            // button35
            // 
            this.button35.BackgroundImage = global::SolteBex.Properties.Resources.light;
            resources.ApplyResources(this.button35, "button35");
            this.button35.Name = "button35";
            this.button35.UseVisualStyleBackColor = true;
            // 
            // button36
            // 
            this.button36.BackgroundImage = global::SolteBex.Properties.Resources.light;
            resources.ApplyResources(this.button36, "button36");
            this.button36.Name = "button36";
            this.button36.UseVisualStyleBackColor = true;
            // 
            // groupBox_PrintingLeft
            // 
            this.groupBox_PrintingLeft.Controls.Add(this.button16);
            this.groupBox_PrintingLeft.Controls.Add(this.checkBox2Leftprinton);
            this.groupBox_PrintingLeft.Controls.Add(this.checkBox1Leftprinton);
            this.groupBox_PrintingLeft.Controls.Add(this.button17);
            this.groupBox_PrintingLeft.Controls.Add(this.button29);
            this.groupBox_PrintingLeft.Controls.Add(this.button30);
            this.groupBox_PrintingLeft.Controls.Add(this.button31);
            resources.ApplyResources(this.groupBox_PrintingLeft, "groupBox_PrintingLeft");
            this.groupBox_PrintingLeft.Name = "groupBox_PrintingLeft";
            this.groupBox_PrintingLeft.TabStop = false;
            // 
            // button16
            // 
            this.button16.BackgroundImage = global::SolteBex.Properties.Resources.back;
            resources.ApplyResources(this.button16, "button16");
            this.button16.Name = "button16";
            this.button16.UseVisualStyleBackColor = true;
            // 
            // checkBox2Leftprinton
            // 
            resources.ApplyResources(this.checkBox2Leftprinton, "checkBox2Leftprinton");
            this.checkBox2Leftprinton.Name = "checkBox2Leftprinton";
            this.checkBox2Leftprinton.UseVisualStyleBackColor = true;
            // 
            // checkBox1Leftprinton
            // 
            resources.ApplyResources(this.checkBox1Leftprinton, "checkBox1Leftprinton");
            this.checkBox1Leftprinton.Name = "checkBox1Leftprinton";
            this.checkBox1Leftprinton.UseVisualStyleBackColor = true;
            // 
            // button17
            // 
            resources.ApplyResources(this.button17, "button17");
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = true;
            // 
            // button29
            // 
            resources.ApplyResources(this.button29, "button29");
            this.button29.Name = "button29";
            this.button29.UseVisualStyleBackColor = true;
            // 
            // button30
            // 
            this.button30.BackgroundImage = global::SolteBex.Properties.Resources.light;
            resources.ApplyResources(this.button30, "button30");
            this.button30.Name = "button30";
            this.button30.UseVisualStyleBackColor = true;
            // 
            // button31
            // 
            this.button31.BackgroundImage = global::SolteBex.Properties.Resources.light;
            resources.ApplyResources(this.button31, "button31");
            this.button31.Name = "button31";
            this.button31.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enable
            // 
            resources.ApplyResources(this.checkBox_Enable, "checkBox_Enable");
            this.checkBox_Enable.ForeColor = System.Drawing.Color.Red;
            this.checkBox_Enable.Name = "checkBox_Enable";
            this.checkBox_Enable.UseVisualStyleBackColor = true;
            // 
            // UvParamControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_Enable);
            this.Controls.Add(this.groupBoxUVSegControl);
            this.Controls.Add(this.groupBox_Printing);
            this.Name = "UvParamControl";
            this.groupBoxUVSegControl.ResumeLayout(false);
            this.groupBoxUVSegControl.PerformLayout();
            this.groupBox_Row.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UVEndOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UVFirstOffset)).EndInit();
            this.groupBox_RightControl.ResumeLayout(false);
            this.groupBox_RightControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Right1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RightAll)).EndInit();
            this.groupBox_LeftControl.ResumeLayout(false);
            this.groupBox_LeftControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UVLen)).EndInit();
            this.groupBox_Printing.ResumeLayout(false);
            this.groupBox_PrintingRight.ResumeLayout(false);
            this.groupBox_PrintingRight.PerformLayout();
            this.groupBox_PrintingLeft.ResumeLayout(false);
            this.groupBox_PrintingLeft.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

      
        private System.Windows.Forms.GroupBox groupBoxUVSegControl;
        private System.Windows.Forms.NumericUpDown numericUpDown_UVFirstOffset;
        private System.Windows.Forms.GroupBox groupBox_RightControl;
        private System.Windows.Forms.Label label_RightPower;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right32;
        private System.Windows.Forms.CheckBox checkBox_Right32;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right31;
        private System.Windows.Forms.CheckBox checkBox_Right31;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right30;
        private System.Windows.Forms.CheckBox checkBox_Right30;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right29;
        private System.Windows.Forms.CheckBox checkBox_Right29;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right28;
        private System.Windows.Forms.CheckBox checkBox_Right28;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right27;
        private System.Windows.Forms.CheckBox checkBox_Right27;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right26;
        private System.Windows.Forms.CheckBox checkBox_Right26;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right25;
        private System.Windows.Forms.CheckBox checkBox_Right25;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right24;
        private System.Windows.Forms.CheckBox checkBox_Right24;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right23;
        private System.Windows.Forms.CheckBox checkBox_Right23;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right22;
        private System.Windows.Forms.CheckBox checkBox_Right22;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right21;
        private System.Windows.Forms.CheckBox checkBox_Right21;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right20;
        private System.Windows.Forms.CheckBox checkBox_Right20;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right19;
        private System.Windows.Forms.CheckBox checkBox_Right19;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right18;
        private System.Windows.Forms.CheckBox checkBox_Right18;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right17;
        private System.Windows.Forms.CheckBox checkBox_Right17;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right16;
        private System.Windows.Forms.CheckBox checkBox_Right16;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right15;
        private System.Windows.Forms.CheckBox checkBox_Right15;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right14;
        private System.Windows.Forms.CheckBox checkBox_Right14;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right13;
        private System.Windows.Forms.CheckBox checkBox_Right13;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right12;
        private System.Windows.Forms.CheckBox checkBox_Right12;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right11;
        private System.Windows.Forms.CheckBox checkBox_Right11;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right10;
        private System.Windows.Forms.CheckBox checkBox_Right10;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right9;
        private System.Windows.Forms.CheckBox checkBox_Right9;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right8;
        private System.Windows.Forms.CheckBox checkBox_Right8;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right7;
        private System.Windows.Forms.CheckBox checkBox_Right7;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right6;
        private System.Windows.Forms.CheckBox checkBox_Right6;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right5;
        private System.Windows.Forms.CheckBox checkBox_Right5;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right4;
        private System.Windows.Forms.CheckBox checkBox_Right4;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right3;
        private System.Windows.Forms.CheckBox checkBox_Right3;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right2;
        private System.Windows.Forms.CheckBox checkBox_Right2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Right1;
        private System.Windows.Forms.CheckBox checkBox_Right1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RightAll;
        private System.Windows.Forms.CheckBox checkBox_RightAll;
        private System.Windows.Forms.Label label_UVFirstOffset;
        private System.Windows.Forms.GroupBox groupBox_LeftControl;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left32;
        private System.Windows.Forms.CheckBox checkBox_Left32;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left31;
        private System.Windows.Forms.CheckBox checkBox_Left31;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left30;
        private System.Windows.Forms.CheckBox checkBox_Left30;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left29;
        private System.Windows.Forms.CheckBox checkBox_Left29;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left28;
        private System.Windows.Forms.CheckBox checkBox_Left28;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left27;
        private System.Windows.Forms.CheckBox checkBox_Left27;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left26;
        private System.Windows.Forms.CheckBox checkBox_Left26;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left25;
        private System.Windows.Forms.CheckBox checkBox_Left25;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left24;
        private System.Windows.Forms.CheckBox checkBox_Left24;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left23;
        private System.Windows.Forms.CheckBox checkBox_Left23;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left22;
        private System.Windows.Forms.CheckBox checkBox_Left22;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left21;
        private System.Windows.Forms.CheckBox checkBox_Left21;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left20;
        private System.Windows.Forms.CheckBox checkBox_Left20;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left19;
        private System.Windows.Forms.CheckBox checkBox_Left19;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left18;
        private System.Windows.Forms.CheckBox checkBox_Left18;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left17;
        private System.Windows.Forms.CheckBox checkBox_Left17;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left16;
        private System.Windows.Forms.CheckBox checkBox_Left16;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left15;
        private System.Windows.Forms.CheckBox checkBox_Left15;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left14;
        private System.Windows.Forms.CheckBox checkBox_Left14;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left13;
        private System.Windows.Forms.CheckBox checkBox_Left13;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left12;
        private System.Windows.Forms.CheckBox checkBox_Left12;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left11;
        private System.Windows.Forms.CheckBox checkBox_Left11;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left10;
        private System.Windows.Forms.CheckBox checkBox_Left10;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left9;
        private System.Windows.Forms.CheckBox checkBox_Left9;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left8;
        private System.Windows.Forms.CheckBox checkBox_Left8;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left7;
        private System.Windows.Forms.CheckBox checkBox_Left7;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left6;
        private System.Windows.Forms.CheckBox checkBox_Left6;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left5;
        private System.Windows.Forms.CheckBox checkBox_Left5;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left4;
        private System.Windows.Forms.CheckBox checkBox_Left4;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left3;
        private System.Windows.Forms.CheckBox checkBox_Left3;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left2;
        private System.Windows.Forms.CheckBox checkBox_Left2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Left1;
        private System.Windows.Forms.CheckBox checkBox_Left1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LeftAll;
        private System.Windows.Forms.CheckBox checkBox_LeftAll;
        private System.Windows.Forms.Label label_LeftPower;
        private System.Windows.Forms.NumericUpDown numericUpDown_UVLen;
        private System.Windows.Forms.CheckBox checkBox_UVAuto;
        private System.Windows.Forms.Label label_UVLen;
        private System.Windows.Forms.GroupBox groupBox_Printing;
        private System.Windows.Forms.GroupBox groupBox_PrintingRight;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.CheckBox checkBox2Rightprinton;
        private System.Windows.Forms.CheckBox checkBox1Rightprinton;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.GroupBox groupBox_PrintingLeft;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.CheckBox checkBox2Leftprinton;
        private System.Windows.Forms.CheckBox checkBox1Leftprinton;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBox_Enable;
        private System.Windows.Forms.NumericUpDown numericUpDown_UVEndOffset;
        private System.Windows.Forms.Label label_UVEndOffset;
        private System.Windows.Forms.GroupBox groupBox_Row;
        private System.Windows.Forms.Label label_Row8;
        private System.Windows.Forms.Label label_Row7;
        private System.Windows.Forms.Label label_Row6;
        private System.Windows.Forms.Label label_Row5;
        private System.Windows.Forms.Label label_Row4;
        private System.Windows.Forms.Label label_Row3;
        private System.Windows.Forms.Label label_Row2;
        private System.Windows.Forms.Label label_Row1;
    }
}

#pragma warning restore 1591
