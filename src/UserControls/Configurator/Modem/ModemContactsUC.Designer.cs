namespace WorkBench.UserControls.Configurator.Modem
{
    partial class ModemContactsUC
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
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // txtSMS1..8 and txtEmail1..8, with their labels
            // 
            for (int i = 0; i < 8; i++)
            {
                System.Windows.Forms.Label lblSMS = new System.Windows.Forms.Label();
                lblSMS.AutoSize = true;
                lblSMS.Location = new System.Drawing.Point(20, 23 + 26 * i);
                lblSMS.Name = "lblSMS" + (i + 1);
                lblSMS.Text = "SMS Number " + (i + 1);
                this.txtSMS[i] = new System.Windows.Forms.TextBox();
                this.txtSMS[i].Location = new System.Drawing.Point(170, 20 + 26 * i);
                this.txtSMS[i].MaxLength = 30;
                this.txtSMS[i].Name = "txtSMS" + (i + 1);
                this.txtSMS[i].Size = new System.Drawing.Size(200, 20);
                this.txtSMS[i].TabIndex = i + 1;
                this.txtSMS[i].TextChanged += new System.EventHandler(this.Value_Changed);
                this.Controls.Add(lblSMS);
                this.Controls.Add(this.txtSMS[i]);

                System.Windows.Forms.Label lblEmail = new System.Windows.Forms.Label();
                lblEmail.AutoSize = true;
                lblEmail.Location = new System.Drawing.Point(20, 3 + 26 * i);
                lblEmail.Name = "lblEmail" + (i + 1);
                lblEmail.Text = "E-mail " + (i + 1);
                this.txtEmail[i] = new System.Windows.Forms.TextBox();
                this.txtEmail[i].Location = new System.Drawing.Point(170, 26 * i);
                this.txtEmail[i].MaxLength = 62;
                this.txtEmail[i].Name = "txtEmail" + (i + 1);
                this.txtEmail[i].Size = new System.Drawing.Size(200, 20);
                this.txtEmail[i].TabIndex = i + 1;
                this.txtEmail[i].TextChanged += new System.EventHandler(this.Value_Changed);
                this.pnlEmail.Controls.Add(lblEmail);
                this.pnlEmail.Controls.Add(this.txtEmail[i]);
            }
            // 
            // pnlEmail
            // 
            this.pnlEmail.Location = new System.Drawing.Point(0, 244);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(476, 208);
            this.pnlEmail.TabIndex = 9;
            // 
            // ModemContactsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlEmail);
            this.Name = "ModemContactsUC";
            this.Size = new System.Drawing.Size(476, 460);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox[] txtSMS = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] txtEmail = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.Panel pnlEmail;
    }
}
