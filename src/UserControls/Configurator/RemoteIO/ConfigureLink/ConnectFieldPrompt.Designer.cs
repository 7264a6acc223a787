namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    partial class ConnectFieldPrompt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectFieldPrompt));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlConnect = new System.Windows.Forms.Panel();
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
            this.lblDescription.Size = new System.Drawing.Size(490, 150);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Connect the programming cable to the Field unit.";
            // 
            // pnlConnect
            // 
            this.pnlConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlConnect.BackgroundImage")));
            this.pnlConnect.Location = new System.Drawing.Point(446, 276);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Size = new System.Drawing.Size(77, 36);
            this.pnlConnect.TabIndex = 2;
            this.pnlConnect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlConnect_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new System.Drawing.Point(10, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(86, 36);
            this.pnlCancel.TabIndex = 3;
            this.pnlCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // ConnectFieldPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlConnect);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ConnectFieldPrompt";
            this.Size = new System.Drawing.Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Panel pnlConnect;
        private System.Windows.Forms.Panel pnlCancel;
        public System.Windows.Forms.Panel pnlTitle;
    }
}
