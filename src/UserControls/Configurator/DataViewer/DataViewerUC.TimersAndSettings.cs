/*
 * Handles the data viewer's graph range actions, image downsampling, polling timer, zoom, settings
 * dialog and a few helper types. When a graph is zoomed or redrawn, DownSampleToDisplayRange
 * copies the visible rows from Statix.stTempTableName into that graph's own table, tblTempDisp0 to
 * tblTempDisp16, thins them by ID to about displaySampleLimit and rebuilds the curves.
 * timerPoll_Tick checks for new rows and hands the reading to dataLogHelper.bw_RP_Poll, stopping
 * itself until something restarts it. DisplaySettings applies a changed data source by resetting
 * the shared temp table and then redrawing, reloading online or restarting through the MainUI two
 * levels up.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using ZedGraph;
using WorkBench.ComClasses;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        #region Enumerations
        private enum DGVgraphType
        {
            PAGE,
            RANGE,
            NULL
        }
        #endregion

        #region Methods

        #region Auto range
        /// <summary>
        /// Stores the width between two ZedGraph XDate values as the auto-scroll span and switches
        /// the retro method to TIME. For an axis from 10:00 to 10:30 the span is 30 minutes, and
        /// "1800" is written to tbGraphSett.AutoScrollRange as seconds.
        /// </summary>
        private void SetPrefTS(double min, double max)
        {
            dataLogHelper.thisRetroMethod = RetroMethod.TIME;

            TimeSpan tsAutoRange = MyConvert_ZedGraph.XDate_to_DateTime(max) - MyConvert_ZedGraph.XDate_to_DateTime(min);
            GraphSettClass.autoScrollRange = tsAutoRange;
            DBMethods.GenericUpdate("tbGraphSett", "AutoScrollRange", GraphSettClass.autoScrollRange.TotalSeconds.ToString());
        }
        #endregion

        #region Main zedgraph

        void Main_SetX_Click(object sender, EventArgs e)
        {
            // Uses the main graph's current X scale, so the width of the present zoom becomes the
            // saved auto-scroll span.
            SetPrefTS(mainGraphUC.zgcMain.GraphPane.XAxis.Scale.Min, mainGraphUC.zgcMain.GraphPane.XAxis.Scale.Max);
        }

        void Main_ScaleAllXOnce_Click(object sender, EventArgs e)
        {
            ScaleAllX_Generic(mainGraphUC.zgcMain, mainMinMax_Time, true);
        }

        void Main_ScaleAllYOnce_Click(object sender, EventArgs e)
        {
            ScaleAllY_Generic(mainGraphUC.zgcMain, mainMinMax_Value, true);
        }

        void Main_ScaleAllOnce_Click(object sender, EventArgs e)
        {
            ScaleAllX_Generic(mainGraphUC.zgcMain, mainMinMax_Time, false);
            ScaleAllY_Generic(mainGraphUC.zgcMain, mainMinMax_Value, true);
        }
        
        #endregion

        #region Image downsampling

        /// <summary>
        /// Rebuilds one graph's curves from a thinned copy of the data. sender picks the target:
        /// zgcMain fills all 16 channels, ZGC1 to ZGC16 fill that one channel, and any other name
        /// returns at once. With isFullRange false, only rows inside the visible X range plus
        /// padding are copied. refresh decides whether axes are recalculated and the control
        /// redrawn here. Any exception ends the work silently, and the cursor is reset in finally.
        /// </summary>
        void DownSampleToDisplayRange(ZedGraphControl sender, bool isFullRange, bool refresh)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Zooming or panning stops following the newest data; a full-range redraw keeps it.
                if (followCP && !isFullRange)
                {
                    followCP = false;
                    // The track-time icon together with Tag "0" marks the auto-scroll panel as
                    // off.
                    pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime.png");
                    pnlToolAutoScroll.Tag = "0";
                }

                DateTime startTime = DateTime.Now;
                int tableID = -1;
                
                // The table number comes from the control's Name, so a graph control with another
                // name is never downsampled.
                if (sender.Name == "zgcMain")
                    tableID = 0;
                else
                {
                    for (int i = 1; i < 17; i++)
                    {
                        if (sender.Name == "ZGC" + i)
                        {
                            tableID = i;
                            break;
                        }
                    }
                }

                if (tableID == -1)
                    return;

                // The per-graph table is emptied and its auto-increment reset so IDs again run
                // from 1; the ID filter further down counts on IDs running from 1 to the row
                // count.
                string stTableName = "tblTempDisp" + tableID;
                if (DBMethods.DoesTableExist(stTableName))
                {
                    DBMethods.ClearTable(stTableName);
                    DBMethods.ResetAutoIncrement(stTableName);
                }
                else
                {
                    if (tableID == 0)
                        DBMethods.CreateTempTable(stTableName);
                    else
                        DBMethods.CreateTempSubTable(stTableName);
                }

                // For the main graph this copies TimeStamp, Trigger and V1 to V16 column for
                // column; for ZGC5 it copies V5 into the single Value column.
                string stQuery = "INSERT INTO " + stTableName + " (TimeStamp,Trigger,";
                if (tableID == 0)
                {
                    for (int i = 1; i < 16; i++)
                        stQuery += "V" + i + ",";
                    stQuery += "V16) SELECT TimeStamp,Trigger,";
                    for (int i = 1; i < 16; i++)
                        stQuery += "V" + i + ",";
                    stQuery += "V16";
                }
                else
                {
                    stQuery += "Value) SELECT TimeStamp,Trigger,V" + tableID;
                }
                stQuery += " FROM " + Statix.stTempTableName;

                // If this is not the full range, determine max and min points. Also, to help
                // ensure the graph range does not subtly change between user zooms, we pad
                // the selected max & min points by a small amount (10% of the total selection)
                if (!isFullRange)
                {
                    double curXRange_Min = sender.GraphPane.XAxis.Scale.Min;

                    DateTime dtMin = MyConvert_ZedGraph.XDate_to_DateTime(curXRange_Min);
                    // Axis limits are ZedGraph XDates and are turned into the Julian day numbers
                    // that TimeStamp is compared with; whole seconds are kept and fractions of a
                    // second are dropped.
                    double dblXRange_Min = DBMethods.ConvertDateToJulian(dtMin.Year, dtMin.Month, dtMin.Day, dtMin.Hour, dtMin.Minute, dtMin.Second);

                    double curXRange_Max = sender.GraphPane.XAxis.Scale.Max;

                    DateTime dtMax = MyConvert_ZedGraph.XDate_to_DateTime(curXRange_Max);
                    double dblXRange_Max = DBMethods.ConvertDateToJulian(dtMax.Year, dtMax.Month, dtMax.Day, dtMax.Hour, dtMax.Minute, dtMax.Second);

                    double dblTotalDataSelectRange = dblXRange_Max - dblXRange_Min;
                    // Padding is 10% of the span on each side: a view from 10:00 to 12:00 spans
                    // two hours, so rows strictly between 9:48 and 12:12 are copied.
                    double dblPadding = dblTotalDataSelectRange * 0.1;

                    dblXRange_Min -= dblPadding;
                    dblXRange_Max += dblPadding;

                    stQuery += " WHERE TimeStamp > '" + dblXRange_Min + "' AND TimeStamp < '" + dblXRange_Max + "'";
                }

                // Rows are inserted in time order, so the new IDs also follow time and ID 1 and
                // the last ID are the earliest and latest rows.
                stQuery += " ORDER BY TimeStamp ASC;";

                DBMethods.GenericNonQuery(stQuery);

                int numRowsInTable = DBMethods.GetNumRowsInTable(stTableName);

                // DBstring
                string stDBQuery;
                if (tableID == 0)
                    stDBQuery = "SELECT ID,DateTime(TimeStamp),Trigger,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16" +
                        " FROM " + stTableName;
                else
                    stDBQuery = "SELECT ID,DateTime(TimeStamp),Trigger,Value" +
                        " FROM " + stTableName;

                // If the number of rows to be downsampled is larger than the display limit
                if (numRowsInTable > displaySampleLimit)
                {
                    // With 25,000 rows and a limit of 10,000 the factor is floor(2.5) = 2, so
                    // every second ID is kept plus IDs 1 and 25,000, about 12,501 rows. The first
                    // and last rows are always kept so the curve still spans the whole range.
                    int thisScaleFactor = (int)Math.Floor((decimal)numRowsInTable / displaySampleLimit);
                    stDBQuery += " WHERE ID % " + thisScaleFactor + " = 0 OR ID = 1 OR ID = " + numRowsInTable;
                }

                // Read this data into a datatable
                DataTable dt = null;
                DBMethods.GenericDBread(stDBQuery, ref dt);

                // A null table means the read returned nothing, and the existing curves are left
                // as they were.
                if (dt == null)
                    return;

                if (dt.Rows.Count > 0)
                {
                    string stCols = "";
                    for (int i = 0; i < dt.Columns.Count; i++)
                        stCols += "col[" + i + "]: " + dt.Rows[0][i].ToString() + ", ";
                }

                // Convert the datetime to date and time
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 1 holds the text from SQL DateTime() and is rewritten in place as the
                    // time, two spaces, then the culture's short date.
                    DateTime thisTimeDate = Convert.ToDateTime(dt.Rows[i][1].ToString());
                    dt.Rows[i][1] = thisTimeDate.ToString("HH:mm:ss") + "  " + thisTimeDate.Date.ToShortDateString();
                }

                // Curves are cleared on sender, while for table 0 the new curves are added to
                // mainGraphUC.zgcMain.
                sender.GraphPane.CurveList.Clear();

                if (tableID == 0)
                {
                    // Create and initialise a list of PointPairLists for each execution
                    for (int i = 0; i < 16; i++)
                    {
                        // New lists on every call, so points from the previous range never carry
                        // over.
                        arrPPL_16Ch[i] = new PointPairList();
                    }

                    ExtractDTtoPPL_16Ch(dt, ref arrPPL_16Ch);

                    CurveItem[] arrCurves = new CurveItem[16];
                    for (int i = 0; i < 16; i++)
                    {
                        // A channel is drawn only when it is chosen in the main preferences, is
                        // active, and has at least one point in the copied range.
                        if (arrBoolPrefMainChannels[i] && arrBoolActiveIM[i] && arrPPL_16Ch[i].Count > 0)
                            arrCurves[i] = mainGraphUC.zgcMain.GraphPane.AddCurve(null, arrPPL_16Ch[i],
                                arrMainGraphColor[i], SymbolType.Circle);
                    }
                }
                else
                {
                    // ZGC1 uses slot 0 of arrPPL_16Ch_Indv, ZGC16 slot 15.
                    arrPPL_16Ch_Indv[tableID - 1] = new PointPairList();
                    ExtractDTtoPPL_1Ch(dt, ref arrPPL_16Ch_Indv[tableID - 1]);
                    sender.GraphPane.AddCurve(null, arrPPL_16Ch_Indv[tableID - 1], subgraphLineColor, SymbolType.Circle);
                }

                // With refresh false, scales are not recomputed here and the caller has to call
                // AxisChange and redraw.
                if (refresh)
                {
                    sender.AxisChange();
                    Helper.InvalidateAndRefreshControl(sender);
                }

                DateTime endTime = DateTime.Now;
                TimeSpan executionTime = endTime - startTime;
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Background worker graphing

        /// <summary>
        /// Runs on the worker thread; Statix.bulkPPLprocessingDone chooses between the bulk and
        /// post-bulk monitoring stages.
        /// </summary>
        private void bwGraphProcessing_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!Statix.bulkPPLprocessingDone)
                MonitorBulkProcessing();
            else
                MonitorPostBulkProcessing();
        }

        /// <summary>
        /// When the worker was started from the UI thread, BackgroundWorker raises this on that
        /// thread, so UpdateGraphing can work on controls directly.
        /// </summary>
        private void bwGraphProcessing_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateGraphing(false);
        }

        #endregion

        #region Timers

        #region Timer poll 
        // When events to be polled have been added to the database by a third party source (USB/TCPRTU), 
        // poll them into the local database 
        private void timerPoll_Tick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;

            // While a graph-processing cancel is pending or bw_RP_Poll is busy, the tick does
            // nothing and the timer keeps running.
            if (!Statix.graphProcCancelPending)
            {
                backTrackTransfer = false;

                dataLogHelper.newDataAdded = false;

                if (!dataLogHelper.bw_RP_Poll.IsBusy)
                {
                    // The timer is stopped before the read; of the branches below, only a zero
                    // read count restarts it here, and every other outcome leaves it stopped.
                    timerPoll.Stop();
                    timerPoll.Enabled = false;

                    // Read command (RC)
                    if (dataLogHelper.GetRP_RC())
                    {
                        // A pending configuration takes priority over reading rows, and a pending
                        // export skips reading on this tick.
                        if (configPending)
                            LaunchConfig();
                        else if (listViewUC.exportPending)
                        { }
                        else
                        {
                            if (dataLogHelper.RP_readCount != 0)
                            {
                                // More than 50 rows sets RP_reportProgress before the worker
                                // starts; 1 to 50 rows start it without progress reporting.
                                if (dataLogHelper.RP_readCount > 50)  // Time to get the pbar involved
                                {
                                    timerPoll.Stop();
                                    timerPoll.Enabled = false;

                                    this.Cursor = Cursors.WaitCursor;

                                    dataLogHelper.newDataAdded = RP_reportProgress = true;
                                    dataLogHelper.bw_RP_Poll.RunWorkerAsync();
                                }
                                else if (dataLogHelper.RP_readCount > 0)
                                {
                                    dataLogHelper.newDataAdded = true;

                                    timerPoll.Stop();
                                    timerPoll.Enabled = false;

                                    dataLogHelper.bw_RP_Poll.RunWorkerAsync();
                                }
                                else if (dataLogHelper.RP_readCount < 0)
                                {
                                    // A negative count is handled like a failed read command:
                                    // disconnect and tell the user.
                                    Disconnect();
                                    MyMessageBox.Show("Connection has been lost!", MyMessageBox.Icons.CROSS);
                                }
                            }
                            // If RP_readCount is 0
                            else
                            {
                                timerPoll.Enabled = true;
                                timerPoll.Start();
                            }
                        }
                    }
                    else
                    {
                        Disconnect();
                        MyMessageBox.Show("Connection has been lost!", MyMessageBox.Icons.CROSS);
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Timer stats
        private void timerProcessStats_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region Timer benchmarking
        private void StartTimerBefore()
        {
            // g_dtB4 is shared, so each StopTimerAfter measures from the most recent
            // StartTimerBefore.
            g_dtB4 = DateTime.Now;
        }

        /// <summary>
        /// The elapsed time is shown in milliseconds, and only when isMB is true.
        /// </summary>
        private void StopTimerAfter(string stTask, bool isMB)
        {
            DateTime TimerAfter = DateTime.Now;
            TimeSpan executionTime = TimerAfter - g_dtB4;

            if (isMB)
                MessageBox.Show("Time taken for " + stTask + ": " + executionTime.TotalMilliseconds + " ms");
        }

        #endregion


        #region Zoom timer
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Point p = new Point(this.Width / 2, this.Height / 2);
            PerformSingleRightMouseClick(p, -120);
        }

        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zoom-in is sent from timerZoom's tick instead of here; the tick stops the timer, so
            // each click sends one event.
            timerZoom.Enabled = true;
            timerZoom.Start();
        }

        /// <summary>
        /// Converts the point to unsigned values, so a negative coordinate makes Convert.ToUInt32
        /// throw. scrollVal is cast unchecked to UInt32 and then UInt64: 120 stays 120, while -120
        /// becomes 4294967176.
        /// </summary>
        public static void PerformSingleRightMouseClick(Point cursorLocation, Int32 scrollVal)
        {
            UInt32 X = Convert.ToUInt32(cursorLocation.X);
            UInt32 Y = Convert.ToUInt32(cursorLocation.Y);

            mouse_event(0x00000800, (Int32)X, (Int32)Y, unchecked((UInt64)(UInt32)scrollVal), 0);
        }

        private void timerZoom_Tick(object sender, EventArgs e)
        {
            timerZoom.Stop();
            timerZoom.Enabled = false;

            Point p = new Point(this.Width / 2, this.Height / 2);
            PerformSingleRightMouseClick(p, 120);
        }
        #endregion

        #endregion

        // Make all buttons white text bt remain highlighted green when down.
        #region Menu items
        private class MyRenderer : ToolStripProfessionalRenderer
        {

            /// <summary>
            /// Fills a checked CheckOnClick button's bounds with LawnGreen before the base renderer
            /// draws; every other item goes to the base renderer alone.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripButton stripButton = e.Item as ToolStripButton;
                if (stripButton != null && stripButton.CheckOnClick &&
                  stripButton.Checked)
                {
                    Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
                    e.Graphics.FillRectangle(Brushes.LawnGreen, bounds);
                }
                base.OnRenderButtonBackground(e);
            }
        }
        #endregion

        #region Data source

        private void Generic_ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // sender must be a ToolStripMenuItem or the cast throws; the text is black while the
            // drop-down is open and white again once it closes.
            ToolStripMenuItem thisItem = (ToolStripMenuItem)sender;
            thisItem.ForeColor = Color.Black;
        }

        private void Generic_ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            ToolStripMenuItem thisItem = (ToolStripMenuItem)sender;
            thisItem.ForeColor = Color.White;
        }
        #endregion

        #region Settings & connection

        /// <summary>
        /// Reverses the key's characters, reads the result as a hex number and accepts the key when
        /// that number divides evenly by 36. Example: "23D1" becomes "1D32", which is 7474 and
        /// leaves remainder 22, so it is rejected. A null key, a non-hex character or more than
        /// eight hex digits throws instead of returning false.
        /// </summary>
        internal static bool VerifyKey(String key)
        {
            //Verifies to see if the key entered is from the one bought in the store
            bool verified = false;

            char[] keyChar = key.ToCharArray();         //Finds each individial char in the key
            Array.Reverse(keyChar);                     //Puts them in an array backwards, so with 23D1 becomes 1D32
            string keyString = new string(keyChar);     //Retuns the array of characters back to string form

            int hexToInt = int.Parse(keyString, System.Globalization.NumberStyles.HexNumber); //Converts the above string to an int

            if (hexToInt % 36 != 0)     //if the above int divides evenly by 36, the key is correct
                verified = false;
            else
                verified = true;

            return verified;
        }

        private void pnlSettings_Click(object sender, EventArgs e)
        {
            DisplaySettings();
        }

        /// <summary>
        /// Shows the settings dialog modally and returns at once on Cancel. Otherwise graph labels
        /// are reloaded, and only when CompareForDiff returns true is the source switched: the temp
        /// table is emptied or created, InitApp runs, the new source's rows are inserted, and the
        /// next step depends on the new source type. Needs a MainUI two levels up.
        /// </summary>
        public void DisplaySettings()
        {
            // Settings ref.
            SettingsMainContainer dvSettings =
                new SettingsMainContainer(thisSourceDataClass.sourceType, TcpRtuWrap.isConnected);
            dvSettings.dataSource.ConnectNowClicked += new System.EventHandler(dataSource_ConnectNowClicked);

            formContainerSettings = new FormContainer(dvSettings, false);

            formContainerSettings.DialogResult = DialogResult.Cancel;
            formContainerSettings.Text = "Data Source & Settings";

            if (formContainerSettings.ShowDialog() == DialogResult.Cancel)
                return;

            graphLabels = DBMethods.GetGraphLabelsFromDB();
            UpdateGraphLabels();

            SourceDataClass thisCompariSourceDataClass = dvSettings.dataSource.GetSourceDataClassFromControls();
            if (SourceDataClass.CompareForDiff(thisSourceDataClass, thisCompariSourceDataClass))
            {
                // The temp table is emptied with IDs reset before InitApp and the inserts, so the
                // new source starts from an empty table.
                if (DBMethods.DoesTableExist(Statix.stTempTableName))
                {
                    DBMethods.ClearTable(Statix.stTempTableName);
                    DBMethods.ResetAutoIncrement(Statix.stTempTableName);
                }
                else
                    DBMethods.CreateTempTable(Statix.stTempTableName);
                
                InitApp();
                dvSettings.dataSource.PerformSQLInserts(thisCompariSourceDataClass);

                MainUI theMasterControl = (MainUI)this.Parent.Parent;

                if (thisCompariSourceDataClass.sourceType == SourceType.DATABASE)
                {
                    PausePoll();
                    // The graphs below are drawn for the new source.
                    this.thisSourceDataClass = thisCompariSourceDataClass;

                    lblDownload.Visible = pbarDownload.Visible = btnDownload.Visible = false;

                    // Page 1 is reloaded with the sample count chosen in cmbSamplesPerPage; a
                    // non-numeric item makes the conversion throw.
                    int numPerPage = Convert.ToInt32(listViewUC.cmbSamplesPerPage.SelectedItem.ToString());
                    listViewUC.LoadDGVpageFromDB(1, numPerPage);

                    PerformGraphing();

                    // After graphing, both axes of the main graph, the distribution graph and
                    // every graph in listChannelZGCs are set back to default.
                    SetAxisToDefault(mainGraphUC.zgcMain.GraphPane.XAxis);
                    SetAxisToDefault(mainGraphUC.zgcMain.GraphPane.YAxis);

                    SetAxisToDefault(zgcDist.GraphPane.XAxis);
                    SetAxisToDefault(zgcDist.GraphPane.YAxis);

                    for (int i = 0; i < listChannelZGCs.Count; i++)
                    {
                        SetAxisToDefault(listChannelZGCs[i].GraphPane.XAxis);
                        SetAxisToDefault(listChannelZGCs[i].GraphPane.YAxis);
                    }
                }
                else if (thisCompariSourceDataClass.sourceType == SourceType.CONNECTED_CURRENT)
                {
                    // dataViewerHasLoaded is cleared and polling paused before MainUI reloads the
                    // viewer online.
                    dataViewerHasLoaded = false;
                    PausePoll();

                    theMasterControl.LoadDataviewerOnline();
                }
                else if (thisCompariSourceDataClass.sourceType == SourceType.CONNECTED_DIFFERENT)
                {
                    theMasterControl.RestartApp();
                }

                // Runs after every branch, including the one that calls RestartApp.
                this.thisSourceDataClass = thisCompariSourceDataClass;

            }
        }

        private void dataSource_ConnectNowClicked(object sender, EventArgs e)
        {
            // The cast needs a MainUI two levels up; the settings dialog, if one has been opened,
            // is closed before RestartApp.
            MainUI theMasterControl = (MainUI)this.Parent.Parent;

            if (formContainerSettings != null)
                formContainerSettings.Close();

            theMasterControl.RestartApp();
        }
        #endregion

        #region Data range
        private void pnlDataRange_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void DataViewerUC_Load(object sender, EventArgs e)
        {
            // Auto-download is armed only for a CONNECTED_CURRENT source with autoDownload on and
            // the data not yet caught up.
            if (this.thisSourceDataClass.sourceType == SourceType.CONNECTED_CURRENT && 
                GraphSettClass.autoDownload &&
                !this.dataLogHelper.hasCaughtUp)
            {
                timerAutoDownload.Enabled = true;
                timerAutoDownload.Start();
            }
        }

        private void timerAutoDownload_Tick(object sender, EventArgs e)
        {
            // The timer stops itself, so PerformDownload runs once, after the load handler has
            // returned and the interval has passed.
            timerAutoDownload.Stop();
            timerAutoDownload.Enabled = false;

            PerformDownload();
        }

        /// <summary>
        /// An ArrayList that raises Changed after Add, Clear and indexer assignment; the change is
        /// made first, so handlers see the new contents. No other ArrayList mutator is overridden
        /// here.
        /// </summary>
        public class ListWithChangedEvent : ArrayList
        {
            public event ChangedEventHandler Changed;
            protected virtual void OnChanged(EventArgs e)
            {
                if (Changed != null)
                    Changed(this, e);
            }

            public override int Add(object value)
            {
                int i = base.Add(value);
                OnChanged(EventArgs.Empty);
                return i;
            }

            public override void Clear()
            {
                base.Clear();
                OnChanged(EventArgs.Empty);
            }

            public override object this[int index]
            {
                set
                {
                    base[index] = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        public delegate void ChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Subscribes to a list's Changed event when constructed; Detach removes that same handler
        /// and drops the list, so a second Detach throws on the null reference.
        /// </summary>
        private class EventListener
        {
            private ListWithChangedEvent List;
            
            public EventListener(ListWithChangedEvent list)
            {
                List = list;
                List.Changed += new ChangedEventHandler(ListChanged);
            }

            private void ListChanged(object sender, EventArgs e)
            {
                // This gets called when the list changes. 
            }

            public void Detach()
            {  
                // Detach the event and delete the list
                List.Changed -= new ChangedEventHandler(ListChanged);
                List = null;
            }
        }

        public enum DataViewerTab
        {
            MAIN,
            CHAN,
            DIST,
            LIST,
            NULL
        };

        #endregion


    }







}
