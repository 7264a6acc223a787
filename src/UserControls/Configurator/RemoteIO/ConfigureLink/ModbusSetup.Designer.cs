namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    partial class ModbusSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusSetup));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblBaud = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblTxDelay = new System.Windows.Forms.Label();
            this.cmbTxDelay = new System.Windows.Forms.ComboBox();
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
            this.lblDescription.Text = "Settings of the RS485 port that links the Control Room unit to the Field unit. Both units take the same settings.";
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(20, 113);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Text = "Baud rate";
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
            this.cmbBaud.Location = new System.Drawing.Point(130, 110);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(100, 21);
            this.cmbBaud.TabIndex = 2;
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new System.Drawing.Point(20, 143);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Text = "Data bits";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.Items.AddRange(new object[] { "8", "7" });
            this.cmbDataBits.Location = new System.Drawing.Point(130, 140);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(100, 21);
            this.cmbDataBits.TabIndex = 3;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(20, 173);
            this.lblParity.Name = "lblParity";
            this.lblParity.Text = "Parity";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cmbParity.Location = new System.Drawing.Point(130, 170);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(100, 21);
            this.cmbParity.TabIndex = 4;
            // 
            // lblTxDelay
            // 
            this.lblTxDelay.AutoSize = true;
            this.lblTxDelay.Location = new System.Drawing.Point(20, 203);
            this.lblTxDelay.Name = "lblTxDelay";
            this.lblTxDelay.Text = "Transmit delay";
            // 
            // cmbTxDelay
            // 
            this.cmbTxDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxDelay.Items.AddRange(new object[] { "2ms", "20ms", "50ms", "100ms" });
            this.cmbTxDelay.Location = new System.Drawing.Point(130, 200);
            this.cmbTxDelay.Name = "cmbTxDelay";
            this.cmbTxDelay.Size = new System.Drawing.Size(100, 21);
            this.cmbTxDelay.TabIndex = 5;
            // 
            // pnlNext
            // 
            this.pnlNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new System.Drawing.Point(446, 276);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(77, 36);
            this.pnlNext.TabIndex = 6;
            this.pnlNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlNext_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new System.Drawing.Point(10, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(86, 36);
            this.pnlCancel.TabIndex = 7;
            this.pnlCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // ModbusSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.lblBaud);
            this.Controls.Add(this.cmbBaud);
            this.Controls.Add(this.lblDataBits);
            this.Controls.Add(this.cmbDataBits);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.lblTxDelay);
            this.Controls.Add(this.cmbTxDelay);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ModbusSetup";
            this.Size = new System.Drawing.Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.ComboBox cmbDataBits;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblTxDelay;
        private System.Windows.Forms.ComboBox cmbTxDelay;
        private System.Windows.Forms.Panel pnlNext;
        private System.Windows.Forms.Panel pnlCancel;
        public System.Windows.Forms.Panel pnlTitle;
    }
}
