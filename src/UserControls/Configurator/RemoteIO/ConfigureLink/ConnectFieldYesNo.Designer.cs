namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink {
    partial class ConnectFieldYesNo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectFieldYesNo));
            this.radUpdateField_Yes = new System.Windows.Forms.RadioButton();
            this.radUpdateField_No = new System.Windows.Forms.RadioButton();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.pnlNext = new System.Windows.Forms.Panel();
            this.pnlCancel = new System.Windows.Forms.Panel();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radUpdateField_Yes
            // 
            this.radUpdateField_Yes.AutoSize = true;
            this.radUpdateField_Yes.Location = new System.Drawing.Point(23, 101);
            this.radUpdateField_Yes.Name = "radUpdateField_Yes";
            this.radUpdateField_Yes.Size = new System.Drawing.Size(43, 17);
            this.radUpdateField_Yes.TabIndex = 13;
            this.radUpdateField_Yes.Text = "Yes";
            this.radUpdateField_Yes.UseVisualStyleBackColor = true;
            this.radUpdateField_Yes.CheckedChanged += new System.EventHandler(this.radUpdateField_Yes_CheckedChanged);
            // 
            // radUpdateField_No
            // 
            this.radUpdateField_No.AutoSize = true;
            this.radUpdateField_No.Checked = true;
            this.radUpdateField_No.Location = new System.Drawing.Point(68, 101);
            this.radUpdateField_No.Name = "radUpdateField_No";
            this.radUpdateField_No.Size = new System.Drawing.Size(39, 17);
            this.radUpdateField_No.TabIndex = 14;
            this.radUpdateField_No.TabStop = true;
            this.radUpdateField_No.Text = "No";
            this.radUpdateField_No.UseVisualStyleBackColor = true;
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Location = new System.Drawing.Point(20, 63);
            this.lblQuestion.MaximumSize = new System.Drawing.Size(320, 0);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(319, 26);
            this.lblQuestion.TabIndex = 18;
            this.lblQuestion.Text = "Would you like to connect to the Field ZEN-16 to set it up with this static IP?";
            // 
            // pnlNext
            // 
            this.pnlNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new System.Drawing.Point(446, 276);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(77, 36);
            this.pnlNext.TabIndex = 22;
            this.pnlNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlNext_MouseClick);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new System.Drawing.Point(10, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(86, 36);
            this.pnlCancel.TabIndex = 21;
            this.pnlCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // pnlBack
            // 
            this.pnlBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBack.BackgroundImage")));
            this.pnlBack.Location = new System.Drawing.Point(360, 276);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(77, 36);
            this.pnlBack.TabIndex = 23;
            this.pnlBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlBack_MouseClick);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new System.Drawing.Point(23, 20);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(333, 29);
            this.pnlTitle.TabIndex = 24;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(381, 20);
            this.lblNote.MaximumSize = new System.Drawing.Size(150, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(143, 26);
            this.lblNote.TabIndex = 25;
            this.lblNote.Text = "You will need access to the programming port of the Field";
            // 
            // ConnectFieldYesNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlBack);
            this.Controls.Add(this.radUpdateField_Yes);
            this.Controls.Add(this.radUpdateField_No);
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.lblQuestion);
            this.Name = "ConnectFieldYesNo";
            this.Size = new System.Drawing.Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Panel pnlNext;
        private System.Windows.Forms.Panel pnlCancel;
        public System.Windows.Forms.RadioButton radUpdateField_Yes;
        public System.Windows.Forms.RadioButton radUpdateField_No;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.Label lblNote;
        public System.Windows.Forms.Panel pnlTitle;
    }
}
