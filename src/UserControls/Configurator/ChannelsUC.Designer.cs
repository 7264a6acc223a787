namespace WorkBench.UserControls.Configurator
{
    partial class ChannelsUC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelsUC));
            this.pnlSensorType = new System.Windows.Forms.Panel();
            this.cmbInputRange = new System.Windows.Forms.ComboBox();
            this.lblInputRange = new System.Windows.Forms.Label();
            this.pnlInputMode = new System.Windows.Forms.Panel();
            this.cmbInputMode = new System.Windows.Forms.ComboBox();
            this.lblInputMode = new System.Windows.Forms.Label();
            this.pnlScalingOffset = new System.Windows.Forms.Panel();
            this.pnlEditScaling = new System.Windows.Forms.Panel();
            this.pbScalingTitle = new System.Windows.Forms.PictureBox();
            this.lblScalingModeDesc = new System.Windows.Forms.Label();
            this.cmbScalingOffsetMode = new System.Windows.Forms.ComboBox();
            this.pnlScalingUnderBar = new System.Windows.Forms.Panel();
            this.pnlTempScale = new System.Windows.Forms.Panel();
            this.cmbTemp = new System.Windows.Forms.ComboBox();
            this.lblTemp = new System.Windows.Forms.Label();
            this.pnlLin = new System.Windows.Forms.Panel();
            this.pnlLinEnabled = new System.Windows.Forms.Panel();
            this.lblLinDesc = new System.Windows.Forms.Label();
            this.pnlEditLin = new System.Windows.Forms.Panel();
            this.pnlInputTitle = new System.Windows.Forms.Panel();
            this.pbChanNum = new System.Windows.Forms.PictureBox();
            this.pbInputTitle = new System.Windows.Forms.PictureBox();
            this.pnlInputUnderBar = new System.Windows.Forms.Panel();
            this.pnlDisplayTitle = new System.Windows.Forms.Panel();
            this.pbDisplayTitle = new System.Windows.Forms.PictureBox();
            this.pnlDisplayUnderBar = new System.Windows.Forms.Panel();
            this.pnlDP = new System.Windows.Forms.Panel();
            this.pbDPdown = new System.Windows.Forms.PictureBox();
            this.pbDPup = new System.Windows.Forms.PictureBox();
            this.lblDPdesc_GF40 = new System.Windows.Forms.Label();
            this.pbDP = new System.Windows.Forms.PictureBox();
            this.pnlJumpRange_IM = new System.Windows.Forms.Panel();
            this.cmbJumpRange_IM = new System.Windows.Forms.ComboBox();
            this.lblJumpRange = new System.Windows.Forms.Label();
            this.pnlDP_IMs = new System.Windows.Forms.Panel();
            this.cmbDP_IM = new System.Windows.Forms.ComboBox();
            this.lblDP = new System.Windows.Forms.Label();
            this.pnlOffsetTrim_IM = new System.Windows.Forms.Panel();
            this.numOffsetTrim = new System.Windows.Forms.NumericUpDown();
            this.lblOffsetTrim = new System.Windows.Forms.Label();
            this.pnlAdvanced_IM = new System.Windows.Forms.Panel();
            this.pnlAdvancedControls = new System.Windows.Forms.Panel();
            this.lblOffset_IM = new System.Windows.Forms.Label();
            this.lblScaling_IM = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.numSensorError = new System.Windows.Forms.NumericUpDown();
            this.lblSensorError = new System.Windows.Forms.Label();
            this.numLimitOut_Max = new System.Windows.Forms.NumericUpDown();
            this.lblLimitOut_Max = new System.Windows.Forms.Label();
            this.chkLimitOut = new System.Windows.Forms.CheckBox();
            this.lblLimitOut_Min = new System.Windows.Forms.Label();
            this.lblLimitOut = new System.Windows.Forms.Label();
            this.numLimitOut_Min = new System.Windows.Forms.NumericUpDown();
            this.pbShowAdv = new System.Windows.Forms.PictureBox();
            this.linkShowAdv = new System.Windows.Forms.LinkLabel();
            this.pnlMainsV_IM = new System.Windows.Forms.Panel();
            this.numMainsV_IM = new System.Windows.Forms.NumericUpDown();
            this.label86 = new System.Windows.Forms.Label();
            this.pnlEngUnits_IM = new System.Windows.Forms.Panel();
            this.txtEngUnits_IM = new System.Windows.Forms.TextBox();
            this.lblEngUnitsText = new System.Windows.Forms.Label();
            this.pnlFlowRateInput = new System.Windows.Forms.Panel();
            this.chkFlowRateInput = new System.Windows.Forms.CheckBox();
            this.pnlResetVal_IM = new System.Windows.Forms.Panel();
            this.numResetValIMs = new System.Windows.Forms.NumericUpDown();
            this.btnResetVal_IM = new System.Windows.Forms.Button();
            this.lblResetValIMs = new System.Windows.Forms.Label();
            this.pnlChanName_IM = new System.Windows.Forms.Panel();
            this.txtChanName = new System.Windows.Forms.TextBox();
            this.lblChanName = new System.Windows.Forms.Label();
            this.pnlOutput = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.numOutFull_AO = new System.Windows.Forms.NumericUpDown();
            this.numOutZero_AO = new System.Windows.Forms.NumericUpDown();
            this.numInFull_AO = new System.Windows.Forms.NumericUpDown();
            this.numInZero_AO = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlOutputUnderBar = new System.Windows.Forms.Panel();
            this.pnlInputType = new System.Windows.Forms.Panel();
            this.cmbInputType = new System.Windows.Forms.ComboBox();
            this.lblInputType = new System.Windows.Forms.Label();
            this.pnlFilterTime_IM = new System.Windows.Forms.Panel();
            this.lblFilterTimeSec = new System.Windows.Forms.Label();
            this.numFilterTime = new System.Windows.Forms.NumericUpDown();
            this.lblFilterTime = new System.Windows.Forms.Label();
            this.pnlBrightness = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbarBrightness = new System.Windows.Forms.TrackBar();
            this.lblBrightnessTitle = new System.Windows.Forms.Label();
            this.pnlAutoRanging = new System.Windows.Forms.Panel();
            this.pnlAutoRangingEnabled = new System.Windows.Forms.Panel();
            this.lblAutoRangingDesc = new System.Windows.Forms.Label();
            this.pnlScalingOffset_Content = new System.Windows.Forms.Panel();
            this.pnlEngUnits_FlowRate = new System.Windows.Forms.Panel();
            this.cmbEngUnits_Rate = new System.Windows.Forms.ComboBox();
            this.cmbEngUnits_Unit = new System.Windows.Forms.ComboBox();
            this.lblEngUnitsFlow = new System.Windows.Forms.Label();
            this.lblEngUnitsFlowSlash = new System.Windows.Forms.Label();
            this.pnlEngUnits_Current_IM = new System.Windows.Forms.Panel();
            this.cmbEngUnits_Current_IM = new System.Windows.Forms.ComboBox();
            this.lblEngUnitsDropdown = new System.Windows.Forms.Label();
            this.pnlCurrentValue = new System.Windows.Forms.Panel();
            this.lblCurrentValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSensorType.SuspendLayout();
            this.pnlInputMode.SuspendLayout();
            this.pnlScalingOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalingTitle)).BeginInit();
            this.pnlTempScale.SuspendLayout();
            this.pnlLin.SuspendLayout();
            this.pnlInputTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInputTitle)).BeginInit();
            this.pnlDisplayTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDisplayTitle)).BeginInit();
            this.pnlDP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDPdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDPup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDP)).BeginInit();
            this.pnlJumpRange_IM.SuspendLayout();
            this.pnlDP_IMs.SuspendLayout();
            this.pnlOffsetTrim_IM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetTrim)).BeginInit();
            this.pnlAdvanced_IM.SuspendLayout();
            this.pnlAdvancedControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSensorError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitOut_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitOut_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShowAdv)).BeginInit();
            this.pnlMainsV_IM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMainsV_IM)).BeginInit();
            this.pnlEngUnits_IM.SuspendLayout();
            this.pnlFlowRateInput.SuspendLayout();
            this.pnlResetVal_IM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numResetValIMs)).BeginInit();
            this.pnlChanName_IM.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutFull_AO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutZero_AO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInFull_AO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInZero_AO)).BeginInit();
            this.pnlInputType.SuspendLayout();
            this.pnlFilterTime_IM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFilterTime)).BeginInit();
            this.pnlBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbarBrightness)).BeginInit();
            this.pnlAutoRanging.SuspendLayout();
            this.pnlEngUnits_FlowRate.SuspendLayout();
            this.pnlEngUnits_Current_IM.SuspendLayout();
            this.pnlCurrentValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSensorType
            // 
            this.pnlSensorType.BackColor = System.Drawing.Color.Transparent;
            this.pnlSensorType.Controls.Add(this.cmbInputRange);
            this.pnlSensorType.Controls.Add(this.lblInputRange);
            this.pnlSensorType.Location = new System.Drawing.Point(62, 187);
            this.pnlSensorType.Name = "pnlSensorType";
            this.pnlSensorType.Size = new System.Drawing.Size(271, 26);
            this.pnlSensorType.TabIndex = 72;
            // 
            // cmbInputRange
            // 
            this.cmbInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputRange.FormattingEnabled = true;
            this.cmbInputRange.Location = new System.Drawing.Point(92, 2);
            this.cmbInputRange.Name = "cmbInputRange";
            this.cmbInputRange.Size = new System.Drawing.Size(148, 21);
            this.cmbInputRange.TabIndex = 3;
            this.cmbInputRange.SelectedIndexChanged += new System.EventHandler(this.cmbInputRange_SelectedIndexChanged);
            this.cmbInputRange.Click += new System.EventHandler(this.cmbInputRange_Click);
            // 
            // lblInputRange
            // 
            this.lblInputRange.AutoSize = true;
            this.lblInputRange.ForeColor = System.Drawing.Color.Black;
            this.lblInputRange.Location = new System.Drawing.Point(1, 5);
            this.lblInputRange.Name = "lblInputRange";
            this.lblInputRange.Size = new System.Drawing.Size(67, 13);
            this.lblInputRange.TabIndex = 2;
            this.lblInputRange.Text = "Sensor Type";
            this.lblInputRange.Click += new System.EventHandler(this.InputRange_Click);
            // 
            // pnlInputMode
            // 
            this.pnlInputMode.BackColor = System.Drawing.Color.Transparent;
            this.pnlInputMode.Controls.Add(this.cmbInputMode);
            this.pnlInputMode.Controls.Add(this.lblInputMode);
            this.pnlInputMode.Location = new System.Drawing.Point(62, 124);
            this.pnlInputMode.Name = "pnlInputMode";
            this.pnlInputMode.Size = new System.Drawing.Size(271, 26);
            this.pnlInputMode.TabIndex = 71;
            // 
            // cmbInputMode
            // 
            this.cmbInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputMode.FormattingEnabled = true;
            this.cmbInputMode.Location = new System.Drawing.Point(92, 2);
            this.cmbInputMode.Name = "cmbInputMode";
            this.cmbInputMode.Size = new System.Drawing.Size(148, 21);
            this.cmbInputMode.TabIndex = 1;
            this.cmbInputMode.SelectedIndexChanged += new System.EventHandler(this.cmbInputMode_SelectedIndexChanged);
            this.cmbInputMode.Click += new System.EventHandler(this.Input_Gen_Click);
            // 
            // lblInputMode
            // 
            this.lblInputMode.AutoSize = true;
            this.lblInputMode.ForeColor = System.Drawing.Color.Black;
            this.lblInputMode.Location = new System.Drawing.Point(1, 5);
            this.lblInputMode.Name = "lblInputMode";
            this.lblInputMode.Size = new System.Drawing.Size(61, 13);
            this.lblInputMode.TabIndex = 0;
            this.lblInputMode.Text = "Input Mode";
            this.lblInputMode.Click += new System.EventHandler(this.Input_Gen_Click);
            // 
            // pnlScalingOffset
            // 
            this.pnlScalingOffset.BackColor = System.Drawing.Color.Transparent;
            this.pnlScalingOffset.Controls.Add(this.pnlEditScaling);
            this.pnlScalingOffset.Controls.Add(this.pbScalingTitle);
            this.pnlScalingOffset.Controls.Add(this.lblScalingModeDesc);
            this.pnlScalingOffset.Controls.Add(this.cmbScalingOffsetMode);
            this.pnlScalingOffset.Controls.Add(this.pnlScalingUnderBar);
            this.pnlScalingOffset.Location = new System.Drawing.Point(62, 567);
            this.pnlScalingOffset.Name = "pnlScalingOffset";
            this.pnlScalingOffset.Size = new System.Drawing.Size(582, 61);
            this.pnlScalingOffset.TabIndex = 69;
            // 
            // pnlEditScaling
            // 
            this.pnlEditScaling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEditScaling.BackgroundImage")));
            this.pnlEditScaling.Location = new System.Drawing.Point(247, 33);
            this.pnlEditScaling.Name = "pnlEditScaling";
            this.pnlEditScaling.Size = new System.Drawing.Size(60, 23);
            this.pnlEditScaling.TabIndex = 103;
            this.pnlEditScaling.Click += new System.EventHandler(this.pnlEditScaling_Click);
            // 
            // pbScalingTitle
            // 
            this.pbScalingTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbScalingTitle.BackgroundImage")));
            this.pbScalingTitle.Location = new System.Drawing.Point(4, 4);
            this.pbScalingTitle.Name = "pbScalingTitle";
            this.pbScalingTitle.Size = new System.Drawing.Size(98, 16);
            this.pbScalingTitle.TabIndex = 102;
            this.pbScalingTitle.TabStop = false;
            this.pbScalingTitle.Click += new System.EventHandler(this.ScalingOffset_Gen_Click);
            // 
            // lblScalingModeDesc
            // 
            this.lblScalingModeDesc.AutoSize = true;
            this.lblScalingModeDesc.ForeColor = System.Drawing.Color.Black;
            this.lblScalingModeDesc.Location = new System.Drawing.Point(1, 38);
            this.lblScalingModeDesc.Name = "lblScalingModeDesc";
            this.lblScalingModeDesc.Size = new System.Drawing.Size(34, 13);
            this.lblScalingModeDesc.TabIndex = 100;
            this.lblScalingModeDesc.Text = "Mode";
            this.lblScalingModeDesc.Click += new System.EventHandler(this.ScalingOffset_Gen_Click);
            // 
            // cmbScalingOffsetMode
            // 
            this.cmbScalingOffsetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScalingOffsetMode.FormattingEnabled = true;
            this.cmbScalingOffsetMode.Items.AddRange(new object[] {
            "Default (1:1)",
            "Custom Scaling/Offset",
            "Live 2-Point Calibration"});
            this.cmbScalingOffsetMode.Location = new System.Drawing.Point(92, 34);
            this.cmbScalingOffsetMode.Name = "cmbScalingOffsetMode";
            this.cmbScalingOffsetMode.Size = new System.Drawing.Size(148, 21);
            this.cmbScalingOffsetMode.TabIndex = 99;
            this.cmbScalingOffsetMode.SelectedIndexChanged += new System.EventHandler(this.cmbScalingOffsetMode_SelectedIndexChanged);
            this.cmbScalingOffsetMode.Click += new System.EventHandler(this.ScalingOffset_Gen_Click);
            // 
            // pnlScalingUnderBar
            // 
            this.pnlScalingUnderBar.BackColor = System.Drawing.Color.Gray;
            this.pnlScalingUnderBar.Location = new System.Drawing.Point(4, 22);
            this.pnlScalingUnderBar.Name = "pnlScalingUnderBar";
            this.pnlScalingUnderBar.Size = new System.Drawing.Size(392, 1);
            this.pnlScalingUnderBar.TabIndex = 80;
            this.pnlScalingUnderBar.Click += new System.EventHandler(this.ScalingOffset_Gen_Click);
            // 
            // pnlTempScale
            // 
            this.pnlTempScale.BackColor = System.Drawing.Color.Transparent;
            this.pnlTempScale.Controls.Add(this.cmbTemp);
            this.pnlTempScale.Controls.Add(this.lblTemp);
            this.pnlTempScale.Location = new System.Drawing.Point(62, 243);
            this.pnlTempScale.Name = "pnlTempScale";
            this.pnlTempScale.Size = new System.Drawing.Size(271, 26);
            this.pnlTempScale.TabIndex = 68;
            // 
            // cmbTemp
            // 
            this.cmbTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemp.FormattingEnabled = true;
            this.cmbTemp.Location = new System.Drawing.Point(92, 2);
            this.cmbTemp.Name = "cmbTemp";
            this.cmbTemp.Size = new System.Drawing.Size(148, 21);
            this.cmbTemp.TabIndex = 8;
            this.cmbTemp.SelectedIndexChanged += new System.EventHandler(this.cmbTemp_SelectedIndexChanged);
            this.cmbTemp.Click += new System.EventHandler(this.Temp_Click);
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.ForeColor = System.Drawing.Color.Black;
            this.lblTemp.Location = new System.Drawing.Point(1, 5);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(64, 13);
            this.lblTemp.TabIndex = 7;
            this.lblTemp.Text = "Temp Scale";
            this.lblTemp.Click += new System.EventHandler(this.Temp_Click);
            // 
            // pnlLin
            // 
            this.pnlLin.BackColor = System.Drawing.Color.Transparent;
            this.pnlLin.Controls.Add(this.pnlLinEnabled);
            this.pnlLin.Controls.Add(this.lblLinDesc);
            this.pnlLin.Controls.Add(this.pnlEditLin);
            this.pnlLin.Location = new System.Drawing.Point(62, 272);
            this.pnlLin.Name = "pnlLin";
            this.pnlLin.Size = new System.Drawing.Size(271, 32);
            this.pnlLin.TabIndex = 70;
            // 
            // pnlLinEnabled
            // 
            this.pnlLinEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLinEnabled.Location = new System.Drawing.Point(92, 4);
            this.pnlLinEnabled.Name = "pnlLinEnabled";
            this.pnlLinEnabled.Size = new System.Drawing.Size(50, 23);
            this.pnlLinEnabled.TabIndex = 106;
            this.pnlLinEnabled.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLinEnabled_MouseDown);
            // 
            // lblLinDesc
            // 
            this.lblLinDesc.AutoSize = true;
            this.lblLinDesc.Location = new System.Drawing.Point(1, 6);
            this.lblLinDesc.Name = "lblLinDesc";
            this.lblLinDesc.Size = new System.Drawing.Size(66, 13);
            this.lblLinDesc.TabIndex = 105;
            this.lblLinDesc.Text = "Linearization";
            this.lblLinDesc.Click += new System.EventHandler(this.lblLinDesc_Click);
            // 
            // pnlEditLin
            // 
            this.pnlEditLin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEditLin.BackgroundImage")));
            this.pnlEditLin.Location = new System.Drawing.Point(154, 4);
            this.pnlEditLin.Name = "pnlEditLin";
            this.pnlEditLin.Size = new System.Drawing.Size(60, 23);
            this.pnlEditLin.TabIndex = 104;
            this.pnlEditLin.Click += new System.EventHandler(this.pnlEditLin_Click);
            // 
            // pnlInputTitle
            // 
            this.pnlInputTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlInputTitle.Controls.Add(this.pbChanNum);
            this.pnlInputTitle.Controls.Add(this.pbInputTitle);
            this.pnlInputTitle.Controls.Add(this.pnlInputUnderBar);
            this.pnlInputTitle.Location = new System.Drawing.Point(62, 3);
            this.pnlInputTitle.Name = "pnlInputTitle";
            this.pnlInputTitle.Size = new System.Drawing.Size(582, 23);
            this.pnlInputTitle.TabIndex = 78;
            // 
            // pbChanNum
            // 
            this.pbChanNum.BackColor = System.Drawing.Color.Transparent;
            this.pbChanNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbChanNum.BackgroundImage")));
            this.pbChanNum.Location = new System.Drawing.Point(41, 4);
            this.pbChanNum.Name = "pbChanNum";
            this.pbChanNum.Size = new System.Drawing.Size(20, 16);
            this.pbChanNum.TabIndex = 100;
            this.pbChanNum.TabStop = false;
            // 
            // pbInputTitle
            // 
            this.pbInputTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbInputTitle.BackgroundImage")));
            this.pbInputTitle.Location = new System.Drawing.Point(4, 4);
            this.pbInputTitle.Name = "pbInputTitle";
            this.pbInputTitle.Size = new System.Drawing.Size(37, 16);
            this.pbInputTitle.TabIndex = 98;
            this.pbInputTitle.TabStop = false;
            this.pbInputTitle.Click += new System.EventHandler(this.Input_Gen_Click);
            // 
            // pnlInputUnderBar
            // 
            this.pnlInputUnderBar.BackColor = System.Drawing.Color.Gray;
            this.pnlInputUnderBar.Location = new System.Drawing.Point(4, 22);
            this.pnlInputUnderBar.Name = "pnlInputUnderBar";
            this.pnlInputUnderBar.Size = new System.Drawing.Size(392, 1);
            this.pnlInputUnderBar.TabIndex = 79;
            this.pnlInputUnderBar.Click += new System.EventHandler(this.Input_Gen_Click);
            // 
            // pnlDisplayTitle
            // 
            this.pnlDisplayTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlDisplayTitle.Controls.Add(this.pbDisplayTitle);
            this.pnlDisplayTitle.Controls.Add(this.pnlDisplayUnderBar);
            this.pnlDisplayTitle.Location = new System.Drawing.Point(62, 373);
            this.pnlDisplayTitle.Name = "pnlDisplayTitle";
            this.pnlDisplayTitle.Size = new System.Drawing.Size(582, 23);
            this.pnlDisplayTitle.TabIndex = 83;
            // 
            // pbDisplayTitle
            // 
            this.pbDisplayTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDisplayTitle.BackgroundImage")));
            this.pbDisplayTitle.Location = new System.Drawing.Point(4, 4);
            this.pbDisplayTitle.Name = "pbDisplayTitle";
            this.pbDisplayTitle.Size = new System.Drawing.Size(49, 16);
            this.pbDisplayTitle.TabIndex = 99;
            this.pbDisplayTitle.TabStop = false;
            this.pbDisplayTitle.Click += new System.EventHandler(this.Display_Gen_Click);
            // 
            // pnlDisplayUnderBar
            // 
            this.pnlDisplayUnderBar.BackColor = System.Drawing.Color.Gray;
            this.pnlDisplayUnderBar.Location = new System.Drawing.Point(4, 22);
            this.pnlDisplayUnderBar.Name = "pnlDisplayUnderBar";
            this.pnlDisplayUnderBar.Size = new System.Drawing.Size(392, 1);
            this.pnlDisplayUnderBar.TabIndex = 79;
            this.pnlDisplayUnderBar.Click += new System.EventHandler(this.Display_Gen_Click);
            // 
            // pnlDP
            // 
            this.pnlDP.BackColor = System.Drawing.Color.Transparent;
            this.pnlDP.Controls.Add(this.pbDPdown);
            this.pnlDP.Controls.Add(this.pbDPup);
            this.pnlDP.Controls.Add(this.lblDPdesc_GF40);
            this.pnlDP.Controls.Add(this.pbDP);
            this.pnlDP.Location = new System.Drawing.Point(62, 429);
            this.pnlDP.Name = "pnlDP";
            this.pnlDP.Size = new System.Drawing.Size(271, 60);
            this.pnlDP.TabIndex = 81;
            // 
            // pbDPdown
            // 
            this.pbDPdown.Image = ((System.Drawing.Image)(resources.GetObject("pbDPdown.Image")));
            this.pbDPdown.Location = new System.Drawing.Point(217, 31);
            this.pbDPdown.Name = "pbDPdown";
            this.pbDPdown.Size = new System.Drawing.Size(23, 26);
            this.pbDPdown.TabIndex = 17;
            this.pbDPdown.TabStop = false;
            this.pbDPdown.Click += new System.EventHandler(this.pbDPdown_Click);
            // 
            // pbDPup
            // 
            this.pbDPup.Image = ((System.Drawing.Image)(resources.GetObject("pbDPup.Image")));
            this.pbDPup.Location = new System.Drawing.Point(217, 4);
            this.pbDPup.Name = "pbDPup";
            this.pbDPup.Size = new System.Drawing.Size(23, 27);
            this.pbDPup.TabIndex = 16;
            this.pbDPup.TabStop = false;
            this.pbDPup.Click += new System.EventHandler(this.pbDPup_Click);
            // 
            // lblDPdesc_GF40
            // 
            this.lblDPdesc_GF40.AutoSize = true;
            this.lblDPdesc_GF40.ForeColor = System.Drawing.Color.Black;
            this.lblDPdesc_GF40.Location = new System.Drawing.Point(1, 6);
            this.lblDPdesc_GF40.Name = "lblDPdesc_GF40";
            this.lblDPdesc_GF40.Size = new System.Drawing.Size(80, 13);
            this.lblDPdesc_GF40.TabIndex = 15;
            this.lblDPdesc_GF40.Text = "Decimal Places";
            this.lblDPdesc_GF40.Click += new System.EventHandler(this.DP_Gen_Click);
            // 
            // pbDP
            // 
            this.pbDP.Location = new System.Drawing.Point(92, 4);
            this.pbDP.Name = "pbDP";
            this.pbDP.Size = new System.Drawing.Size(126, 53);
            this.pbDP.TabIndex = 1;
            this.pbDP.TabStop = false;
            this.pbDP.Click += new System.EventHandler(this.DP_Gen_Click);
            // 
            // pnlJumpRange_IM
            // 
            this.pnlJumpRange_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlJumpRange_IM.Controls.Add(this.cmbJumpRange_IM);
            this.pnlJumpRange_IM.Controls.Add(this.lblJumpRange);
            this.pnlJumpRange_IM.Location = new System.Drawing.Point(62, 340);
            this.pnlJumpRange_IM.Name = "pnlJumpRange_IM";
            this.pnlJumpRange_IM.Size = new System.Drawing.Size(271, 26);
            this.pnlJumpRange_IM.TabIndex = 84;
            // 
            // cmbJumpRange_IM
            // 
            this.cmbJumpRange_IM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJumpRange_IM.FormattingEnabled = true;
            this.cmbJumpRange_IM.Items.AddRange(new object[] {
            "None (0-100A)",
            "Mid   (0-150A)",
            "High (0-200A)"});
            this.cmbJumpRange_IM.Location = new System.Drawing.Point(92, 2);
            this.cmbJumpRange_IM.Name = "cmbJumpRange_IM";
            this.cmbJumpRange_IM.Size = new System.Drawing.Size(148, 21);
            this.cmbJumpRange_IM.TabIndex = 1;
            this.cmbJumpRange_IM.SelectedIndexChanged += new System.EventHandler(this.cmbJumpRange_IM_SelectedIndexChanged);
            this.cmbJumpRange_IM.Click += new System.EventHandler(this.JumpRange_Gen_Click);
            // 
            // lblJumpRange
            // 
            this.lblJumpRange.AutoSize = true;
            this.lblJumpRange.Location = new System.Drawing.Point(1, 5);
            this.lblJumpRange.Name = "lblJumpRange";
            this.lblJumpRange.Size = new System.Drawing.Size(67, 13);
            this.lblJumpRange.TabIndex = 0;
            this.lblJumpRange.Text = "Jump Range";
            this.lblJumpRange.Click += new System.EventHandler(this.JumpRange_Gen_Click);
            // 
            // pnlDP_IMs
            // 
            this.pnlDP_IMs.BackColor = System.Drawing.Color.Transparent;
            this.pnlDP_IMs.Controls.Add(this.cmbDP_IM);
            this.pnlDP_IMs.Controls.Add(this.lblDP);
            this.pnlDP_IMs.Location = new System.Drawing.Point(62, 399);
            this.pnlDP_IMs.Name = "pnlDP_IMs";
            this.pnlDP_IMs.Size = new System.Drawing.Size(271, 26);
            this.pnlDP_IMs.TabIndex = 85;
            // 
            // cmbDP_IM
            // 
            this.cmbDP_IM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDP_IM.FormattingEnabled = true;
            this.cmbDP_IM.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cmbDP_IM.Location = new System.Drawing.Point(92, 3);
            this.cmbDP_IM.Name = "cmbDP_IM";
            this.cmbDP_IM.Size = new System.Drawing.Size(148, 21);
            this.cmbDP_IM.TabIndex = 15;
            this.cmbDP_IM.SelectedIndexChanged += new System.EventHandler(this.cmbDP_IM_SelectedIndexChanged);
            this.cmbDP_IM.Click += new System.EventHandler(this.DecPlace_Click);
            // 
            // lblDP
            // 
            this.lblDP.AutoSize = true;
            this.lblDP.ForeColor = System.Drawing.Color.Black;
            this.lblDP.Location = new System.Drawing.Point(1, 5);
            this.lblDP.Name = "lblDP";
            this.lblDP.Size = new System.Drawing.Size(80, 13);
            this.lblDP.TabIndex = 14;
            this.lblDP.Text = "Decimal Places";
            this.lblDP.Click += new System.EventHandler(this.DecPlace_Click);
            // 
            // pnlOffsetTrim_IM
            // 
            this.pnlOffsetTrim_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlOffsetTrim_IM.Controls.Add(this.numOffsetTrim);
            this.pnlOffsetTrim_IM.Controls.Add(this.lblOffsetTrim);
            this.pnlOffsetTrim_IM.Location = new System.Drawing.Point(62, 216);
            this.pnlOffsetTrim_IM.Name = "pnlOffsetTrim_IM";
            this.pnlOffsetTrim_IM.Size = new System.Drawing.Size(271, 25);
            this.pnlOffsetTrim_IM.TabIndex = 86;
            // 
            // numOffsetTrim
            // 
            this.numOffsetTrim.Location = new System.Drawing.Point(92, 3);
            this.numOffsetTrim.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numOffsetTrim.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numOffsetTrim.Name = "numOffsetTrim";
            this.numOffsetTrim.Size = new System.Drawing.Size(148, 20);
            this.numOffsetTrim.TabIndex = 12;
            this.numOffsetTrim.ValueChanged += new System.EventHandler(this.numOffsetTrim_ValueChanged);
            this.numOffsetTrim.Click += new System.EventHandler(this.OffsetTrim_Gen_Click);
            this.numOffsetTrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numOffsetTrim_KeyDown);
            // 
            // lblOffsetTrim
            // 
            this.lblOffsetTrim.AutoSize = true;
            this.lblOffsetTrim.ForeColor = System.Drawing.Color.Black;
            this.lblOffsetTrim.Location = new System.Drawing.Point(1, 5);
            this.lblOffsetTrim.Name = "lblOffsetTrim";
            this.lblOffsetTrim.Size = new System.Drawing.Size(67, 13);
            this.lblOffsetTrim.TabIndex = 13;
            this.lblOffsetTrim.Text = "Offset Adjust";
            this.lblOffsetTrim.Click += new System.EventHandler(this.OffsetTrim_Gen_Click);
            // 
            // pnlAdvanced_IM
            // 
            this.pnlAdvanced_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlAdvanced_IM.Controls.Add(this.pnlAdvancedControls);
            this.pnlAdvanced_IM.Controls.Add(this.pbShowAdv);
            this.pnlAdvanced_IM.Controls.Add(this.linkShowAdv);
            this.pnlAdvanced_IM.Location = new System.Drawing.Point(62, 740);
            this.pnlAdvanced_IM.Name = "pnlAdvanced_IM";
            this.pnlAdvanced_IM.Size = new System.Drawing.Size(410, 112);
            this.pnlAdvanced_IM.TabIndex = 87;
            // 
            // pnlAdvancedControls
            // 
            this.pnlAdvancedControls.Controls.Add(this.lblOffset_IM);
            this.pnlAdvancedControls.Controls.Add(this.lblScaling_IM);
            this.pnlAdvancedControls.Controls.Add(this.label72);
            this.pnlAdvancedControls.Controls.Add(this.label71);
            this.pnlAdvancedControls.Controls.Add(this.numSensorError);
            this.pnlAdvancedControls.Controls.Add(this.lblSensorError);
            this.pnlAdvancedControls.Controls.Add(this.numLimitOut_Max);
            this.pnlAdvancedControls.Controls.Add(this.lblLimitOut_Max);
            this.pnlAdvancedControls.Controls.Add(this.chkLimitOut);
            this.pnlAdvancedControls.Controls.Add(this.lblLimitOut_Min);
            this.pnlAdvancedControls.Controls.Add(this.lblLimitOut);
            this.pnlAdvancedControls.Controls.Add(this.numLimitOut_Min);
            this.pnlAdvancedControls.Location = new System.Drawing.Point(0, 22);
            this.pnlAdvancedControls.Name = "pnlAdvancedControls";
            this.pnlAdvancedControls.Size = new System.Drawing.Size(375, 75);
            this.pnlAdvancedControls.TabIndex = 63;
            this.pnlAdvancedControls.Visible = false;
            // 
            // lblOffset_IM
            // 
            this.lblOffset_IM.AutoSize = true;
            this.lblOffset_IM.Location = new System.Drawing.Point(181, 52);
            this.lblOffset_IM.Name = "lblOffset_IM";
            this.lblOffset_IM.Size = new System.Drawing.Size(29, 13);
            this.lblOffset_IM.TabIndex = 51;
            this.lblOffset_IM.Text = "Error";
            // 
            // lblScaling_IM
            // 
            this.lblScaling_IM.AutoSize = true;
            this.lblScaling_IM.Location = new System.Drawing.Point(55, 52);
            this.lblScaling_IM.Name = "lblScaling_IM";
            this.lblScaling_IM.Size = new System.Drawing.Size(29, 13);
            this.lblScaling_IM.TabIndex = 50;
            this.lblScaling_IM.Text = "Error";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(135, 52);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(38, 13);
            this.label72.TabIndex = 49;
            this.label72.Text = "Offset:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(1, 52);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(45, 13);
            this.label71.TabIndex = 48;
            this.label71.Text = "Scaling:";
            // 
            // numSensorError
            // 
            this.numSensorError.Location = new System.Drawing.Point(136, 4);
            this.numSensorError.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numSensorError.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numSensorError.Name = "numSensorError";
            this.numSensorError.Size = new System.Drawing.Size(234, 20);
            this.numSensorError.TabIndex = 41;
            this.numSensorError.ValueChanged += new System.EventHandler(this.numSensorError_ValueChanged);
            this.numSensorError.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numSensorError_KeyDown);
            // 
            // lblSensorError
            // 
            this.lblSensorError.AutoSize = true;
            this.lblSensorError.Location = new System.Drawing.Point(0, 4);
            this.lblSensorError.Name = "lblSensorError";
            this.lblSensorError.Size = new System.Drawing.Size(130, 13);
            this.lblSensorError.TabIndex = 39;
            this.lblSensorError.Text = "Sensor Error Output Value";
            // 
            // numLimitOut_Max
            // 
            this.numLimitOut_Max.Location = new System.Drawing.Point(258, 27);
            this.numLimitOut_Max.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numLimitOut_Max.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numLimitOut_Max.Name = "numLimitOut_Max";
            this.numLimitOut_Max.Size = new System.Drawing.Size(74, 20);
            this.numLimitOut_Max.TabIndex = 45;
            this.numLimitOut_Max.ValueChanged += new System.EventHandler(this.numLimitOut_Max_ValueChanged);
            this.numLimitOut_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numLimitOut_Max_KeyDown);
            // 
            // lblLimitOut_Max
            // 
            this.lblLimitOut_Max.AutoSize = true;
            this.lblLimitOut_Max.Location = new System.Drawing.Point(337, 31);
            this.lblLimitOut_Max.Name = "lblLimitOut_Max";
            this.lblLimitOut_Max.Size = new System.Drawing.Size(27, 13);
            this.lblLimitOut_Max.TabIndex = 46;
            this.lblLimitOut_Max.Text = "Max";
            // 
            // chkLimitOut
            // 
            this.chkLimitOut.AutoSize = true;
            this.chkLimitOut.Location = new System.Drawing.Point(4, 30);
            this.chkLimitOut.Name = "chkLimitOut";
            this.chkLimitOut.Size = new System.Drawing.Size(15, 14);
            this.chkLimitOut.TabIndex = 42;
            this.chkLimitOut.UseVisualStyleBackColor = true;
            this.chkLimitOut.CheckedChanged += new System.EventHandler(this.chkLimitOut_CheckedChanged);
            // 
            // lblLimitOut_Min
            // 
            this.lblLimitOut_Min.AutoSize = true;
            this.lblLimitOut_Min.Location = new System.Drawing.Point(225, 31);
            this.lblLimitOut_Min.Name = "lblLimitOut_Min";
            this.lblLimitOut_Min.Size = new System.Drawing.Size(24, 13);
            this.lblLimitOut_Min.TabIndex = 44;
            this.lblLimitOut_Min.Text = "Min";
            // 
            // lblLimitOut
            // 
            this.lblLimitOut.AutoSize = true;
            this.lblLimitOut.Location = new System.Drawing.Point(21, 30);
            this.lblLimitOut.Name = "lblLimitOut";
            this.lblLimitOut.Size = new System.Drawing.Size(98, 13);
            this.lblLimitOut.TabIndex = 47;
            this.lblLimitOut.Text = "Limit Output Values";
            this.lblLimitOut.Click += new System.EventHandler(this.lblLimitOut_Click);
            // 
            // numLimitOut_Min
            // 
            this.numLimitOut_Min.Location = new System.Drawing.Point(136, 27);
            this.numLimitOut_Min.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numLimitOut_Min.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numLimitOut_Min.Name = "numLimitOut_Min";
            this.numLimitOut_Min.Size = new System.Drawing.Size(84, 20);
            this.numLimitOut_Min.TabIndex = 43;
            this.numLimitOut_Min.ValueChanged += new System.EventHandler(this.numLimitOut_Min_ValueChanged);
            this.numLimitOut_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numLimitOut_Min_KeyDown);
            // 
            // pbShowAdv
            // 
            this.pbShowAdv.Image = ((System.Drawing.Image)(resources.GetObject("pbShowAdv.Image")));
            this.pbShowAdv.Location = new System.Drawing.Point(1, 5);
            this.pbShowAdv.Name = "pbShowAdv";
            this.pbShowAdv.Size = new System.Drawing.Size(13, 12);
            this.pbShowAdv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShowAdv.TabIndex = 63;
            this.pbShowAdv.TabStop = false;
            // 
            // linkShowAdv
            // 
            this.linkShowAdv.AutoSize = true;
            this.linkShowAdv.Location = new System.Drawing.Point(14, 4);
            this.linkShowAdv.Name = "linkShowAdv";
            this.linkShowAdv.Size = new System.Drawing.Size(133, 13);
            this.linkShowAdv.TabIndex = 61;
            this.linkShowAdv.TabStop = true;
            this.linkShowAdv.Text = "Show advanced settings...";
            // 
            // pnlMainsV_IM
            // 
            this.pnlMainsV_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlMainsV_IM.Controls.Add(this.numMainsV_IM);
            this.pnlMainsV_IM.Controls.Add(this.label86);
            this.pnlMainsV_IM.Location = new System.Drawing.Point(62, 995);
            this.pnlMainsV_IM.Name = "pnlMainsV_IM";
            this.pnlMainsV_IM.Size = new System.Drawing.Size(410, 25);
            this.pnlMainsV_IM.TabIndex = 88;
            // 
            // numMainsV_IM
            // 
            this.numMainsV_IM.Location = new System.Drawing.Point(92, 3);
            this.numMainsV_IM.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numMainsV_IM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMainsV_IM.Name = "numMainsV_IM";
            this.numMainsV_IM.Size = new System.Drawing.Size(148, 20);
            this.numMainsV_IM.TabIndex = 1;
            this.numMainsV_IM.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numMainsV_IM.ValueChanged += new System.EventHandler(this.numMainsV_IM_ValueChanged);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(1, 5);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(74, 13);
            this.label86.TabIndex = 0;
            this.label86.Text = "Mains Voltage";
            // 
            // pnlEngUnits_IM
            // 
            this.pnlEngUnits_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlEngUnits_IM.Controls.Add(this.txtEngUnits_IM);
            this.pnlEngUnits_IM.Controls.Add(this.lblEngUnitsText);
            this.pnlEngUnits_IM.Location = new System.Drawing.Point(62, 90);
            this.pnlEngUnits_IM.Name = "pnlEngUnits_IM";
            this.pnlEngUnits_IM.Size = new System.Drawing.Size(410, 25);
            this.pnlEngUnits_IM.TabIndex = 89;
            // 
            // txtEngUnits_IM
            // 
            this.txtEngUnits_IM.Location = new System.Drawing.Point(92, 2);
            this.txtEngUnits_IM.MaxLength = 14;
            this.txtEngUnits_IM.Name = "txtEngUnits_IM";
            this.txtEngUnits_IM.Size = new System.Drawing.Size(149, 20);
            this.txtEngUnits_IM.TabIndex = 48;
            this.txtEngUnits_IM.Click += new System.EventHandler(this.txtEngUnits_IM_Click);
            this.txtEngUnits_IM.TextChanged += new System.EventHandler(this.txtEngUnits_IM_TextChanged);
            this.txtEngUnits_IM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEngUnits_IM_KeyDown);
            // 
            // lblEngUnitsText
            // 
            this.lblEngUnitsText.AutoSize = true;
            this.lblEngUnitsText.ForeColor = System.Drawing.Color.Black;
            this.lblEngUnitsText.Location = new System.Drawing.Point(1, 5);
            this.lblEngUnitsText.Name = "lblEngUnitsText";
            this.lblEngUnitsText.Size = new System.Drawing.Size(90, 13);
            this.lblEngUnitsText.TabIndex = 49;
            this.lblEngUnitsText.Text = "Engineering Units";
            this.lblEngUnitsText.Click += new System.EventHandler(this.EngUnitsText_Click);
            // 
            // pnlFlowRateInput
            // 
            this.pnlFlowRateInput.BackColor = System.Drawing.Color.Transparent;
            this.pnlFlowRateInput.Controls.Add(this.chkFlowRateInput);
            this.pnlFlowRateInput.Location = new System.Drawing.Point(62, 893);
            this.pnlFlowRateInput.Name = "pnlFlowRateInput";
            this.pnlFlowRateInput.Size = new System.Drawing.Size(281, 27);
            this.pnlFlowRateInput.TabIndex = 92;
            // 
            // chkFlowRateInput
            // 
            this.chkFlowRateInput.AutoSize = true;
            this.chkFlowRateInput.Location = new System.Drawing.Point(3, 5);
            this.chkFlowRateInput.Name = "chkFlowRateInput";
            this.chkFlowRateInput.Size = new System.Drawing.Size(178, 17);
            this.chkFlowRateInput.TabIndex = 0;
            this.chkFlowRateInput.Text = "Input Is Representing Flow Rate";
            this.chkFlowRateInput.UseVisualStyleBackColor = true;
            this.chkFlowRateInput.CheckedChanged += new System.EventHandler(this.chkFlowRateInput_CheckedChanged);
            this.chkFlowRateInput.Click += new System.EventHandler(this.chkFlowRateInput_Click);
            // 
            // pnlResetVal_IM
            // 
            this.pnlResetVal_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlResetVal_IM.Controls.Add(this.numResetValIMs);
            this.pnlResetVal_IM.Controls.Add(this.btnResetVal_IM);
            this.pnlResetVal_IM.Controls.Add(this.lblResetValIMs);
            this.pnlResetVal_IM.Location = new System.Drawing.Point(62, 926);
            this.pnlResetVal_IM.Name = "pnlResetVal_IM";
            this.pnlResetVal_IM.Size = new System.Drawing.Size(281, 27);
            this.pnlResetVal_IM.TabIndex = 93;
            // 
            // numResetValIMs
            // 
            this.numResetValIMs.Location = new System.Drawing.Point(92, 4);
            this.numResetValIMs.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numResetValIMs.Minimum = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            -2147483648});
            this.numResetValIMs.Name = "numResetValIMs";
            this.numResetValIMs.Size = new System.Drawing.Size(90, 20);
            this.numResetValIMs.TabIndex = 46;
            this.numResetValIMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numResetValIMs.ValueChanged += new System.EventHandler(this.numResetValIMs_ValueChanged);
            this.numResetValIMs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numResetValIMs_KeyDown);
            // 
            // btnResetVal_IM
            // 
            this.btnResetVal_IM.ForeColor = System.Drawing.Color.Black;
            this.btnResetVal_IM.Location = new System.Drawing.Point(186, 2);
            this.btnResetVal_IM.Name = "btnResetVal_IM";
            this.btnResetVal_IM.Size = new System.Drawing.Size(54, 22);
            this.btnResetVal_IM.TabIndex = 44;
            this.btnResetVal_IM.Text = "Reset";
            this.btnResetVal_IM.UseVisualStyleBackColor = true;
            this.btnResetVal_IM.Click += new System.EventHandler(this.btnResetVal_Click);
            // 
            // lblResetValIMs
            // 
            this.lblResetValIMs.AutoSize = true;
            this.lblResetValIMs.ForeColor = System.Drawing.Color.Black;
            this.lblResetValIMs.Location = new System.Drawing.Point(1, 6);
            this.lblResetValIMs.Name = "lblResetValIMs";
            this.lblResetValIMs.Size = new System.Drawing.Size(65, 13);
            this.lblResetValIMs.TabIndex = 45;
            this.lblResetValIMs.Text = "Reset Value";
            // 
            // pnlChanName_IM
            // 
            this.pnlChanName_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlChanName_IM.Controls.Add(this.txtChanName);
            this.pnlChanName_IM.Controls.Add(this.lblChanName);
            this.pnlChanName_IM.Location = new System.Drawing.Point(62, 959);
            this.pnlChanName_IM.Name = "pnlChanName_IM";
            this.pnlChanName_IM.Size = new System.Drawing.Size(410, 30);
            this.pnlChanName_IM.TabIndex = 94;
            // 
            // txtChanName
            // 
            this.txtChanName.Location = new System.Drawing.Point(92, 3);
            this.txtChanName.MaxLength = 14;
            this.txtChanName.Name = "txtChanName";
            this.txtChanName.Size = new System.Drawing.Size(149, 20);
            this.txtChanName.TabIndex = 18;
            this.txtChanName.Click += new System.EventHandler(this.ChanName_Click);
            this.txtChanName.TextChanged += new System.EventHandler(this.txtChanName_TextChanged);
            this.txtChanName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChanName_KeyDown);
            // 
            // lblChanName
            // 
            this.lblChanName.AutoSize = true;
            this.lblChanName.ForeColor = System.Drawing.Color.Black;
            this.lblChanName.Location = new System.Drawing.Point(1, 7);
            this.lblChanName.Name = "lblChanName";
            this.lblChanName.Size = new System.Drawing.Size(77, 13);
            this.lblChanName.TabIndex = 17;
            this.lblChanName.Text = "Channel Name";
            this.lblChanName.Click += new System.EventHandler(this.ChanName_Click);
            // 
            // pnlOutput
            // 
            this.pnlOutput.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutput.Controls.Add(this.label5);
            this.pnlOutput.Controls.Add(this.label4);
            this.pnlOutput.Controls.Add(this.label3);
            this.pnlOutput.Controls.Add(this.label2);
            this.pnlOutput.Controls.Add(this.pictureBox4);
            this.pnlOutput.Controls.Add(this.numOutFull_AO);
            this.pnlOutput.Controls.Add(this.numOutZero_AO);
            this.pnlOutput.Controls.Add(this.numInFull_AO);
            this.pnlOutput.Controls.Add(this.numInZero_AO);
            this.pnlOutput.Controls.Add(this.label7);
            this.pnlOutput.Controls.Add(this.label6);
            this.pnlOutput.Controls.Add(this.pnlOutputUnderBar);
            this.pnlOutput.Location = new System.Drawing.Point(62, 643);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Size = new System.Drawing.Size(582, 82);
            this.pnlOutput.TabIndex = 95;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(306, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 107;
            this.label5.Text = "mA Output";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(306, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "mA Output";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 105;
            this.label3.Text = "=";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 104;
            this.label2.Text = "=";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
            this.pictureBox4.Location = new System.Drawing.Point(4, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(169, 16);
            this.pictureBox4.TabIndex = 103;
            this.pictureBox4.TabStop = false;
            // 
            // numOutFull_AO
            // 
            this.numOutFull_AO.DecimalPlaces = 3;
            this.numOutFull_AO.Location = new System.Drawing.Point(209, 59);
            this.numOutFull_AO.Maximum = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.numOutFull_AO.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numOutFull_AO.Name = "numOutFull_AO";
            this.numOutFull_AO.Size = new System.Drawing.Size(92, 20);
            this.numOutFull_AO.TabIndex = 85;
            this.numOutFull_AO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numOutFull_AO.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numOutFull_AO.ValueChanged += new System.EventHandler(this.numOutFull_AO_ValueChanged);
            this.numOutFull_AO.Click += new System.EventHandler(this.Output_Gen_Click);
            this.numOutFull_AO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numOutFull_AO_KeyUp);
            // 
            // numOutZero_AO
            // 
            this.numOutZero_AO.DecimalPlaces = 3;
            this.numOutZero_AO.Location = new System.Drawing.Point(209, 32);
            this.numOutZero_AO.Maximum = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.numOutZero_AO.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numOutZero_AO.Name = "numOutZero_AO";
            this.numOutZero_AO.Size = new System.Drawing.Size(92, 20);
            this.numOutZero_AO.TabIndex = 84;
            this.numOutZero_AO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numOutZero_AO.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numOutZero_AO.ValueChanged += new System.EventHandler(this.numOutZero_AO_ValueChanged);
            this.numOutZero_AO.Click += new System.EventHandler(this.Output_Gen_Click);
            this.numOutZero_AO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numOutZero_AO_KeyUp);
            // 
            // numInFull_AO
            // 
            this.numInFull_AO.Location = new System.Drawing.Point(92, 59);
            this.numInFull_AO.Name = "numInFull_AO";
            this.numInFull_AO.Size = new System.Drawing.Size(92, 20);
            this.numInFull_AO.TabIndex = 83;
            this.numInFull_AO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numInFull_AO.ValueChanged += new System.EventHandler(this.numInFull_AO_ValueChanged);
            this.numInFull_AO.Click += new System.EventHandler(this.Output_Gen_Click);
            this.numInFull_AO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numInFull_AO_KeyUp);
            // 
            // numInZero_AO
            // 
            this.numInZero_AO.Location = new System.Drawing.Point(92, 32);
            this.numInZero_AO.Name = "numInZero_AO";
            this.numInZero_AO.Size = new System.Drawing.Size(92, 20);
            this.numInZero_AO.TabIndex = 82;
            this.numInZero_AO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numInZero_AO.ValueChanged += new System.EventHandler(this.numInZero_AO_ValueChanged);
            this.numInZero_AO.Click += new System.EventHandler(this.Output_Gen_Click);
            this.numInZero_AO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numInZero_AO_KeyUp);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 81;
            this.label7.Text = "Display Value Of";
            this.label7.Click += new System.EventHandler(this.Output_Gen_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 80;
            this.label6.Text = "Display Value Of";
            this.label6.Click += new System.EventHandler(this.Output_Gen_Click);
            // 
            // pnlOutputUnderBar
            // 
            this.pnlOutputUnderBar.BackColor = System.Drawing.Color.Gray;
            this.pnlOutputUnderBar.Location = new System.Drawing.Point(4, 22);
            this.pnlOutputUnderBar.Name = "pnlOutputUnderBar";
            this.pnlOutputUnderBar.Size = new System.Drawing.Size(560, 1);
            this.pnlOutputUnderBar.TabIndex = 79;
            // 
            // pnlInputType
            // 
            this.pnlInputType.BackColor = System.Drawing.Color.Transparent;
            this.pnlInputType.Controls.Add(this.cmbInputType);
            this.pnlInputType.Controls.Add(this.lblInputType);
            this.pnlInputType.Location = new System.Drawing.Point(62, 156);
            this.pnlInputType.Name = "pnlInputType";
            this.pnlInputType.Size = new System.Drawing.Size(271, 26);
            this.pnlInputType.TabIndex = 96;
            // 
            // cmbInputType
            // 
            this.cmbInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputType.FormattingEnabled = true;
            this.cmbInputType.Items.AddRange(new object[] {
            "Thermocouple",
            "RTD",
            "NTC"});
            this.cmbInputType.Location = new System.Drawing.Point(92, 2);
            this.cmbInputType.Name = "cmbInputType";
            this.cmbInputType.Size = new System.Drawing.Size(148, 21);
            this.cmbInputType.TabIndex = 1;
            this.cmbInputType.SelectedIndexChanged += new System.EventHandler(this.cmbInputType_SelectedIndexChanged);
            this.cmbInputType.Click += new System.EventHandler(this.Input_Gen_Click);
            // 
            // lblInputType
            // 
            this.lblInputType.AutoSize = true;
            this.lblInputType.ForeColor = System.Drawing.Color.Black;
            this.lblInputType.Location = new System.Drawing.Point(1, 5);
            this.lblInputType.Name = "lblInputType";
            this.lblInputType.Size = new System.Drawing.Size(58, 13);
            this.lblInputType.TabIndex = 0;
            this.lblInputType.Text = "Input Type";
            // 
            // pnlFilterTime_IM
            // 
            this.pnlFilterTime_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilterTime_IM.Controls.Add(this.lblFilterTimeSec);
            this.pnlFilterTime_IM.Controls.Add(this.numFilterTime);
            this.pnlFilterTime_IM.Controls.Add(this.lblFilterTime);
            this.pnlFilterTime_IM.Location = new System.Drawing.Point(62, 309);
            this.pnlFilterTime_IM.Name = "pnlFilterTime_IM";
            this.pnlFilterTime_IM.Size = new System.Drawing.Size(271, 25);
            this.pnlFilterTime_IM.TabIndex = 82;
            // 
            // lblFilterTimeSec
            // 
            this.lblFilterTimeSec.AutoSize = true;
            this.lblFilterTimeSec.ForeColor = System.Drawing.Color.Black;
            this.lblFilterTimeSec.Location = new System.Drawing.Point(117, 7);
            this.lblFilterTimeSec.Name = "lblFilterTimeSec";
            this.lblFilterTimeSec.Size = new System.Drawing.Size(53, 13);
            this.lblFilterTimeSec.TabIndex = 67;
            this.lblFilterTimeSec.Text = "second(s)";
            this.lblFilterTimeSec.Click += new System.EventHandler(this.FilterTime_Gen_Click);
            // 
            // numFilterTime
            // 
            this.numFilterTime.Location = new System.Drawing.Point(92, 3);
            this.numFilterTime.Maximum = new decimal(new int[] {
            77,
            0,
            0,
            0});
            this.numFilterTime.Name = "numFilterTime";
            this.numFilterTime.Size = new System.Drawing.Size(148, 20);
            this.numFilterTime.TabIndex = 68;
            this.numFilterTime.Value = new decimal(new int[] {
            77,
            0,
            0,
            0});
            this.numFilterTime.ValueChanged += new System.EventHandler(this.numFilterTime_ValueChanged);
            this.numFilterTime.Click += new System.EventHandler(this.FilterTime_Gen_Click);
            this.numFilterTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numFilterTime_KeyUp);
            // 
            // lblFilterTime
            // 
            this.lblFilterTime.AutoSize = true;
            this.lblFilterTime.ForeColor = System.Drawing.Color.Black;
            this.lblFilterTime.Location = new System.Drawing.Point(1, 5);
            this.lblFilterTime.Name = "lblFilterTime";
            this.lblFilterTime.Size = new System.Drawing.Size(55, 13);
            this.lblFilterTime.TabIndex = 37;
            this.lblFilterTime.Text = "Filter Time";
            this.lblFilterTime.Click += new System.EventHandler(this.FilterTime_Gen_Click);
            // 
            // pnlBrightness
            // 
            this.pnlBrightness.BackColor = System.Drawing.Color.Transparent;
            this.pnlBrightness.Controls.Add(this.panel2);
            this.pnlBrightness.Controls.Add(this.panel1);
            this.pnlBrightness.Controls.Add(this.tbarBrightness);
            this.pnlBrightness.Controls.Add(this.lblBrightnessTitle);
            this.pnlBrightness.Location = new System.Drawing.Point(62, 495);
            this.pnlBrightness.Name = "pnlBrightness";
            this.pnlBrightness.Size = new System.Drawing.Size(271, 28);
            this.pnlBrightness.TabIndex = 97;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Location = new System.Drawing.Point(228, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(13, 12);
            this.panel2.TabIndex = 3;
            this.panel2.Click += new System.EventHandler(this.Brightness_Gen_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Location = new System.Drawing.Point(92, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(13, 12);
            this.panel1.TabIndex = 2;
            this.panel1.Click += new System.EventHandler(this.Brightness_Gen_Click);
            // 
            // tbarBrightness
            // 
            this.tbarBrightness.BackColor = System.Drawing.Color.White;
            this.tbarBrightness.Location = new System.Drawing.Point(100, 3);
            this.tbarBrightness.Maximum = 7;
            this.tbarBrightness.Name = "tbarBrightness";
            this.tbarBrightness.Size = new System.Drawing.Size(132, 45);
            this.tbarBrightness.TabIndex = 1;
            this.tbarBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarBrightness.Scroll += new System.EventHandler(this.tbarBrightness_Scroll);
            this.tbarBrightness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Brightness_Gen_Click);
            // 
            // lblBrightnessTitle
            // 
            this.lblBrightnessTitle.AutoSize = true;
            this.lblBrightnessTitle.Location = new System.Drawing.Point(1, 6);
            this.lblBrightnessTitle.Name = "lblBrightnessTitle";
            this.lblBrightnessTitle.Size = new System.Drawing.Size(56, 13);
            this.lblBrightnessTitle.TabIndex = 0;
            this.lblBrightnessTitle.Text = "Brightness";
            this.lblBrightnessTitle.Click += new System.EventHandler(this.Brightness_Gen_Click);
            // 
            // pnlAutoRanging
            // 
            this.pnlAutoRanging.BackColor = System.Drawing.Color.Transparent;
            this.pnlAutoRanging.Controls.Add(this.pnlAutoRangingEnabled);
            this.pnlAutoRanging.Controls.Add(this.lblAutoRangingDesc);
            this.pnlAutoRanging.Location = new System.Drawing.Point(62, 529);
            this.pnlAutoRanging.Name = "pnlAutoRanging";
            this.pnlAutoRanging.Size = new System.Drawing.Size(271, 32);
            this.pnlAutoRanging.TabIndex = 98;
            // 
            // pnlAutoRangingEnabled
            // 
            this.pnlAutoRangingEnabled.BackColor = System.Drawing.Color.Transparent;
            this.pnlAutoRangingEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAutoRangingEnabled.Location = new System.Drawing.Point(92, 5);
            this.pnlAutoRangingEnabled.Name = "pnlAutoRangingEnabled";
            this.pnlAutoRangingEnabled.Size = new System.Drawing.Size(50, 23);
            this.pnlAutoRangingEnabled.TabIndex = 1;
            this.pnlAutoRangingEnabled.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlAutoRangingEnabled_MouseDown);
            // 
            // lblAutoRangingDesc
            // 
            this.lblAutoRangingDesc.AutoSize = true;
            this.lblAutoRangingDesc.Location = new System.Drawing.Point(1, 6);
            this.lblAutoRangingDesc.Name = "lblAutoRangingDesc";
            this.lblAutoRangingDesc.Size = new System.Drawing.Size(72, 13);
            this.lblAutoRangingDesc.TabIndex = 0;
            this.lblAutoRangingDesc.Text = "Auto-Ranging";
            this.lblAutoRangingDesc.Click += new System.EventHandler(this.lblAutoRangingDesc_Click);
            // 
            // pnlScalingOffset_Content
            // 
            this.pnlScalingOffset_Content.BackColor = System.Drawing.Color.Transparent;
            this.pnlScalingOffset_Content.Location = new System.Drawing.Point(62, 858);
            this.pnlScalingOffset_Content.Name = "pnlScalingOffset_Content";
            this.pnlScalingOffset_Content.Size = new System.Drawing.Size(281, 31);
            this.pnlScalingOffset_Content.TabIndex = 99;
            // 
            // pnlEngUnits_FlowRate
            // 
            this.pnlEngUnits_FlowRate.BackColor = System.Drawing.Color.Transparent;
            this.pnlEngUnits_FlowRate.Controls.Add(this.cmbEngUnits_Rate);
            this.pnlEngUnits_FlowRate.Controls.Add(this.cmbEngUnits_Unit);
            this.pnlEngUnits_FlowRate.Controls.Add(this.lblEngUnitsFlow);
            this.pnlEngUnits_FlowRate.Controls.Add(this.lblEngUnitsFlowSlash);
            this.pnlEngUnits_FlowRate.Location = new System.Drawing.Point(62, 61);
            this.pnlEngUnits_FlowRate.Name = "pnlEngUnits_FlowRate";
            this.pnlEngUnits_FlowRate.Size = new System.Drawing.Size(325, 25);
            this.pnlEngUnits_FlowRate.TabIndex = 101;
            // 
            // cmbEngUnits_Rate
            // 
            this.cmbEngUnits_Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEngUnits_Rate.FormattingEnabled = true;
            this.cmbEngUnits_Rate.Items.AddRange(new object[] {
            "sec",
            "min",
            "hour"});
            this.cmbEngUnits_Rate.Location = new System.Drawing.Point(179, 2);
            this.cmbEngUnits_Rate.Name = "cmbEngUnits_Rate";
            this.cmbEngUnits_Rate.Size = new System.Drawing.Size(62, 21);
            this.cmbEngUnits_Rate.TabIndex = 51;
            this.cmbEngUnits_Rate.SelectedIndexChanged += new System.EventHandler(this.cmbEngUnits_Rate_SelectedIndexChanged);
            this.cmbEngUnits_Rate.Click += new System.EventHandler(this.cmbEngUnits_Rate_Click);
            // 
            // cmbEngUnits_Unit
            // 
            this.cmbEngUnits_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEngUnits_Unit.FormattingEnabled = true;
            this.cmbEngUnits_Unit.Items.AddRange(new object[] {
            "mL",
            "L",
            "cubics (m³)",
            "gal"});
            this.cmbEngUnits_Unit.Location = new System.Drawing.Point(92, 2);
            this.cmbEngUnits_Unit.Name = "cmbEngUnits_Unit";
            this.cmbEngUnits_Unit.Size = new System.Drawing.Size(62, 21);
            this.cmbEngUnits_Unit.TabIndex = 50;
            this.cmbEngUnits_Unit.SelectedIndexChanged += new System.EventHandler(this.cmbEngUnits_Unit_SelectedIndexChanged);
            this.cmbEngUnits_Unit.Click += new System.EventHandler(this.cmbEngUnits_Unit_Click);
            // 
            // lblEngUnitsFlow
            // 
            this.lblEngUnitsFlow.AutoSize = true;
            this.lblEngUnitsFlow.ForeColor = System.Drawing.Color.Black;
            this.lblEngUnitsFlow.Location = new System.Drawing.Point(1, 5);
            this.lblEngUnitsFlow.Name = "lblEngUnitsFlow";
            this.lblEngUnitsFlow.Size = new System.Drawing.Size(90, 13);
            this.lblEngUnitsFlow.TabIndex = 49;
            this.lblEngUnitsFlow.Text = "Engineering Units";
            this.lblEngUnitsFlow.Click += new System.EventHandler(this.EngUnitsFlow_Click);
            // 
            // lblEngUnitsFlowSlash
            // 
            this.lblEngUnitsFlowSlash.AutoSize = true;
            this.lblEngUnitsFlowSlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEngUnitsFlowSlash.Location = new System.Drawing.Point(159, 2);
            this.lblEngUnitsFlowSlash.Name = "lblEngUnitsFlowSlash";
            this.lblEngUnitsFlowSlash.Size = new System.Drawing.Size(15, 24);
            this.lblEngUnitsFlowSlash.TabIndex = 52;
            this.lblEngUnitsFlowSlash.Text = "/";
            this.lblEngUnitsFlowSlash.Click += new System.EventHandler(this.EngUnitsFlow_Click);
            // 
            // pnlEngUnits_Current_IM
            // 
            this.pnlEngUnits_Current_IM.BackColor = System.Drawing.Color.Transparent;
            this.pnlEngUnits_Current_IM.Controls.Add(this.cmbEngUnits_Current_IM);
            this.pnlEngUnits_Current_IM.Controls.Add(this.lblEngUnitsDropdown);
            this.pnlEngUnits_Current_IM.Location = new System.Drawing.Point(62, 29);
            this.pnlEngUnits_Current_IM.Name = "pnlEngUnits_Current_IM";
            this.pnlEngUnits_Current_IM.Size = new System.Drawing.Size(325, 26);
            this.pnlEngUnits_Current_IM.TabIndex = 100;
            // 
            // cmbEngUnits_Current_IM
            // 
            this.cmbEngUnits_Current_IM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEngUnits_Current_IM.FormattingEnabled = true;
            this.cmbEngUnits_Current_IM.Items.AddRange(new object[] {
            "A",
            "kW",
            "kVA"});
            this.cmbEngUnits_Current_IM.Location = new System.Drawing.Point(92, 2);
            this.cmbEngUnits_Current_IM.Name = "cmbEngUnits_Current_IM";
            this.cmbEngUnits_Current_IM.Size = new System.Drawing.Size(149, 21);
            this.cmbEngUnits_Current_IM.TabIndex = 51;
            this.cmbEngUnits_Current_IM.SelectedIndexChanged += new System.EventHandler(this.cmbEngUnits_Current_IM_SelectedIndexChanged);
            this.cmbEngUnits_Current_IM.Click += new System.EventHandler(this.cmbEngUnits_Current_IM_Click);
            // 
            // lblEngUnitsDropdown
            // 
            this.lblEngUnitsDropdown.AutoSize = true;
            this.lblEngUnitsDropdown.ForeColor = System.Drawing.Color.Black;
            this.lblEngUnitsDropdown.Location = new System.Drawing.Point(1, 5);
            this.lblEngUnitsDropdown.Name = "lblEngUnitsDropdown";
            this.lblEngUnitsDropdown.Size = new System.Drawing.Size(90, 13);
            this.lblEngUnitsDropdown.TabIndex = 50;
            this.lblEngUnitsDropdown.Text = "Engineering Units";
            this.lblEngUnitsDropdown.Click += new System.EventHandler(this.EngUnitsDropdown_Click);
            // 
            // pnlCurrentValue
            // 
            this.pnlCurrentValue.BackColor = System.Drawing.Color.Transparent;
            this.pnlCurrentValue.Controls.Add(this.lblCurrentValue);
            this.pnlCurrentValue.Controls.Add(this.label1);
            this.pnlCurrentValue.Location = new System.Drawing.Point(62, 1026);
            this.pnlCurrentValue.Name = "pnlCurrentValue";
            this.pnlCurrentValue.Size = new System.Drawing.Size(410, 32);
            this.pnlCurrentValue.TabIndex = 102;
            // 
            // lblCurrentValue
            // 
            this.lblCurrentValue.AutoSize = true;
            this.lblCurrentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentValue.Location = new System.Drawing.Point(86, 2);
            this.lblCurrentValue.Name = "lblCurrentValue";
            this.lblCurrentValue.Size = new System.Drawing.Size(0, 24);
            this.lblCurrentValue.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(1, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Current Value";
            // 
            // ChannelsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pnlInputTitle);
            this.Controls.Add(this.pnlCurrentValue);
            this.Controls.Add(this.pnlEngUnits_FlowRate);
            this.Controls.Add(this.pnlEngUnits_Current_IM);
            this.Controls.Add(this.pnlScalingOffset_Content);
            this.Controls.Add(this.pnlAutoRanging);
            this.Controls.Add(this.pnlBrightness);
            this.Controls.Add(this.pnlAdvanced_IM);
            this.Controls.Add(this.pnlInputType);
            this.Controls.Add(this.pnlOutput);
            this.Controls.Add(this.pnlChanName_IM);
            this.Controls.Add(this.pnlResetVal_IM);
            this.Controls.Add(this.pnlFlowRateInput);
            this.Controls.Add(this.pnlEngUnits_IM);
            this.Controls.Add(this.pnlMainsV_IM);
            this.Controls.Add(this.pnlOffsetTrim_IM);
            this.Controls.Add(this.pnlDP_IMs);
            this.Controls.Add(this.pnlJumpRange_IM);
            this.Controls.Add(this.pnlDisplayTitle);
            this.Controls.Add(this.pnlFilterTime_IM);
            this.Controls.Add(this.pnlDP);
            this.Controls.Add(this.pnlSensorType);
            this.Controls.Add(this.pnlInputMode);
            this.Controls.Add(this.pnlScalingOffset);
            this.Controls.Add(this.pnlTempScale);
            this.Controls.Add(this.pnlLin);
            this.Name = "ChannelsUC";
            this.Size = new System.Drawing.Size(652, 1074);
            this.Load += new System.EventHandler(this.InputOutputUC_Load);
            this.pnlSensorType.ResumeLayout(false);
            this.pnlSensorType.PerformLayout();
            this.pnlInputMode.ResumeLayout(false);
            this.pnlInputMode.PerformLayout();
            this.pnlScalingOffset.ResumeLayout(false);
            this.pnlScalingOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScalingTitle)).EndInit();
            this.pnlTempScale.ResumeLayout(false);
            this.pnlTempScale.PerformLayout();
            this.pnlLin.ResumeLayout(false);
            this.pnlLin.PerformLayout();
            this.pnlInputTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbChanNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInputTitle)).EndInit();
            this.pnlDisplayTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDisplayTitle)).EndInit();
            this.pnlDP.ResumeLayout(false);
            this.pnlDP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDPdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDPup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDP)).EndInit();
            this.pnlJumpRange_IM.ResumeLayout(false);
            this.pnlJumpRange_IM.PerformLayout();
            this.pnlDP_IMs.ResumeLayout(false);
            this.pnlDP_IMs.PerformLayout();
            this.pnlOffsetTrim_IM.ResumeLayout(false);
            this.pnlOffsetTrim_IM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetTrim)).EndInit();
            this.pnlAdvanced_IM.ResumeLayout(false);
            this.pnlAdvanced_IM.PerformLayout();
            this.pnlAdvancedControls.ResumeLayout(false);
            this.pnlAdvancedControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSensorError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitOut_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitOut_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShowAdv)).EndInit();
            this.pnlMainsV_IM.ResumeLayout(false);
            this.pnlMainsV_IM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMainsV_IM)).EndInit();
            this.pnlEngUnits_IM.ResumeLayout(false);
            this.pnlEngUnits_IM.PerformLayout();
            this.pnlFlowRateInput.ResumeLayout(false);
            this.pnlFlowRateInput.PerformLayout();
            this.pnlResetVal_IM.ResumeLayout(false);
            this.pnlResetVal_IM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numResetValIMs)).EndInit();
            this.pnlChanName_IM.ResumeLayout(false);
            this.pnlChanName_IM.PerformLayout();
            this.pnlOutput.ResumeLayout(false);
            this.pnlOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutFull_AO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutZero_AO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInFull_AO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInZero_AO)).EndInit();
            this.pnlInputType.ResumeLayout(false);
            this.pnlInputType.PerformLayout();
            this.pnlFilterTime_IM.ResumeLayout(false);
            this.pnlFilterTime_IM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFilterTime)).EndInit();
            this.pnlBrightness.ResumeLayout(false);
            this.pnlBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbarBrightness)).EndInit();
            this.pnlAutoRanging.ResumeLayout(false);
            this.pnlAutoRanging.PerformLayout();
            this.pnlEngUnits_FlowRate.ResumeLayout(false);
            this.pnlEngUnits_FlowRate.PerformLayout();
            this.pnlEngUnits_Current_IM.ResumeLayout(false);
            this.pnlEngUnits_Current_IM.PerformLayout();
            this.pnlCurrentValue.ResumeLayout(false);
            this.pnlCurrentValue.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSensorType;
        private System.Windows.Forms.ComboBox cmbInputRange;
        private System.Windows.Forms.Label lblInputRange;
        private System.Windows.Forms.Panel pnlInputMode;
        private System.Windows.Forms.ComboBox cmbInputMode;
        private System.Windows.Forms.Label lblInputMode;
        private System.Windows.Forms.Panel pnlScalingOffset;
        private System.Windows.Forms.Panel pnlEditScaling;
        private System.Windows.Forms.PictureBox pbScalingTitle;
        private System.Windows.Forms.Label lblScalingModeDesc;
        private System.Windows.Forms.ComboBox cmbScalingOffsetMode;
        private System.Windows.Forms.Panel pnlScalingUnderBar;
        private System.Windows.Forms.Panel pnlTempScale;
        private System.Windows.Forms.ComboBox cmbTemp;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.Panel pnlLin;
        private System.Windows.Forms.Panel pnlLinEnabled;
        private System.Windows.Forms.Label lblLinDesc;
        private System.Windows.Forms.Panel pnlEditLin;
        private System.Windows.Forms.Panel pnlInputTitle;
        private System.Windows.Forms.PictureBox pbChanNum;
        private System.Windows.Forms.PictureBox pbInputTitle;
        private System.Windows.Forms.Panel pnlInputUnderBar;
        private System.Windows.Forms.Panel pnlDisplayTitle;
        private System.Windows.Forms.PictureBox pbDisplayTitle;
        private System.Windows.Forms.Panel pnlDisplayUnderBar;
        private System.Windows.Forms.Panel pnlDP;
        private System.Windows.Forms.PictureBox pbDPdown;
        private System.Windows.Forms.PictureBox pbDPup;
        private System.Windows.Forms.Label lblDPdesc_GF40;
        private System.Windows.Forms.PictureBox pbDP;
        private System.Windows.Forms.Panel pnlJumpRange_IM;
        private System.Windows.Forms.ComboBox cmbJumpRange_IM;
        private System.Windows.Forms.Label lblJumpRange;
        private System.Windows.Forms.Panel pnlDP_IMs;
        private System.Windows.Forms.ComboBox cmbDP_IM;
        private System.Windows.Forms.Label lblDP;
        private System.Windows.Forms.Panel pnlOffsetTrim_IM;
        private System.Windows.Forms.NumericUpDown numOffsetTrim;
        private System.Windows.Forms.Label lblOffsetTrim;
        private System.Windows.Forms.Panel pnlAdvanced_IM;
        private System.Windows.Forms.Panel pnlAdvancedControls;
        private System.Windows.Forms.Label lblOffset_IM;
        private System.Windows.Forms.Label lblScaling_IM;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.NumericUpDown numSensorError;
        private System.Windows.Forms.Label lblSensorError;
        private System.Windows.Forms.NumericUpDown numLimitOut_Max;
        private System.Windows.Forms.Label lblLimitOut_Max;
        private System.Windows.Forms.CheckBox chkLimitOut;
        private System.Windows.Forms.Label lblLimitOut_Min;
        private System.Windows.Forms.Label lblLimitOut;
        private System.Windows.Forms.NumericUpDown numLimitOut_Min;
        private System.Windows.Forms.PictureBox pbShowAdv;
        private System.Windows.Forms.LinkLabel linkShowAdv;
        private System.Windows.Forms.Panel pnlMainsV_IM;
        private System.Windows.Forms.NumericUpDown numMainsV_IM;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Panel pnlEngUnits_IM;
        private System.Windows.Forms.TextBox txtEngUnits_IM;
        private System.Windows.Forms.Label lblEngUnitsText;
        private System.Windows.Forms.Panel pnlFlowRateInput;
        private System.Windows.Forms.CheckBox chkFlowRateInput;
        private System.Windows.Forms.Panel pnlResetVal_IM;
        public System.Windows.Forms.NumericUpDown numResetValIMs;
        private System.Windows.Forms.Button btnResetVal_IM;
        private System.Windows.Forms.Label lblResetValIMs;
        private System.Windows.Forms.Panel pnlChanName_IM;
        private System.Windows.Forms.TextBox txtChanName;
        private System.Windows.Forms.Label lblChanName;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.NumericUpDown numOutFull_AO;
        private System.Windows.Forms.NumericUpDown numOutZero_AO;
        private System.Windows.Forms.NumericUpDown numInFull_AO;
        private System.Windows.Forms.NumericUpDown numInZero_AO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlOutputUnderBar;
        private System.Windows.Forms.Panel pnlInputType;
        private System.Windows.Forms.ComboBox cmbInputType;
        private System.Windows.Forms.Label lblInputType;
        private System.Windows.Forms.Panel pnlFilterTime_IM;
        private System.Windows.Forms.Label lblFilterTimeSec;
        private System.Windows.Forms.NumericUpDown numFilterTime;
        private System.Windows.Forms.Label lblFilterTime;
        private System.Windows.Forms.Panel pnlBrightness;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TrackBar tbarBrightness;
        private System.Windows.Forms.Label lblBrightnessTitle;
        private System.Windows.Forms.Panel pnlAutoRanging;
        private System.Windows.Forms.Panel pnlAutoRangingEnabled;
        private System.Windows.Forms.Label lblAutoRangingDesc;
        private System.Windows.Forms.Panel pnlScalingOffset_Content;
        private System.Windows.Forms.Panel pnlEngUnits_FlowRate;
        private System.Windows.Forms.ComboBox cmbEngUnits_Rate;
        private System.Windows.Forms.ComboBox cmbEngUnits_Unit;
        private System.Windows.Forms.Label lblEngUnitsFlow;
        private System.Windows.Forms.Label lblEngUnitsFlowSlash;
        private System.Windows.Forms.Panel pnlEngUnits_Current_IM;
        private System.Windows.Forms.ComboBox cmbEngUnits_Current_IM;
        private System.Windows.Forms.Label lblEngUnitsDropdown;
        private System.Windows.Forms.Panel pnlCurrentValue;
        public System.Windows.Forms.Label lblCurrentValue;
        private System.Windows.Forms.Label label1;
    }
}
