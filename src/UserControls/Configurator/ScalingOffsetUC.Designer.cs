namespace WorkBench.UserControls.Configurator
{
    partial class ScalingOffsetUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSpan = new System.Windows.Forms.Panel();
            this.lblInput = new System.Windows.Forms.Label();
            this.lblShownAs = new System.Windows.Forms.Label();
            this.numZeroIn = new System.Windows.Forms.NumericUpDown();
            this.numZeroOut = new System.Windows.Forms.NumericUpDown();
            this.numSpanIn = new System.Windows.Forms.NumericUpDown();
            this.numSpanOut = new System.Windows.Forms.NumericUpDown();
            this.pnlKfactor = new System.Windows.Forms.Panel();
            this.lblKfactor = new System.Windows.Forms.Label();
            this.numKfactor = new System.Windows.Forms.NumericUpDown();
            this.cmbVolume = new System.Windows.Forms.ComboBox();
            this.lblPer = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.pnlSpan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanOut)).BeginInit();
            this.pnlKfactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKfactor)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSpan
            // 
            this.pnlSpan.Controls.Add(this.lblInput);
            this.pnlSpan.Controls.Add(this.lblShownAs);
            this.pnlSpan.Controls.Add(this.numZeroIn);
            this.pnlSpan.Controls.Add(this.numZeroOut);
            this.pnlSpan.Controls.Add(this.numSpanIn);
            this.pnlSpan.Controls.Add(this.numSpanOut);
            this.pnlSpan.Location = new System.Drawing.Point(0, 0);
            this.pnlSpan.Name = "pnlSpan";
            this.pnlSpan.Size = new System.Drawing.Size(281, 64);
            this.pnlSpan.TabIndex = 0;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(6, 2);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(31, 13);
            this.lblInput.TabIndex = 0;
            this.lblInput.Text = "Input";
            // 
            // lblShownAs
            // 
            this.lblShownAs.AutoSize = true;
            this.lblShownAs.Location = new System.Drawing.Point(146, 2);
            this.lblShownAs.Name = "lblShownAs";
            this.lblShownAs.Size = new System.Drawing.Size(54, 13);
            this.lblShownAs.TabIndex = 1;
            this.lblShownAs.Text = "Shown as";
            // 
            // numZeroIn
            // 
            this.numZeroIn.Location = new System.Drawing.Point(6, 18);
            this.numZeroIn.Name = "numZeroIn";
            this.numZeroIn.Size = new System.Drawing.Size(120, 20);
            this.numZeroIn.TabIndex = 2;
            // 
            // numZeroOut
            // 
            this.numZeroOut.Location = new System.Drawing.Point(146, 18);
            this.numZeroOut.Name = "numZeroOut";
            this.numZeroOut.Size = new System.Drawing.Size(120, 20);
            this.numZeroOut.TabIndex = 3;
            // 
            // numSpanIn
            // 
            this.numSpanIn.Location = new System.Drawing.Point(6, 41);
            this.numSpanIn.Name = "numSpanIn";
            this.numSpanIn.Size = new System.Drawing.Size(120, 20);
            this.numSpanIn.TabIndex = 4;
            // 
            // numSpanOut
            // 
            this.numSpanOut.Location = new System.Drawing.Point(146, 41);
            this.numSpanOut.Name = "numSpanOut";
            this.numSpanOut.Size = new System.Drawing.Size(120, 20);
            this.numSpanOut.TabIndex = 5;
            // 
            // pnlKfactor
            // 
            this.pnlKfactor.Controls.Add(this.lblKfactor);
            this.pnlKfactor.Controls.Add(this.numKfactor);
            this.pnlKfactor.Controls.Add(this.cmbVolume);
            this.pnlKfactor.Controls.Add(this.lblPer);
            this.pnlKfactor.Controls.Add(this.cmbTime);
            this.pnlKfactor.Location = new System.Drawing.Point(0, 0);
            this.pnlKfactor.Name = "pnlKfactor";
            this.pnlKfactor.Size = new System.Drawing.Size(281, 64);
            this.pnlKfactor.TabIndex = 1;
            this.pnlKfactor.Visible = false;
            // 
            // lblKfactor
            // 
            this.lblKfactor.AutoSize = true;
            this.lblKfactor.Location = new System.Drawing.Point(6, 2);
            this.lblKfactor.Name = "lblKfactor";
            this.lblKfactor.Size = new System.Drawing.Size(130, 13);
            this.lblKfactor.TabIndex = 0;
            this.lblKfactor.Text = "K-factor (pulses per unit)";
            // 
            // numKfactor
            // 
            this.numKfactor.DecimalPlaces = 3;
            this.numKfactor.Location = new System.Drawing.Point(6, 18);
            this.numKfactor.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numKfactor.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numKfactor.Name = "numKfactor";
            this.numKfactor.Size = new System.Drawing.Size(120, 20);
            this.numKfactor.TabIndex = 1;
            this.numKfactor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbVolume
            // 
            this.cmbVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVolume.Items.AddRange(new object[] { "mL", "L", "gal", "cubic" });
            this.cmbVolume.Location = new System.Drawing.Point(6, 41);
            this.cmbVolume.Name = "cmbVolume";
            this.cmbVolume.Size = new System.Drawing.Size(70, 21);
            this.cmbVolume.TabIndex = 2;
            // 
            // lblPer
            // 
            this.lblPer.AutoSize = true;
            this.lblPer.Location = new System.Drawing.Point(82, 44);
            this.lblPer.Name = "lblPer";
            this.lblPer.Size = new System.Drawing.Size(22, 13);
            this.lblPer.TabIndex = 3;
            this.lblPer.Text = "per";
            // 
            // cmbTime
            // 
            this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTime.Items.AddRange(new object[] { "second", "minute", "hour" });
            this.cmbTime.Location = new System.Drawing.Point(110, 41);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(80, 21);
            this.cmbTime.TabIndex = 4;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(200, 68);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // ScalingOffsetUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlSpan);
            this.Controls.Add(this.pnlKfactor);
            this.Controls.Add(this.btnDone);
            this.Name = "ScalingOffsetUC";
            this.Size = new System.Drawing.Size(281, 95);
            this.pnlSpan.ResumeLayout(false);
            this.pnlSpan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZeroOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpanOut)).EndInit();
            this.pnlKfactor.ResumeLayout(false);
            this.pnlKfactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKfactor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSpan;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.Label lblShownAs;
        private System.Windows.Forms.NumericUpDown numZeroIn;
        private System.Windows.Forms.NumericUpDown numZeroOut;
        private System.Windows.Forms.NumericUpDown numSpanIn;
        private System.Windows.Forms.NumericUpDown numSpanOut;
        private System.Windows.Forms.Panel pnlKfactor;
        private System.Windows.Forms.Label lblKfactor;
        private System.Windows.Forms.NumericUpDown numKfactor;
        private System.Windows.Forms.ComboBox cmbVolume;
        private System.Windows.Forms.Label lblPer;
        private System.Windows.Forms.ComboBox cmbTime;
        private System.Windows.Forms.Button btnDone;
    }
}
