namespace WorkBench.UserControls.Configurator.Modem
{
    partial class ModemAlertsUC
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
            this.chkSmsAlarmEnable = new System.Windows.Forms.CheckBox();
            this.chkEmailAlarmEnable = new System.Windows.Forms.CheckBox();
            this.lblSmsAttempts = new System.Windows.Forms.Label();
            this.numSmsAttempts = new System.Windows.Forms.NumericUpDown();
            this.lblSmsInterval = new System.Windows.Forms.Label();
            this.numSmsInterval = new System.Windows.Forms.NumericUpDown();
            this.lblStartOfDay = new System.Windows.Forms.Label();
            this.numStartOfDay = new System.Windows.Forms.NumericUpDown();
            this.lblEndOfDay = new System.Windows.Forms.Label();
            this.numEndOfDay = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // chkSmsAlarmEnable
            // 
            this.chkSmsAlarmEnable.AutoSize = true;
            this.chkSmsAlarmEnable.Location = new System.Drawing.Point(20, 20);
            this.chkSmsAlarmEnable.Name = "chkSmsAlarmEnable";
            this.chkSmsAlarmEnable.TabIndex = 1;
            this.chkSmsAlarmEnable.Text = "SMS Alerts";
            this.chkSmsAlarmEnable.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chkEmailAlarmEnable
            // 
            this.chkEmailAlarmEnable.AutoSize = true;
            this.chkEmailAlarmEnable.Location = new System.Drawing.Point(170, 20);
            this.chkEmailAlarmEnable.Name = "chkEmailAlarmEnable";
            this.chkEmailAlarmEnable.TabIndex = 2;
            this.chkEmailAlarmEnable.Text = "E-mail Alerts";
            this.chkEmailAlarmEnable.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtSmsText1..4 and numAlarmMask1..4, with their labels
            // 
            for (int i = 0; i < 4; i++)
            {
                System.Windows.Forms.Label lblSmsText = new System.Windows.Forms.Label();
                lblSmsText.AutoSize = true;
                lblSmsText.Location = new System.Drawing.Point(20, 51 + 28 * i);
                lblSmsText.Name = "lblSmsText" + (i + 1);
                lblSmsText.Text = "Alert Text " + (i + 1);
                this.txtSmsText[i] = new System.Windows.Forms.TextBox();
                this.txtSmsText[i].Location = new System.Drawing.Point(170, 48 + 28 * i);
                this.txtSmsText[i].MaxLength = 62;
                this.txtSmsText[i].Name = "txtSmsText" + (i + 1);
                this.txtSmsText[i].Size = new System.Drawing.Size(280, 20);
                this.txtSmsText[i].TabIndex = 3 + i;
                this.txtSmsText[i].TextChanged += new System.EventHandler(this.Value_Changed);
                this.Controls.Add(lblSmsText);
                this.Controls.Add(this.txtSmsText[i]);

                System.Windows.Forms.Label lblAlarmMask = new System.Windows.Forms.Label();
                lblAlarmMask.AutoSize = true;
                lblAlarmMask.Location = new System.Drawing.Point(20, 163 + 28 * i);
                lblAlarmMask.Name = "lblAlarmMask" + (i + 1);
                lblAlarmMask.Text = "Alarm Mask " + (i + 1) + " (hex)";
                this.numAlarmMask[i] = new System.Windows.Forms.NumericUpDown();
                this.numAlarmMask[i].Hexadecimal = true;
                this.numAlarmMask[i].Location = new System.Drawing.Point(170, 160 + 28 * i);
                this.numAlarmMask[i].Maximum = 65535;
                this.numAlarmMask[i].Name = "numAlarmMask" + (i + 1);
                this.numAlarmMask[i].Size = new System.Drawing.Size(100, 20);
                this.numAlarmMask[i].TabIndex = 7 + i;
                this.numAlarmMask[i].ValueChanged += new System.EventHandler(this.Value_Changed);
                this.Controls.Add(lblAlarmMask);
                this.Controls.Add(this.numAlarmMask[i]);
            }
            // 
            // lblSmsAttempts, numSmsAttempts
            // 
            this.lblSmsAttempts.AutoSize = true;
            this.lblSmsAttempts.Location = new System.Drawing.Point(20, 275);
            this.lblSmsAttempts.Name = "lblSmsAttempts";
            this.lblSmsAttempts.Text = "SMS Attempts";
            this.numSmsAttempts.Location = new System.Drawing.Point(170, 272);
            this.numSmsAttempts.Maximum = 255;
            this.numSmsAttempts.Name = "numSmsAttempts";
            this.numSmsAttempts.Size = new System.Drawing.Size(100, 20);
            this.numSmsAttempts.TabIndex = 11;
            this.numSmsAttempts.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSmsInterval, numSmsInterval
            // 
            this.lblSmsInterval.AutoSize = true;
            this.lblSmsInterval.Location = new System.Drawing.Point(20, 303);
            this.lblSmsInterval.Name = "lblSmsInterval";
            this.lblSmsInterval.Text = "SMS Interval";
            this.numSmsInterval.Location = new System.Drawing.Point(170, 300);
            this.numSmsInterval.Maximum = 255;
            this.numSmsInterval.Name = "numSmsInterval";
            this.numSmsInterval.Size = new System.Drawing.Size(100, 20);
            this.numSmsInterval.TabIndex = 12;
            this.numSmsInterval.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblStartOfDay, numStartOfDay
            // 
            this.lblStartOfDay.AutoSize = true;
            this.lblStartOfDay.Location = new System.Drawing.Point(20, 331);
            this.lblStartOfDay.Name = "lblStartOfDay";
            this.lblStartOfDay.Text = "Start of Day";
            this.numStartOfDay.Location = new System.Drawing.Point(170, 328);
            this.numStartOfDay.Maximum = 65535;
            this.numStartOfDay.Name = "numStartOfDay";
            this.numStartOfDay.Size = new System.Drawing.Size(100, 20);
            this.numStartOfDay.TabIndex = 13;
            this.numStartOfDay.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblEndOfDay, numEndOfDay
            // 
            this.lblEndOfDay.AutoSize = true;
            this.lblEndOfDay.Location = new System.Drawing.Point(20, 359);
            this.lblEndOfDay.Name = "lblEndOfDay";
            this.lblEndOfDay.Text = "End of Day";
            this.numEndOfDay.Location = new System.Drawing.Point(170, 356);
            this.numEndOfDay.Maximum = 65535;
            this.numEndOfDay.Name = "numEndOfDay";
            this.numEndOfDay.Size = new System.Drawing.Size(100, 20);
            this.numEndOfDay.TabIndex = 14;
            this.numEndOfDay.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // ModemAlertsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkSmsAlarmEnable);
            this.Controls.Add(this.chkEmailAlarmEnable);
            this.Controls.Add(this.lblSmsAttempts);
            this.Controls.Add(this.numSmsAttempts);
            this.Controls.Add(this.lblSmsInterval);
            this.Controls.Add(this.numSmsInterval);
            this.Controls.Add(this.lblStartOfDay);
            this.Controls.Add(this.numStartOfDay);
            this.Controls.Add(this.lblEndOfDay);
            this.Controls.Add(this.numEndOfDay);
            this.Name = "ModemAlertsUC";
            this.Size = new System.Drawing.Size(476, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkSmsAlarmEnable;
        private System.Windows.Forms.CheckBox chkEmailAlarmEnable;
        private System.Windows.Forms.TextBox[] txtSmsText = new System.Windows.Forms.TextBox[4];
        private System.Windows.Forms.NumericUpDown[] numAlarmMask = new System.Windows.Forms.NumericUpDown[4];
        private System.Windows.Forms.Label lblSmsAttempts;
        private System.Windows.Forms.NumericUpDown numSmsAttempts;
        private System.Windows.Forms.Label lblSmsInterval;
        private System.Windows.Forms.NumericUpDown numSmsInterval;
        private System.Windows.Forms.Label lblStartOfDay;
        private System.Windows.Forms.NumericUpDown numStartOfDay;
        private System.Windows.Forms.Label lblEndOfDay;
        private System.Windows.Forms.NumericUpDown numEndOfDay;
    }
}
