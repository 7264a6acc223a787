namespace WorkBench.UserControls.Configurator.DataViewer
{
    partial class DataViewerUC
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewerUC));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purgeDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeGraphLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTsConnect = new System.Windows.Forms.ToolStripButton();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.pnlDataRange = new System.Windows.Forms.Panel();
            this.pnlMainGraph = new System.Windows.Forms.Panel();
            this.pnlChGraphs = new System.Windows.Forms.Panel();
            this.pnlDistGraph = new System.Windows.Forms.Panel();
            this.pnlListView = new System.Windows.Forms.Panel();
            this.pnlToolGrab = new System.Windows.Forms.Panel();
            this.pnlToolSelectZoom = new System.Windows.Forms.Panel();
            this.pnlToolZoomIn = new System.Windows.Forms.Panel();
            this.pnlToolZoomOut = new System.Windows.Forms.Panel();
            this.pnlToolScaleBoth = new System.Windows.Forms.Panel();
            this.pnlToolScaleX = new System.Windows.Forms.Panel();
            this.pnlToolScaleY = new System.Windows.Forms.Panel();
            this.pnlToolAutoScroll = new System.Windows.Forms.Panel();
            this.pnlToolPrint = new System.Windows.Forms.Panel();
            this.lblDownload = new System.Windows.Forms.Label();
            this.pbarDownload = new System.Windows.Forms.ProgressBar();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblMainStatus = new System.Windows.Forms.Label();
            this.lblSamplesCount = new System.Windows.Forms.Label();
            this.lblBarRange = new System.Windows.Forms.Label();
            this.timerPoll = new System.Windows.Forms.Timer(this.components);
            this.timerZoom = new System.Windows.Forms.Timer(this.components);
            this.timerAutoDownload = new System.Windows.Forms.Timer(this.components);
            this.timerMouseState = new System.Windows.Forms.Timer(this.components);
            this.timerProcessStats = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.bwPerformGraphing = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.btnTsConnect});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(900, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSVToolStripMenuItem,
            this.purgeDatabaseToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.DropDownOpened += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownOpened);
            this.fileToolStripMenuItem.DropDownClosed += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownClosed);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Text = "Open CSV File...";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // purgeDatabaseToolStripMenuItem
            // 
            this.purgeDatabaseToolStripMenuItem.Name = "purgeDatabaseToolStripMenuItem";
            this.purgeDatabaseToolStripMenuItem.Text = "Purge Database...";
            this.purgeDatabaseToolStripMenuItem.Click += new System.EventHandler(this.purgeDatabaseToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeGraphLabelsToolStripMenuItem,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem});
            this.graphToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.DropDownOpened += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownOpened);
            this.graphToolStripMenuItem.DropDownClosed += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownClosed);
            // 
            // changeGraphLabelsToolStripMenuItem
            // 
            this.changeGraphLabelsToolStripMenuItem.Name = "changeGraphLabelsToolStripMenuItem";
            this.changeGraphLabelsToolStripMenuItem.Text = "Change Graph Labels...";
            this.changeGraphLabelsToolStripMenuItem.Click += new System.EventHandler(this.changeGraphLabelsToolStripMenuItem_Click);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testConnectionToolStripMenuItem});
            this.deviceToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Text = "Device";
            this.deviceToolStripMenuItem.DropDownOpened += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownOpened);
            this.deviceToolStripMenuItem.DropDownClosed += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownClosed);
            // 
            // testConnectionToolStripMenuItem
            // 
            this.testConnectionToolStripMenuItem.Name = "testConnectionToolStripMenuItem";
            this.testConnectionToolStripMenuItem.Text = "Test Connection";
            this.testConnectionToolStripMenuItem.Click += new System.EventHandler(this.testConnectionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenseToolStripMenuItem,
            this.registerToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.DropDownOpened += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownOpened);
            this.helpToolStripMenuItem.DropDownClosed += new System.EventHandler(this.Generic_ToolStripMenuItem_DropDownClosed);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Text = "License";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Text = "Register...";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // btnTsConnect
            // 
            this.btnTsConnect.ForeColor = System.Drawing.Color.White;
            this.btnTsConnect.Name = "btnTsConnect";
            this.btnTsConnect.Text = "Connect";
            this.btnTsConnect.Visible = false;
            this.btnTsConnect.Click += new System.EventHandler(this.btnTsConnect_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblDownload);
            this.pnlHeader.Controls.Add(this.pnlSettings);
            this.pnlHeader.Controls.Add(this.pnlDataRange);
            this.pnlHeader.Controls.Add(this.pnlMainGraph);
            this.pnlHeader.Controls.Add(this.pnlChGraphs);
            this.pnlHeader.Controls.Add(this.pnlDistGraph);
            this.pnlHeader.Controls.Add(this.pnlListView);
            this.pnlHeader.Controls.Add(this.pnlToolGrab);
            this.pnlHeader.Controls.Add(this.pnlToolSelectZoom);
            this.pnlHeader.Controls.Add(this.pnlToolZoomIn);
            this.pnlHeader.Controls.Add(this.pnlToolZoomOut);
            this.pnlHeader.Controls.Add(this.pnlToolScaleBoth);
            this.pnlHeader.Controls.Add(this.pnlToolScaleX);
            this.pnlHeader.Controls.Add(this.pnlToolScaleY);
            this.pnlHeader.Controls.Add(this.pnlToolAutoScroll);
            this.pnlHeader.Controls.Add(this.pnlToolPrint);
            this.pnlHeader.Controls.Add(this.pbarDownload);
            this.pnlHeader.Controls.Add(this.btnDownload);
            this.pnlHeader.Controls.Add(this.btnLoad);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 24);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 76);
            this.pnlHeader.TabIndex = 1;
            // 
            // pnlSettings
            // 
            this.pnlSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSettings.BackgroundImage")));
            this.pnlSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSettings.Location = new System.Drawing.Point(6, 6);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(32, 32);
            this.pnlSettings.TabIndex = 0;
            this.pnlSettings.Click += new System.EventHandler(this.pnlSettings_Click);
            // 
            // pnlDataRange
            // 
            this.pnlDataRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDataRange.BackgroundImage")));
            this.pnlDataRange.Location = new System.Drawing.Point(460, 10);
            this.pnlDataRange.Name = "pnlDataRange";
            this.pnlDataRange.Size = new System.Drawing.Size(28, 28);
            this.pnlDataRange.TabIndex = 1;
            this.pnlDataRange.Visible = false;
            this.pnlDataRange.Click += new System.EventHandler(this.pnlDataRange_Click);
            // 
            // pnlMainGraph
            // 
            this.pnlMainGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainGraph.BackgroundImage")));
            this.pnlMainGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMainGraph.Location = new System.Drawing.Point(50, 10);
            this.pnlMainGraph.Name = "pnlMainGraph";
            this.pnlMainGraph.Size = new System.Drawing.Size(100, 28);
            this.pnlMainGraph.TabIndex = 2;
            this.pnlMainGraph.Click += new System.EventHandler(this.pnlMainGraph_Click);
            // 
            // pnlChGraphs
            // 
            this.pnlChGraphs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlChGraphs.BackgroundImage")));
            this.pnlChGraphs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChGraphs.Location = new System.Drawing.Point(150, 10);
            this.pnlChGraphs.Name = "pnlChGraphs";
            this.pnlChGraphs.Size = new System.Drawing.Size(100, 28);
            this.pnlChGraphs.TabIndex = 3;
            this.pnlChGraphs.Click += new System.EventHandler(this.pnlChGraphs_Click);
            // 
            // pnlDistGraph
            // 
            this.pnlDistGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDistGraph.BackgroundImage")));
            this.pnlDistGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDistGraph.Location = new System.Drawing.Point(250, 10);
            this.pnlDistGraph.Name = "pnlDistGraph";
            this.pnlDistGraph.Size = new System.Drawing.Size(100, 28);
            this.pnlDistGraph.TabIndex = 4;
            this.pnlDistGraph.Click += new System.EventHandler(this.pnlDistGraph_Click);
            // 
            // pnlListView
            // 
            this.pnlListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlListView.BackgroundImage")));
            this.pnlListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlListView.Location = new System.Drawing.Point(350, 10);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new System.Drawing.Size(100, 28);
            this.pnlListView.TabIndex = 5;
            this.pnlListView.Click += new System.EventHandler(this.pnlListView_Click);
            // 
            // pnlToolGrab
            // 
            this.pnlToolGrab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolGrab.Location = new System.Drawing.Point(6, 44);
            this.pnlToolGrab.Name = "pnlToolGrab";
            this.pnlToolGrab.Size = new System.Drawing.Size(28, 28);
            this.pnlToolGrab.TabIndex = 6;
            this.pnlToolGrab.Click += new System.EventHandler(this.pnlToolGrab_Click);
            // 
            // pnlToolSelectZoom
            // 
            this.pnlToolSelectZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolSelectZoom.Location = new System.Drawing.Point(36, 44);
            this.pnlToolSelectZoom.Name = "pnlToolSelectZoom";
            this.pnlToolSelectZoom.Size = new System.Drawing.Size(28, 28);
            this.pnlToolSelectZoom.TabIndex = 7;
            this.pnlToolSelectZoom.Click += new System.EventHandler(this.pnlToolSelect_Click);
            // 
            // pnlToolZoomIn
            // 
            this.pnlToolZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolZoomIn.BackgroundImage")));
            this.pnlToolZoomIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolZoomIn.Location = new System.Drawing.Point(76, 44);
            this.pnlToolZoomIn.Name = "pnlToolZoomIn";
            this.pnlToolZoomIn.Size = new System.Drawing.Size(28, 28);
            this.pnlToolZoomIn.TabIndex = 8;
            this.pnlToolZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlToolZoomIn_MouseDown);
            this.pnlToolZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlToolZoomIn_MouseUp);
            this.pnlToolZoomIn.MouseLeave += new System.EventHandler(this.pnlToolZoomIn_MouseLeave);
            // 
            // pnlToolZoomOut
            // 
            this.pnlToolZoomOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolZoomOut.BackgroundImage")));
            this.pnlToolZoomOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolZoomOut.Location = new System.Drawing.Point(106, 44);
            this.pnlToolZoomOut.Name = "pnlToolZoomOut";
            this.pnlToolZoomOut.Size = new System.Drawing.Size(28, 28);
            this.pnlToolZoomOut.TabIndex = 9;
            this.pnlToolZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlToolZoomOut_MouseDown);
            this.pnlToolZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlToolZoomOut_MouseUp);
            this.pnlToolZoomOut.MouseLeave += new System.EventHandler(this.pnlToolZoomOut_MouseLeave);
            // 
            // pnlToolScaleBoth
            // 
            this.pnlToolScaleBoth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolScaleBoth.BackgroundImage")));
            this.pnlToolScaleBoth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolScaleBoth.Location = new System.Drawing.Point(146, 44);
            this.pnlToolScaleBoth.Name = "pnlToolScaleBoth";
            this.pnlToolScaleBoth.Size = new System.Drawing.Size(28, 28);
            this.pnlToolScaleBoth.TabIndex = 10;
            this.pnlToolScaleBoth.Click += new System.EventHandler(this.pnlToolScaleBoth_Click);
            // 
            // pnlToolScaleX
            // 
            this.pnlToolScaleX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolScaleX.BackgroundImage")));
            this.pnlToolScaleX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolScaleX.Location = new System.Drawing.Point(176, 44);
            this.pnlToolScaleX.Name = "pnlToolScaleX";
            this.pnlToolScaleX.Size = new System.Drawing.Size(28, 28);
            this.pnlToolScaleX.TabIndex = 11;
            this.pnlToolScaleX.Click += new System.EventHandler(this.pnlToolScaleX_Click);
            // 
            // pnlToolScaleY
            // 
            this.pnlToolScaleY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolScaleY.BackgroundImage")));
            this.pnlToolScaleY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolScaleY.Location = new System.Drawing.Point(206, 44);
            this.pnlToolScaleY.Name = "pnlToolScaleY";
            this.pnlToolScaleY.Size = new System.Drawing.Size(28, 28);
            this.pnlToolScaleY.TabIndex = 12;
            this.pnlToolScaleY.Click += new System.EventHandler(this.pnlToolScaleY_Click);
            // 
            // pnlToolAutoScroll
            // 
            this.pnlToolAutoScroll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolAutoScroll.BackgroundImage")));
            this.pnlToolAutoScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolAutoScroll.Location = new System.Drawing.Point(246, 44);
            this.pnlToolAutoScroll.Name = "pnlToolAutoScroll";
            this.pnlToolAutoScroll.Size = new System.Drawing.Size(28, 28);
            this.pnlToolAutoScroll.TabIndex = 13;
            this.pnlToolAutoScroll.Tag = "0";
            this.pnlToolAutoScroll.Click += new System.EventHandler(this.pnlAutoScroll_Click);
            // 
            // pnlToolPrint
            // 
            this.pnlToolPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolPrint.BackgroundImage")));
            this.pnlToolPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolPrint.Location = new System.Drawing.Point(286, 44);
            this.pnlToolPrint.Name = "pnlToolPrint";
            this.pnlToolPrint.Size = new System.Drawing.Size(28, 28);
            this.pnlToolPrint.TabIndex = 14;
            this.pnlToolPrint.Click += new System.EventHandler(this.pnlToolPrint_Click);
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.AutoSize = true;
            this.lblDownload.Location = new System.Drawing.Point(560, 15);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.TabIndex = 15;
            this.lblDownload.Visible = false;
            // 
            // pbarDownload
            // 
            this.pbarDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarDownload.Location = new System.Drawing.Point(650, 12);
            this.pbarDownload.Name = "pbarDownload";
            this.pbarDownload.Size = new System.Drawing.Size(150, 24);
            this.pbarDownload.TabIndex = 16;
            this.pbarDownload.Visible = false;
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Location = new System.Drawing.Point(810, 10);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(84, 28);
            this.btnDownload.TabIndex = 17;
            this.btnDownload.Text = "Download";
            this.btnDownload.Visible = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(500, 10);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(60, 28);
            this.btnLoad.TabIndex = 18;
            this.btnLoad.Text = "Load";
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 100);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(900, 496);
            this.pnlContent.TabIndex = 2;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblMainStatus);
            this.pnlStatus.Controls.Add(this.lblSamplesCount);
            this.pnlStatus.Controls.Add(this.lblBarRange);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 596);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(900, 24);
            this.pnlStatus.TabIndex = 3;
            // 
            // lblMainStatus
            // 
            this.lblMainStatus.AutoSize = true;
            this.lblMainStatus.Location = new System.Drawing.Point(6, 4);
            this.lblMainStatus.Name = "lblMainStatus";
            this.lblMainStatus.TabIndex = 0;
            this.lblMainStatus.Visible = false;
            // 
            // lblSamplesCount
            // 
            this.lblSamplesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSamplesCount.AutoSize = true;
            this.lblSamplesCount.Location = new System.Drawing.Point(760, 4);
            this.lblSamplesCount.Name = "lblSamplesCount";
            this.lblSamplesCount.TabIndex = 1;
            this.lblSamplesCount.Visible = false;
            // 
            // lblBarRange
            // 
            this.lblBarRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarRange.AutoSize = true;
            this.lblBarRange.Location = new System.Drawing.Point(400, 4);
            this.lblBarRange.Name = "lblBarRange";
            this.lblBarRange.TabIndex = 2;
            this.lblBarRange.Visible = false;
            // 
            // timerPoll
            // 
            this.timerPoll.Interval = 1000;
            this.timerPoll.Tick += new System.EventHandler(this.timerPoll_Tick);
            // 
            // timerZoom
            // 
            this.timerZoom.Interval = 200;
            this.timerZoom.Tick += new System.EventHandler(this.timerZoom_Tick);
            // 
            // timerAutoDownload
            // 
            this.timerAutoDownload.Interval = 1000;
            this.timerAutoDownload.Tick += new System.EventHandler(this.timerAutoDownload_Tick);
            // 
            // timerMouseState
            // 
            this.timerMouseState.Tick += new System.EventHandler(this.timerMouseState_Tick);
            // 
            // timerProcessStats
            // 
            this.timerProcessStats.Interval = 1000;
            this.timerProcessStats.Tick += new System.EventHandler(this.timerProcessStats_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // bwPerformGraphing
            // 
            this.bwPerformGraphing.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPerformGraphing_DoWork);
            this.bwPerformGraphing.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPerformGraphing_RunWorkerCompleted);
            // 
            // DataViewerUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.menuStrip);
            this.Name = "DataViewerUC";
            this.Size = new System.Drawing.Size(900, 620);
            this.Load += new System.EventHandler(this.DataViewerUC_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purgeDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeGraphLabelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnTsConnect;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Panel pnlDataRange;
        private System.Windows.Forms.Panel pnlMainGraph;
        private System.Windows.Forms.Panel pnlChGraphs;
        private System.Windows.Forms.Panel pnlDistGraph;
        private System.Windows.Forms.Panel pnlListView;
        private System.Windows.Forms.Panel pnlToolGrab;
        private System.Windows.Forms.Panel pnlToolSelectZoom;
        private System.Windows.Forms.Panel pnlToolZoomIn;
        private System.Windows.Forms.Panel pnlToolZoomOut;
        private System.Windows.Forms.Panel pnlToolScaleBoth;
        private System.Windows.Forms.Panel pnlToolScaleX;
        private System.Windows.Forms.Panel pnlToolScaleY;
        private System.Windows.Forms.Panel pnlToolAutoScroll;
        private System.Windows.Forms.Panel pnlToolPrint;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.ProgressBar pbarDownload;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblMainStatus;
        private System.Windows.Forms.Label lblSamplesCount;
        private System.Windows.Forms.Label lblBarRange;
        private System.Windows.Forms.Timer timerPoll;
        private System.Windows.Forms.Timer timerZoom;
        private System.Windows.Forms.Timer timerAutoDownload;
        private System.Windows.Forms.Timer timerMouseState;
        private System.Windows.Forms.Timer timerProcessStats;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.ComponentModel.BackgroundWorker bwPerformGraphing;
    }
}
