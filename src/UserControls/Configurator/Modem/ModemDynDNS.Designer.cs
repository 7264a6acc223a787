namespace WorkBench.UserControls.Configurator.Modem
{
    partial class ModemDynDNS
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
            this.lblServiceProv = new System.Windows.Forms.Label();
            this.cmbServiceProv = new System.Windows.Forms.ComboBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblServiceProv
            // 
            this.lblServiceProv.AutoSize = true;
            this.lblServiceProv.Location = new System.Drawing.Point(20, 23);
            this.lblServiceProv.Name = "lblServiceProv";
            this.lblServiceProv.Text = "Service Provider";
            // 
            // cmbServiceProv
            // 
            this.cmbServiceProv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServiceProv.Items.AddRange(new object[] {
            "dynupdate.no-ip.com"});
            this.cmbServiceProv.Location = new System.Drawing.Point(170, 20);
            this.cmbServiceProv.Name = "cmbServiceProv";
            this.cmbServiceProv.Size = new System.Drawing.Size(200, 21);
            this.cmbServiceProv.TabIndex = 1;
            this.cmbServiceProv.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(20, 51);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Text = "Host Name";
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(170, 48);
            this.txtHostName.MaxLength = 62;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(200, 20);
            this.txtHostName.TabIndex = 2;
            this.txtHostName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(20, 79);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(170, 76);
            this.txtUserName.MaxLength = 22;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(200, 20);
            this.txtUserName.TabIndex = 3;
            this.txtUserName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 107);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(170, 104);
            this.txtPassword.MaxLength = 22;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // ModemDynDNS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblServiceProv);
            this.Controls.Add(this.cmbServiceProv);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Name = "ModemDynDNS";
            this.Size = new System.Drawing.Size(476, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblServiceProv;
        private System.Windows.Forms.ComboBox cmbServiceProv;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
