namespace WorkBench.UserControls.Configurator
{
    partial class SidenavCh_R_And_DO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SidenavCh_R_And_DO));
            this.pnlCh2 = new System.Windows.Forms.Panel();
            this.pnlCh1 = new System.Windows.Forms.Panel();
            this.pnlCh4 = new System.Windows.Forms.Panel();
            this.pnlCh3 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlCh2
            // 
            this.pnlCh2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh2.BackgroundImage")));
            this.pnlCh2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh2.Location = new System.Drawing.Point(5, 42);
            this.pnlCh2.Name = "pnlCh2";
            this.pnlCh2.Size = new System.Drawing.Size(34, 27);
            this.pnlCh2.TabIndex = 8;
            // 
            // pnlCh1
            // 
            this.pnlCh1.BackColor = System.Drawing.Color.Transparent;
            this.pnlCh1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh1.BackgroundImage")));
            this.pnlCh1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh1.Location = new System.Drawing.Point(5, 13);
            this.pnlCh1.Name = "pnlCh1";
            this.pnlCh1.Size = new System.Drawing.Size(34, 27);
            this.pnlCh1.TabIndex = 7;
            // 
            // pnlCh4
            // 
            this.pnlCh4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh4.BackgroundImage")));
            this.pnlCh4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh4.Location = new System.Drawing.Point(5, 113);
            this.pnlCh4.Name = "pnlCh4";
            this.pnlCh4.Size = new System.Drawing.Size(34, 27);
            this.pnlCh4.TabIndex = 10;
            // 
            // pnlCh3
            // 
            this.pnlCh3.BackColor = System.Drawing.Color.Transparent;
            this.pnlCh3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh3.BackgroundImage")));
            this.pnlCh3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh3.Location = new System.Drawing.Point(5, 84);
            this.pnlCh3.Name = "pnlCh3";
            this.pnlCh3.Size = new System.Drawing.Size(34, 27);
            this.pnlCh3.TabIndex = 9;
            // 
            // SidenavCh_R_And_DO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCh4);
            this.Controls.Add(this.pnlCh3);
            this.Controls.Add(this.pnlCh2);
            this.Controls.Add(this.pnlCh1);
            this.Name = "SidenavCh_R_And_DO";
            this.Size = new System.Drawing.Size(45, 506);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pnlCh1;
        public System.Windows.Forms.Panel pnlCh2;
        public System.Windows.Forms.Panel pnlCh3;
        public System.Windows.Forms.Panel pnlCh4;

    }
}
