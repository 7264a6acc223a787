namespace WorkBench.UserControls.Configurator
{
    partial class ModemUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModemUC));
            this.numShutdownIntv_GSM = new System.Windows.Forms.NumericUpDown();
            this.numDevID_GSM = new System.Windows.Forms.NumericUpDown();
            this.lblDevID = new System.Windows.Forms.Label();
            this.lblShutdownIntv = new System.Windows.Forms.Label();
            this.lblMobileServiceProv = new System.Windows.Forms.Label();
            this.txtMaintPh_GSM = new System.Windows.Forms.TextBox();
            this.lblMaintPhNum = new System.Windows.Forms.Label();
            this.txtMyIP_GSM = new System.Windows.Forms.TextBox();
            this.txtSiteName_GSM = new System.Windows.Forms.TextBox();
            this.lblMyIP = new System.Windows.Forms.Label();
            this.txtMaintEmail_GSM = new System.Windows.Forms.TextBox();
            this.lblMaintEmail = new System.Windows.Forms.Label();
            this.txtCompanyName_GSM = new System.Windows.Forms.TextBox();
            this.txtModemPhNum_GSM = new System.Windows.Forms.TextBox();
            this.lblModemPhNum = new System.Windows.Forms.Label();
            this.txtMaintIP_GSM = new System.Windows.Forms.TextBox();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.lblMaintIP = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.cmbServiceProviders = new System.Windows.Forms.ComboBox();
            this.pnlOldControls = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbApplication = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlAppDiagram = new System.Windows.Forms.Panel();
            this.pnlSignalStrengthBG = new System.Windows.Forms.Panel();
            this.pnlDNSStatus = new System.Windows.Forms.Panel();
            this.pbDNSRetry = new System.Windows.Forms.PictureBox();
            this.pnlSignalStrength = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlModemAppUnderbar = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlModemSetupUnderbar = new System.Windows.Forms.Panel();
            this.pnlSetupControls = new System.Windows.Forms.Panel();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numShutdownIntv_GSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevID_GSM)).BeginInit();
            this.pnlOldControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlSignalStrengthBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDNSRetry)).BeginInit();
            this.pnlSetupControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // numShutdownIntv_GSM
            // 
            this.numShutdownIntv_GSM.Location = new System.Drawing.Point(148, 81);
            this.numShutdownIntv_GSM.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numShutdownIntv_GSM.Name = "numShutdownIntv_GSM";
            this.numShutdownIntv_GSM.Size = new System.Drawing.Size(161, 20);
            this.numShutdownIntv_GSM.TabIndex = 8;
            this.numShutdownIntv_GSM.ValueChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.numShutdownIntv_GSM.Click += new System.EventHandler(this.ShutdownIntv_Click);
            this.numShutdownIntv_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // numDevID_GSM
            // 
            this.numDevID_GSM.Location = new System.Drawing.Point(139, 29);
            this.numDevID_GSM.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numDevID_GSM.Name = "numDevID_GSM";
            this.numDevID_GSM.Size = new System.Drawing.Size(161, 20);
            this.numDevID_GSM.TabIndex = 6;
            this.numDevID_GSM.ValueChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.numDevID_GSM.Click += new System.EventHandler(this.DevID_Click);
            this.numDevID_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(11, 31);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(55, 13);
            this.lblDevID.TabIndex = 1;
            this.lblDevID.Text = "Device ID";
            this.lblDevID.Click += new System.EventHandler(this.DevID_Click);
            // 
            // lblShutdownIntv
            // 
            this.lblShutdownIntv.AutoSize = true;
            this.lblShutdownIntv.Location = new System.Drawing.Point(20, 83);
            this.lblShutdownIntv.Name = "lblShutdownIntv";
            this.lblShutdownIntv.Size = new System.Drawing.Size(93, 13);
            this.lblShutdownIntv.TabIndex = 3;
            this.lblShutdownIntv.Text = "Shutdown Interval";
            this.lblShutdownIntv.Click += new System.EventHandler(this.ShutdownIntv_Click);
            // 
            // lblMobileServiceProv
            // 
            this.lblMobileServiceProv.AutoSize = true;
            this.lblMobileServiceProv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileServiceProv.Location = new System.Drawing.Point(14, 68);
            this.lblMobileServiceProv.Name = "lblMobileServiceProv";
            this.lblMobileServiceProv.Size = new System.Drawing.Size(119, 13);
            this.lblMobileServiceProv.TabIndex = 7;
            this.lblMobileServiceProv.Text = "Mobile Service Provider";
            this.lblMobileServiceProv.Click += new System.EventHandler(this.ServiceProviders_Click);
            // 
            // txtMaintPh_GSM
            // 
            this.txtMaintPh_GSM.Location = new System.Drawing.Point(148, 53);
            this.txtMaintPh_GSM.MaxLength = 62;
            this.txtMaintPh_GSM.Name = "txtMaintPh_GSM";
            this.txtMaintPh_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMaintPh_GSM.TabIndex = 47;
            this.txtMaintPh_GSM.Click += new System.EventHandler(this.MaintPhNum_Click);
            this.txtMaintPh_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMaintPh_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblMaintPhNum
            // 
            this.lblMaintPhNum.AutoSize = true;
            this.lblMaintPhNum.Location = new System.Drawing.Point(20, 56);
            this.lblMaintPhNum.Name = "lblMaintPhNum";
            this.lblMaintPhNum.Size = new System.Drawing.Size(105, 13);
            this.lblMaintPhNum.TabIndex = 46;
            this.lblMaintPhNum.Text = "Maintenance Ph No.";
            this.lblMaintPhNum.Click += new System.EventHandler(this.MaintPhNum_Click);
            // 
            // txtMyIP_GSM
            // 
            this.txtMyIP_GSM.Location = new System.Drawing.Point(148, 109);
            this.txtMyIP_GSM.MaxLength = 30;
            this.txtMyIP_GSM.Name = "txtMyIP_GSM";
            this.txtMyIP_GSM.ReadOnly = true;
            this.txtMyIP_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMyIP_GSM.TabIndex = 27;
            this.txtMyIP_GSM.Click += new System.EventHandler(this.MyIP_Click);
            this.txtMyIP_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMyIP_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // txtSiteName_GSM
            // 
            this.txtSiteName_GSM.Location = new System.Drawing.Point(139, 3);
            this.txtSiteName_GSM.MaxLength = 30;
            this.txtSiteName_GSM.Name = "txtSiteName_GSM";
            this.txtSiteName_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtSiteName_GSM.TabIndex = 17;
            this.txtSiteName_GSM.Click += new System.EventHandler(this.SiteName_Click);
            this.txtSiteName_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtSiteName_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblMyIP
            // 
            this.lblMyIP.AutoSize = true;
            this.lblMyIP.Location = new System.Drawing.Point(20, 112);
            this.lblMyIP.Name = "lblMyIP";
            this.lblMyIP.Size = new System.Drawing.Size(34, 13);
            this.lblMyIP.TabIndex = 25;
            this.lblMyIP.Text = "My IP";
            this.lblMyIP.Click += new System.EventHandler(this.MyIP_Click);
            // 
            // txtMaintEmail_GSM
            // 
            this.txtMaintEmail_GSM.Location = new System.Drawing.Point(148, 27);
            this.txtMaintEmail_GSM.MaxLength = 62;
            this.txtMaintEmail_GSM.Name = "txtMaintEmail_GSM";
            this.txtMaintEmail_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMaintEmail_GSM.TabIndex = 45;
            this.txtMaintEmail_GSM.Click += new System.EventHandler(this.MaintEmail_Click);
            this.txtMaintEmail_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMaintEmail_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblMaintEmail
            // 
            this.lblMaintEmail.AutoSize = true;
            this.lblMaintEmail.Location = new System.Drawing.Point(20, 30);
            this.lblMaintEmail.Name = "lblMaintEmail";
            this.lblMaintEmail.Size = new System.Drawing.Size(97, 13);
            this.lblMaintEmail.TabIndex = 44;
            this.lblMaintEmail.Text = "Maintenance Email";
            this.lblMaintEmail.Click += new System.EventHandler(this.MaintEmail_Click);
            // 
            // txtCompanyName_GSM
            // 
            this.txtCompanyName_GSM.Location = new System.Drawing.Point(139, 2);
            this.txtCompanyName_GSM.MaxLength = 30;
            this.txtCompanyName_GSM.Name = "txtCompanyName_GSM";
            this.txtCompanyName_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtCompanyName_GSM.TabIndex = 14;
            this.txtCompanyName_GSM.Click += new System.EventHandler(this.CompanyName_Click);
            this.txtCompanyName_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtCompanyName_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // txtModemPhNum_GSM
            // 
            this.txtModemPhNum_GSM.Location = new System.Drawing.Point(142, 92);
            this.txtModemPhNum_GSM.MaxLength = 30;
            this.txtModemPhNum_GSM.Name = "txtModemPhNum_GSM";
            this.txtModemPhNum_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtModemPhNum_GSM.TabIndex = 12;
            this.txtModemPhNum_GSM.Click += new System.EventHandler(this.ModemPhNum_Click);
            this.txtModemPhNum_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtModemPhNum_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblModemPhNum
            // 
            this.lblModemPhNum.AutoSize = true;
            this.lblModemPhNum.Location = new System.Drawing.Point(14, 95);
            this.lblModemPhNum.Name = "lblModemPhNum";
            this.lblModemPhNum.Size = new System.Drawing.Size(78, 13);
            this.lblModemPhNum.TabIndex = 10;
            this.lblModemPhNum.Text = "Modem Ph No.";
            this.lblModemPhNum.Click += new System.EventHandler(this.ModemPhNum_Click);
            // 
            // txtMaintIP_GSM
            // 
            this.txtMaintIP_GSM.Location = new System.Drawing.Point(148, 3);
            this.txtMaintIP_GSM.MaxLength = 30;
            this.txtMaintIP_GSM.Name = "txtMaintIP_GSM";
            this.txtMaintIP_GSM.Size = new System.Drawing.Size(161, 20);
            this.txtMaintIP_GSM.TabIndex = 20;
            this.txtMaintIP_GSM.Click += new System.EventHandler(this.MaintIP_Click);
            this.txtMaintIP_GSM.TextChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.txtMaintIP_GSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenModem_KeyDown);
            // 
            // lblSiteName
            // 
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Location = new System.Drawing.Point(11, 6);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(56, 13);
            this.lblSiteName.TabIndex = 9;
            this.lblSiteName.Text = "Site Name";
            this.lblSiteName.Click += new System.EventHandler(this.SiteName_Click);
            // 
            // lblMaintIP
            // 
            this.lblMaintIP.AutoSize = true;
            this.lblMaintIP.Location = new System.Drawing.Point(20, 6);
            this.lblMaintIP.Name = "lblMaintIP";
            this.lblMaintIP.Size = new System.Drawing.Size(82, 13);
            this.lblMaintIP.TabIndex = 18;
            this.lblMaintIP.Text = "Maintenance IP";
            this.lblMaintIP.Click += new System.EventHandler(this.MaintIP_Click);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(11, 5);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(82, 13);
            this.lblCompanyName.TabIndex = 6;
            this.lblCompanyName.Text = "Company Name";
            this.lblCompanyName.Click += new System.EventHandler(this.CompanyName_Click);
            // 
            // cmbServiceProviders
            // 
            this.cmbServiceProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServiceProviders.FormattingEnabled = true;
            this.cmbServiceProviders.Location = new System.Drawing.Point(142, 65);
            this.cmbServiceProviders.Name = "cmbServiceProviders";
            this.cmbServiceProviders.Size = new System.Drawing.Size(161, 21);
            this.cmbServiceProviders.TabIndex = 48;
            this.cmbServiceProviders.SelectedIndexChanged += new System.EventHandler(this.GenModem_ValueOrTextChanged);
            this.cmbServiceProviders.Click += new System.EventHandler(this.ServiceProviders_Click);
            // 
            // pnlOldControls
            // 
            this.pnlOldControls.Controls.Add(this.txtMaintIP_GSM);
            this.pnlOldControls.Controls.Add(this.lblMaintIP);
            this.pnlOldControls.Controls.Add(this.lblMaintEmail);
            this.pnlOldControls.Controls.Add(this.numShutdownIntv_GSM);
            this.pnlOldControls.Controls.Add(this.txtMaintEmail_GSM);
            this.pnlOldControls.Controls.Add(this.txtMaintPh_GSM);
            this.pnlOldControls.Controls.Add(this.lblMyIP);
            this.pnlOldControls.Controls.Add(this.txtMyIP_GSM);
            this.pnlOldControls.Controls.Add(this.lblMaintPhNum);
            this.pnlOldControls.Controls.Add(this.lblShutdownIntv);
            this.pnlOldControls.Location = new System.Drawing.Point(6, 558);
            this.pnlOldControls.Name = "pnlOldControls";
            this.pnlOldControls.Size = new System.Drawing.Size(360, 136);
            this.pnlOldControls.TabIndex = 49;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSiteName_GSM);
            this.panel1.Controls.Add(this.lblSiteName);
            this.panel1.Controls.Add(this.lblDevID);
            this.panel1.Controls.Add(this.numDevID_GSM);
            this.panel1.Location = new System.Drawing.Point(3, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 54);
            this.panel1.TabIndex = 50;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtCompanyName_GSM);
            this.panel2.Controls.Add(this.lblCompanyName);
            this.panel2.Location = new System.Drawing.Point(3, 118);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(317, 26);
            this.panel2.TabIndex = 51;
            // 
            // cmbApplication
            // 
            this.cmbApplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApplication.FormattingEnabled = true;
            this.cmbApplication.Items.AddRange(new object[] {
            "Remote Access",
            "SMS Alerts",
            "SMS/Email Alerts + Data Log"});
            this.cmbApplication.Location = new System.Drawing.Point(145, 89);
            this.cmbApplication.Name = "cmbApplication";
            this.cmbApplication.Size = new System.Drawing.Size(161, 21);
            this.cmbApplication.TabIndex = 53;
            this.cmbApplication.SelectedIndexChanged += new System.EventHandler(this.cmbApplication_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Application";
            // 
            // pnlAppDiagram
            // 
            this.pnlAppDiagram.Location = new System.Drawing.Point(20, 118);
            this.pnlAppDiagram.Name = "pnlAppDiagram";
            this.pnlAppDiagram.Size = new System.Drawing.Size(435, 188);
            this.pnlAppDiagram.TabIndex = 54;
            // 
            // pnlSignalStrengthBG
            // 
            this.pnlSignalStrengthBG.BackColor = System.Drawing.Color.LightGray;
            this.pnlSignalStrengthBG.Controls.Add(this.pnlDNSStatus);
            this.pnlSignalStrengthBG.Controls.Add(this.pbDNSRetry);
            this.pnlSignalStrengthBG.Controls.Add(this.pnlSignalStrength);
            this.pnlSignalStrengthBG.Location = new System.Drawing.Point(20, 306);
            this.pnlSignalStrengthBG.Name = "pnlSignalStrengthBG";
            this.pnlSignalStrengthBG.Size = new System.Drawing.Size(435, 31);
            this.pnlSignalStrengthBG.TabIndex = 55;
            // 
            // pnlDNSStatus
            // 
            this.pnlDNSStatus.BackColor = System.Drawing.Color.Transparent;
            this.pnlDNSStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDNSStatus.BackgroundImage")));
            this.pnlDNSStatus.Location = new System.Drawing.Point(291, 9);
            this.pnlDNSStatus.Name = "pnlDNSStatus";
            this.pnlDNSStatus.Size = new System.Drawing.Size(139, 15);
            this.pnlDNSStatus.TabIndex = 59;
            // 
            // pbDNSRetry
            // 
            this.pbDNSRetry.BackColor = System.Drawing.Color.Transparent;
            this.pbDNSRetry.Image = ((System.Drawing.Image)(resources.GetObject("pbDNSRetry.Image")));
            this.pbDNSRetry.Location = new System.Drawing.Point(374, 6);
            this.pbDNSRetry.Name = "pbDNSRetry";
            this.pbDNSRetry.Size = new System.Drawing.Size(56, 20);
            this.pbDNSRetry.TabIndex = 58;
            this.pbDNSRetry.TabStop = false;
            this.pbDNSRetry.Visible = false;
            this.pbDNSRetry.Click += new System.EventHandler(this.pbDNSRetry_Click);
            // 
            // pnlSignalStrength
            // 
            this.pnlSignalStrength.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignalStrength.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSignalStrength.BackgroundImage")));
            this.pnlSignalStrength.Location = new System.Drawing.Point(9, 9);
            this.pnlSignalStrength.Name = "pnlSignalStrength";
            this.pnlSignalStrength.Size = new System.Drawing.Size(245, 14);
            this.pnlSignalStrength.TabIndex = 57;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Location = new System.Drawing.Point(20, 55);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(137, 16);
            this.panel3.TabIndex = 56;
            // 
            // pnlModemAppUnderbar
            // 
            this.pnlModemAppUnderbar.BackColor = System.Drawing.Color.LightGray;
            this.pnlModemAppUnderbar.Location = new System.Drawing.Point(20, 78);
            this.pnlModemAppUnderbar.Name = "pnlModemAppUnderbar";
            this.pnlModemAppUnderbar.Size = new System.Drawing.Size(435, 1);
            this.pnlModemAppUnderbar.TabIndex = 57;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.Location = new System.Drawing.Point(17, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(98, 16);
            this.panel5.TabIndex = 58;
            // 
            // pnlModemSetupUnderbar
            // 
            this.pnlModemSetupUnderbar.BackColor = System.Drawing.Color.LightGray;
            this.pnlModemSetupUnderbar.Location = new System.Drawing.Point(17, 27);
            this.pnlModemSetupUnderbar.Name = "pnlModemSetupUnderbar";
            this.pnlModemSetupUnderbar.Size = new System.Drawing.Size(435, 1);
            this.pnlModemSetupUnderbar.TabIndex = 59;
            // 
            // pnlSetupControls
            // 
            this.pnlSetupControls.Controls.Add(this.cmbCountry);
            this.pnlSetupControls.Controls.Add(this.lblCountry);
            this.pnlSetupControls.Controls.Add(this.panel5);
            this.pnlSetupControls.Controls.Add(this.pnlModemSetupUnderbar);
            this.pnlSetupControls.Controls.Add(this.lblMobileServiceProv);
            this.pnlSetupControls.Controls.Add(this.lblModemPhNum);
            this.pnlSetupControls.Controls.Add(this.txtModemPhNum_GSM);
            this.pnlSetupControls.Controls.Add(this.cmbServiceProviders);
            this.pnlSetupControls.Controls.Add(this.panel1);
            this.pnlSetupControls.Controls.Add(this.panel2);
            this.pnlSetupControls.Location = new System.Drawing.Point(3, 345);
            this.pnlSetupControls.Name = "pnlSetupControls";
            this.pnlSetupControls.Size = new System.Drawing.Size(470, 207);
            this.pnlSetupControls.TabIndex = 60;
            // 
            // cmbCountry
            // 
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Items.AddRange(new object[] {
            "New Zealand",
            "Australia",
            "South Africa"});
            this.cmbCountry.Location = new System.Drawing.Point(142, 38);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(161, 21);
            this.cmbCountry.TabIndex = 61;
            this.cmbCountry.SelectedIndexChanged += new System.EventHandler(this.cmbCountry_SelectedIndexChanged);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.Location = new System.Drawing.Point(14, 41);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 60;
            this.lblCountry.Text = "Country";
            this.lblCountry.Click += new System.EventHandler(this.ServiceProviders_Click);
            // 
            // ModemUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlSetupControls);
            this.Controls.Add(this.pnlModemAppUnderbar);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlSignalStrengthBG);
            this.Controls.Add(this.cmbApplication);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlOldControls);
            this.Controls.Add(this.pnlAppDiagram);
            this.Name = "ModemUC";
            this.Size = new System.Drawing.Size(476, 697);
            ((System.ComponentModel.ISupportInitialize)(this.numShutdownIntv_GSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevID_GSM)).EndInit();
            this.pnlOldControls.ResumeLayout(false);
            this.pnlOldControls.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlSignalStrengthBG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDNSRetry)).EndInit();
            this.pnlSetupControls.ResumeLayout(false);
            this.pnlSetupControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numShutdownIntv_GSM;
        private System.Windows.Forms.NumericUpDown numDevID_GSM;
        private System.Windows.Forms.Label lblDevID;
        private System.Windows.Forms.Label lblShutdownIntv;
        private System.Windows.Forms.Label lblMobileServiceProv;
        private System.Windows.Forms.TextBox txtMaintPh_GSM;
        private System.Windows.Forms.Label lblMaintPhNum;
        private System.Windows.Forms.TextBox txtMyIP_GSM;
        private System.Windows.Forms.TextBox txtSiteName_GSM;
        private System.Windows.Forms.Label lblMyIP;
        private System.Windows.Forms.TextBox txtMaintEmail_GSM;
        private System.Windows.Forms.Label lblMaintEmail;
        private System.Windows.Forms.TextBox txtCompanyName_GSM;
        private System.Windows.Forms.TextBox txtModemPhNum_GSM;
        private System.Windows.Forms.Label lblModemPhNum;
        private System.Windows.Forms.TextBox txtMaintIP_GSM;
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.Label lblMaintIP;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.ComboBox cmbServiceProviders;
        private System.Windows.Forms.Panel pnlOldControls;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbApplication;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlAppDiagram;
        private System.Windows.Forms.Panel pnlSignalStrengthBG;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlSignalStrength;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlSetupControls;
        public System.Windows.Forms.Panel pnlModemAppUnderbar;
        public System.Windows.Forms.Panel pnlModemSetupUnderbar;
        private System.Windows.Forms.PictureBox pbDNSRetry;
        private System.Windows.Forms.Panel pnlDNSStatus;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.Label lblCountry;
    }
}
