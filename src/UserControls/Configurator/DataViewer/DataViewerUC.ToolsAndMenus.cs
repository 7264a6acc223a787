/*
 * Drives the data viewer's tab strip, toolbar, menus, printing and download start, all working on
 * state shared across the partial class. Tab clicks swap the tab images, record `currTab` and show
 * the matching user control; zoom, scale, pan and auto-scroll tools then act on the graph that
 * `currTab` and `zgcLastSelected` pick out. `PerformGraphing` runs the load, distribution,
 * down-sample, min/max and refresh steps in a fixed order and only then sets `graphed`, which
 * `GenTabClick` reads. `ReinitializeApp` stops polling, blanks the graphs and resets every flag
 * and range array before calling `InitApp`. Menu handlers refuse to purge while a transfer runs or
 * a device is connected, and `PerformDownload` hands the transfer to background workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.UserControls.Configurator.DataViewer;
using WorkBench.UserControls.Configurator.DataViewer.Settings;
using ZedGraph;
using System.IO;
using System.Data;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        /// <summary>
        /// Returns the viewer to its start-up state: polling is stopped, graphs are cleared and
        /// hidden, flags and range arrays are reset, and `InitApp` runs last.
        /// </summary>
        private void ReinitializeApp()
        {
            try
            {
                // The timer is stopped before anything else so that no poll tick fires while the
                // state below is half reset.
                timerPoll.Stop(); timerPoll.Enabled = false;

                // `CancelAsync` only asks the worker to stop; the worker may still be finishing
                // when the reset goes on.
                if (dataLogHelper.bw_RP_Poll.IsBusy)
                    dataLogHelper.bw_RP_Poll.CancelAsync();

                ClearAllGraphs();

                // Grids and scale labels are hidden on both the main and distribution panes so
                // that the empty graphs show no axes until data is graphed again.
                mainGraphUC.zgcMain.GraphPane.XAxis.MajorGrid.IsVisible = mainGraphUC.zgcMain.GraphPane.YAxis.MajorGrid.IsVisible = zgcDist.GraphPane.XAxis.MajorGrid.IsVisible = zgcDist.GraphPane.YAxis.MajorGrid.IsVisible = false;
                mainGraphUC.zgcMain.GraphPane.XAxis.Scale.IsVisible = mainGraphUC.zgcMain.GraphPane.YAxis.Scale.IsVisible = zgcDist.GraphPane.XAxis.Scale.IsVisible = zgcDist.GraphPane.YAxis.Scale.IsVisible = false;
                // `AxisChange` recomputes the pane layout after the visibility change, and the
                // refresh repaints it at once.
                mainGraphUC.zgcMain.AxisChange(); zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(mainGraphUC.zgcMain); Helper.InvalidateAndRefreshControl(zgcDist);

                thisDGVgraphType = DGVgraphType.NULL;
                // One entry per channel, 16 in all; a fresh array starts every channel as not
                // blanked.
                subs_graphBlankedDueToNoData = new bool[16];
                for (int i = 0; i < 16; i++)
                    subs_graphBlankedDueToNoData[i] = false;

                // Clearing `mainGraphHasLoaded` and `subGraphsLoaded` makes the next
                // `PerformGraphing` reload graph features and sub-graphs, and clearing `graphed`
                // stops `GenTabClick` from filling the range labels.
                firstMinMaxStored = followCP = graphed = mainGraphHasLoaded = false;
                dataLogHelper.permLogDataAssigned = synchronizedWithDevice = tabdOut = RP_reportProgress = subGraphsLoaded = isDistBtnEvent = subsReloadedAndWaitingForRefresh = Statix.graphProcCancelPending = monitorGraphWithBreaks = Statix.bulkPPLprocessingDone = configPending = backTrackTransfer = backFromSettAndSyncd = reprocessMinMax = scaleMainYafterGraph = scaleSubsBothAxesAfterGraph = listViewUC.exportPending = false;

                zgcLastSelected = null;
                // `firstPresentIM` set to -1 means that no channel has been found yet.
                activeIMcounter = 0; Statix.firstPresentIM = -1;
                g_bwExportArguments = null; g_ExportCount = -1;
                mainMinMax_Time = new double[2]; mainMinMax_Value = new double[2];
                dist_MinMax_X = new double[2];  dist_MinMax_Y = new double[2];
                // The rows of the jagged time array start out null until they are filled; the
                // value array has two slots for each of the 16 channels.
                subsMinMax_Time = new double[16][]; subsMinMax_Value = new double[16, 2];
                visibleSamplesCount = 0;
                // `InitApp` runs only after all the fields above have been reset, so it starts
                // from clean state.
                InitApp();
            }
            catch (Exception) { }
        }

        private void pnlMainGraph_Click(object sender, EventArgs e)
        {
            // The tab images and `currTab` are updated first, so the control shown next matches
            // the selected tab.
            GenTabClick(DataViewerTab.MAIN);
            ShowUCinPanel(pnlContent, mainGraphUC);
        }

        private void pnlChGraphs_Click(object sender, EventArgs e)
        {
            GenTabClick(DataViewerTab.CHAN);
            ShowUCinPanel(pnlContent, chGraphsUC);
        }

        private void pnlDistGraph_Click(object sender, EventArgs e)
        {
            GenTabClick(DataViewerTab.DIST);
            ShowUCinPanel(pnlContent, distGraphUC);
        }

        private void pnlListView_Click(object sender, EventArgs e)
        {
            GenTabClick(DataViewerTab.LIST);
            ShowUCinPanel(pnlContent, listViewUC);
        }

        /// <summary>
        /// Rebuilds the background image of all four tab panels, so that only the chosen tab shows
        /// its selected image, records `currTab`, and sets the range and count labels for that tab.
        /// </summary>
        private void GenTabClick(DataViewerTab dvTab)
        {
            string MAIN_str = "subTab_DV_MainGraph", C1_16_str = "subTab_DV_Ch1-16", DIST_str = "subTab_DV_Distribution", LIST_str = "subTab_DV_ListView";

            #region COMBINED
            switch (dvTab)
            {
                // Only the chosen tab's name gets the suffix; the other three keep their plain
                // names.
                case DataViewerTab.MAIN: MAIN_str += "_Selected"; break;
                case DataViewerTab.CHAN: C1_16_str += "_Selected"; break;
                case DataViewerTab.DIST: DIST_str += "_Selected"; break;
                case DataViewerTab.LIST: LIST_str += "_Selected"; break;
            }
            
            // For example, choosing the distribution tab gives
            // "subTab_DV_Distribution_Selected.png" for that tab and "subTab_DV_MainGraph.png" and
            // the other plain names for the rest.
            MAIN_str += ".png"; C1_16_str += ".png"; DIST_str += ".png"; LIST_str += ".png"; 
            
            // Every call loads all four images from disk again, and `Image.FromFile` throws if any
            // file is missing.
            pnlMainGraph.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + MAIN_str);
            pnlChGraphs.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + C1_16_str);
            pnlDistGraph.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + DIST_str);
            pnlListView.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + LIST_str);

            // `currTab` decides which graph `ZoomGraph`, `GetCurrentZGC` and
            // `DownSampleCurrentGraph` act on.
            currTab = dvTab;

            if(dvTab == DataViewerTab.MAIN && graphed)
            {
                lblBarRange.Text = ""; lblSamplesCount.Text = "";
            }
            else if (dvTab == DataViewerTab.CHAN && graphed)
            {
                lblBarRange.Text = ""; lblSamplesCount.Text = "";
            }
            else if (dvTab == DataViewerTab.DIST && graphed)
            {
                // Keeps the highest channel index whose distribution panel is disabled and whose
                // channel is active; it stays -1 when no channel matches, and that value is passed
                // on as is.
                int index_of_vis_graph = -1;
                for (int i = 0; i < 16; i++)
                    if (!arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i])
                        index_of_vis_graph = i;
                UpdateBarGraphRange(index_of_vis_graph);
                // The total-count text is set but the label is hidden, so it shows only if other
                // code makes it visible.
                lblSamplesCount.Visible = false;
                lblSamplesCount.Text = "Total count: " + visibleSamplesCount.ToString();
            }
            else
            {
                lblBarRange.Text = ""; lblSamplesCount.Text = "";
            }
            #endregion
        }

        /// <summary>
        /// Takes a snapshot of the open forms at the time of the call; forms opened later are not
        /// in the array.
        /// </summary>
        private void SaveOpenFormInstances()
        {
            openForms = new Form[Application.OpenForms.Count];
            for (int i = 0; i < Application.OpenForms.Count; i++)
                openForms[i] = Application.OpenForms[i];
        }

        /// <summary>
        /// Loads the graph settings and then the cursor option.
        /// </summary>
        private void ReadSettingsFromDatabase()
        {
            GraphSettClass.ReadGraphSettFromDB();
            string showCursor = "";
            // `showCoord` is true only when the stored value is exactly "1"; if the select fails,
            // `showCoord` keeps its earlier value.
            if (DBMethods.GenericSelect("tbGraphSett", "ShowCursor", ref showCursor))
                showCoord = showCursor == "1";
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
        }

        #region PPL FUNCTIONS
        /// <summary>
        /// Builds one point list per channel from the table rows, with time on X and the channel's
        /// value on Y, and drops the values outside the enabled exclusion limits.
        /// </summary>
        private void ExtractDTtoPPL_16Ch(DataTable pDT, ref PointPairList[] pArrPPL)
        {
            // The caller's array is replaced with 16 new lists, so earlier points are not kept.
            pArrPPL = new PointPairList[16];
            for (int i = 0; i < 16; i++)
                pArrPPL[i] = new PointPairList();
            
            for (int i = 0; i < pDT.Rows.Count; i++)
            {
                // Column 1 holds the timestamp; `DateTime.Parse` uses the current culture and
                // throws on text it cannot read.
                DateTime dt = DateTime.Parse(pDT.Rows[i][1].ToString());
                // ZedGraph's `XDate` converts to the double that a date axis plots.
                double dblX = new XDate(dt);
                
                for (int j = 0; j < 16; j++)
                {
                    bool dontAdd = false;
                    
                    // Channels 1 to 16 are read from columns 3 to 18, so a table must have at
                    // least 19 columns.
                    double dblY = dataLogHelper.ExtractNumbers(pDT.Rows[i][j + 3].ToString());
                    // The limits are strict: with an over limit of 100, a value of 100 is kept and
                    // 100.1 is dropped. The over test runs first, so a value above the over limit
                    // is never checked against the under limit.
                    if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                    {
                        if (GraphSettClass.excludeOverEnabled && dblY > GraphSettClass.excludeOverVal)
                            dontAdd = true;
                        else if (GraphSettClass.excludeUnderEnabled && dblY < GraphSettClass.excludeUnderVal)
                            dontAdd = true;
                    }
                    // Each channel is filtered on its own, so the lists can end up with different
                    // lengths, and a row may add points to some channels and not to others.
                    if(!dontAdd)
                        pArrPPL[j].Add(dblX, dblY);
                }
            }
        }

        /// <summary>
        /// Same as the 16-channel version, but it reads only the value in column 3 into a single
        /// new list.
        /// </summary>
        private void ExtractDTtoPPL_1Ch(DataTable pDT, ref PointPairList pPPL)
        {
            pPPL = new PointPairList();

            for (int i = 0; i < pDT.Rows.Count; i++)
            {
                DateTime dt = DateTime.Parse(pDT.Rows[i][1].ToString());
                double dblX = new XDate(dt);
                bool dontAdd = false;

                double dblY = dataLogHelper.ExtractNumbers(pDT.Rows[i][3].ToString());
                if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                {
                    if (GraphSettClass.excludeOverEnabled && dblY > GraphSettClass.excludeOverVal)
                        dontAdd = true;
                    else if (GraphSettClass.excludeUnderEnabled && dblY < GraphSettClass.excludeUnderVal)
                        dontAdd = true;
                }
                if (!dontAdd) pPPL.Add(dblX, dblY);
            }
        }
        #endregion

        /// <summary>
        /// Graphs the loaded data in a fixed order: set up buttons and graphs, load features once,
        /// work out the distribution, down-sample each time graph, graph the distribution, store
        /// the ranges, then refresh and set `graphed`.
        /// </summary>
        private void PerformGraphing()
        {
            staticGraphDataDisplaying = true; // manual graphing
            bool[] arrWrappedData = new bool[16];
            for (int i = 0; i < 16; i++) arrWrappedData[i] = false;

            // The flag passed in tells the setup whether the data comes from the database.
            InitButtonsAndGraphsFromActive(thisSourceDataClass.sourceType == Settings.SourceType.DATABASE);
            // These one-time flags are cleared only by `ReinitializeApp`, so the features and
            // sub-graphs load once per session.
            if (!mainGraphHasLoaded)
            {
                mainGraphHasLoaded = true;
                LoadGraphFeatures();
            }

            if (!subGraphsLoaded)
            {
                subGraphsLoaded = true;
                ShowAllPrefSubGraphs();
            }

            // The distribution tally is filled before `graphDistribution` draws it below.
            DistributionProcessing_DB(ref g_distTallyPPL);

            // The main graph and each channel graph are fitted to their display range before the
            // refresh.
            DownSampleToDisplayRange(mainGraphUC.zgcMain, true, false);
            foreach (ZedGraphControl zgc in listChannelZGCs)
                DownSampleToDisplayRange(zgc, true, false);
            graphDistribution(g_distTallyPPL);

            // The min/max values come from `arrPPL_16Ch` and are stored before the X range is
            // read, so that `GetXAxisRange` can use them.
            StoreMinMaxFromPPL(arrPPL_16Ch); GetXAxisRange();

            RefreshAllGraphs();
            // `graphed` is set last; `GenTabClick` fills its labels only once it is true.
            graphed = true;
        }

        private void bwPerformGraphing_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        private void bwPerformGraphing_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Removes every comma, one per pass, until none are left; for example "1,234,567" takes
        /// two passes and gives "1234567". A string with no commas comes back unchanged.
        /// </summary>
        private string RemoveCommasFromIntString(string stParam)
        {
            bool hasComma = false;
            do
            {
                hasComma = stParam.Contains(",");
                if (hasComma)
                {
                    int ix = stParam.IndexOf(',');
                    stParam = stParam.Remove(ix, 1);
                }

            } while (hasComma);
            return stParam;
        }

        #region MENU EVENTS
        private void changeGraphLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The labels form is shown modally inside a container form.
            GraphLabels gl = new GraphLabels();
            // Shown on its own; the labels are kept when it closes and applied at once.
            WorkBench.Forms.FormContainer form = new WorkBench.Forms.FormContainer(gl, false);
            form.Text = "Graph Labels";
            form.ShowDialog();
            // The labels are saved whatever way the dialog was closed, and then read back from the
            // database so that `graphLabels` matches what was stored.
            gl.SaveToDatabase();
            graphLabels = DBMethods.GetGraphLabelsFromDB();
            UpdateGraphLabels();
        }

        /// <summary>
        /// Clears the data tables the user picks and resets their auto-increment counters, but only
        /// when no transfer is running and no device is connected.
        /// </summary>
        private void purgeDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backTrackTransfer)
            {
                MyMessageBox.Show("Please wait for transfer to complete before purging", MyMessageBox.Icons.EXCLAMATION);
                return;
            }
            if(synchronizedWithDevice)
            {
                MyMessageBox.Show("Please disconnect before purging", MyMessageBox.Icons.EXCLAMATION);
                return;
            }
            DataTable dtDevices = DBMethods.GetAllDevicesInTbDevices();
            DataTable dt = DBMethods.GetTablesList();
            // With more than one table the user picks devices in a dialog; with exactly one table
            // a simple confirmation is asked; with none only a notice is shown.
            if (dt.Rows.Count > 1)
            {
                PurgeTables form = new PurgeTables(dt, dtDevices);
                if (form.ShowDialog() == DialogResult.Yes)
                {
                    for (int i = 0; i < form.selectedCount; i++)
                    {
                        // Each table name is built from the device as "tbData_" plus the selected
                        // device, and the counter is reset after the table is cleared.
                        DBMethods.ClearTable("tbData_" + form.selectedDevices[i]);
                        DBMethods.ResetAutoIncrement("tbData_" + form.selectedDevices[i]);
                    }
                    // The message uses the count, for example "3 tables have been purged".
                    if (form.selectedCount == 1)
                        MyMessageBox.Show("The database has been successfully purged", MyMessageBox.Icons.TICK);
                    else
                        MyMessageBox.Show(form.selectedCount.ToString() + " tables have been purged", MyMessageBox.Icons.TICK);
                }
            }
            else if (dt.Rows.Count == 1)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to clear all data in the devices database?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // The table name is read from column 1 of the only row in the list.
                    DBMethods.ClearTable(dt.Rows[0][1].ToString());
                    DBMethods.ResetAutoIncrement(dt.Rows[0][1].ToString());
                    MyMessageBox.Show("The database has been successfully purged", MyMessageBox.Icons.TICK);
                }
            }
            else
                MyMessageBox.Show("There are no tables to purge", MyMessageBox.Icons.INFORMATION);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CSV Files |*.csv;";
            ofd.Title = "Browse CSV Files";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (System.IO.File.Open(ofd.FileName, System.IO.FileMode.Open)) { }
            }
        }

        /// <summary>
        /// Checks that a device answers: it connects, then reads the meter type and reports the
        /// type it found. Nothing is done while a transfer is running or a connection is already
        /// active.
        /// </summary>
        private void testConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backTrackTransfer)
            {
                MyMessageBox.Show("Please wait for transfer to complete first", MyMessageBox.Icons.EXCLAMATION);
                return;
            }
            if (synchronizedWithDevice)
            {
                MyMessageBox.Show("Connection is already active", MyMessageBox.Icons.INFORMATION);
                return;
            }

            Cursor = Cursors.WaitCursor;
            // A failure to connect or to read the type gives the same error message.
            if(!TcpRtuWrap.AttemptConnection()) 
            {
                MyMessageBox.Show("Error communicating with the device");
            }
            else
            {
                MeterType type = MeterType.NULL;
                if (!ComFunctions.GetMeterType(ref type))
                {
                    MyMessageBox.Show("Error communicating with the device");
                }
                else
                {
                    string foundDevice = "";
                    if (type == MeterType.GF40)
                        foundDevice = "GF40";
                    else if (type == MeterType.ZEN16)
                        foundDevice = "Zen16";
                    // An unknown type still counts as a success, but the message names no device.
                    string msg = (foundDevice == "") ? "Successful Connection" : "Successful Connection\nDiscovered " + foundDevice;
                    MyMessageBox.Show(msg, MyMessageBox.Icons.TICK);
                }
            }
            // The cursor is reset on every path that gets this far.
            Cursor = Cursors.Default;
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            License f_lic = new License();
            f_lic.ShowDialog();
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterHelper();
        }

        /// <summary>
        /// Works out the trial days left from `dtInstTime` over a 30-day period and shows the
        /// register form. It returns true only when registration goes ahead.
        /// </summary>
        private bool RegisterHelper()
        {
            int daysRemain = -1; bool expired = false;
            TimeSpan diff = DateTime.Now - dtInstTime;
            TimeSpan licenceTime = new TimeSpan(30, 0, 0, 0);
            if (diff < licenceTime)
            {
                // For example, 10.5 days after install there are 19.5 days left, and
                // `Math.Ceiling` shows 20. From day 30 on the trial has expired and `daysRemain`
                // stays -1.
                TimeSpan diff2 = licenceTime - diff;
                double rawDays = diff2.TotalDays;
                daysRemain = (int)Math.Ceiling(rawDays);
                expired = false;
            }
            else
                expired = true;

            Register f_reg = new Register(expired, daysRemain);
            if (f_reg.ShowDialog() == DialogResult.Yes)
            {
                // The key comes from the register form and is handed to the registering form, then
                // stored in `key`.
                Registering f_ing = new Registering(f_reg.thisKey);
                f_ing.ShowDialog();
                
                isRegistered = true;
                key = f_reg.thisKey;
                MyMessageBox.Show("This software has been successfully registered", MyMessageBox.Icons.TICK);
                return true;
            }
            else
            {
                // Declining after the trial has expired closes the application; declining during
                // the trial only marks the software as unregistered.
                if (expired)
                    ThisClose();
                else
                    isRegistered = false;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Closes any open connection, clears the sync flag, and then runs the connect button's
        /// action so that a new connection is made.
        /// </summary>
        void RestartConnection()
        {
            if (TcpRtuWrap.isConnected)
                TcpRtuWrap.CloseConnections();
            synchronizedWithDevice = false;

            btnTsConnect_PerformClick();
        }

        /// <summary>
        /// Reads the device configuration through a modal status form and then restarts the poll
        /// timer if the viewer is still synchronized.
        /// </summary>
        void LaunchConfig()
        {
            Cursor = Cursors.WaitCursor;
            // The pending flag is cleared before the read, so a failed read does not leave it set.
            configPending = false;

            ReadWriteStatus form = new ReadWriteStatus(ConTask.CONFIG_READ);
            form.ShowDialog();
            if (form.g_success)
            {
                try
                {
                    this.Cursor = Cursors.Default;
                    int[] sampleAndReset_Counts = new int[2];
                    DBMethods.GetCounterAndTotResets(ref sampleAndReset_Counts);
                }
                catch (Exception) { }
            }
            else
            {
                // The form's own error text is shown when it has one; otherwise a general message
                // is used.
                string msg = form.err == "" ? "Error reading from the device" : form.err;
                MyMessageBox.Show(msg, MyMessageBox.Icons.CROSS);
            }

            if (Cursor == Cursors.WaitCursor)
                Cursor = Cursors.Default;
            // The poll timer runs again only while synchronized, the same condition under which
            // polling was paused.
            if (synchronizedWithDevice)
            {
                timerPoll.Enabled = true;
                timerPoll.Start();
            }
        }
    
        private void btnTsConnect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zooms the current tab's graph in or out by 10% of each axis span, half of it at each
        /// end, and then redraws. The list tab has no graph and is skipped.
        /// </summary>
        private void ZoomGraph(bool isZoomIn)
        {
            if (currTab == DataViewerTab.LIST)
                return;

            bool excuse = false;
            GraphPane gp = null;
            if (currTab == DataViewerTab.MAIN)
                gp = mainGraphUC.zgcMain.GraphPane;
            else if (currTab == DataViewerTab.CHAN)
            {
                // On the channel tab nothing is zoomed until a channel graph has been selected.
                if (zgcLastSelected == null)
                {
                    excuse = true;
                }
                else
                {
                    gp = zgcLastSelected.GraphPane;
                }
            }
            else if (currTab == DataViewerTab.DIST)
            {
                gp = zgcDist.GraphPane;
            }

            if (!excuse)
            {
                double min_X = gp.XAxis.Scale.Min, max_X = gp.XAxis.Scale.Max, min_Y = gp.YAxis.Scale.Min, max_Y = gp.YAxis.Scale.Max;
                double rangeX = max_X - min_X, rangeY = max_Y - min_Y;
                // For example, an X axis from 0 to 100 gives a step of 10: zoom in makes it 5 to
                // 95, and zoom out makes it -5 to 105. Repeated zooms shrink or grow the span by
                // the same ratio each time.
                double rangeX_10perc = rangeX * 0.1, rangeY_10perc = rangeY * 0.1;

                if (isZoomIn)
                {
                    gp.XAxis.Scale.Min = min_X + rangeX_10perc / 2;
                    gp.XAxis.Scale.Max = max_X - rangeX_10perc / 2;
                    gp.YAxis.Scale.Min = min_Y + rangeY_10perc / 2;
                    gp.YAxis.Scale.Max = max_Y - rangeY_10perc / 2;
                }
                else
                {
                    gp.XAxis.Scale.Min = min_X - rangeX_10perc / 2;
                    gp.XAxis.Scale.Max = max_X + rangeX_10perc / 2;
                    gp.YAxis.Scale.Min = min_Y - rangeY_10perc / 2;
                    gp.YAxis.Scale.Max = max_Y + rangeY_10perc / 2;
                }

                RefreshAllGraphs();
            }            
        }

        /// <summary>
        /// Both pan and zoom use the left button, and the modifier key decides which one a drag
        /// does: in pan mode a plain drag pans and Ctrl+drag zooms, and in select mode it is the
        /// other way round.
        /// </summary>
        void TogglePanOrSelectZoom(bool isPan, ZedGraphControl zgc)
        {
            if (isPan)
            {
                zgc.PanButtons = MouseButtons.Left;
                zgc.PanModifierKeys = Keys.None;
                zgc.ZoomButtons = MouseButtons.Left;
                zgc.ZoomModifierKeys = Keys.Control;
            }
            else
            {
                zgc.PanButtons = MouseButtons.Left;
                zgc.PanModifierKeys = Keys.Control;
                zgc.ZoomButtons = MouseButtons.Left;
                zgc.ZoomModifierKeys = Keys.None;
            }
        }

        private void pnlToolGrab_Click(object sender, EventArgs e)
        {
            pnlToolGrab.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_Hand_Selected.png");
            // The `Tag` values "1" and "0" record which of the two tools is active.
            pnlToolGrab.Tag = "1";
            pnlToolSelectZoom.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_SelectMagnify.png");
            pnlToolSelectZoom.Tag = "0";

            // The mode is applied to the main graph, to each channel graph and to the distribution
            // graph, so that every graph behaves the same way.
            TogglePanOrSelectZoom(true, mainGraphUC.zgcMain);
            for (int i = 0; i < listChannelZGCs.Count; i++) 
            { 
                TogglePanOrSelectZoom(true, listChannelZGCs[i]); 
            }
            TogglePanOrSelectZoom(true, zgcDist);
        }

        private void pnlToolSelect_Click(object sender, EventArgs e)
        {
            pnlToolSelectZoom.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_SelectMagnify_Selected.png");
            pnlToolSelectZoom.Tag = "1";
            pnlToolGrab.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_Hand.png");
            pnlToolGrab.Tag = "0";

            TogglePanOrSelectZoom(false, mainGraphUC.zgcMain);
            for (int i = 0; i < listChannelZGCs.Count; i++) 
            { 
                TogglePanOrSelectZoom(false, listChannelZGCs[i]); 
            }
            TogglePanOrSelectZoom(false, zgcDist);
        }

        private void pnlToolPrint_Click(object sender, EventArgs e)
        {
            // The control is captured at its own size, filling the bitmap: copied from the screen,
            // the part of it that is on the screen (Mono's DrawToBitmap leaves child controls out).
            int width = Width;
            int height = Height;

            Rectangle bounds = new Rectangle(0, 0, width, height);
            printBmp = new Bitmap(width, height);
            // The copy is limited to the part of the control that lies on the primary screen.
            Rectangle onScreen = Rectangle.Intersect(RectangleToScreen(bounds), Screen.PrimaryScreen.Bounds);
            using (Graphics g = Graphics.FromImage(printBmp))
                g.CopyFromScreen(onScreen.Location, PointToClient(onScreen.Location), onScreen.Size);

            // The dialog opens with the document's current printer already chosen.
            PrintDialog printDialog = new PrintDialog(printDocument1.PrinterSettings.PrinterName);
            printDialog.ShowDialog();

            DialogResult resultPrintPreviewResult;
            if (printDialog.thisSelection != PrintDialog.selection.CANCEL)
            {
                printDocument1.DefaultPageSettings.Landscape = printDialog.thisOrientation == PrintDialog.orientation.LANDSCAPE ? true : false;
                printDocument1.PrinterSettings.PrinterName = printDialog.thisPrinter;
                // `Margins` are in hundredths of an inch, so each margin is a quarter inch.
                printDocument1.DefaultPageSettings.Margins = new Margins(25, 25, 25, 25);

                // Without a preview the result counts as OK, so a direct print goes ahead.
                resultPrintPreviewResult = DialogResult.OK;
                if (printDialog.thisSelection == PrintDialog.selection.PRINT_PREVIEW)
                {
                    PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                    printPreviewDialog.Document = printDocument1;
                    // Mono's preview leaves its own controller on the document; the print needs
                    // the document's.
                    PrintController printController = printDocument1.PrintController;
                    resultPrintPreviewResult = printPreviewDialog.ShowDialog();
                    printDocument1.PrintController = printController;
                }

                if (resultPrintPreviewResult != DialogResult.Cancel)
                {
                    // The printable area in use is stored before printing starts.
                    printScaleX = printDocument1.PrinterSettings.DefaultPageSettings.PrintableArea.Width;
                    printScaleY = printDocument1.PrinterSettings.DefaultPageSettings.PrintableArea.Height;
                    printDocument1.Print();
                }
            }
        }

        #region zoom in, zoom out
        /// <summary>
        /// While the button is held, the graph zooms in about every 50 ms, and auto-scroll is
        /// switched off along with its button image.
        /// </summary>
        private void pnlToolZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
             followCP = false; pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime.png");
            pnlToolAutoScroll.Tag = "0";

            zoomInHeldDown = true;
            // `MouseUp` or `MouseLeave` ends the loop by clearing `zoomInHeldDown`.
            while (zoomInHeldDown)
            {
                ZoomGraph(true);
                // `DoEvents` lets those mouse events run inside the loop; without it the flag
                // would never change and the loop would not stop.
                Application.DoEvents();
                Refresh();
                System.Threading.Thread.Sleep(50);
            }
            
        }

        private void pnlToolZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            zoomInHeldDown = false;
        }

        private void pnlToolZoomIn_MouseLeave(object sender, EventArgs e)
        {
            zoomInHeldDown = false;
        }
 
        /// <summary>
        /// Same as the zoom-in hold loop, but it zooms out and is ended through `zoomOutHeldDown`.
        /// </summary>
        private void pnlToolZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            followCP = false;
            pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime.png");
            pnlToolAutoScroll.Tag = "0";

            zoomOutHeldDown = true;
            while (zoomOutHeldDown)
            {
                ZoomGraph(false);
                Application.DoEvents();
                Refresh();
                System.Threading.Thread.Sleep(50);
            } 
        }

        private void pnlToolZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            zoomOutHeldDown = false;
        }

        private void pnlToolZoomOut_MouseLeave(object sender, EventArgs e)
        {
            zoomOutHeldDown = false;
        }
        #endregion

        /// <summary>
        /// Returns the graph that the current tab works on, or null when there is none: on the list
        /// tab, or on the channel tab when several channels are shown and none has been selected.
        /// </summary>
        private ZedGraphControl GetCurrentZGC()
        {
            ZedGraphControl zgc = null;
            if (currTab == DataViewerTab.MAIN)
                zgc = mainGraphUC.zgcMain;
            else if (currTab == DataViewerTab.CHAN)
            {
                // A single channel graph is used even if it was never clicked.
                if (listChannelZGCs.Count == 1)
                    zgc = listChannelZGCs[0];
                else if (zgcLastSelected != null)
                    zgc = zgcLastSelected;
            }
            else if (currTab == DataViewerTab.DIST)
                zgc = zgcDist;
            
            return zgc;
        }
        
        /// <summary>
        /// Down-samples first, so the data fits the new display range, and then resets both axes.
        /// The refresh runs even when there is no graph.
        /// </summary>
        private void pnlToolScaleBoth_Click(object sender, EventArgs e)
        {
            ZedGraphControl zgc = GetCurrentZGC();
            if (zgc != null)
            {
                DownSampleCurrentGraph();
                SetAxisToDefault(zgc.GraphPane.XAxis);
                SetAxisToDefault(zgc.GraphPane.YAxis);
            }

            RefreshAllGraphs();
        }

        private void pnlToolScaleX_Click(object sender, EventArgs e)
        {
            ZedGraphControl zgc = GetCurrentZGC();
            if (zgc != null)
            {
                // The X range changes here, so the data is down-sampled again, as in the both-axes
                // button.
                DownSampleCurrentGraph();
                SetAxisToDefault(zgc.GraphPane.XAxis);
            }

            RefreshAllGraphs();
        }

        private void pnlToolScaleY_Click(object sender, EventArgs e)
        {
            ZedGraphControl zgc = GetCurrentZGC();
            if (zgc != null)
            {
                // Only Y changes, so no down-sampling is needed, and the refresh runs only when
                // there is a graph.
                SetAxisToDefault(zgc.GraphPane.YAxis);
                RefreshAllGraphs();
            }
        }

        /// <summary>
        /// Turns following on or off; switching it on sets the ranges through `FollowCPsetMinMax`
        /// and redraws right away.
        /// </summary>
        private void pnlAutoScroll_Click(object sender, EventArgs e)
        {
            followCP = !followCP;
            if (followCP)
            {
                pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime_Selected.png");
                pnlToolAutoScroll.Tag = "1";

                FollowCPsetMinMax();
                
                RefreshAllGraphs();
            }
            else
            {
                pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime.png");
                pnlToolAutoScroll.Tag = "0";
            }
        }

        #region ZedGraphControl EventHandlers

        /// <summary>
        /// Draws the captured bitmap in high-quality mode, stretched to fit the page margins.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The bitmap gets the margin width less 50 and the margin height less 25; for example,
            // margins 800 wide and 1000 high give a 750 by 975 image.
            e.Graphics.DrawImage(printBmp, new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width - 25 - 25, e.MarginBounds.Height - 25));
        }

        #endregion

        private void timerMouseState_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Down-samples only the main graph or the selected channel graph; the distribution and
        /// list tabs are left alone.
        /// </summary>
        private void DownSampleCurrentGraph()
        {
            if (currTab == DataViewerTab.MAIN)
                DownSampleToDisplayRange(mainGraphUC.zgcMain, true, true);
            else if (currTab == DataViewerTab.CHAN)
            {
                // A lone channel graph also becomes `zgcLastSelected`, so later zoom and scale
                // actions use it.
                if (listChannelZGCs.Count == 1)
                    zgcLastSelected = listChannelZGCs[0];
                if (zgcLastSelected != null)
                {
                    DownSampleToDisplayRange(zgcLastSelected, true, true);
                }
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The button text shows the state: "Cancel" means a download is running, so a click
            // only sets `cancelPoll`, which the workers are left to act on.
            if (btnDownload.Text == "Cancel")
            {
                Cursor = Cursors.WaitCursor;
                dataLogHelper.cancelPoll = true;
            }
            else
                PerformDownload();
        }

        /// <summary>
        /// Prepares the interface and the poll state and then starts the transfer on a background
        /// worker; the method returns while the transfer is still running.
        /// </summary>
        void PerformDownload()
        {
            btnDownload.Text = "Cancel"; lblDownload.Visible = false; pbarDownload.Value = 0; pbarDownload.Visible = true;
            // The live poll is paused and `bulkPPLprocessingDone` is cleared before
            // `backTrackTransfer` is set, which blocks purging and connection tests until the
            // transfer ends.
            PausePoll(); Statix.bulkPPLprocessingDone = false;
            backTrackTransfer = true;
            // A download asked for during the first read waits for its end, which backTrackTransfer
            // keeps from restarting the live poll.
            while (dataLogHelper.bwInitPoll.IsBusy) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }

            // The 16 bulk-display lists are created only the first time and are kept for later
            // downloads.
            if (dataLogHelper.arrPPL_bulkDisp_1to16 == null)
            {
                dataLogHelper.arrPPL_bulkDisp_1to16 = new PointPairList[16];
                for (int i = 0; i < 16; i++)
                    dataLogHelper.arrPPL_bulkDisp_1to16[i] = new PointPairList();
            }
            dataLogHelper.GenInit(); dataLogHelper.InitPoll(); 
            // `GenInit` and `InitPoll` must run before a worker starts; `hasWrapped` decides
            // whether the wrapped-log worker or the backlog worker reads the data.
            if (dataLogHelper.hasWrapped) dataLogHelper.bw_RP_Wrapped.RunWorkerAsync();
            else dataLogHelper.bw_BackLog.RunWorkerAsync();
            return;
        }
    }
}
