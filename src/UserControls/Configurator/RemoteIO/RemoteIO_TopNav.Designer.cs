namespace WorkBench.UserControls.Configurator.RemoteIO
{
    partial class RemoteIO_TopNav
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
            this.pnl_Setup = new System.Windows.Forms.Panel();
            this.lblSetup = new System.Windows.Forms.Label();
            this.pnl_IOStatus = new System.Windows.Forms.Panel();
            this.lblIOStatus = new System.Windows.Forms.Label();
            this.pnl_Setup.SuspendLayout();
            this.pnl_IOStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Setup
            // 
            this.pnl_Setup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl_Setup.Controls.Add(this.lblSetup);
            this.pnl_Setup.Location = new System.Drawing.Point(20, 8);
            this.pnl_Setup.Name = "pnl_Setup";
            this.pnl_Setup.Size = new System.Drawing.Size(126, 27);
            this.pnl_Setup.TabIndex = 0;
            // 
            // lblSetup
            // 
            this.lblSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSetup.Name = "lblSetup";
            this.lblSetup.Text = "Remote I/O Setup";
            this.lblSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_IOStatus
            // 
            this.pnl_IOStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl_IOStatus.Controls.Add(this.lblIOStatus);
            this.pnl_IOStatus.Location = new System.Drawing.Point(156, 8);
            this.pnl_IOStatus.Name = "pnl_IOStatus";
            this.pnl_IOStatus.Size = new System.Drawing.Size(95, 27);
            this.pnl_IOStatus.TabIndex = 1;
            this.pnl_IOStatus.Visible = false;
            // 
            // lblIOStatus
            // 
            this.lblIOStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIOStatus.Name = "lblIOStatus";
            this.lblIOStatus.Text = "I/O Status";
            this.lblIOStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RemoteIO_TopNav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_IOStatus);
            this.Controls.Add(this.pnl_Setup);
            this.Name = "RemoteIO_TopNav";
            this.Size = new System.Drawing.Size(581, 35);
            this.pnl_Setup.ResumeLayout(false);
            this.pnl_IOStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnl_Setup;
        private System.Windows.Forms.Label lblSetup;
        public System.Windows.Forms.Panel pnl_IOStatus;
        private System.Windows.Forms.Label lblIOStatus;
    }
}
