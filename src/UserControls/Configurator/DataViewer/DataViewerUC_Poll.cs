/*
 * Runs the live poll of a connected logging device and draws what it reads. NewPoll reads the
 * device's serial, name, logging interval and channel names and units, writes them to the
 * database, sets up the download button and starts dataLogHelper's bwInitPoll. The handlers for
 * dataLogHelper's worker events then load the display table, the grid page and the graphs, and
 * restart timerPoll when they finish. PausePoll stops that timer and waits for a busy worker, and
 * ResumePoll starts it again. The silent handlers pass work between workers in a loop until no
 * reads remain, then start graph processing. The rest sets up, labels, clears and redraws the
 * ZedGraph panes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using WorkBench.ComClasses;
using WorkBench.UserControls.Configurator.DataViewer;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        #region Poll

        /// <summary>
        /// The device reads come first because they fill Statix.devSerial, Statix.devName,
        /// channelNames and channelUnits, which the database calls and the status text below use.
        /// </summary>
        private void NewPoll()
        {
            Config_ReadWrites.ReadSerialNumberFromDevice(ref Statix.devSerial);
            Config_ReadWrites.ReadDeviceName(ref Statix.devName);
            int logIntvTenths = 0;
            Config_ReadWrites.ReadLoggingInterval(ref logIntvTenths);
            // The device reports the interval in tenths of a second, and integer division
            // truncates it: 25 tenths gives 2 seconds, and anything under 10 gives 0.
            Statix.logIntvInSec = logIntvTenths / 10;

            //get channel names from device
            Config_ReadWrites.ReadAllIMnamesFromDev(ref channelNames);

            //get channel units from device
            Config_ReadWrites.ReadAllChUnitsFromDev(ref channelUnits);

            //insert into database
            if (DBMethods.checkIfDeviceExists(Statix.devSerial))
            {
                // A device already known by its serial has its stored name, channel names and
                // units overwritten with the values just read; otherwise one new record is
                // inserted.
                DBMethods.UpdateName(Statix.devName, Statix.devSerial);
                DBMethods.UpdateChannelNamesInDB(Statix.devSerial, channelNames);
                DBMethods.UpdateChannelUnitsInDB(Statix.devSerial, channelUnits);
            }
            else
            {
                //insert new device
                DBMethods.InsertNewDeviceToDB(Statix.devSerial, Statix.devName, channelNames, channelUnits);
            }

            SetDataSource("Connected to " + Statix.devName + "...");

            // These flags are cleared before dataLogHelper is initialised, and backTrackTransfer
            // is cleared once more just before the worker starts.
            backFromSettAndSyncd = backTrackTransfer = staticGraphDataDisplaying = false;

            synchronizedWithDevice = true;
            // The download decisions below read hasWrapped, samplesMax, readCount, initRead and
            // initDisplayCount straight after these two calls.
            dataLogHelper.GenInit();
            dataLogHelper.InitPoll();

            InitButtonsAndGraphsFromActive(false);

            //try to load default settings
            if (GraphSettClass.autoScroll)
            {
                // followCP is what later makes AppendGraphListsWithNewData call FollowCPsetMinMax
                // after each poll.
                followCP = true;
                pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime_Selected.png");
                pnlToolAutoScroll.Tag = "1";
            }

            // A wrapped log offers samplesMax samples; an unwrapped one offers readCount. In
            // either case the button appears only when autoDownload is off.
            if (dataLogHelper.hasWrapped)
            {
                dataLogHelper.thisRetroMethod = RetroMethod.WRAPPED;
                lblDownload.Text = dataLogHelper.samplesMax.ToString("#,#") + " new samples available for download";
                // The label is placed after its Text is set, using its Width at that moment, so
                // its right edge sits 5 px left of the button and 5 px below the button's top.
                lblDownload.Location = new Point(btnDownload.Location.X - lblDownload.Width - 5, btnDownload.Location.Y + 5);
                if (!GraphSettClass.autoDownload)
                {
                    btnDownload.Visible = lblDownload.Visible = true;
                }
            }
            else if (!dataLogHelper.hasWrapped)
            {
                dataLogHelper.thisRetroMethod = RetroMethod.TIME;
                // Example: with initRead 100 and initDisplayCount 500, a readCount of 550 is under
                // 600 and the button stays hidden; a readCount of 700 offers 700 new samples.
                if (dataLogHelper.readCount < dataLogHelper.initRead + dataLogHelper.initDisplayCount)
                {
                    //don't show button if source data is smaller than initdisplaycount
                    btnDownload.Visible = lblDownload.Visible = false;
                }
                else if (!GraphSettClass.autoDownload)
                {
                    lblDownload.Text = dataLogHelper.readCount.ToString("#,#") + " new samples available for download";
                    lblDownload.Location = new Point(btnDownload.Location.X - lblDownload.Width - 5, btnDownload.Location.Y + 5);
                    btnDownload.Visible = lblDownload.Visible = true;
                }
            }

            backTrackTransfer = false;

            // The worker is started last, after the flags and controls are set; its completion
            // handler loads the display table and starts timerPoll.
            dataLogHelper.bwInitPoll.RunWorkerAsync();
        }

        #region Event Handlers

        /// <summary>
        /// Copies the helper's percentage, rebuilds the time text, then either drives the download
        /// bar (during a backlog transfer) or passes the event on through BWProgChanged.
        /// </summary>
        private void dataLogHelper_Event_ProgressChanged_Generic(object sender, EventArgs e)
        {
            progressPerc = dataLogHelper.progPerc;

            // The time text is rebuilt only when more than a second has passed, so between updates
            // the previous text stays. Example: remainMins 2 and remainSec 5 give "Time remaining:
            // 2 min   5 sec"; remainMins 0 and remainSec 30 give "Time remaining:   30 sec"; both
            // 0 leave only the prefix.
            if ((DateTime.Now - dataLogHelper.lastTimeUpdate).TotalSeconds > 1)
            {
                dataLogHelper.lastTimeUpdate = DateTime.Now;

                timeRemain = "Time remaining:   ";
                if (dataLogHelper.remainMins > 0) timeRemain += dataLogHelper.remainMins.ToString() + " min   ";
                if ((dataLogHelper.remainSec > 0) || (dataLogHelper.remainMins > 0)) timeRemain += dataLogHelper.remainSec.ToString() + " sec";
            }

            if (backTrackTransfer)
            {
                if (!pbarDownload.Visible) pbarDownload.Visible = true;
                if (!lblDownload.Visible) lblDownload.Visible = true;

                // ProgressBar throws ArgumentOutOfRangeException if Value lies outside Minimum to
                // Maximum, so progPerc has to stay within the bar's range.
                pbarDownload.Value = progressPerc;
                lblDownload.Text = timeRemain;
                lblDownload.Location = new Point(pbarDownload.Location.X - lblDownload.Width - 5, pbarDownload.Location.Y + 5);
            }
            else if (BWProgChanged != null) BWProgChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handles the end of the initial poll: it loads the first rows into the display table,
        /// shows page 1, draws the graphs and, unless a download is waiting, starts polling.
        /// </summary>
        private void dataLogHelper_Event_BW_InitPoll_RunWorkerCompleted(object sender, EventArgs e)
        {
            // Names and units are read back from the database, which NewPoll has just brought in
            // line with the device.
            channelNames = DBMethods.GetChannelNamesFromDB(Statix.devSerial);
            channelUnits = DBMethods.GetChannelUnitsFromDB(Statix.devSerial);
            
            int rowsBeforeInsert = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
            int tblcnt = dataLogHelper.tblInitDisplay.Rows.Count;
            int colcnt = dataLogHelper.tblInitDisplay.Columns.Count;

            DBMethods.InsertDTintoDisplaySourceTbl(dataLogHelper.tblInitDisplay);

            
            int rowsAfterInsert = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

            #region Load DGV

            // The page size comes from the combo box's selected text; a null selection throws
            // NullReferenceException and non-numeric text throws FormatException.
            int samplesPerPage = Convert.ToInt32(listViewUC.cmbSamplesPerPage.SelectedItem.ToString());

            listViewUC.LoadDGVpageFromDB(1, samplesPerPage);

            #endregion

            PerformGraphing();

            // dataViewerHasLoaded makes ViewerLoaded fire only the first time a connected-current
            // source finishes loading.
            if (thisSourceDataClass.sourceType == Settings.SourceType.CONNECTED_CURRENT && !dataViewerHasLoaded && ViewerLoaded != null)
            {
                dataViewerHasLoaded = true;
                ViewerLoaded(this, EventArgs.Empty);
            }

            //checkpoint
            // A download that waited for this read restarts the poll when it ends.
            if (backTrackTransfer) return;
            timerPoll.Enabled = true;
            timerPoll.Start();
        }

        /// <summary>
        /// Handles the end of a backlog download. On cancel it restores the Download button;
        /// otherwise it rebuilds the display table from stored data plus the newly read rows, then
        /// reloads the grid and graphs. The timer restarts on both paths.
        /// </summary>
        private void dataLogHelper_Event_BW_BackLog_RunWorkerCompleted(object sender, EventArgs e)
        {
            if (dataLogHelper.cancelPoll)
            {
                // cancelPoll is reset here so the next download is not taken as cancelled.
                dataLogHelper.cancelPoll = false;
                btnDownload.Text = "Download";
                pbarDownload.Visible = false;
                lblDownload.Text = dataLogHelper.readCount.ToString("#,#") + " new samples available for download";
                lblDownload.Location = new Point(btnDownload.Location.X - lblDownload.Width - 5, btnDownload.Location.Y + 5);
                btnDownload.Visible = lblDownload.Visible = true;
                this.Cursor = Cursors.Default;
            }
            else
            {
                btnDownload.Visible = lblDownload.Visible = pbarDownload.Visible = false;

                // The poll handler stores and graphs new rows only while hasCaughtUp is set.
                dataLogHelper.hasCaughtUp = true;

                int rowsBeforeClear = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                #region finishing off points

                #region copy tbData to stTemp

                // The display table is emptied first so the rows copied below are not appended to
                // the previous display set.
                DBMethods.ClearTable(Statix.stTempTableName);
                DBMethods.ResetAutoIncrement(Statix.stTempTableName);

                int rowsAfterClear = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                // This copy is skipped when there is no start timestamp or no data table yet (a
                // first download). In that case the display table holds only the tbl_RP rows below.
                if (Statix.stJulFromDB != "" && DBMethods.DoesDataTableExist(Statix.devSerial))
                {
                    // Builds "INSERT INTO <temp> (TimeStamp,Trigger,V1,…,V16) SELECT
                    // TimeStamp,Trigger,V1,…,V16 FROM tbData_<serial> WHERE TimeStamp >=
                    // <stJulFromDB> ORDER BY TimeStamp ASC"; both lists have the same 18 columns.
                    // stJulFromDB goes into the text as it is, so it has to be a numeric literal.
                    string stTBFrom = "tbData_" + Statix.devSerial;
                    string query = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp,Trigger,";
                    for (int i = 1; i <= 15; i++)
                    {
                        query += "V" + i.ToString() + ",";
                    }
                    query += "V16) SELECT TimeStamp,Trigger,";
                    for (int i = 1; i <= 15; i++)
                    {
                        query += "V" + i.ToString() + ",";
                    }
                    query += "V16 FROM " + stTBFrom + " WHERE TimeStamp >= " + Statix.stJulFromDB + " ORDER BY TimeStamp ASC";
                    bool bQuery = DBMethods.GenericNonQuery(query);

                    // A failed copy only shows a message; the read rows are still appended and the
                    // views still reload.
                    if (!bQuery)
                    {
                        MyMessageBox.Show("Error communicating with database", MyMessageBox.Icons.CROSS);
                    }
                }

                int rowsAfterCopy = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                #region append DataLogHelper.tbl_RP

                // The newly read rows go to three places: the display table, the device's stored
                // data, and the stored read position, which uses currentRP and lastReadTimeStamp.
                if (dataLogHelper.tbl_RP.Rows.Count > 0)
                {
                    DBMethods.InsertDTintoDisplaySourceTbl(dataLogHelper.tbl_RP);
                    DBMethods.monitorInsertDataToDatabase(Statix.devSerial, dataLogHelper.tbl_RP);
                    DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, dataLogHelper.currentRP, dataLogHelper.lastReadTimeStamp);
                }

                #endregion

                int rowsAfterAppend = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                #endregion

                #endregion

                // Marking the viewer as synchronized keeps the poll handler's disconnect check
                // from firing. Clearing backTrackTransfer sends progress events to BWProgChanged
                // again.
                synchronizedWithDevice = true;
                backTrackTransfer = false;

                int samplesPerPage = Convert.ToInt32(listViewUC.cmbSamplesPerPage.SelectedItem.ToString());

                listViewUC.LoadDGVpageFromDB(1, samplesPerPage);

                PerformGraphing();
            }

            //checkpoint
            timerPoll.Enabled = true;
            timerPoll.Start();
        }

        /// <summary>
        /// Handles the end of a poll. It stores and graphs new rows if the viewer has caught up,
        /// treats a lost sync as a disconnect, then restarts the timer.
        /// </summary>
        private void dataLogHelper_Event_BW_RP_Poll_RunWorkerCompleted(object sender, EventArgs e)
        {
            // While PausePoll waits, it holds graphProcCancelPending true and pumps messages with
            // Application.DoEvents, so this handler can run inside that wait; returning here
            // leaves the timer stopped.
            if (Statix.graphProcCancelPending)
            {
                return;
            }


            if (RP_reportProgress)
            {
                if (dataLogHelper.tbl_RP.Rows.Count > 0)
                {
                    ushort[] arrUshtPtrs = null;

                    bool gotPtrs = DataLogHelper.GetPointersFromDevice(ref arrUshtPtrs);
                    // Index 2 of the pointer array is taken as the RP value; without the pointers
                    // the RP read up to is kept, and the next poll finds the link gone.
                    int RP = gotPtrs ? arrUshtPtrs[2] : dataLogHelper.currentRP;

                    // Until hasCaughtUp is set (the backlog handler sets it), rows read here are
                    // neither stored nor graphed.
                    if (dataLogHelper.hasCaughtUp)
                    {
                        DBMethods.InsertDTintoDisplaySourceTbl(dataLogHelper.tbl_RP);

                        int rowsAfterInsert = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                        DBMethods.monitorInsertDataToDatabase(Statix.devSerial, dataLogHelper.tbl_RP);

                        DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, RP, dataLogHelper.lastReadTimeStamp);

                        AppendGraphListsWithNewData();
                    }
                }
                RP_reportProgress = false;
                synchronizedWithDevice = true;
            }
            //check for any disconnects
            else if (!synchronizedWithDevice && !backFromSettAndSyncd)
            {
                // Controls are disabled before disconnecting, and the message is shown only after
                // both.
                DisablePollControls();
                Disconnect();
                MyMessageBox.Show("You have been disconnected!", MyMessageBox.Icons.EXCLAMATION);
            }
            else if (dataLogHelper.tbl_RP.Rows.Count > 0)
            {
                // Same pointer fetch as in the branch above, with the same fallback to currentRP.
                ushort[] arrUshtPtrs = null;

                bool gotPtrs = DataLogHelper.GetPointersFromDevice(ref arrUshtPtrs);
                int RP = gotPtrs ? arrUshtPtrs[2] : dataLogHelper.currentRP;

                if (dataLogHelper.hasCaughtUp)
                {
                    DBMethods.InsertDTintoDisplaySourceTbl(dataLogHelper.tbl_RP);

                    int rowsAfterInsert = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                    DBMethods.monitorInsertDataToDatabase(Statix.devSerial, dataLogHelper.tbl_RP);

                    // This branch stores WP_atLastPoll as the read position, while the report
                    // branch above stores the pointer-derived RP.
                    DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, dataLogHelper.WP_atLastPoll, dataLogHelper.lastReadTimeStamp);


                    AppendGraphListsWithNewData();
                }
            }

            if (Statix.graphProcCancelPending) return;

            timerPoll.Enabled = true;
            timerPoll.Start();
        }

        private void dataLogHelper_Event_BW_RRP_DB_RunWorkerCompleted(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The silent read loop: while reads remain, bw_RP_PollNoDB runs, and its completion starts
        /// bw_RRP_PollSilent again. When remaining_RRP_readCount reaches 0, bw_RRP_DBSilent runs
        /// instead.
        /// </summary>
        private void dataLogHelper_Event_BW_RRP_PollSilent_RunWorkerCompleted(object sender, EventArgs e)
        {
            if (dataLogHelper.remaining_RRP_readCount == 0)
            {
                dataLogHelper.bw_RRP_DBSilent.RunWorkerAsync();
            }
            else dataLogHelper.bw_RP_PollNoDB.RunWorkerAsync();
        }

        /// <summary>
        /// Graphs are updated only when the read added data, using the bulk or post-bulk monitor
        /// step depending on Statix.bulkPPLprocessingDone. The loop is re-entered either way.
        /// </summary>
        private void dataLogHelper_Event_BW_RP_PollNoDB_RunWorkerCompleted(object sender, EventArgs e)
        {
            if (dataLogHelper.newDataAdded)
            {
                if (!Statix.bulkPPLprocessingDone) MonitorBulkProcessing();
                else MonitorPostBulkProcessing();
                UpdateGraphing(false);
            }

            dataLogHelper.bw_RRP_PollSilent.RunWorkerAsync();
        }

        private void dataLogHelper_Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted(object sender, EventArgs e)
        {
            dataLogHelper.bw_RP_PollNoDB.RunWorkerAsync();
        }

        /// <summary>
        /// bwGraphProcessing starts only when CancelGraphingBWandWaitForExit returns true; a
        /// BackgroundWorker that is still busy throws InvalidOperationException from
        /// RunWorkerAsync.
        /// </summary>
        private void dataLogHelper_Event_BW_RRP_DBSilent_RunWorkerCompleted(object sender, EventArgs e)
        {
            backTrackTransfer = false;
            if (CancelGraphingBWandWaitForExit()) bwGraphProcessing.RunWorkerAsync();
        }

        /// <summary>
        /// A non-silent read is always followed by bw_RRP_DB.
        /// </summary>
        private void dataLogHelper_Event_BW_RRP_Poll_RunWorkerCompleted(object sender, EventArgs e)
        {
            dataLogHelper.bw_RRP_DB.RunWorkerAsync();
        }

        #endregion

        /// <summary>
        /// Appends the latest samples to every channel's lists and redraws the main, distribution
        /// and channel graphs from the full lists. An exception anywhere ends the update silently,
        /// and any points already appended stay in the lists.
        /// </summary>
        private void AppendGraphListsWithNewData()
        {
            try
            {
                #region Update main graph - series arrays and graph

                // Each new point is added to two separate lists, one for the main graph and one
                // for the channel's own graph; arrRP_PPL must hold 16 channel lists.
                int i = 0;
                for (; i < 16; i++)
                {
                    for (int k = 0; k < dataLogHelper.arrRP_PPL[i].Count; k++)
                    {
                        arrPPL_16Ch[i].Add(dataLogHelper.arrRP_PPL[i][k]);
                        arrPPL_16Ch_Indv[i].Add(dataLogHelper.arrRP_PPL[i][k]);
                    }
                }


                // All curves are removed and re-added from the full lists each time. Without the
                // clear, every poll would stack duplicate curves. The distribution, cleared too,
                // takes in the new samples and is drawn again.
                ClearAllGraphs();
                PostBulkDistributionProcessing(dataLogHelper.arrRP_PPL);
                graphDistribution(g_distTallyPPL);

                CurveItem[] curves = new CurveItem[16];

                i = 0;
                // A main curve is added only for a channel that is chosen for the main graph,
                // active, and has at least one point.
                for (; i < 16; i++) if (arrBoolPrefMainChannels[i])
                    {
                        if (arrBoolActiveIM[i] && arrPPL_16Ch[i].Count > 0)
                        {
                            curves[i] = mainGraphUC.zgcMain.GraphPane.AddCurve(null, arrPPL_16Ch[i], arrMainGraphColor[i], SymbolType.Default);
                        }
                    }
                #endregion

                #region Update subgraphs - series arrays and graphs

                CurveItem[] curves_indv = new CurveItem[16];

                i = 0;
                for (; i < listChannelZGCs.Count; i++)
                {
                    // Each channel graph's Tag holds its channel number from 1 to 16; a Tag of "3"
                    // selects list index 2.
                    int chIndex = Convert.ToInt32(listChannelZGCs[i].Tag) - 1;

                    // Graph objects are cleared on every pass so those from an earlier pass do not
                    // stack up.
                    if (listChannelZGCs[i].GraphPane.GraphObjList.Count > 0) listChannelZGCs[i].GraphPane.GraphObjList.Clear();

                    if (arrPPL_16Ch_Indv[chIndex].Count == 0)
                    {
                        AddNoDataLabel(listChannelZGCs[i].GraphPane);
                        // subs_graphBlankedDueToNoData records each channel's blank state, so
                        // BlankGraph and UnblankGraph run only when a channel gains or loses data.
                        if (!subs_graphBlankedDueToNoData[chIndex])
                        {
                            subs_graphBlankedDueToNoData[chIndex] = true;
                            BlankGraph(listChannelZGCs[i], true);
                        }
                    }
                    else
                    {
                        if (subs_graphBlankedDueToNoData[chIndex])
                        {
                            subs_graphBlankedDueToNoData[chIndex] = false;
                            UnblankGraph(listChannelZGCs[i], true);
                        }
                        curves_indv[i] = listChannelZGCs[i].GraphPane.AddCurve(null, arrPPL_16Ch_Indv[chIndex], subgraphLineColor, SymbolType.Default);
                    }
                }
                #endregion

                // Minimum and maximum come from the full main lists, not only the new points.
                StoreMinMaxFromPPL(arrPPL_16Ch);

                if (followCP) FollowCPsetMinMax();

                RefreshAllGraphs();
            }
            catch (Exception) { }
        }

        private void Poll()
        {

        }

        /// <summary>
        /// Stops the poll timer and, for a connected-current source with a busy poll or graph
        /// worker, cancels that worker and waits for it. It returns false only if the worker was
        /// still busy when the wait ran out.
        /// </summary>
        public bool PausePoll()
        {
            this.Cursor = Cursors.WaitCursor;
            timerPoll.Stop();
            timerPoll.Enabled = false;

            //if everything is still loading as "connected, current", we enter
            //the waiting block below, otherwise just exit after stopping the timer
            bool bSuccess = false;
            if ((thisSourceDataClass.sourceType == Settings.SourceType.CONNECTED_CURRENT) && (dataLogHelper.bw_RP_Poll.IsBusy || bwGraphProcessing.IsBusy))
            {
                // If both workers are busy, only bw_RP_Poll is cancelled. CancelAsync throws
                // InvalidOperationException unless the worker has WorkerSupportsCancellation set.
                BackgroundWorker bw = dataLogHelper.bw_RP_Poll.IsBusy ? dataLogHelper.bw_RP_Poll : bwGraphProcessing;
                Statix.graphProcCancelPending = true;
                bw.CancelAsync();
                //wait (25 secs max) for bw to complete
                int i = 0;
                // Messages are pumped during the wait so worker completion handlers can run; up to
                // 500 rounds of 50 ms gives 25 s.
                while (bw.IsBusy && i < 500)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                    i++;
                }
                Statix.graphProcCancelPending = false;
                this.Cursor = Cursors.Default;
                // Example: a worker that stops after 40 rounds (about 2 s) gives true; one still
                // busy after 500 rounds gives false.
                bSuccess = i < 500 ? true : false;
            }
            else
            {
                this.Cursor = Cursors.Default;
                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// Only re-enables the timer; no worker is restarted, and the result is always true.
        /// </summary>
        public bool ResumePoll()
        {
            timerPoll.Enabled = true;
            timerPoll.Start();
            return true;
        }

        private void EnablePollControls(bool isOffline)
        {
            InitButtonsAndGraphsFromActive(isOffline);
        }

        /// <summary>
        /// Disables the All/None panels of both graph controls and the main, channel and
        /// distribution panels of each of the 16 channels; each panel array needs 16 entries.
        /// </summary>
        private void DisablePollControls()
        {
            chGraphsUC.pnlNone.Enabled = chGraphsUC.pnlAll.Enabled = mainGraphUC.pnlNone.Enabled = mainGraphUC.pnlAll.Enabled = false;

            for (int i = 0; i < 16; i++)
            {
                Panel pnlChanMain = arrPnlMainChanRef[i];
                Panel pnlChanSub = arrPnlSubChanRef[i];
                Panel pnlDistChan = arrPnlDistChanRef[i];

                pnlDistChan.Enabled = pnlChanSub.Enabled = pnlChanMain.Enabled = false;

            }
        }

        /// <summary>
        /// The stored value is read as whole seconds: "600" gives 10 minutes. Non-numeric text
        /// throws FormatException.
        /// </summary>
        private TimeSpan GetAutoFollowRangeFromDatabase()
        {
            string val = "";
            DBMethods.GenericSelect("tbGraphSett", "AutoFollowRange", ref val);
            return new TimeSpan(0, 0, Convert.ToInt32(val));
        }

        /// <summary>
        /// Sets the graphs to a blank starting state, with no titles, hidden scales and near-zero
        /// tics. It also sets the date X axis with its format handler, zoom and pan, and the fills.
        /// It places the distribution graph in its panel.
        /// </summary>
        private void InitGraphs()
        {
            //load empty primary graph
            //load empty distribution graph
            mainGraphUC.zgcMain.GraphPane.Title.Text = "";
            mainGraphUC.zgcMain.GraphPane.XAxis.Title.Text = "";
            mainGraphUC.zgcMain.GraphPane.YAxis.Title.Text = "";
            zgcDist.GraphPane.Title.Text = "";
            zgcDist.GraphPane.XAxis.Title.Text = "";
            zgcDist.GraphPane.YAxis.Title.Text = "";

            //set tics
            Scale tttScale = mainGraphUC.zgcMain.GraphPane.XAxis.Scale;
            Scale lrlScale = mainGraphUC.zgcMain.GraphPane.YAxis.Scale;
            Scale rrlScale = zgcDist.GraphPane.XAxis.Scale;
            zgcDist.GraphPane.YAxis.Scale.IsVisible = rrlScale.IsVisible = lrlScale.IsVisible = tttScale.IsVisible = false;

            //initial settings
            MinorTic ttMinor = mainGraphUC.zgcMain.GraphPane.XAxis.MinorTic;
            MajorTic ttMajor = mainGraphUC.zgcMain.GraphPane.XAxis.MajorTic;
            MinorTic lrlMinor = mainGraphUC.zgcMain.GraphPane.YAxis.MinorTic;
            MajorTic lrlMajor = mainGraphUC.zgcMain.GraphPane.YAxis.MajorTic;
            MinorTic rrlMinor = zgcDist.GraphPane.XAxis.MinorTic;
            MajorTic rrlMajor = zgcDist.GraphPane.XAxis.MajorTic;
            MinorTic distYMinor = zgcDist.GraphPane.YAxis.MinorTic;
            // LoadGraphFeatures later sets these tics back to 2 and 6.
            const float sz = 0.001f;
            distYMinor.Size = zgcDist.GraphPane.YAxis.MajorTic.Size = rrlMajor.Size = rrlMinor.Size = lrlMajor.Size = lrlMinor.Size = ttMajor.Size = ttMinor.Size = sz;
            mainGraphUC.zgcMain.GraphPane.Chart.Fill = fillMainChart;
            mainGraphUC.zgcMain.GraphPane.Fill = fillMainBorder;

            mainGraphUC.zgcMain.GraphPane.XAxis.Type = AxisType.Date;
            mainGraphUC.zgcMain.GraphPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent);
            mainGraphUC.zgcMain.GraphPane.XAxis.Scale.FontSpec.Size = 10;
            mainGraphUC.zgcMain.IsEnableVZoom = mainGraphUC.zgcMain.IsEnableHZoom = mainGraphUC.zgcMain.IsEnableVPan = mainGraphUC.zgcMain.IsEnableHPan = true;

            zgcDist.GraphPane.Chart.Fill = fillBarChart;
            zgcDist.GraphPane.Fill = fillBarBorder;
            zgcDist.GraphPane.XAxis.Type = AxisType.Linear;

            zgcDist.Dock = DockStyle.Fill;

            // The Controls.Count check keeps zgcDist from being added to the panel a second time.
            if (distGraphUC.panGraphPane.Controls.Count == 0)
                distGraphUC.panGraphPane.Controls.Add(zgcDist);


            mainGraphUC.zgcMain.AxisChange();
            zgcDist.AxisChange();


            zgcDist.GraphPane.Border.IsVisible = mainGraphUC.zgcMain.GraphPane.Border.IsVisible = false;
        }

        /// <summary>
        /// Turns the blank graphs into working ones: it sets tic sizes, grids, visible scales,
        /// number formats, a day and hour date scale and scrolling, then applies the labels.
        /// </summary>
        private void LoadGraphFeatures()
        {
            float smallSz = 2;
            float bigSz = 6;

            mainGraphUC.zgcMain.GraphPane.AxisChangeEvent += new GraphPane.AxisChangeEventHandler(zgpaneGen_AxisChangeEvent);

            mainGraphUC.zgcMain.GraphPane.XAxis.MinorTic.Size = smallSz;
            mainGraphUC.zgcMain.GraphPane.XAxis.MajorTic.Size = bigSz;
            mainGraphUC.zgcMain.GraphPane.YAxis.MinorTic.Size = smallSz;
            mainGraphUC.zgcMain.GraphPane.YAxis.MajorTic.Size = bigSz;
            zgcDist.GraphPane.XAxis.MinorTic.Size = smallSz;
            zgcDist.GraphPane.XAxis.MajorTic.Size = bigSz;
            zgcDist.GraphPane.YAxis.MinorTic.Size = smallSz;
            zgcDist.GraphPane.YAxis.MajorTic.Size = bigSz;

            MajorGrid ttMajorGrid = mainGraphUC.zgcMain.GraphPane.XAxis.MajorGrid;
            MajorGrid lrlMajorGrid = mainGraphUC.zgcMain.GraphPane.YAxis.MajorGrid;
            MajorGrid rrlMajorGrid = zgcDist.GraphPane.XAxis.MajorGrid;
            zgcDist.GraphPane.YAxis.MajorGrid.IsVisible = rrlMajorGrid.IsVisible = lrlMajorGrid.IsVisible = ttMajorGrid.IsVisible = true;

            Scale tttScale = mainGraphUC.zgcMain.GraphPane.XAxis.Scale;
            Scale lrlScale = mainGraphUC.zgcMain.GraphPane.YAxis.Scale;
            Scale rrlScale = zgcDist.GraphPane.XAxis.Scale;
            zgcDist.GraphPane.YAxis.Scale.IsVisible = rrlScale.IsVisible = lrlScale.IsVisible = tttScale.IsVisible = true;

            // With MagAuto off, ZedGraph does not rescale axis labels by a power of ten.
            zgcDist.GraphPane.YAxis.Scale.MagAuto = zgcDist.GraphPane.XAxis.Scale.MagAuto = mainGraphUC.zgcMain.GraphPane.YAxis.Scale.MagAuto = false;
            // "#,0.######" groups thousands and shows up to six decimals: 1234.5 shows as
            // "1,234.5", 0.25 as "0.25".
            mainGraphUC.zgcMain.GraphPane.YAxis.Scale.Format = zgcDist.GraphPane.XAxis.Scale.Format = zgcDist.GraphPane.YAxis.Scale.Format = "#,0.######";

            mainGraphUC.zgcMain.GraphPane.XAxis.Scale.MajorUnit = DateUnit.Day;
            mainGraphUC.zgcMain.GraphPane.XAxis.Scale.MinorUnit = DateUnit.Hour;

            mainGraphUC.zgcMain.IsShowVScrollBar = mainGraphUC.zgcMain.IsShowHScrollBar = false;
            zgcDist.IsAutoScrollRange = mainGraphUC.zgcMain.IsAutoScrollRange = true;
            mainGraphUC.zgcMain.ScrollGrace = 0.02;

            UpdateGraphLabels();
        }

        /// <summary>
        /// graphLabels must hold at least 54 entries, because the distribution graph reads indexes
        /// 51 to 53.
        /// </summary>
        private void UpdateGraphLabels()
        {
            //0,1,2 main
            mainGraphUC.zgcMain.GraphPane.Title.Text = graphLabels[0];
            mainGraphUC.zgcMain.GraphPane.XAxis.Title.Text = graphLabels[1];
            mainGraphUC.zgcMain.GraphPane.YAxis.Title.Text = graphLabels[2];
            for (int i = 0; i < listChannelZGCs.Count; i++)
            {
                ZedGraphControl zgc = listChannelZGCs[i];
                int j = Convert.ToInt32(zgc.Tag);
                // graphLabels holds three labels per graph (title, X, Y). Index 0 is the main
                // graph, channel j (1 to 16) starts at j*3, so channel 16 uses 48 to 50, and the
                // distribution graph uses 51 to 53.
                // The placeholders "$CH_NAME" and "$CH_UNIT" stand for the channel's name and unit,
                // as in CreateSubGraph.
                int k = j * 3;
                // A missing channel name or unit falls back to "Channel j" or "Value". Example:
                // channel 3 reads graphLabels[9]; if that is "$CH_NAME" and channelNames[2] is
                // null, the title becomes "Channel 3".
                zgc.GraphPane.Title.Text = graphLabels[k] == "$CH_NAME" ? (channelNames[j - 1] ?? "Channel " + j) : graphLabels[k];
                zgc.GraphPane.XAxis.Title.Text = graphLabels[k + 1];
                zgc.GraphPane.YAxis.Title.Text = graphLabels[k + 2] == "$CH_UNIT" ? (channelUnits[j - 1] ?? "Value") : graphLabels[k + 2];
            }
            zgcDist.GraphPane.Title.Text = graphLabels[51];
            zgcDist.GraphPane.XAxis.Title.Text = graphLabels[52];
            zgcDist.GraphPane.YAxis.Title.Text = graphLabels[53];

            Helper.InvalidateAndRefreshControl(mainGraphUC.zgcMain);
            Helper.InvalidateAndRefreshControl(zgcDist);
            for (int i = 0; i < listChannelZGCs.Count; i++)
            {
                Helper.InvalidateAndRefreshControl(listChannelZGCs[i]);
            }
        }

        /// <summary>
        /// Removes curves only; graph objects and axis settings stay. Exceptions are swallowed.
        /// </summary>
        private void ClearAllGraphs()
        {
            try
            {
                mainGraphUC.zgcMain.GraphPane.CurveList.Clear();
                zgcDist.GraphPane.CurveList.Clear();
                foreach (ZedGraphControl zgc in listChannelZGCs) zgc.GraphPane.CurveList.Clear();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recomputes each graph's axes from its current curves with AxisChange before redrawing
        /// it. The subgraph panel is made visible the first time after a reload, and null channel
        /// graphs are skipped.
        /// </summary>
        private void RefreshAllGraphs()
        {
            try
            {
                //dynamically load the subchannel control! have to do it (and only once possible here!) before axischange
                if (subsReloadedAndWaitingForRefresh)
                {
                    subsReloadedAndWaitingForRefresh = false;

                    chGraphsUC.tableLayoutPanelSubs.Visible = true;
                }

                mainGraphUC.zgcMain.AxisChange();
                Helper.InvalidateAndRefreshControl(mainGraphUC.zgcMain);
                zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcDist);
                //now the subgraphs
                for (int i = 0; i < listChannelZGCs.Count; i++)
                {
                    if (listChannelZGCs[i] != null)
                    {
                        listChannelZGCs[i].AxisChange();
                        Helper.InvalidateAndRefreshControl(listChannelZGCs[i]);
                    }

                }
            }
            catch (Exception) { }
        }

        private void RefreshMainGraph()
        {
            mainGraphUC.zgcMain.AxisChange();
            Helper.InvalidateAndRefreshControl(mainGraphUC.zgcMain);
        }

        public void RefreshDistGraph()
        {
            zgcDist.AxisChange();
            Helper.InvalidateAndRefreshControl(zgcDist);
        }

        /// <summary>
        /// Same subgraph step as in RefreshAllGraphs, without the main and distribution graphs.
        /// </summary>
        private void RefreshSubGraphs()
        {
            //dynamically load the subchannel control! have to do it (and only once possible here!) before axischange
            if (subsReloadedAndWaitingForRefresh)
            {
                subsReloadedAndWaitingForRefresh = false;

                chGraphsUC.tableLayoutPanelSubs.Visible = true;
            }


            foreach (ZedGraphControl zgc in listChannelZGCs)
            {
                zgc.AxisChange();
                Helper.InvalidateAndRefreshControl(zgc);
            }
        }

        #endregion
    }
}
