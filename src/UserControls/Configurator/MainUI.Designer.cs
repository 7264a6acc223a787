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
            this.cmbConType = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.lblStationID = new System.Windows.Forms.Label();
            this.numStationID = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblDevice = new System.Windows.Forms.Label();
            this.pnlTabs = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSide = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.components = new System.ComponentModel.Container();
            this.timerPoll = new System.Windows.Forms.Timer(this.components);
            this.pnlConnect.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbConType
            // 
            this.cmbConType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConType.Items.AddRange(new object[] { "Serial (RTU)", "Programming port", "TCP", "Modem" });
            this.cmbConType.Name = "cmbConType";
            this.cmbConType.Size = new System.Drawing.Size(140, 24);
            this.cmbConType.SelectedIndexChanged += new System.EventHandler(this.cmbConType_SelectedIndexChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Margin = new System.Windows.Forms.Padding(12, 6, 0, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Port";
            // 
            // txtAddress
            // 
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(160, 24);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Margin = new System.Windows.Forms.Padding(12, 6, 0, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "TCP port";
            // 
            // numPort
            // 
            this.numPort.Maximum = 65535;
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(70, 24);
            // 
            // lblStationID
            // 
            this.lblStationID.AutoSize = true;
            this.lblStationID.Margin = new System.Windows.Forms.Padding(12, 6, 0, 0);
            this.lblStationID.Name = "lblStationID";
            this.lblStationID.Text = "Station ID";
            // 
            // numStationID
            // 
            this.numStationID.Maximum = 247;
            this.numStationID.Minimum = 1;
            this.numStationID.Name = "numStationID";
            this.numStationID.Size = new System.Drawing.Size(55, 24);
            this.numStationID.Value = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Margin = new System.Windows.Forms.Padding(12, 2, 0, 0);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 26);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Margin = new System.Windows.Forms.Padding(12, 6, 0, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Text = "Not connected";
            // 
            // pnlConnect
            // 
            this.pnlConnect.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbConType, this.lblAddress, this.txtAddress, this.lblPort, this.numPort, this.lblStationID, this.numStationID, this.btnConnect, this.lblDevice });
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
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnApply);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1280, 40);
            // 
            // timerPoll
            // 
            this.timerPoll.Interval = 2000;
            this.timerPoll.Tick += new System.EventHandler(this.timerPoll_Tick);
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
        private System.Windows.Forms.ComboBox cmbConType;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Label lblStationID;
        private System.Windows.Forms.NumericUpDown numStationID;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.FlowLayoutPanel pnlTabs;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnApply;
        public System.Windows.Forms.WebBrowser browser;
        private System.Windows.Forms.Timer timerPoll;
    }
}
