using System;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.UserControls.Configurator.DataViewer;
using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Data Viewer tab: live on the connected device, on the database when none is connected.
    /// </summary>
    public partial class MainUI
    {
        private DataViewerUC dataViewer;
        /// <summary>
        /// Serial number of the device the viewer was opened on; "" when opened offline.
        /// </summary>
        private string dataViewerSerial = "";
        private Label lblViewerLoad;

        /// <summary>
        /// Shows the viewer, and opens it afresh when the device it was opened on is no longer
        /// the connected one. A fresh viewer starts from an empty display table.
        /// </summary>
        private void ShowDataViewer()
        {
            string serial = TcpRtuWrap.isConnected ? gConfigData_Init.configDataGen.serial : "";
            if (dataViewer != null && serial == dataViewerSerial)
            {
                ShowPage(dataViewer);
                return;
            }

            if (DBMethods.DoesTableExist(Statix.stTempTableName))
            {
                DBMethods.ClearTable(Statix.stTempTableName);
                DBMethods.ResetAutoIncrement(Statix.stTempTableName);
            }
            else
                DBMethods.CreateTempTable(Statix.stTempTableName);

            if (TcpRtuWrap.isConnected)
                LoadDataviewerOnline();
            else
                SetDataViewer(new DataViewerUC(SourceType.DATABASE));
        }

        /// <summary>
        /// Opens a live viewer on the connected device in place of the shown one.
        /// </summary>
        public void LoadDataviewerOnline()
        {
            SetDataViewer(new DataViewerUC(SourceType.CONNECTED_CURRENT));
        }

        /// <summary>
        /// Ends the session with the current device, then connects the link shown in the top bar
        /// and shows the viewer again: live when the connection is made, else offline.
        /// </summary>
        public void RestartApp()
        {
            if (dataViewer != null)
                dataViewer.PausePoll();
            if (TcpRtuWrap.isConnected)
                Disconnect();
            Connect();
            SelectTab(Tab.DATAVIEWER);
        }

        private void SetDataViewer(DataViewerUC viewer)
        {
            DataViewerUC old = dataViewer;
            dataViewer = viewer;
            dataViewerSerial = TcpRtuWrap.isConnected ? gConfigData_Init.configDataGen.serial : "";
            viewer.ViewerLoaded += dataViewer_Loaded;
            viewer.DataLoaded += dataViewer_Loaded;
            viewer.BWProgChanged += dataViewer_BWProgChanged;
            // The viewer fills the page area but keeps its designed size; the area scrolls.
            viewer.MinimumSize = viewer.Size;
            viewer.Dock = DockStyle.Fill;
            ShowPage(viewer);
            viewer.VisibleChanged += dataViewer_VisibleChanged;

            if (old != null)
            {
                old.VisibleChanged -= dataViewer_VisibleChanged;
                old.PausePoll();
                old.Parent = null;
                BeginInvoke((MethodInvoker)old.Dispose);
            }
        }

        /// <summary>
        /// The viewer polls the device only while it is shown, so the other pages have the link.
        /// </summary>
        private void dataViewer_VisibleChanged(object sender, EventArgs e)
        {
            if (!dataViewer.Visible)
                dataViewer.PausePoll();
            else if (dataViewer.dataViewerHasLoaded && TcpRtuWrap.isConnected
                && dataViewer.thisSourceDataClass.sourceType == SourceType.CONNECTED_CURRENT)
                dataViewer.ResumePoll();
        }

        /// <summary>
        /// The first read of a live viewer shows its progress at the bottom until it has loaded.
        /// </summary>
        private void dataViewer_BWProgChanged(object sender, EventArgs e)
        {
            if (lblViewerLoad == null)
            {
                lblViewerLoad = new Label();
                lblViewerLoad.AutoSize = true;
                lblViewerLoad.Location = new System.Drawing.Point(130, 12);
                pnlBottom.Controls.Add(lblViewerLoad);
            }
            DataViewerUC viewer = (DataViewerUC)sender;
            lblViewerLoad.Text = "Loading data: " + viewer.progressPerc + "%   " + viewer.timeRemain;
            lblViewerLoad.Visible = true;
        }

        private void dataViewer_Loaded(object sender, EventArgs e)
        {
            if (lblViewerLoad != null)
                lblViewerLoad.Visible = false;
        }
    }
}
