namespace WorkBench.UserControls.Configurator.Modem
{
    partial class ModemDataLog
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
            this.lblSendTo = new System.Windows.Forms.Label();
            this.txtSendTo = new System.Windows.Forms.TextBox();
            this.lblSentFrom = new System.Windows.Forms.Label();
            this.txtSentFrom = new System.Windows.Forms.TextBox();
            this.lblUpdateIntv = new System.Windows.Forms.Label();
            this.numUpdateIntv = new System.Windows.Forms.NumericUpDown();
            this.lblSampleLimit = new System.Windows.Forms.Label();
            this.numSampleLimit = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // lblSendTo
            // 
            this.lblSendTo.AutoSize = true;
            this.lblSendTo.Location = new System.Drawing.Point(20, 23);
            this.lblSendTo.Name = "lblSendTo";
            this.lblSendTo.Text = "Send To";
            // 
            // txtSendTo
            // 
            this.txtSendTo.Location = new System.Drawing.Point(170, 20);
            this.txtSendTo.MaxLength = 62;
            this.txtSendTo.Name = "txtSendTo";
            this.txtSendTo.Size = new System.Drawing.Size(200, 20);
            this.txtSendTo.TabIndex = 1;
            this.txtSendTo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSentFrom
            // 
            this.lblSentFrom.AutoSize = true;
            this.lblSentFrom.Location = new System.Drawing.Point(20, 51);
            this.lblSentFrom.Name = "lblSentFrom";
            this.lblSentFrom.Text = "Sent From";
            // 
            // txtSentFrom
            // 
            this.txtSentFrom.Location = new System.Drawing.Point(170, 48);
            this.txtSentFrom.MaxLength = 62;
            this.txtSentFrom.Name = "txtSentFrom";
            this.txtSentFrom.Size = new System.Drawing.Size(200, 20);
            this.txtSentFrom.TabIndex = 2;
            this.txtSentFrom.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblUpdateIntv
            // 
            this.lblUpdateIntv.AutoSize = true;
            this.lblUpdateIntv.Location = new System.Drawing.Point(20, 79);
            this.lblUpdateIntv.Name = "lblUpdateIntv";
            this.lblUpdateIntv.Text = "Update Interval";
            // 
            // numUpdateIntv
            // 
            this.numUpdateIntv.Location = new System.Drawing.Point(170, 76);
            this.numUpdateIntv.Maximum = 32767;
            this.numUpdateIntv.Name = "numUpdateIntv";
            this.numUpdateIntv.Size = new System.Drawing.Size(100, 20);
            this.numUpdateIntv.TabIndex = 3;
            this.numUpdateIntv.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSampleLimit
            // 
            this.lblSampleLimit.AutoSize = true;
            this.lblSampleLimit.Location = new System.Drawing.Point(20, 107);
            this.lblSampleLimit.Name = "lblSampleLimit";
            this.lblSampleLimit.Text = "Sample Limit";
            // 
            // numSampleLimit
            // 
            this.numSampleLimit.Location = new System.Drawing.Point(170, 104);
            this.numSampleLimit.Maximum = 65535;
            this.numSampleLimit.Name = "numSampleLimit";
            this.numSampleLimit.Size = new System.Drawing.Size(100, 20);
            this.numSampleLimit.TabIndex = 4;
            this.numSampleLimit.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // ModemDataLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSendTo);
            this.Controls.Add(this.txtSendTo);
            this.Controls.Add(this.lblSentFrom);
            this.Controls.Add(this.txtSentFrom);
            this.Controls.Add(this.lblUpdateIntv);
            this.Controls.Add(this.numUpdateIntv);
            this.Controls.Add(this.lblSampleLimit);
            this.Controls.Add(this.numSampleLimit);
            this.Name = "ModemDataLog";
            this.Size = new System.Drawing.Size(476, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSendTo;
        private System.Windows.Forms.TextBox txtSendTo;
        private System.Windows.Forms.Label lblSentFrom;
        private System.Windows.Forms.TextBox txtSentFrom;
        private System.Windows.Forms.Label lblUpdateIntv;
        private System.Windows.Forms.NumericUpDown numUpdateIntv;
        private System.Windows.Forms.Label lblSampleLimit;
        private System.Windows.Forms.NumericUpDown numSampleLimit;
    }
}
