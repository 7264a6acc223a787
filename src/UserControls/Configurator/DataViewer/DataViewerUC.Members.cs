using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZedGraph;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// The viewer's events for its host, the state its pieces share and the trial's install time.
    /// </summary>
    public partial class DataViewerUC
    {
        /// <summary>
        /// Raised once, when the first live data of a connected viewer has been graphed.
        /// </summary>
        public event EventHandler ViewerLoaded;

        /// <summary>
        /// Progress of the first live read; progressPerc and timeRemain hold it.
        /// </summary>
        public event EventHandler BWProgChanged;

        /// <summary>
        /// Raised once, when a connected viewer has graphed its data through UpdateGraphing.
        /// </summary>
        public event EventHandler DataLoaded
        {
            add { dataLoaded += value; }
            remove { dataLoaded -= value; }
        }
        private EventHandler dataLoaded = null;

        /// <summary>
        /// True while live polling runs: the poll timer is on or a poll is being read.
        /// </summary>
        internal bool IsPolling
        {
            get { return timerPoll.Enabled || dataLogHelper.bw_RP_Poll.IsBusy; }
        }

        public int progressPerc = 0;
        public string timeRemain = "";

        WorkBench.Forms.FormContainer formContainerSettings = null;

        int[] activeIMs = new int[0];

        PointPairList[] g_arrDisplayedPPList_1to16;
        PointPairList[][] g_arrPPLA_1to16;
        PointPairList[] g_arrDisplayedPPList_DI;
        PointPairList[][] g_arrPPLA_DI;

        DateTime g_dtB4 = DateTime.Now;
        Form[] openForms;

        [DllImport("user32.dll")]
        static extern void mouse_event(int dwFlags, int dx, int dy, ulong dwData, int dwExtraInfo);

        /// <summary>
        /// The install time the 30-day trial counts from: the 08xx2 setting that postUpdate
        /// stores, else the time kept in tbGenSett, which is recorded when the database is created.
        /// With none stored, the trial counts as expired.
        /// </summary>
        DateTime dtInstTime
        {
            get
            {
                KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["08xx2"];
                string installTime = setting == null ? "" : setting.Value;
                if (installTime == "")
                    installTime = DBMethods.ReadInstallTimeFromDB();
                if (installTime == "")
                    return DateTime.MinValue;
                return DateTime.Parse(installTime);
            }
        }

        /// <summary>
        /// Closes the program: its main window.
        /// </summary>
        void ThisClose()
        {
            Form mainWindow = FindForm();
            if (mainWindow != null)
                mainWindow.Close();
        }

        void btnTsConnect_PerformClick()
        {
            btnTsConnect.PerformClick();
        }
    }
}
