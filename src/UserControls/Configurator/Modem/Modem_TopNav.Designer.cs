namespace WorkBench.UserControls.Configurator.Modem
{
    partial class Modem_TopNav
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modem_TopNav));
            this.pnlTab_DynDNS = new System.Windows.Forms.Panel();
            this.pnlTab_Modem = new System.Windows.Forms.Panel();
            this.pnlTab_Contacts = new System.Windows.Forms.Panel();
            this.pnlTab_Alerts = new System.Windows.Forms.Panel();
            this.pnlTab_DataLogEmail = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlTab_DynDNS
            // 
            this.pnlTab_DynDNS.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab_DynDNS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTab_DynDNS.BackgroundImage")));
            this.pnlTab_DynDNS.Location = new System.Drawing.Point(115, 8);
            this.pnlTab_DynDNS.Name = "pnlTab_DynDNS";
            this.pnlTab_DynDNS.Size = new System.Drawing.Size(126, 27);
            this.pnlTab_DynDNS.TabIndex = 4;
            this.pnlTab_DynDNS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTab_DynDNS_MouseClick);
            // 
            // pnlTab_Modem
            // 
            this.pnlTab_Modem.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab_Modem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTab_Modem.BackgroundImage")));
            this.pnlTab_Modem.Location = new System.Drawing.Point(20, 8);
            this.pnlTab_Modem.Name = "pnlTab_Modem";
            this.pnlTab_Modem.Size = new System.Drawing.Size(89, 27);
            this.pnlTab_Modem.TabIndex = 3;
            this.pnlTab_Modem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTab_Modem_MouseClick);
            // 
            // pnlTab_Contacts
            // 
            this.pnlTab_Contacts.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab_Contacts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTab_Contacts.BackgroundImage")));
            this.pnlTab_Contacts.Location = new System.Drawing.Point(247, 8);
            this.pnlTab_Contacts.Name = "pnlTab_Contacts";
            this.pnlTab_Contacts.Size = new System.Drawing.Size(95, 27);
            this.pnlTab_Contacts.TabIndex = 5;
            this.pnlTab_Contacts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTab_Contacts_MouseClick);
            // 
            // pnlTab_Alerts
            // 
            this.pnlTab_Alerts.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab_Alerts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTab_Alerts.BackgroundImage")));
            this.pnlTab_Alerts.Location = new System.Drawing.Point(348, 8);
            this.pnlTab_Alerts.Name = "pnlTab_Alerts";
            this.pnlTab_Alerts.Size = new System.Drawing.Size(72, 27);
            this.pnlTab_Alerts.TabIndex = 6;
            this.pnlTab_Alerts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTab_Alerts_MouseClick);
            // 
            // pnlTab_DataLogEmail
            // 
            this.pnlTab_DataLogEmail.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab_DataLogEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTab_DataLogEmail.BackgroundImage")));
            this.pnlTab_DataLogEmail.Location = new System.Drawing.Point(426, 8);
            this.pnlTab_DataLogEmail.Name = "pnlTab_DataLogEmail";
            this.pnlTab_DataLogEmail.Size = new System.Drawing.Size(137, 27);
            this.pnlTab_DataLogEmail.TabIndex = 7;
            this.pnlTab_DataLogEmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTab_DataLogEmail_MouseClick);
            // 
            // Modem_TopNav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTab_DataLogEmail);
            this.Controls.Add(this.pnlTab_Alerts);
            this.Controls.Add(this.pnlTab_Contacts);
            this.Controls.Add(this.pnlTab_DynDNS);
            this.Controls.Add(this.pnlTab_Modem);
            this.Name = "Modem_TopNav";
            this.Size = new System.Drawing.Size(581, 35);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel pnlTab_DynDNS;
        private System.Windows.Forms.Panel pnlTab_Modem;
        public System.Windows.Forms.Panel pnlTab_Contacts;
        public System.Windows.Forms.Panel pnlTab_Alerts;
        public System.Windows.Forms.Panel pnlTab_DataLogEmail;
    }
}
