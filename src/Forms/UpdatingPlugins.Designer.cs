namespace WorkBench.Forms
{
    partial class UpdatingPlugins
    {
        private System.Windows.Forms.ProgressBar pbarOne;
        private System.Windows.Forms.Panel panel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatingPlugins));
            this.pbarOne = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pbarOne
            // 
            this.pbarOne.Location = new System.Drawing.Point(19, 55);
            this.pbarOne.Name = "pbarOne";
            this.pbarOne.Size = new System.Drawing.Size(294, 30);
            this.pbarOne.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Location = new System.Drawing.Point(19, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(294, 30);
            this.panel1.TabIndex = 7;
            // 
            // UpdatingPlugins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 96);
            this.ControlBox = false;
            this.Controls.Add(this.pbarOne);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(340, 124);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 124);
            this.Name = "UpdatingPlugins";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Updating Plugins";
            this.Shown += new System.EventHandler(this.SwitchingPlugins_Shown);
            this.ResumeLayout(false);
        }
    }
}
