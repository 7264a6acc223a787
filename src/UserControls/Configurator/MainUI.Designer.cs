namespace WorkBench.UserControls.Configurator
{
    partial class MainUI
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
            this.pnlConnect = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTabs = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSide = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.pnlConnect.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConnect
            // 
            this.pnlConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.pnlConnect.Size = new System.Drawing.Size(1280, 38);
            // 
            // pnlTabs
            // 
            this.pnlTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTabs.Name = "pnlTabs";
            this.pnlTabs.Padding = new System.Windows.Forms.Padding(6, 2, 6, 0);
            this.pnlTabs.Size = new System.Drawing.Size(1280, 34);
            foreach (Tab tab in new Tab[] { Tab.OVERVIEW, Tab.CHANNELS, Tab.OUTPUTS, Tab.TOTALIZERS, Tab.MODEM, Tab.REMOTE_IO, Tab.PLUGINS, Tab.DATAVIEWER })
            {
                System.Windows.Forms.Button tabButton = new System.Windows.Forms.Button();
                tabButton.AutoSize = true;
                tabButton.Name = "btnTab_" + tab;
                tabButton.Tag = tab;
                tabButton.Text = tabNames[(int)tab];
                tabButton.Click += new System.EventHandler(this.Tab_Click);
                this.pnlTabs.Controls.Add(tabButton);
            }
            // 
            // pnlSide
            // 
            this.pnlSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(0, 688);
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Right;
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(380, 688);
            this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            // 
            // pnlPage
            // 
            this.pnlPage.AutoScroll = true;
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Name = "pnlPage";
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(10, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 28);
            this.btnApply.Text = "Apply";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnApply);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1280, 40);
            // 
            // MainUI
            // 
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.browser);
            this.Controls.Add(this.pnlSide);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTabs);
            this.Controls.Add(this.pnlConnect);
            this.Name = "MainUI";
            this.Size = new System.Drawing.Size(1280, 800);
            this.pnlConnect.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private static readonly string[] tabNames = { "", "Overview", "Channels", "Outputs", "Totalizers", "Modem", "Remote I/O", "Plugins", "Data Viewer" };

        private System.Windows.Forms.FlowLayoutPanel pnlConnect;
        private System.Windows.Forms.FlowLayoutPanel pnlTabs;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnApply;
        public System.Windows.Forms.WebBrowser browser;
    }
}
