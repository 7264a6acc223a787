/*
 * Sets up a data viewer control that hosts four child views (a main graph, per-channel graphs, a
 * distribution graph and a list) in one content panel and shows one of them at a time. The
 * constructor styles the UI, loads graph labels and channel preferences from the database, and
 * configures ZedGraph pan and zoom. It then runs InitApp, which allocates the per-channel arrays
 * and tags each channel panel with its channel number. Only for a connected current source does it
 * wire the data-log helper's background workers and completion events, and then start a poll. The
 * many fields hold state flags, min/max ranges and styling shared by the rest of the partial
 * class.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZedGraph;
using System.Data.SQLite;
using System.IO;
using System.ComponentModel;
using System.Linq;
using WorkBench.ComClasses;


namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        //DATALOGHELP
        WorkBench.ComClasses.DataLogHelper dataLogHelper = new WorkBench.ComClasses.DataLogHelper();

        //UCs
        public MainGraphUC mainGraphUC = new MainGraphUC();
        /// <summary>
        /// These views, together with mainGraphUC, are each parented to pnlContent and hidden in
        /// the constructor; ShowUCinPanel then reveals one of them at a time.
        /// </summary>
        public ChGraphsUC chGraphsUC = new ChGraphsUC();
        public DistGraphUC distGraphUC = new DistGraphUC();
        public ListViewUC listViewUC = new ListViewUC();

        /// <summary>
        /// The constructor sets sourceType from its argument, and that value picks the
        /// device-polling branch or the static branch.
        /// </summary>
        public WorkBench.UserControls.Configurator.DataViewer.Settings.SourceDataClass thisSourceDataClass = new WorkBench.UserControls.Configurator.DataViewer.Settings.SourceDataClass();

        //GLOBAL PINTPAIRLISTS
        PointPairList[] arrPPL_16Ch = new PointPairList[16];
        /// <summary>
        /// Parallel to arrPPL_16Ch with one list per channel; the constructor fills every slot of
        /// both arrays with an empty list, so no entry is null afterwards.
        /// </summary>
        PointPairList[] arrPPL_16Ch_Indv = new PointPairList[16];

        public PointPairList g_distTallyPPL = new PointPairList();

        int displaySampleLimit = 2000;


        /// <summary>
        /// Starts on MAIN, which matches the constructor showing mainGraphUC first.
        /// </summary>
        public DataViewerTab currTab = DataViewerTab.MAIN;
        public bool dataViewerHasLoaded = false;
        bool tempQuickLoadMode = true;




        //INIT INSTANCE
        public int visibleSamplesCount = 0;
        string key = "";
        bool isRegistered = false;
        Bitmap printBmp = null;
        float printScaleX = -1;
        float printScaleY = -1;

        private System.ComponentModel.BackgroundWorker bgwResize = new BackgroundWorker();

        DGVgraphType thisDGVgraphType = DGVgraphType.NULL;

        /// <summary>
        /// Status texts for the device transfer, background sync, database retrieval and database
        /// write stages.
        /// </summary>
        string stTranXAxis = "Transferring selected range from the device...";
        string stTransData = "Transferring data from the device, please wait...";
        string stTranSyn = "Data is being synchnonized in the background. Do not disconnect the device";
        string stTranDBret = "Additional data is being retrieved from the database";
        string stWritten = "Transferred data is now being written to the database";

        /// <summary>
        /// Tooltip texts for the two states of the connect control.
        /// </summary>
        string stConnectToolTip = "Connect - start live graphing";
        string stDisconnectToolTip = "Disconnect - stop live graphing";

        int graphingMaxSamples = 400000;

        /// <summary>
        /// Stored as fractions rather than percent, so 0.10f means ten percent and 0.08f means
        /// eight percent.
        /// </summary>
        float marginPercX = 0.10f;
        float marginPercY = 0.08f;

        bool zoomInHeldDown = false;
        bool zoomOutHeldDown = false;
        bool firstMinMaxStored = false;

        /// <summary>
        /// Every statement runs inside one try block. An exception at any step jumps to the catch,
        /// which leaves tabdOut false and skips all later steps, including the child-view event
        /// subscriptions at the end.
        /// </summary>
        public DataViewerUC(WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType sourceType)
        {
            try
            {


                // Must run first, because the designer creates pnlContent, pnlSettings, the tool
                // panels and the download controls that the following lines use.
                InitializeComponent();

                thisSourceDataClass.sourceType = sourceType;

                // A chained assignment, so all four controls get white.
                listViewUC.BackColor =
                distGraphUC.BackColor =
                mainGraphUC.BackColor =
                this.BackColor = Color.White;
                // Only the table layout inside the channel-graphs view is given light gray.
                chGraphsUC.tableLayoutPanelSubs.BackColor = Color.FromArgb(230, 230, 230);

                //TOOLTIPS
                ToolTip ToolTips = new ToolTip();
                // ShowAlways lets the tooltips appear even when the containing form is not the
                // active window.
                ToolTips.ShowAlways = true;
                ToolTips.SetToolTip(pnlSettings, "Data Source & Settings");
                ToolTips.SetToolTip(pnlToolGrab, "Pan Graph");
                ToolTips.SetToolTip(pnlToolSelectZoom, "Selection Zoom");
                ToolTips.SetToolTip(pnlToolPrint, "Print");
                ToolTips.SetToolTip(pnlToolAutoScroll, "Auto-Scroll");
                ToolTips.SetToolTip(pnlToolZoomIn, "Zoom In");
                ToolTips.SetToolTip(pnlToolZoomOut, "Zoom Out");
                ToolTips.SetToolTip(pnlToolScaleBoth, "Scale Both Axes to Include All Data");
                ToolTips.SetToolTip(pnlToolScaleX, "Scale X Axis to Include All Data");
                ToolTips.SetToolTip(pnlToolScaleY, "Scale Y Axis to Include All Data");

                // The pan tool starts active: it gets the selected-variant icon and a Tag of "1",
                // while selection zoom gets "0". Image.FromFile throws if a file is missing, and
                // the outer catch absorbs that.
                pnlToolGrab.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_Hand_Selected.png");
                pnlToolGrab.Tag = "1";

                pnlToolSelectZoom.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_SelectMagnify.png");
                pnlToolSelectZoom.Tag = "0";

                dataViewerHasLoaded = false;

                pnlHeader.BackColor = Color.FromArgb(230, 230, 230);

                // All four views are parented before one is shown, because ShowUCinPanel hides
                // every control already in the panel and then shows only the chosen one.
                AssignContentPanelAsParentAndHideUC(mainGraphUC);
                AssignContentPanelAsParentAndHideUC(chGraphsUC);
                AssignContentPanelAsParentAndHideUC(distGraphUC);
                AssignContentPanelAsParentAndHideUC(listViewUC);

                ShowUCinPanel(pnlContent, mainGraphUC);

                //graphing
                for (int x = 0; x < 16; x++)
                {
                    // Both arrays are filled, so later code can add points to any of the 16
                    // channels without a null check.
                    arrPPL_16Ch[x] = new PointPairList();
                    arrPPL_16Ch_Indv[x] = new PointPairList();
                }

                // These are static fields on Statix, shared by every viewer instance, so a new
                // viewer resets them rather than taking over values left by an earlier one.
                Statix.graphProcCancelPending = false;

                Statix.bulkPPLprocessingDone = false;

                // Example: a path such as C:\Apps\WB\WorkBench.exe splits on the separator into
                // C:, Apps, WB and WorkBench.exe, and the loop below rebuilds C:\Apps\WB\.
                string stFullPath = System.Windows.Forms.Application.ExecutablePath;
                string[] arrPath = stFullPath.Split(new char[] { Path.DirectorySeparatorChar });
                string stAppDir = "";
                // This stops one before the last segment, so the file name is dropped and each
                // directory keeps its trailing separator.
                for (int x = 0; x < arrPath.Length - 1; x++)
                    stAppDir = stAppDir + arrPath[x] + Path.DirectorySeparatorChar;
                // After this call, relative file paths used anywhere in the process resolve
                // against the executable's folder.
                Directory.SetCurrentDirectory(stAppDir);

                // The database result replaces the 54-slot array that the field declaration
                // creates.
                graphLabels = DBMethods.GetGraphLabelsFromDB();

                //GET ADDITIONAL SETTINGS
                DBMethods.GetPrefUIFromDB(ref arrBoolPrefMainChannels, ref arrBoolPrefSubChannels);

                // Pan and zoom both use the left button and differ only by the Control key. A
                // plain drag pans, and a Ctrl+drag draws a zoom box.
                mainGraphUC.zgcMain.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
                mainGraphUC.zgcMain.PanButtons = MouseButtons.Left;
                mainGraphUC.zgcMain.PanModifierKeys = Keys.None;
                mainGraphUC.zgcMain.ZoomButtons = MouseButtons.Left;
                mainGraphUC.zgcMain.ZoomModifierKeys = Keys.Control;

                //GRAPH PROCESSING
                bwGraphProcessing.DoWork += new DoWorkEventHandler(bwGraphProcessing_DoWork);
                // The worker supports cancellation, so CancelAsync can stop it, but it reports no
                // progress.
                bwGraphProcessing.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGraphProcessing_RunWorkerCompleted);
                bwGraphProcessing.WorkerSupportsCancellation = true;

                // InitApp runs before the source-type branch, so the channel arrays and panel
                // references exist before any polling starts.
                InitApp();
                // Only a connected current source starts the device polling path; every other
                // source type takes the else branch and hides the download controls.
                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {

                    // The flag lives on the helper, so handlers are attached at most once per
                    // helper instance and completion handlers never fire twice.
                    if (!dataLogHelper.eventHandlersLinked)
                    {
                        dataLogHelper.eventHandlersLinked = true;

                        dataLogHelper.Event_ProgressChanged_Generic += new EventHandler(dataLogHelper_Event_ProgressChanged_Generic);

                        dataLogHelper.Event_BW_InitPoll_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_InitPoll_RunWorkerCompleted);

                        dataLogHelper.Event_BW_BackLog_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_BackLog_RunWorkerCompleted);


                        // The wrapped-read completion goes to the same handler as the backlog
                        // completion.
                        dataLogHelper.Event_BW_RP_Wrapped_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_BackLog_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RP_Poll_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RP_Poll_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RRP_DB_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RRP_DB_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RRP_PollSilent_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RRP_PollSilent_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RP_PollNoDB_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RP_PollNoDB_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RRP_DBSilent_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RRP_DBSilent_RunWorkerCompleted);
                        dataLogHelper.Event_BW_RRP_Poll_RunWorkerCompleted += new EventHandler(dataLogHelper_Event_BW_RRP_Poll_RunWorkerCompleted);

                        // Most workers follow the same pattern: DoWork, completion, progress
                        // reporting to ProgressChangedGeneric, and cancellation.
                        dataLogHelper.bwInitPoll.DoWork += new DoWorkEventHandler(dataLogHelper.bwInitPoll_DoWork);
                        dataLogHelper.bwInitPoll.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bwInitPoll_RunWorkerCompleted);
                        dataLogHelper.bwInitPoll.WorkerReportsProgress = true;
                        dataLogHelper.bwInitPoll.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.ProgressChangedGeneric);
                        dataLogHelper.bwInitPoll.WorkerSupportsCancellation = true;

                        dataLogHelper.bw_BackLog.DoWork += new DoWorkEventHandler(dataLogHelper.bw_BackLog_DoWork);
                        dataLogHelper.bw_BackLog.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_BackLog_RunWorkerCompleted);
                        dataLogHelper.bw_BackLog.WorkerReportsProgress = true;
                        dataLogHelper.bw_BackLog.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.ProgressChangedGeneric);
                        dataLogHelper.bw_BackLog.WorkerSupportsCancellation = true;


                        dataLogHelper.bw_RRP_Poll.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RRP_Poll_DoWork);
                        dataLogHelper.bw_RRP_Poll.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RRP_Poll_RunWorkerCompleted);
                        dataLogHelper.bw_RRP_Poll.WorkerReportsProgress = true;
                        dataLogHelper.bw_RRP_Poll.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.ProgressChangedGeneric);
                        dataLogHelper.bw_RRP_Poll.WorkerSupportsCancellation = true;



                        // Unlike most workers here, bw_RRP_DB and bw_RP_Poll report progress
                        // through their own handlers instead of ProgressChangedGeneric.
                        dataLogHelper.bw_RRP_DB.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RRP_DB_DoWork);
                        dataLogHelper.bw_RRP_DB.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RRP_DB_RunWorkerCompleted);
                        dataLogHelper.bw_RRP_DB.WorkerReportsProgress = true;
                        dataLogHelper.bw_RRP_DB.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.bw_RRP_DB_ProgressChanged);
                        dataLogHelper.bw_RRP_DB.WorkerSupportsCancellation = true;


                        dataLogHelper.bw_RP_Poll.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RP_Poll_DoWork);
                        dataLogHelper.bw_RP_Poll.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RP_Poll_RunWorkerCompleted);
                        dataLogHelper.bw_RP_Poll.WorkerReportsProgress = true;
                        dataLogHelper.bw_RP_Poll.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.bw_RP_Poll_ProgressChanged);
                        dataLogHelper.bw_RP_Poll.WorkerSupportsCancellation = true;


                        dataLogHelper.bw_RRP_PollSilent.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RRP_PollSilent_DoWork);
                        dataLogHelper.bw_RRP_PollSilent.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RRP_PollSilent_RunWorkerCompleted);
                        dataLogHelper.bw_RRP_PollSilent.WorkerSupportsCancellation = true;
                        dataLogHelper.bw_RRP_PollSilent.WorkerReportsProgress = true;
                        dataLogHelper.bw_RRP_PollSilent.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.ProgressChangedGeneric);

                        // bw_RRP_DBSilent and bw_RP_PollNoDB get DoWork, completion and
                        // cancellation only, with no progress reporting.
                        dataLogHelper.bw_RRP_DBSilent.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RRP_DBSilent_DoWork);
                        dataLogHelper.bw_RRP_DBSilent.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RRP_DBSilent_RunWorkerCompleted);
                        dataLogHelper.bw_RRP_DBSilent.WorkerSupportsCancellation = true;


                        dataLogHelper.bw_RP_PollNoDB.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RP_PollNoDB_DoWork);
                        dataLogHelper.bw_RP_PollNoDB.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RP_PollNoDB_RunWorkerCompleted);
                        dataLogHelper.bw_RP_PollNoDB.WorkerSupportsCancellation = true;


                        dataLogHelper.bw_RRP_withDClessthanRRP_RC.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RRP_withDClessthanRRP_RC_DoWork);
                        dataLogHelper.bw_RRP_withDClessthanRRP_RC.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RRP_withDClessthanRRP_RC_RunWorkerCompleted);
                        dataLogHelper.bw_RRP_withDClessthanRRP_RC.WorkerReportsProgress = true;
                        dataLogHelper.bw_RRP_withDClessthanRRP_RC.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.ProgressChangedGeneric);
                        dataLogHelper.bw_RRP_withDClessthanRRP_RC.WorkerSupportsCancellation = true;


                        dataLogHelper.bw_RP_Wrapped.DoWork += new DoWorkEventHandler(dataLogHelper.bw_RP_Wrapped_DoWork);
                        dataLogHelper.bw_RP_Wrapped.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLogHelper.bw_RP_Wrapped_RunWorkerCompleted);
                        dataLogHelper.bw_RP_Wrapped.WorkerReportsProgress = true;
                        dataLogHelper.bw_RP_Wrapped.ProgressChanged += new ProgressChangedEventHandler(dataLogHelper.ProgressChangedGeneric);
                        dataLogHelper.bw_RP_Wrapped.WorkerSupportsCancellation = true;
                    }

                    // With automatic download on, the download label is hidden, but the progress
                    // bar and button keep their designer visibility.
                    if (GraphSettClass.autoDownload)
                    {
                        lblDownload.Visible = false;
                    }

                    // The poll starts only after every worker and completion event above is wired,
                    // so its results have handlers ready.
                    NewPoll();
                }
                else
                {
                    // A chained assignment hides all three download controls for non-connected
                    // sources.
                    lblDownload.Visible = pbarDownload.Visible = btnDownload.Visible = false;
                    // A null SelectedItem throws on ToString, and non-numeric text makes
                    // Convert.ToInt32 throw FormatException. Either one sends control to the
                    // catch, and the child-view subscriptions below are then skipped.
                    int samplesPerPage = Convert.ToInt32(listViewUC.cmbSamplesPerPage.SelectedItem.ToString());
                }

                // These subscriptions route clicks, pan/zoom, scroll and mouse events from the
                // child views back to this control.
                mainGraphUC.AllClick += new EventHandler(MainGraphUC_AllClick);
                mainGraphUC.NoneClick += new EventHandler(MainGraphUC_NoneClick);
                mainGraphUC.ChClick += new EventHandler(MainGraphUC_ChClick);
                mainGraphUC.GenZoomPanEvent += new EventHandler(GenericZGC_PanZoom);
                mainGraphUC.ScrollDoneEvent += new EventHandler(MainGraphUC_ScrollDoneEvent);
                mainGraphUC.ScrollProgressEvent += new EventHandler(GenericZGC_ScrollProgressEvent);
                mainGraphUC.MouseMoveEvent += new System.Windows.Forms.MouseEventHandler(GenericZGC_MouseMoveEvent);
                mainGraphUC.MouseLeave += new EventHandler(GenericZGC_MouseLeave);


                chGraphsUC.AllClick += new EventHandler(ChGraphsUC_AllClick);
                chGraphsUC.NoneClick += new EventHandler(ChGraphsUC_NoneClick);
                chGraphsUC.ChClick += new EventHandler(ChGraphsUC_ChClick);

                distGraphUC.ChClick += new EventHandler(DistGraphUC_ChClick);
            }
            catch (Exception)
            {
                // The only failure handling: the exception is dropped and tabdOut is set false.
                tabdOut = false;
            }

        }

        /// <summary>
        /// Makes pnlContent the parent of uc while keeping it hidden, so ShowUCinPanel can reveal
        /// it later.
        /// </summary>
        private void AssignContentPanelAsParentAndHideUC(UserControl uc)
        {
            uc.Visible = false;
            uc.Parent = pnlContent;
        }

        private void ShowUCinPanel(Panel pnl, UserControl uc)
        {
            // Hides every child of the panel first, so exactly one view is visible when the method
            // returns.
            for (int x = 0; x < pnl.Controls.Count; x++) pnl.Controls[x].Visible = false;
            uc.Anchor = AnchorStyles.None;
            // Docking is cleared before Location and Size are set, then restored to Fill, so the
            // view starts at the panel's origin at full size.
            uc.Dock = DockStyle.None;
            uc.Location = new Point(0, 0);
            uc.Size = pnl.Size;
            uc.Dock = DockStyle.Fill;
            uc.BringToFront();
            uc.Visible = true;
            // Forces a repaint so the switch shows at once.
            Helper.InvalidateAndRefreshControl(pnl);
        }

        
        public void SetDataSource(string stSource)
        {
        }

        bool synchronizedWithDevice = false;

        /// <summary>
        /// Only clears the synchronization flag; no port or worker is touched here.
        /// </summary>
        public void Disconnect()
        {
            synchronizedWithDevice = false;
        }

        void KillEverything()
        {
        }

        void zgpaneGen_AxisChangeEvent(GraphPane pane)
        {
        }

        void Form1_Resize(object sender, EventArgs e)
        {
            int x = this.Size.Width / 2;
            int y = x - 400;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
        }

        /// <summary>
        /// Fills the three 16-slot panel arrays from the matching views' pnlCh1 to pnlCh16, in
        /// order. Slot 0 holds pnlCh1 and slot 15 holds pnlCh16.
        /// </summary>
        private void AssignButtonReferences()
        {
            CopyChannelPanels(arrPnlMainChanRef,
                mainGraphUC.pnlCh1, mainGraphUC.pnlCh2, mainGraphUC.pnlCh3, mainGraphUC.pnlCh4,
                mainGraphUC.pnlCh5, mainGraphUC.pnlCh6, mainGraphUC.pnlCh7, mainGraphUC.pnlCh8,
                mainGraphUC.pnlCh9, mainGraphUC.pnlCh10, mainGraphUC.pnlCh11, mainGraphUC.pnlCh12,
                mainGraphUC.pnlCh13, mainGraphUC.pnlCh14, mainGraphUC.pnlCh15, mainGraphUC.pnlCh16);

            CopyChannelPanels(arrPnlSubChanRef,
                chGraphsUC.pnlCh1, chGraphsUC.pnlCh2, chGraphsUC.pnlCh3, chGraphsUC.pnlCh4,
                chGraphsUC.pnlCh5, chGraphsUC.pnlCh6, chGraphsUC.pnlCh7, chGraphsUC.pnlCh8,
                chGraphsUC.pnlCh9, chGraphsUC.pnlCh10, chGraphsUC.pnlCh11, chGraphsUC.pnlCh12,
                chGraphsUC.pnlCh13, chGraphsUC.pnlCh14, chGraphsUC.pnlCh15, chGraphsUC.pnlCh16);

            CopyChannelPanels(arrPnlDistChanRef,
                distGraphUC.pnlCh1, distGraphUC.pnlCh2, distGraphUC.pnlCh3, distGraphUC.pnlCh4,
                distGraphUC.pnlCh5, distGraphUC.pnlCh6, distGraphUC.pnlCh7, distGraphUC.pnlCh8,
                distGraphUC.pnlCh9, distGraphUC.pnlCh10, distGraphUC.pnlCh11, distGraphUC.pnlCh12,
                distGraphUC.pnlCh13, distGraphUC.pnlCh14, distGraphUC.pnlCh15, distGraphUC.pnlCh16);

            //channel number as tag
            for (int x = 0; x < 16; x++)
                arrPnlMainChanRef[x].Tag = arrPnlSubChanRef[x].Tag = arrPnlDistChanRef[x].Tag = x + 1;
        }

        /// <summary>
        /// Copies source into target by index. target must be at least as long as source, or an
        /// IndexOutOfRangeException is thrown; here both hold 16.
        /// </summary>
        private static void CopyChannelPanels(Panel[] target, params Panel[] source)
        {
            for (int x = 0; x < source.Length; x++) target[x] = source[x];
        }

        /// <summary>
        /// Resets the loaded flags and allocates the per-channel arrays, then builds the graphs,
        /// links the channel panels and reads settings, in that order.
        /// </summary>
        private void InitApp()
        {
            mainGraphHasLoaded = false;
            subGraphsLoaded = false;

            // The jagged arrays get only their outer level here; each inner PointPairList[] stays
            // null at this point.
            g_arrDisplayedPPList_1to16 = new PointPairList[16];
            g_arrPPLA_1to16 = new PointPairList[16][];
            g_arrDisplayedPPList_DI = new PointPairList[4];
            g_arrPPLA_DI = new PointPairList[4][];

            // The field declaration allocates only the outer array, so each channel gets its
            // two-slot time range here.
            for (int x = 0; x < 16; x++) subsMinMax_Time[x] = new double[2];

            arrBoolActiveIM = new bool[16];
            for (int x = 0; x < 16; x++) arrBoolActiveIM[x] = false;

            InitGraphs();
            AssignButtonReferences();
            ReadSettingsFromDatabase();
        }

        public ZedGraphControl zgcDist = new ZedGraphControl();
        List<ZedGraphControl> listChannelZGCs = new List<ZedGraphControl>();
        ZedGraphControl zgcLastSelected = null;

        int activeIMcounter = 0;

        bool scaleXDown = false;
        bool scaleYDown = false;

        bool scaleXContLines = false;
        bool scaleYContLines = false;
        bool scaleXContDist = false;
        bool scaleYContDist = false;

        bool subGraphsLoaded = false;

        bool isDistBtnEvent = false;

        /// <summary>
        /// Both are passed by ref to GetPrefUIFromDB in the constructor, so that call may fill or
        /// replace them.
        /// </summary>
        bool[] arrBoolPrefMainChannels = new bool[16];
        bool[] arrBoolPrefSubChannels = new bool[16];
        bool scaleSubsBothAxesAfterGraph = false;
        bool scaleMainYafterGraph = false;

        bool reprocessDist = false;
        bool reprocessMinMax = false;

        bool mainGraphHasLoaded = false;
        bool graphed = false;

        private BackgroundWorker bwGraphProcessing = new BackgroundWorker();

        object[] g_bwExportArguments = null;
        int g_ExportCount = -1;

        bool main_graphBlankedDueToNoData = false;
        /// <summary>
        /// One flag per channel, indexed 0 to 15 like the other per-channel arrays.
        /// </summary>
        bool[] subs_graphBlankedDueToNoData = new bool[16];
        bool DI_graphBlankedDueToNoData = false;
        bool dist_graphBlankedDueToNoData = false;

        bool continuousScalingImplemented = false;
        bool samplesAndRealtimeImplemented = false;
        bool staticGraphDataDisplaying = false;
        bool backFromSettAndSyncd = false;
        bool backTrackTransfer = false;
        bool configPending = false;
        bool monitorGraphWithBreaks = false;
        bool tabdOut = false;
        bool[] arrBoolActiveIM = new bool[16];

        bool followCP = false;
        bool subsReloadedAndWaitingForRefresh = false;

        bool RP_reportProgress = false;

        bool showCoord = true;

        //ACTIVE F(T) MODELS
        double[] mainMinMax_Time = new double[2];
        /// <summary>
        /// Jagged, and its inner arrays are created in InitApp; subsMinMax_Value below is a
        /// rectangular 16 by 2 array and needs no such step.
        /// </summary>
        double[][] subsMinMax_Time = new double[16][];

        //ACTIVE F(V) MODELS
        double[] mainMinMax_Value = new double[2];
        double[,] subsMinMax_Value = new double[16, 2];

        double[] dist_MinMax_X = new double[2];
        double[] dist_MinMax_Y = new double[2];

        //zedGraph setup
        string[] channelNames = new string[16]{
            "Channel 1","Channel 2","Channel 3","Channel 4","Channel 5","Channel 6","Channel 7","Channel 8",
            "Channel 9","Channel 10","Channel 11","Channel 12","Channel 13","Channel 14","Channel 15","Channel 16"};


        /// <summary>
        /// Every channel's unit defaults to the same text until something else overwrites it.
        /// </summary>
        string[] channelUnits = new string[16] {
            "Value","Value","Value","Value","Value","Value","Value","Value",
            "Value","Value","Value","Value","Value","Value","Value","Value"};

        /// <summary>
        /// Filled by AssignButtonReferences, with channel n at index n - 1 on each view.
        /// </summary>
        Panel[] arrPnlMainChanRef = new Panel[16];
        Panel[] arrPnlSubChanRef = new Panel[16];
        Panel[] arrPnlDistChanRef = new Panel[16];

        /// <summary>
        /// A three-colour Fill is a ZedGraph gradient through those colours, while the one-colour
        /// fills are solid.
        /// </summary>
        Fill fillSelectedSub = new Fill(Color.LightSteelBlue, Color.WhiteSmoke, Color.LightSteelBlue);
        Fill fillNotSelectedSub = new Fill(Color.FromArgb(245, 245, 245));
        Fill fillSubChart = new Fill(Color.FromArgb(255, 255, 255));

        Fill fillMainBorder = new Fill(Color.FromArgb(245, 245, 245));
        Fill fillMainChart = new Fill(Color.FromArgb(255, 255, 255));

        Fill fillBarBorder = new Fill(Color.FromArgb(245, 245, 245));
        Fill fillBarChart = new Fill(Color.FromArgb(255, 255, 255));

        Fill fillDistBar = new Fill(Color.FromArgb(51, 133, 214), Color.FromArgb(141, 213, 255), Color.FromArgb(51, 133, 214));

        Color colorBtnNotSelected = Color.Gray;
        Color colorBtnSelected = Color.LightGreen;
        Color colorBtnNotActive = Color.White;
        Color colorBtnTextActive = Color.Black;
        Color colorBtnTextNotActive = Color.Gainsboro;

        /// <summary>
        /// One colour per channel by index, so channel 1 at index 0 draws in red and channel 16 at
        /// index 15 in near-black.
        /// </summary>
        Color[] arrMainGraphColor = new Color[] {
             Color.FromArgb(255,0,0),
             Color.FromArgb(255,150,0),
             Color.FromArgb(253,226,0),
             Color.FromArgb(174,239,0),
             Color.FromArgb(0,199,89),
             Color.FromArgb(20,104,0),
             Color.FromArgb(0,154,156),
             Color.FromArgb(0,210,255),
             Color.FromArgb(0,84,239),
             Color.FromArgb(30,0,181),
             Color.FromArgb(99,0,222),
             Color.FromArgb(186,0,214),
             Color.FromArgb(241,0,150),
             Color.FromArgb(142,84,0),
             Color.FromArgb(113,113,113),
             Color.FromArgb(41,41,41) };

        Color subgraphLineColor = Color.FromArgb(0, 102, 204);

        /// <summary>
        /// Sized to 54 by default, but the constructor replaces it with the database result.
        /// </summary>
        string[] graphLabels = new string[54];

        int subCols = 0;
        int subRows = 0;
    }
}
