using System;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The main control: the link to the device, the tabs of the pages for the connected meter,
    /// the page area, the help pane and Apply. Every page sits in pnlPage, so it reaches this
    /// control as Parent.Parent.
    /// </summary>
    public partial class MainUI : UserControl
    {
        public enum Tab { NULL, OVERVIEW, CHANNELS, OUTPUTS, TOTALIZERS, MODEM, REMOTE_IO, PLUGINS, DATAVIEWER }
        public enum ModemTab { MODEM, DYNDNS, CONTACTS, ALERTS, DATALOG }

        /// <summary>
        /// The configuration as read from the device, and the pending edits to it.
        /// </summary>
        public ConfigDataContainer gConfigData_Init = new ConfigDataContainer();
        public ConfigDataContainer gConfigData_Alt = new ConfigDataContainer();
        /// <summary>
        /// The field unit's configuration, for pages that show a remote device.
        /// </summary>
        public ConfigDataContainer gConfigDataRemote_Init = new ConfigDataContainer();
        public ConfigDataContainer gConfigDataRemote_Alt = new ConfigDataContainer();

        public Tab currTab = Tab.NULL;
        public MeterType gMeterType = MeterType.NULL;

        /// <summary>
        /// Div of the help page to scroll to once the page being loaded has arrived.
        /// </summary>
        public string postRefreshDivScroll = "";

        public bool resetPending_IM = false;
        public bool resetPending_Tot = false;
        public bool dynDNSResetPending = false;

        public MainUI()
        {
            InitializeComponent();

            // First start: the database has no settings yet.
            if (!DBMethods.TestConnection())
            {
                DBMethods.CreateSettingsTables();
                DBMethods.AddDefaultSettings();
                DBMethods.CreateGraphLabelTable();
                DBMethods.AddDefaultLabels();
                DBMethods.InsertInstallTimeToDB(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            BaseChannelClass.UIaltered += Page_EnableApply;
            InitRemoteIO();
            InitPlugins();
            LoadConSett();
            SetupTabs();
            SetupTools();
        }

        #region Tabs and pages

        /// <summary>
        /// Shows the tabs for the connected meter; with no meter there is only the Data Viewer.
        /// </summary>
        public void SetupTabs()
        {
            foreach (Control tab in pnlTabs.Controls)
                tab.Visible = false;
            if (gMeterType == MeterType.GF40 || gMeterType == MeterType.P2P_INPUT)
                ShowTab(Tab.CHANNELS, true);
            ShowTab(Tab.DATAVIEWER, true);
            if (gMeterType == MeterType.ZEN16)
            {
                SetupZen16Tabs();
                SelectTab(Tab.OVERVIEW);
            }
            else
                SetupSideNav();
        }

        /// <summary>
        /// The ZEN16's tabs follow the plugin pack it runs.
        /// </summary>
        public void SetupZen16Tabs()
        {
            ShowTab(Tab.OVERVIEW, true);
            ShowTab(Tab.CHANNELS, true);
            ShowTab(Tab.OUTPUTS, gConfigData_Init.listIMdata.Exists(im => im.imType == IMtype.OUT_ISO));
            ShowTab(Tab.TOTALIZERS, true);
            ShowTab(Tab.MODEM, HasModemPack());
            ShowTab(Tab.REMOTE_IO, gConfigData_Init.configDataGen.customMacro.Contains("Remote IO Master"));
            ShowTab(Tab.PLUGINS, true);
        }

        private void ShowTab(Tab tab, bool show)
        {
            pnlTabs.Controls["btnTab_" + tab].Visible = show;
        }

        private void Tab_Click(object sender, EventArgs e)
        {
            SelectTab((Tab)((Control)sender).Tag);
        }

        /// <summary>
        /// Shows the page in the page area, alone and at its own size; the area scrolls.
        /// </summary>
        private void ShowPage(Control page)
        {
            pnlPage.AutoScrollPosition = new System.Drawing.Point(0, 0);
            pnlPage.AutoScrollMinSize = page.MinimumSize;
            UIhelper.GenLoadUCWithUC(page, false, pnlPage);
        }

        public void SelectTab(Tab tab)
        {
            currTab = tab;
            foreach (Control tabButton in pnlTabs.Controls)
                tabButton.Font = new System.Drawing.Font(Font, (Tab)tabButton.Tag == tab ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            ShowHelpPage(tab);
            // The Totalizers page has its own side bar; the other pages show the channels.
            if (tab != Tab.TOTALIZERS)
                SetupSideNav();
            // Each tab loads its page from the configuration read from the device.
            switch (tab)
            {
                case Tab.MODEM:
                    ShowModemTab();
                    break;
                case Tab.CHANNELS:
                    ShowChannelsPage();
                    break;
                case Tab.DATAVIEWER:
                    ShowDataViewer();
                    break;
                case Tab.OUTPUTS:
                    ShowOutputsPage();
                    break;
                case Tab.TOTALIZERS:
                    ShowTotalizersPage();
                    break;
                case Tab.OVERVIEW:
                    ShowOverviewPage();
                    break;
                case Tab.REMOTE_IO:
                    ShowRemoteIOPage();
                    break;
                case Tab.PLUGINS:
                    ShowPluginsPage();
                    break;
            }
        }

        #endregion

        #region Apply

        private void Page_EnableApply(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Saves the shown page's edits, writes what differs from the device's configuration,
        /// then reads the device again and shows the page from what it now holds.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            PauseComms(sender, e);
            Cursor = Cursors.WaitCursor;
            string err = "";
            if (!WriteCurrentPage())
                err = "Error writing to the device";
            Cursor = Cursors.Default;
            btnApply.Enabled = false;
            if (err == "")
                ReadDeviceConfiguration(ref err);
            if (err != "")
                MyMessageBox.Show(err, MyMessageBox.Icons.CROSS);
            SelectTab(currTab);
            ResumeComms(sender, e);
        }

        /// <summary>
        /// Saves the shown page into gConfigData_Alt and writes the changes to the device.
        /// </summary>
        private bool WriteCurrentPage()
        {
            if (!WriteOpenedConfig())
                return false;
            switch (currTab)
            {
                case Tab.MODEM:
                    return WriteModemPages();
                case Tab.CHANNELS:
                    return WriteChannels();
                case Tab.OUTPUTS:
                    return WriteOutputs();
                case Tab.TOTALIZERS:
                    return WriteTotalizers();
                case Tab.REMOTE_IO:
                    return WriteRemoteIOPage();
                case Tab.PLUGINS:
                    managePlugins.SwitchPlugins_MouseClick();
                    return true;
                default:
                    return true;
            }
        }

        #endregion

        #region Live values

        /// <summary>
        /// Reads the values the shown pages display live, while connected and not paused.
        /// </summary>
        private void timerPoll_Tick(object sender, EventArgs e)
        {
            // The data viewer polls the link itself while it is shown.
            if (!TcpRtuWrap.isConnected || currTab == Tab.DATAVIEWER)
                return;
            PollModem();
            PollChannels();
            PollTotalizers();
            PollRemoteIOLinkStatus();
        }

        /// <summary>
        /// Handlers for the pages' pause and resume events, around dialogs that use the link.
        /// </summary>
        private void PauseComms(object sender, EventArgs e)
        {
            timerPoll.Stop();
        }

        private void ResumeComms(object sender, EventArgs e)
        {
            timerPoll.Start();
        }

        #endregion

        #region Help pane

        public void ScrollToDiv(string divID)
        {
            browser.Document.GetElementById(divID).ScrollIntoView(true);
        }

        public int GetBrowserScrollYpos()
        {
            return browser.Document == null ? 0 : browser.Document.Body.ScrollTop;
        }

        /// <summary>
        /// Once a help page has loaded, scrolls to the div that was asked for before it loaded.
        /// </summary>
        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The shown page fits the new help page to its settings (its CustomiseDepOnURL).
            switch (currTab)
            {
                case Tab.CHANNELS:
                    channelsUC.CustomiseDepOnURL();
                    break;
            }
            if (postRefreshDivScroll != "")
            {
                ScrollToDiv(postRefreshDivScroll);
                postRefreshDivScroll = "";
            }
        }

        #endregion
    }
}
