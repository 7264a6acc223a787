namespace WorkBench.UserControls.Configurator
{
    partial class ManagePlugins
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePlugins));
            this.pnlManagePlugins = new System.Windows.Forms.Panel();
            this.pnlManagePlugins_Underbar = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPluginPack = new System.Windows.Forms.Panel();
            this.pnlPluginsTopbar = new System.Windows.Forms.Panel();
            this.pnlBGNoPlugin = new System.Windows.Forms.Panel();
            this.pnlRadNoPlugin = new System.Windows.Forms.Panel();
            this.lblNoPlugin = new System.Windows.Forms.Label();
            this.pnlBGModem = new System.Windows.Forms.Panel();
            this.pnlRadModem = new System.Windows.Forms.Panel();
            this.lblModem = new System.Windows.Forms.Label();
            this.pnlBGRemoteIO = new System.Windows.Forms.Panel();
            this.pnlRadRemoteIO = new System.Windows.Forms.Panel();
            this.lblRemoteIO = new System.Windows.Forms.Label();
            this.pnlPluginsBottomBar = new System.Windows.Forms.Panel();
            this.pnlBGFieldDevice = new System.Windows.Forms.Panel();
            this.pnlRadFieldDevice = new System.Windows.Forms.Panel();
            this.lblFieldDevice = new System.Windows.Forms.Label();
            this.pnlBGNoPlugin.SuspendLayout();
            this.pnlBGModem.SuspendLayout();
            this.pnlBGRemoteIO.SuspendLayout();
            this.pnlBGFieldDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlManagePlugins
            // 
            this.pnlManagePlugins.BackColor = System.Drawing.Color.Transparent;
            this.pnlManagePlugins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlManagePlugins.BackgroundImage")));
            this.pnlManagePlugins.Location = new System.Drawing.Point(20, 20);
            this.pnlManagePlugins.Name = "pnlManagePlugins";
            this.pnlManagePlugins.Size = new System.Drawing.Size(110, 16);
            this.pnlManagePlugins.TabIndex = 5;
            // 
            // pnlManagePlugins_Underbar
            // 
            this.pnlManagePlugins_Underbar.BackColor = System.Drawing.Color.DarkGray;
            this.pnlManagePlugins_Underbar.Location = new System.Drawing.Point(20, 40);
            this.pnlManagePlugins_Underbar.Name = "pnlManagePlugins_Underbar";
            this.pnlManagePlugins_Underbar.Size = new System.Drawing.Size(432, 1);
            this.pnlManagePlugins_Underbar.TabIndex = 6;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(17, 51);
            this.lblDesc.MaximumSize = new System.Drawing.Size(432, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(104, 13);
            this.lblDesc.TabIndex = 7;
            this.lblDesc.Text = "Select a plugin pack";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(277, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Only one plugin pack may be enabled at a time.";
            // 
            // pnlPluginPack
            // 
            this.pnlPluginPack.BackColor = System.Drawing.Color.Transparent;
            this.pnlPluginPack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlPluginPack.BackgroundImage")));
            this.pnlPluginPack.Location = new System.Drawing.Point(20, 120);
            this.pnlPluginPack.Name = "pnlPluginPack";
            this.pnlPluginPack.Size = new System.Drawing.Size(63, 13);
            this.pnlPluginPack.TabIndex = 9;
            // 
            // pnlPluginsTopbar
            // 
            this.pnlPluginsTopbar.BackColor = System.Drawing.Color.LightGray;
            this.pnlPluginsTopbar.Location = new System.Drawing.Point(20, 137);
            this.pnlPluginsTopbar.Name = "pnlPluginsTopbar";
            this.pnlPluginsTopbar.Size = new System.Drawing.Size(432, 1);
            this.pnlPluginsTopbar.TabIndex = 11;
            // 
            // pnlBGNoPlugin
            // 
            this.pnlBGNoPlugin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBGNoPlugin.Controls.Add(this.pnlRadNoPlugin);
            this.pnlBGNoPlugin.Controls.Add(this.lblNoPlugin);
            this.pnlBGNoPlugin.Location = new System.Drawing.Point(20, 138);
            this.pnlBGNoPlugin.Name = "pnlBGNoPlugin";
            this.pnlBGNoPlugin.Size = new System.Drawing.Size(432, 24);
            this.pnlBGNoPlugin.TabIndex = 12;
            this.pnlBGNoPlugin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NoPlugin_MouseClick);
            // 
            // pnlRadNoPlugin
            // 
            this.pnlRadNoPlugin.BackColor = System.Drawing.Color.Transparent;
            this.pnlRadNoPlugin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRadNoPlugin.BackgroundImage")));
            this.pnlRadNoPlugin.Location = new System.Drawing.Point(242, 3);
            this.pnlRadNoPlugin.Name = "pnlRadNoPlugin";
            this.pnlRadNoPlugin.Size = new System.Drawing.Size(19, 19);
            this.pnlRadNoPlugin.TabIndex = 10;
            this.pnlRadNoPlugin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NoPlugin_MouseClick);
            // 
            // lblNoPlugin
            // 
            this.lblNoPlugin.AutoSize = true;
            this.lblNoPlugin.Location = new System.Drawing.Point(5, 6);
            this.lblNoPlugin.Name = "lblNoPlugin";
            this.lblNoPlugin.Size = new System.Drawing.Size(58, 13);
            this.lblNoPlugin.TabIndex = 0;
            this.lblNoPlugin.Text = "No Plugins";
            this.lblNoPlugin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NoPlugin_MouseClick);
            // 
            // pnlBGModem
            // 
            this.pnlBGModem.BackColor = System.Drawing.Color.White;
            this.pnlBGModem.Controls.Add(this.pnlRadModem);
            this.pnlBGModem.Controls.Add(this.lblModem);
            this.pnlBGModem.Location = new System.Drawing.Point(20, 162);
            this.pnlBGModem.Name = "pnlBGModem";
            this.pnlBGModem.Size = new System.Drawing.Size(432, 24);
            this.pnlBGModem.TabIndex = 13;
            this.pnlBGModem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Modem_MouseClick);
            // 
            // pnlRadModem
            // 
            this.pnlRadModem.BackColor = System.Drawing.Color.Transparent;
            this.pnlRadModem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRadModem.BackgroundImage")));
            this.pnlRadModem.Location = new System.Drawing.Point(242, 3);
            this.pnlRadModem.Name = "pnlRadModem";
            this.pnlRadModem.Size = new System.Drawing.Size(19, 19);
            this.pnlRadModem.TabIndex = 11;
            this.pnlRadModem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Modem_MouseClick);
            // 
            // lblModem
            // 
            this.lblModem.AutoSize = true;
            this.lblModem.Location = new System.Drawing.Point(5, 6);
            this.lblModem.Name = "lblModem";
            this.lblModem.Size = new System.Drawing.Size(121, 13);
            this.lblModem.TabIndex = 1;
            this.lblModem.Text = "Modem + Alarms Bundle";
            this.lblModem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Modem_MouseClick);
            // 
            // pnlBGRemoteIO
            // 
            this.pnlBGRemoteIO.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBGRemoteIO.Controls.Add(this.pnlRadRemoteIO);
            this.pnlBGRemoteIO.Controls.Add(this.lblRemoteIO);
            this.pnlBGRemoteIO.Location = new System.Drawing.Point(20, 186);
            this.pnlBGRemoteIO.Name = "pnlBGRemoteIO";
            this.pnlBGRemoteIO.Size = new System.Drawing.Size(432, 24);
            this.pnlBGRemoteIO.TabIndex = 14;
            this.pnlBGRemoteIO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RemoteIO_MouseClick);
            // 
            // pnlRadRemoteIO
            // 
            this.pnlRadRemoteIO.BackColor = System.Drawing.Color.Transparent;
            this.pnlRadRemoteIO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRadRemoteIO.BackgroundImage")));
            this.pnlRadRemoteIO.Location = new System.Drawing.Point(242, 3);
            this.pnlRadRemoteIO.Name = "pnlRadRemoteIO";
            this.pnlRadRemoteIO.Size = new System.Drawing.Size(19, 19);
            this.pnlRadRemoteIO.TabIndex = 12;
            this.pnlRadRemoteIO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RemoteIO_MouseClick);
            // 
            // lblRemoteIO
            // 
            this.lblRemoteIO.AutoSize = true;
            this.lblRemoteIO.Location = new System.Drawing.Point(5, 6);
            this.lblRemoteIO.Name = "lblRemoteIO";
            this.lblRemoteIO.Size = new System.Drawing.Size(136, 13);
            this.lblRemoteIO.TabIndex = 1;
            this.lblRemoteIO.Text = "Remote I/O - Control Room";
            this.lblRemoteIO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RemoteIO_MouseClick);
            // 
            // pnlPluginsBottomBar
            // 
            this.pnlPluginsBottomBar.BackColor = System.Drawing.Color.DarkGray;
            this.pnlPluginsBottomBar.Location = new System.Drawing.Point(20, 234);
            this.pnlPluginsBottomBar.Name = "pnlPluginsBottomBar";
            this.pnlPluginsBottomBar.Size = new System.Drawing.Size(432, 1);
            this.pnlPluginsBottomBar.TabIndex = 15;
            // 
            // pnlBGFieldDevice
            // 
            this.pnlBGFieldDevice.BackColor = System.Drawing.Color.White;
            this.pnlBGFieldDevice.Controls.Add(this.pnlRadFieldDevice);
            this.pnlBGFieldDevice.Controls.Add(this.lblFieldDevice);
            this.pnlBGFieldDevice.Location = new System.Drawing.Point(20, 210);
            this.pnlBGFieldDevice.Name = "pnlBGFieldDevice";
            this.pnlBGFieldDevice.Size = new System.Drawing.Size(432, 24);
            this.pnlBGFieldDevice.TabIndex = 17;
            this.pnlBGFieldDevice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FieldDevice_MouseClick);
            // 
            // pnlRadFieldDevice
            // 
            this.pnlRadFieldDevice.BackColor = System.Drawing.Color.Transparent;
            this.pnlRadFieldDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRadFieldDevice.BackgroundImage")));
            this.pnlRadFieldDevice.Location = new System.Drawing.Point(242, 3);
            this.pnlRadFieldDevice.Name = "pnlRadFieldDevice";
            this.pnlRadFieldDevice.Size = new System.Drawing.Size(19, 19);
            this.pnlRadFieldDevice.TabIndex = 11;
            this.pnlRadFieldDevice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FieldDevice_MouseClick);
            // 
            // lblFieldDevice
            // 
            this.lblFieldDevice.AutoSize = true;
            this.lblFieldDevice.Location = new System.Drawing.Point(5, 6);
            this.lblFieldDevice.Name = "lblFieldDevice";
            this.lblFieldDevice.Size = new System.Drawing.Size(94, 13);
            this.lblFieldDevice.TabIndex = 1;
            this.lblFieldDevice.Text = "Remote I/O - Field";
            this.lblFieldDevice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FieldDevice_MouseClick);
            // 
            // ManagePlugins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBGFieldDevice);
            this.Controls.Add(this.pnlPluginsBottomBar);
            this.Controls.Add(this.pnlBGRemoteIO);
            this.Controls.Add(this.pnlBGModem);
            this.Controls.Add(this.pnlBGNoPlugin);
            this.Controls.Add(this.pnlPluginsTopbar);
            this.Controls.Add(this.pnlPluginPack);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlManagePlugins_Underbar);
            this.Controls.Add(this.pnlManagePlugins);
            this.Name = "ManagePlugins";
            this.Size = new System.Drawing.Size(482, 675);
            this.pnlBGNoPlugin.ResumeLayout(false);
            this.pnlBGNoPlugin.PerformLayout();
            this.pnlBGModem.ResumeLayout(false);
            this.pnlBGModem.PerformLayout();
            this.pnlBGRemoteIO.ResumeLayout(false);
            this.pnlBGRemoteIO.PerformLayout();
            this.pnlBGFieldDevice.ResumeLayout(false);
            this.pnlBGFieldDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlManagePlugins;
        private System.Windows.Forms.Panel pnlManagePlugins_Underbar;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlPluginPack;
        private System.Windows.Forms.Panel pnlPluginsTopbar;
        private System.Windows.Forms.Panel pnlBGNoPlugin;
        private System.Windows.Forms.Panel pnlBGModem;
        private System.Windows.Forms.Panel pnlBGRemoteIO;
        private System.Windows.Forms.Panel pnlPluginsBottomBar;
        private System.Windows.Forms.Panel pnlRadNoPlugin;
        private System.Windows.Forms.Label lblNoPlugin;
        private System.Windows.Forms.Panel pnlRadModem;
        private System.Windows.Forms.Label lblModem;
        private System.Windows.Forms.Panel pnlRadRemoteIO;
        private System.Windows.Forms.Label lblRemoteIO;
        private System.Windows.Forms.Panel pnlBGFieldDevice;
        private System.Windows.Forms.Panel pnlRadFieldDevice;
        private System.Windows.Forms.Label lblFieldDevice;
    }
}
