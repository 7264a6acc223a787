namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    partial class CloudLANSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudLANSettings));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.radStatic = new System.Windows.Forms.RadioButton();
            this.radDHCP = new System.Windows.Forms.RadioButton();
            this.lblIP = new System.Windows.Forms.Label();
            this.mskIP = new System.Windows.Forms.MaskedTextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.mskGateway = new System.Windows.Forms.MaskedTextBox();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.mskSubnet = new System.Windows.Forms.MaskedTextBox();
            this.lblFieldIP = new System.Windows.Forms.Label();
            this.mskFieldIP = new System.Windows.Forms.MaskedTextBox();
            this.pnlNext = new System.Windows.Forms.Panel();
            this.pnlCancel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new System.Drawing.Point(23, 20);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(333, 29);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 63);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(490, 30);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Network settings of the Control Room unit, and the IP address the Field unit will take.";
            // 
            // radStatic
            // 
            this.radStatic.AutoSize = true;
            this.radStatic.Checked = true;
            this.radStatic.Location = new System.Drawing.Point(23, 100);
            this.radStatic.Name = "radStatic";
            this.radStatic.TabIndex = 2;
            this.radStatic.TabStop = true;
            this.radStatic.Text = "Static IP address";
            this.radStatic.CheckedChanged += new System.EventHandler(this.radStatic_CheckedChanged);
            // 
            // radDHCP
            // 
            this.radDHCP.AutoSize = true;
            this.radDHCP.Location = new System.Drawing.Point(150, 100);
            this.radDHCP.Name = "radDHCP";
            this.radDHCP.TabIndex = 3;
            this.radDHCP.Text = "Obtain an IP address automatically (DHCP)";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(20, 133);
            this.lblIP.Name = "lblIP";
            this.lblIP.Text = "IP address";
            // 
            // mskIP
            // 
            this.mskIP.Location = new System.Drawing.Point(150, 130);
            this.mskIP.Mask = "000.000.000.000";
            this.mskIP.Name = "mskIP";
            this.mskIP.Size = new System.Drawing.Size(110, 20);
            this.mskIP.TabIndex = 4;
            this.mskIP.Validating += new System.ComponentModel.CancelEventHandler(this.MaskedIP_Validating);
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(20, 163);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Text = "Default gateway";
            // 
            // mskGateway
            // 
            this.mskGateway.Location = new System.Drawing.Point(150, 160);
            this.mskGateway.Mask = "000.000.000.000";
            this.mskGateway.Name = "mskGateway";
            this.mskGateway.Size = new System.Drawing.Size(110, 20);
            this.mskGateway.TabIndex = 5;
            this.mskGateway.Validating += new System.ComponentModel.CancelEventHandler(this.MaskedIP_Validating);
            // 
            // lblSubnet
            // 
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Location = new System.Drawing.Point(20, 193);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Text = "Subnet mask";
            // 
            // mskSubnet
            // 
            this.mskSubnet.Location = new System.Drawing.Point(150, 190);
            this.mskSubnet.Mask = "000.000.000.000";
            this.mskSubnet.Name = "mskSubnet";
            this.mskSubnet.Size = new System.Drawing.Size(110, 20);
            this.mskSubnet.TabIndex = 6;
            this.mskSubnet.Validating += new System.ComponentModel.CancelEventHandler(this.MaskedIP_Validating);
            // 
            // lblFieldIP
            // 
            this.lblFieldIP.AutoSize = true;
            this.lblFieldIP.Location = new System.Drawing.Point(20, 233);
            this.lblFieldIP.Name = "lblFieldIP";
            this.lblFieldIP.Text = "Field unit IP address";
            // 
            // mskFieldIP
            // 
            this.mskFieldIP.Location = new System.Drawing.Point(150, 230);
            this.mskFieldIP.Mask = "000.000.000.000";
            this.mskFieldIP.Name = "mskFieldIP";
            this.mskFieldIP.Size = new System.Drawing.Size(110, 20);
            this.mskFieldIP.TabIndex = 7;
            this.mskFieldIP.Validating += new System.ComponentModel.CancelEventHandler(this.MaskedIP_Validating);
            // 
            // pnlNext
            // 
            this.pnlNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new System.Drawing.Point(446, 276);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(77, 36);
            this.pnlNext.TabIndex = 8;
            this.pnlNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlNext_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new System.Drawing.Point(10, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(86, 36);
            this.pnlCancel.TabIndex = 9;
            this.pnlCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // CloudLANSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.mskIP);
            this.Controls.Add(this.lblGateway);
            this.Controls.Add(this.mskGateway);
            this.Controls.Add(this.lblSubnet);
            this.Controls.Add(this.mskSubnet);
            this.Controls.Add(this.lblFieldIP);
            this.Controls.Add(this.mskFieldIP);
            this.Controls.Add(this.radDHCP);
            this.Controls.Add(this.radStatic);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "CloudLANSettings";
            this.Size = new System.Drawing.Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.RadioButton radStatic;
        private System.Windows.Forms.RadioButton radDHCP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.MaskedTextBox mskIP;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.MaskedTextBox mskGateway;
        private System.Windows.Forms.Label lblSubnet;
        private System.Windows.Forms.MaskedTextBox mskSubnet;
        private System.Windows.Forms.Label lblFieldIP;
        private System.Windows.Forms.MaskedTextBox mskFieldIP;
        private System.Windows.Forms.Panel pnlNext;
        private System.Windows.Forms.Panel pnlCancel;
        public System.Windows.Forms.Panel pnlTitle;
    }
}
