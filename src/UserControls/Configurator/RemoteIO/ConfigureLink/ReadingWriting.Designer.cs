namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    partial class ReadingWriting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadingWriting));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pbarBusy = new System.Windows.Forms.ProgressBar();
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
            this.lblDescription.Size = new System.Drawing.Size(490, 60);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Please wait.";
            // 
            // pbarBusy
            // 
            this.pbarBusy.Location = new System.Drawing.Point(23, 150);
            this.pbarBusy.Name = "pbarBusy";
            this.pbarBusy.Size = new System.Drawing.Size(488, 20);
            this.pbarBusy.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbarBusy.TabIndex = 2;
            // 
            // ReadingWriting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbarBusy);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTitle);
            this.Name = "ReadingWriting";
            this.Size = new System.Drawing.Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ProgressBar pbarBusy;
        public System.Windows.Forms.Panel pnlTitle;
    }
}
