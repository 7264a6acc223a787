namespace WorkBench.UserControls.Configurator
{
    partial class Overview_Zen16UC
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlUnderbar = new System.Windows.Forms.Panel();
            this.lblBaseMacro = new System.Windows.Forms.Label();
            this.lblBaseMacroValue = new System.Windows.Forms.Label();
            this.lblCustomMacro = new System.Windows.Forms.Label();
            this.lblCustomMacroValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblTitle.Location = new System.Drawing.Point(17, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Overview";
            // 
            // pnlUnderbar
            // 
            this.pnlUnderbar.BackColor = System.Drawing.Color.DarkGray;
            this.pnlUnderbar.Location = new System.Drawing.Point(20, 55);
            this.pnlUnderbar.Name = "pnlUnderbar";
            this.pnlUnderbar.Size = new System.Drawing.Size(435, 1);
            // 
            // lblBaseMacro
            // 
            this.lblBaseMacro.AutoSize = true;
            this.lblBaseMacro.Location = new System.Drawing.Point(17, 70);
            this.lblBaseMacro.Name = "lblBaseMacro";
            this.lblBaseMacro.Text = "Base macro";
            // 
            // lblBaseMacroValue
            // 
            this.lblBaseMacroValue.AutoSize = true;
            this.lblBaseMacroValue.Location = new System.Drawing.Point(140, 70);
            this.lblBaseMacroValue.Name = "lblBaseMacroValue";
            // 
            // lblCustomMacro
            // 
            this.lblCustomMacro.AutoSize = true;
            this.lblCustomMacro.Location = new System.Drawing.Point(17, 95);
            this.lblCustomMacro.Name = "lblCustomMacro";
            this.lblCustomMacro.Text = "Custom macro";
            // 
            // lblCustomMacroValue
            // 
            this.lblCustomMacroValue.AutoSize = true;
            this.lblCustomMacroValue.Location = new System.Drawing.Point(140, 95);
            this.lblCustomMacroValue.Name = "lblCustomMacroValue";
            // 
            // Overview_Zen16UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblCustomMacroValue);
            this.Controls.Add(this.lblCustomMacro);
            this.Controls.Add(this.lblBaseMacroValue);
            this.Controls.Add(this.lblBaseMacro);
            this.Controls.Add(this.pnlUnderbar);
            this.Controls.Add(this.lblTitle);
            this.Name = "Overview_Zen16UC";
            this.Size = new System.Drawing.Size(605, 565);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlUnderbar;
        private System.Windows.Forms.Label lblBaseMacro;
        public System.Windows.Forms.Label lblBaseMacroValue;
        private System.Windows.Forms.Label lblCustomMacro;
        public System.Windows.Forms.Label lblCustomMacroValue;
    }
}
