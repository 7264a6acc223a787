/*
 * Reads a device's data-log ring buffer over a register link and turns each record into table rows
 * and per-channel graph points. Three device pointers drive it: RP reads forward, RRP reads
 * backward and WP marks where the device writes next. The class keeps local copies (currentRP,
 * currentRRP, WP_atLastPoll) that are stepped with each read and wrapped at samplesMax. InitPoll
 * runs first: it fetches the pointers, the RP saved in the database and the device clock offset,
 * and sets readCount and DClessthanRRP_RC, which decide which BackgroundWorker DoWork methods
 * apply. Each DoWork method reads records through PollLogData, which needs ReadInfoRegister's
 * channel formats for a record's length and layout; each RunWorkerCompleted method only re-raises
 * a matching event.
 */
namespace WorkBench.ComClasses
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System;
    using ZedGraph;

    /// <summary>
    /// Holds polling state as public fields that the DoWork methods below and outside callers both
    /// read and write.
    /// </summary>
    internal class DataLogHelper
    {
        /// <summary>
        /// RPpoll checks this after each sample; setting it true makes RPpoll return before merging
        /// points or filling tblBackLogForDGV.
        /// </summary>
        public bool cancelPoll = false;
        /// <summary>
        /// Last progress percentage, clamped to 0–100 by the ProgressChanged handlers before they
        /// raise their events.
        /// </summary>
        public int progPerc = 0;
        /// <summary>
        /// Estimated time left, which UpdateTimeRemainingFromProgress splits into whole minutes and
        /// 0–59 seconds rounded up.
        /// </summary>
        public double remainSec = 0;
        public int remainMins = 0;
        public double lastReadXDate = 0;
        /// <summary>
        /// XDate value of the most recent forward-read sample; PollEveryNewSample saves it to the
        /// database along with the RP.
        /// </summary>
        public double lastReadTimeStamp = 0;
        /// <summary>
        /// Samples between RP and WP as worked out by GetRP_RC; bw_RP_Poll_DoWork reads this many,
        /// and bw_RP_Wrapped_DoWork overwrites it.
        /// </summary>
        public int RP_readCount = 0;
        /// <summary>
        /// Device clock minus PC clock, measured in InitPoll; adding it to DateTime.Now gives the
        /// device time.
        /// </summary>
        public TimeSpan offset_from_dtTime = new TimeSpan();
        /// <summary>
        /// Local copies of the device RP and RRP, which PollLogData steps on each read so they
        /// track the device pointers.
        /// </summary>
        public int currentRP = 0;
        public int currentRRP = 0;
        /// <summary>
        /// WP - 1 at InitPoll; the RRP workers move the device RP here once backward reading has
        /// started.
        /// </summary>
        public int RP_nextRead = 0;
        /// <summary>
        /// WP seen at the last forward poll; bw_RP_PollNoDB_DoWork reads the samples written since
        /// then, and GetRP_RC updates it.
        /// </summary>
        public int WP_atLastPoll = 0;
        /// <summary>
        /// InitPoll sets this to 36; bw_RRP_withDClessthanRRP_RC_DoWork replaces it with the number
        /// of slots it stepped through backward.
        /// </summary>
        public int displayCount = 0;
        /// <summary>
        /// WP read once in InitPoll; later reads start from this fixed position even after the
        /// device has moved on.
        /// </summary>
        public int WP_atFirstRead = 0;
        /// <summary>
        /// Set by PollEveryNewSample once every backlog sample is in the table and the database.
        /// </summary>
        public bool hasCaughtUp = false;
        public bool hasWrapped = false;

        /// <summary>
        /// Fixed when the object is built, so init-poll time estimates count from construction, not
        /// from the start of the worker.
        /// </summary>
        readonly DateTime dtAtStartOfPoll = DateTime.Now;
        /// <summary>
        /// Samples to read to catch up, set in InitPoll: the distance from the stored RP to WP,
        /// allowing for wrap, less one; also the length of the backward read.
        /// </summary>
        public int readCount = 0;
        public bool eventHandlersLinked = false;
        /// <summary>
        /// RP stored in the database when InitPoll ran, or 0 on a first run; the starting point for
        /// bwInitPoll and bw_BackLog.
        /// </summary>
        public int RP_fromDatabaseAtLaunch = 0;
        public int RRP_readCountRemaining = 0;
        /// <summary>
        /// Each array holds one PointPairList per channel, indexes 0–15, built by GenInit.
        /// arrPPList takes bw_RRP_Poll's backward read. arrMonitorPPList_1to16 or
        /// postBulkProcMonitorPPL_1to16 takes forward reads, chosen by
        /// Statix.bulkPPLprocessingDone. arrPPL_bulkDisp_1to16 takes bw_RRP_withDClessthanRRP_RC's
        /// backward read.
        /// </summary>
        public PointPairList[] arrPPList;
        public PointPairList[] arrMonitorPPList_1to16;
        public PointPairList[] arrPPL_bulkDisp_1to16;
        public PointPairList[] postBulkProcMonitorPPL_1to16;
        private int sampleSize;
        private int timeFormat;
        /// <summary>
        /// The record most recently decoded by ProcessLogData, replaced on each call.
        /// </summary>
        public SampleData sampleData;

        /// <summary>
        /// Registers per log record, worked out by ProcessInfoResponse; BuildMessageSingleLogData
        /// reads this many each time.
        /// </summary>
        public int logDataReadLength = 0;
        private DateTime timestampLatestSample = new DateTime();


        /// <summary>
        /// When readCount is at least their sum (110 here), bwInitPoll reads initRead samples in a
        /// row and then initDisplayCount samples spread over the rest, instead of reading every
        /// sample.
        /// </summary>
        public int initDisplayCount = 100;
        public int initRead = 10;
 
        public DateTime RRPsilentStartTime = new DateTime();

        /// <summary>
        /// Julian day of device time minus autoScrollRange; InitPoll sets it only when the database
        /// already reaches into that window.
        /// </summary>
        public double minJulianRequiredDB = 0;
        /// <summary>
        /// Samples still to be read silently; bw_RRP_PollSilent_DoWork takes them in batches and
        /// subtracts each batch.
        /// </summary>
        public int remaining_RRP_readCount = 0;
        /// <summary>
        /// Julian day of the last sample read by bw_RRP_Poll_DoWork; because that read runs
        /// backward, this is the oldest sample it reached.
        /// </summary>
        public double oldestDateFromDev = 0;
        public int DB_readCount = 0;


        /// <summary>
        /// Chooses the branch taken in bw_RRP_withDClessthanRRP_RC_DoWork, bw_RRP_PollSilent_DoWork
        /// and bw_RRP_DBSilent_DoWork.
        /// </summary>
        public RetroMethod thisRetroMethod = RetroMethod.NULL;

        /// <summary>
        /// One worker per polling stage; the handler methods below are named after them.
        /// </summary>
        public BackgroundWorker bwInitPoll = new BackgroundWorker();
        public BackgroundWorker bw_BackLog = new BackgroundWorker();
        public BackgroundWorker bw_RP_Wrapped = new BackgroundWorker();
        public BackgroundWorker bw_RRP_Poll = new BackgroundWorker();
        public BackgroundWorker bw_RRP_DB = new BackgroundWorker();
        public BackgroundWorker bw_RP_Poll = new BackgroundWorker();
        public BackgroundWorker bw_RRP_PollSilent = new BackgroundWorker();
        public BackgroundWorker bw_RRP_DBSilent = new BackgroundWorker();
        public BackgroundWorker bw_RP_PollNoDB= new BackgroundWorker();
        public BackgroundWorker bw_RRP_withDClessthanRRP_RC = new BackgroundWorker();
        public enum PollResult { NULL = 0, SUCCESS = 1, BAD_TRIGGER }
        public enum TransferMethod { COM = 0, SD_CARD = 1 } // SD_CARD txf happens during a device datalog print job

        /// <summary>
        /// Each is raised with a null sender and empty args by the RunWorkerCompleted or
        /// ProgressChanged method of the matching name.
        /// </summary>
        public event EventHandler Event_BW_InitPoll_RunWorkerCompleted;
        public event EventHandler Event_BW_BackLog_RunWorkerCompleted;
        public event EventHandler Event_BW_RP_Wrapped_RunWorkerCompleted;
        public event EventHandler Event_BW_RP_Poll_RunWorkerCompleted;
        public event EventHandler Event_BW_RRP_DB_RunWorkerCompleted;
        public event EventHandler Event_BW_RRP_PollSilent_RunWorkerCompleted;
        public event EventHandler Event_BW_RP_PollNoDB_RunWorkerCompleted;
        public event EventHandler Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted;
        public event EventHandler Event_BW_RRP_DBSilent_RunWorkerCompleted;
        public event EventHandler Event_BW_RRP_Poll_RunWorkerCompleted;
        public event EventHandler Event_BW_RP_Poll_ProgressChanged;
        public event EventHandler Event_ProgressChanged_Generic;

        /// <summary>
        /// Per-channel points from the latest bw_RP_Poll_DoWork run; they are recreated at the
        /// start of each run that has samples to read, then merged.
        /// </summary>
        public PointPairList[] arrRP_PPL = new PointPairList[16];
        /// <summary>
        /// True when bw_RP_PollNoDB_DoWork found new samples on its last run.
        /// </summary>
        public bool newDataAdded = false;

        private string firmwareVersion = string.Empty;
        /// <summary>
        /// Set once ReadInfoRegister succeeds, so the channel layout is read from the device only
        /// once.
        /// </summary>
        public bool permLogDataAssigned = false;
        /// <summary>
        /// Channel layouts in record order, filled by ProcessInfoResponse; ProcessLogData decodes
        /// one value per entry.
        /// </summary>
        public List<ChannelFormat> listChannelFormats = new List<ChannelFormat>();

        /// <summary>
        /// The sample tables share one layout from InitTables: Date, Trigger and
        /// Channel1–Channel16, which matches the 18 values PollLogData adds per row.
        /// tblBackLogForDGV instead has Index, Date and the 16 channels, all as text.
        /// </summary>
        public DataTable tblInitDisplay = new DataTable();
        public DataTable tblBackLogForDGV = new DataTable();
        public DataTable tempTable = new DataTable();
        public DataTable monitorTable = new DataTable();
        public DataTable silentTable = new DataTable();
        public DataTable tblDBsamples = new DataTable();
        public DataTable tbl_Partial_RRP = new DataTable();
        public DataTable tbl_RP = new DataTable();

        /// <summary>
        /// Device time minus autoScrollRange; backward reading stops at the first sample at or
        /// before this time.
        /// </summary>
        public DateTime minDTrequiredDev = new DateTime();
        /// <summary>
        /// Set once bw_RRP_PollSilent_DoWork has moved the device RP to WP_atFirstRead, so the move
        /// happens only once.
        /// </summary>
        public bool RP_movedToCorrectPosition = false;

        public DateTime lastTimeUpdate = new DateTime();
        /// <summary>
        /// Silent samples left after the visible backward read; silent-poll progress is measured
        /// against this total.
        /// </summary>
        public int silent_RRP_count = 0;
        /// <summary>
        /// Cleared on the first silent batch, so RRPsilentStartTime marks the start of the whole
        /// silent read and not of each batch.
        /// </summary>
        public bool bw_RRP_PollSilent_DoWork_FirstRun = true;
        /// <summary>
        /// True when the database holds nothing inside the graph window (or on a first run), so the
        /// window must be read backward from the device.
        /// </summary>
        public bool DClessthanRRP_RC = false;
        /// <summary>
        /// Set together with DClessthanRRP_RC on a first run; the backward read then uses readCount
        /// as its total instead of an estimate.
        /// </summary>
        public bool onlyDClessthanRCbecauseFirstRun = false;

        public double ExtractNumbers(string Expression)
        {
            string s = null;
            char c;

            for (int i = 0; i < Expression.Length; i++)
            {
                c = Convert.ToChar(Expression.Substring(i, 1));
                if (char.IsNumber(c) || c == '.' || c == '-') s += c.ToString();
            }
            return Convert.ToDouble(s);
        }

        /// <summary>
        /// Reads the buffer size into samplesMax; a size of 0 means the device does no logging. If
        /// the read fails, samplesMax keeps its old value.
        /// </summary>
        public bool HasDataLogging()
        {
            GetSamplesMax(ref samplesMax);
            return samplesMax == 0 ? false : true;
        }


        /// <summary>
        /// Order matters. Reinit replaces the working tables with empty ones, and InitTables then
        /// gives them columns. The 16-channel point arrays are created next, and the module list
        /// and decimal places are read from the device last.
        /// </summary>
        public void GenInit()
        {
            Reinit();
            InitTables();
            arrPPList = new PointPairList[16];
            arrMonitorPPList_1to16 = new PointPairList[16];
            arrPPL_bulkDisp_1to16 = new PointPairList[16];
            postBulkProcMonitorPPL_1to16 = new PointPairList[16];
            for (int n = 0; n < 16; n++)
            {
                arrPPList[n] = new PointPairList();
                arrMonitorPPList_1to16[n] = new PointPairList();
                arrPPL_bulkDisp_1to16[n] = new PointPairList();
                postBulkProcMonitorPPL_1to16[n] = new PointPairList();
            }

            AssignPollDependantConfigData();
        }

        /// <summary>
        /// Default buffer size, replaced by GetSamplesMax when the device answers.
        /// </summary>
        public uint samplesMax = 31775;
        /// <summary>
        /// Runs before the workers. It reads the buffer size and the pointers, loads the saved RP,
        /// and sets readCount, the clock offset, minDTrequiredDev and the backward-read flags. If
        /// the pointer read fails it returns with only samplesMax updated. Any exception is
        /// swallowed, which leaves the fields as far as they had got.
        /// </summary>
        public void InitPoll()
        {
            try
            {
                GetSamplesMax(ref samplesMax);

                ushort[] points = null;
                if (!GetPointersFromDevice(ref points)) return;
                // points holds [RRP, WP, RP], in the order GetPointersFromDevice builds it.
                currentRP = points[2];
                WP_atLastPoll = points[1];
                WP_atFirstRead = points[1];
                RP_nextRead = WP_atFirstRead - 1; //when RRP_poll completes, RP is points here

                bool firstRun = false;

                // A value of -1 from the database means no RP was ever stored for this serial; it
                // becomes 0 and marks a first run.
                RP_fromDatabaseAtLaunch = DBMethods.ReadRPFromDB(Statix.devSerial);

                if (RP_fromDatabaseAtLaunch == -1)
                {
                    RP_fromDatabaseAtLaunch = 0;
                    firstRun = true;
                }
                // Any other negative value is clamped to 0 without counting as a first run.
                if (RP_fromDatabaseAtLaunch < 0) RP_fromDatabaseAtLaunch = 0;

                hasWrapped = false;

                // Wrap is only tested when a stored RP and time exist to compare against.
                if (!firstRun)
                {
                    double RP_Time = DBMethods.ReadRPTimeFromDB(Statix.devSerial);
                    hasWrapped = HasDeviceWrapped(RP_fromDatabaseAtLaunch, RP_Time);
                }
                // The count allows for wrap-around. For example, with samplesMax 31775, a stored
                // RP of 31000 and WP at 200, the count is 31775 - 31000 + 200 = 975. It is then
                // reduced by one.
                readCount = WP_atFirstRead - RP_fromDatabaseAtLaunch; //read From RP_DB
                if (readCount < 0)
                    readCount = (int)samplesMax - RP_fromDatabaseAtLaunch + WP_atFirstRead;

                if (readCount != 0) readCount--;


                RRP_readCountRemaining = readCount;

                #region offset_from_dtTime
                // Reads the device's time since midnight and puts it on the PC's date. For
                // example, device 10:00:30 with PC 10:00:00 gives an offset of +30 s.
                TimeSpan timeSinceMidnightDT1 = new TimeSpan();
                var ts1 = ComFunctions.ReadTimespanSinceMidnight(ref timeSinceMidnightDT1);
                DateTime datetimeDev = DateTime.Now;

                DateTime datetimeDev_check = new DateTime(datetimeDev.Year, datetimeDev.Month, datetimeDev.Day, 0, 0, 0); // all at 00:00:00
                datetimeDev_check += timeSinceMidnightDT1;
                offset_from_dtTime = datetimeDev_check - datetimeDev;

                #endregion




                // compareDtDev is the current device time; minDTrequiredDev is the left edge of
                // the graph window on the device clock.
                DateTime compareDtDev = DateTime.Now + offset_from_dtTime;
                minDTrequiredDev = DateTime.Now + offset_from_dtTime - GraphSettClass.autoScrollRange;

                DClessthanRRP_RC = false;
                if (!firstRun)      //not the first time the software has been run
                {
                    DateTime dt_lastRefFromDB = new DateTime();
                    DBMethods.GetLastEnteredTimeInDB(Statix.devSerial, ref dt_lastRefFromDB);
                    // The newest database sample is older than the window, so the window has to
                    // come from the device by backward reading. For example, a last entry at 09:00
                    // with a 30-minute range and device time 10:00 takes this branch.
                    if (dt_lastRefFromDB + GraphSettClass.autoScrollRange < compareDtDev)
                    {
                        DClessthanRRP_RC = true;
                        displayCount = 36;
                    }
                    else
                    {
                        // Otherwise the database already reaches into the window, and the Julian
                        // day of its left edge is kept.
                        DateTime dtWithOffset = compareDtDev - GraphSettClass.autoScrollRange;
                        minJulianRequiredDB = XDate.CalendarDateToJulianDay(dtWithOffset.Year, dtWithOffset.Month, dtWithOffset.Day, dtWithOffset.Hour, dtWithOffset.Minute, dtWithOffset.Second);
                        displayCount = 36;
                    }
                }
                else            //com just initialised and it is the first run of the software
                {
                   // On a first run there is no database data at all, so the window always comes
                   // from the device.
                   DClessthanRRP_RC = onlyDClessthanRCbecauseFirstRun = true;

                    displayCount = 36;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Replaces the working tables with new empty ones, which have no columns until InitTables
        /// runs, and clears one polling session's flags. tblInitDisplay and tblBackLogForDGV are
        /// left as they are.
        /// </summary>
        public void Reinit()
        {
            tempTable = new DataTable();
            monitorTable = new DataTable();
            silentTable = new DataTable();
            tblDBsamples = new DataTable();
            tbl_Partial_RRP = new DataTable();
            tbl_RP = new DataTable();

            silent_RRP_count = 0;
            DClessthanRRP_RC = onlyDClessthanRCbecauseFirstRun = newDataAdded = RP_movedToCorrectPosition = false;
            minDTrequiredDev = new DateTime();
        }

        /// <summary>
        /// Gives every table its columns. Reinit does not replace tblInitDisplay, so its columns
        /// are cleared first; adding "Date" again would otherwise throw DuplicateNameException.
        /// </summary>
        public void InitTables()
        {
            tblBackLogForDGV = new DataTable();
            tblBackLogForDGV.Columns.Add("Index", typeof(string));
            tblBackLogForDGV.Columns.Add("Date", typeof(string));
            for (int i = 1; i < 17; i++)
                tblBackLogForDGV.Columns.Add("Channel" + i, typeof(string));

            if (tblInitDisplay != null) tblInitDisplay.Columns.Clear();
            tblInitDisplay.Columns.Add("Date", typeof(DateTime));
            tblInitDisplay.Columns.Add("Trigger", typeof(string));
            for (int i = 1; i < 17; i++)
                tblInitDisplay.Columns.Add("Channel" + i, typeof(string));

            if (tempTable != null) tempTable.Columns.Clear();
            tempTable.Columns.Add("Date", typeof(DateTime));
            tempTable.Columns.Add("Trigger", typeof(string));
            for (int i = 1; i < 17; i++)
                tempTable.Columns.Add("Channel" + i, typeof(string));

            if (monitorTable != null) monitorTable.Columns.Clear();
            monitorTable.Columns.Add("Date", typeof(DateTime));
            monitorTable.Columns.Add("Trigger", typeof(string));
            for (int i = 1; i < 17; i++)
                monitorTable.Columns.Add("Channel" + i, typeof(string));

            if (silentTable != null) silentTable.Columns.Clear();
            silentTable.Columns.Add("Date", typeof(DateTime));
            silentTable.Columns.Add("Trigger", typeof(string));
            for (int i = 1; i < 17; i++)
                silentTable.Columns.Add("Channel" + i, typeof(string));

            if (tbl_Partial_RRP != null) tbl_Partial_RRP.Columns.Clear();
            tbl_Partial_RRP.Columns.Add("Date", typeof(DateTime));
            tbl_Partial_RRP.Columns.Add("Trigger", typeof(string));
            for (int i = 1; i < 17; i++)
                tbl_Partial_RRP.Columns.Add("Channel" + i, typeof(string));

            if (tbl_RP != null) tbl_RP.Columns.Clear();
            tbl_RP.Columns.Add("Date", typeof(DateTime));
            tbl_RP.Columns.Add("Trigger", typeof(string));
            for (int i = 1; i < 17; i++)
                tbl_RP.Columns.Add("Channel" + i, typeof(string));
        }

        /// <summary>
        /// Extrapolates a total count from a partial read: the count divided by the fraction of
        /// pPrefTS the read has covered. first minus latest is positive when the list was filled
        /// backward, newest first. For example, 50 samples spanning 15 min of a 60 min window give
        /// 50 / 0.25 = 200. A fraction of 0.01 or less, including a negative one, returns -1 so
        /// callers skip the estimate.
        /// </summary>
        private int EstimateTotalSamples(int pCounter, TimeSpan pPrefTS, double first, double latest)
        {
            DateTime dtFirst = first.XDate_to_DateTime();
            DateTime dtLatest = latest.XDate_to_DateTime();
            TimeSpan tsFromFirstToLatest = dtFirst - dtLatest;

            double windowFraction = (tsFromFirstToLatest.TotalSeconds / pPrefTS.TotalSeconds);

            if (windowFraction > 0.01)
                return Convert.ToInt32(pCounter / windowFraction);
            else
                return -1;
        }

        /// <summary>
        /// Projects the remaining time from the average time per sample so far. For example, 10
        /// samples in 5 s with 70 in total leave 60 × 0.5 s = 30 s; 150 s would come out as 2 min
        /// and 30 s. pCounter is a divisor, so the callers here pass counts that start at 1.
        /// </summary>
        public void UpdateTimeRemainingFromProgress(int pCounter, int pTotalSamples, DateTime pDTatStartOfPoll)
        {
            TimeSpan ts = DateTime.Now - pDTatStartOfPoll;  //Time since polling began
            long timeSincePoll = ts.Ticks / pCounter;        //average poll time so far
            int samplesRemaining = pTotalSamples - pCounter;
            long timeOfOnePoll = timeSincePoll * samplesRemaining; // estimated time remaining
            TimeSpan tsRemaining = new TimeSpan(timeOfOnePoll);

            remainSec = tsRemaining.TotalSeconds;
            remainMins = 0;
            // Moves whole minutes out of remainSec, leaving 0–59 s before rounding up.
            if (remainSec > 59)
                while (remainSec > 59)
                {
                    remainSec -= 60;
                    remainMins++;
                }
            remainSec = Math.Ceiling(remainSec);

        }

        /// <summary>
        /// Reports the floored percentage, clamped to 0–100; for example, 37 of 200 gives 18.
        /// Exceptions from ReportProgress, such as the one thrown when the worker does not report
        /// progress, are swallowed.
        /// </summary>
        public void ReportProgressPolling(BackgroundWorker pBGW, int pCounter, int totalSamples)
        {
            try
            {
                double dbl = ((double)pCounter / (double)totalSamples) * 100;
                dbl = Math.Floor(dbl);
                if (dbl > 100) dbl = 100;
                if (dbl < 0) dbl = 0;
                int prog = Convert.ToInt32(dbl);
                
                pBGW.ReportProgress(prog);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Stores the clamped percentage and tells subscribers through
        /// Event_ProgressChanged_Generic.
        /// </summary>
        public void ProgressChangedGeneric(object sender, ProgressChangedEventArgs e)
        {
            progPerc = e.ProgressPercentage;
            if (progPerc > 100) progPerc = 100;
            if (progPerc < 0) progPerc = 0;
            if (Event_ProgressChanged_Generic != null)
                Event_ProgressChanged_Generic(null, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a quick overview of a long backlog. It reads initRead samples in a row from
        /// currentRP, then initDisplayCount samples spaced evenly over the rest. Rows go to
        /// tblInitDisplay and points to a monitor list; nothing is written to the database here.
        /// </summary>
        private void PollInitialDisplay()
        {
            PointPairList[] tmpPPLlogging = new PointPairList[16];
            for (int i = 0; i < 16; i++) tmpPPLlogging[i] = new PointPairList();

            for (int ii = 0; ii < initRead; ii++)
            {
                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tblInitDisplay, ref tmpPPLlogging, ref timestampLatestSample))
                {
                    UpdateTimeRemainingFromProgress(ii + 1, initRead + initDisplayCount, dtAtStartOfPoll);
                    ReportProgressPolling(bwInitPoll, ii + 1, initRead + initDisplayCount);
                }
            }

            // After the first block, the device RP is made to match the local copy before the
            // jumps start.
            ushort[] points = null;
            if (!GetPointersFromDevice(ref points)) return;
            if (points[2] != currentRP)
                AssignPointerWithValue(LogPollType.RP, currentRP);

            // Gap between the picked samples. For example, readCount 1110 gives (1110 - 10) / 100
            // = 11, so RP moves on by 10 here and PollLogData's own step makes 11.
            decimal dec = (decimal)(readCount - initRead) / (decimal)initDisplayCount;
            int skipSamples = (int)Math.Floor(dec);
            for (int i = 0; i < initDisplayCount; i++)
            {
                currentRP += skipSamples - 1;
                // Wraps past the end of the buffer; with 31775 slots, 31780 becomes 5.
                if (currentRP > (samplesMax - 1)) currentRP -= (int)samplesMax;
                if (currentRP < 0) currentRP = 0;
                AssignPointerWithValue(LogPollType.RP, currentRP);

                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tblInitDisplay, ref tmpPPLlogging, ref timestampLatestSample))
                {
                    UpdateTimeRemainingFromProgress(initRead + i + 1, initRead + initDisplayCount, dtAtStartOfPoll);
                    ReportProgressPolling(bwInitPoll, initRead + i + 1, initRead + initDisplayCount);
                }
            }

            {
                // Points go to postBulkProcMonitorPPL_1to16 once Statix.bulkPPLprocessingDone is
                // set, and to arrMonitorPPList_1to16 otherwise; the other forward reads make the
                // same choice.
                for (int k = 0; k < 16; k++) 
                    if (tmpPPLlogging[k].Count > 0)
                    {
                        if (Statix.bulkPPLprocessingDone)
                            postBulkProcMonitorPPL_1to16[k].Add(tmpPPLlogging[k]);
                        else
                            arrMonitorPPList_1to16[k].Add(tmpPPLlogging[k]);
                    }
            }
        }

        /// <summary>
        /// Used when the backlog is short. It reads all readCount samples forward, saves them to
        /// the database along with the new RP and the last sample's time, merges the points, and
        /// copies every row to tblBackLogForDGV.
        /// </summary>
        private void PollEveryNewSample()
        {
            PointPairList[] tmpPPLlogging = new PointPairList[16];
            for (int i = 0; i < 16; i++) tmpPPLlogging[i] = new PointPairList();

            for (int ii = 0; ii < readCount; ii++)
            {
                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tblInitDisplay, ref tmpPPLlogging, ref timestampLatestSample))
                {
                    lastReadTimeStamp = (double)new XDate(timestampLatestSample);
                    UpdateTimeRemainingFromProgress(ii + 1, readCount, dtAtStartOfPoll);
                    ReportProgressPolling(bwInitPoll, ii + 1, readCount);
                }
            }

            DBMethods.monitorInsertDataToDatabase(Statix.devSerial, tblInitDisplay);
            // The RP is written after the reads, so the stored RP points past the rows just
            // inserted.
            DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, currentRP, lastReadTimeStamp);

            for (int k = 0; k < 16; k++)
                if (tmpPPLlogging[k].Count > 0)
                {
                    if (Statix.bulkPPLprocessingDone)
                        postBulkProcMonitorPPL_1to16[k].Add(tmpPPLlogging[k]);
                    else
                        arrMonitorPPList_1to16[k].Add(tmpPPLlogging[k]);
                }

            // Copies columns 0 and 2–17, dropping Trigger, behind a running 1-based index.
            for (int ii = 0; ii < tblInitDisplay.Rows.Count; ii++)
            {
                tblBackLogForDGV.Rows.Add(new object[] { (ii + 1).ToString(), tblInitDisplay.Rows[ii][0], tblInitDisplay.Rows[ii][2], tblInitDisplay.Rows[ii][3],
                                                                                          tblInitDisplay.Rows[ii][4], tblInitDisplay.Rows[ii][5], tblInitDisplay.Rows[ii][6],
                                                                                          tblInitDisplay.Rows[ii][7], tblInitDisplay.Rows[ii][8], tblInitDisplay.Rows[ii][9],
                                                                                          tblInitDisplay.Rows[ii][10], tblInitDisplay.Rows[ii][11], tblInitDisplay.Rows[ii][12],
                                                                                          tblInitDisplay.Rows[ii][13], tblInitDisplay.Rows[ii][14], tblInitDisplay.Rows[ii][15],
                                                                                          tblInitDisplay.Rows[ii][16], tblInitDisplay.Rows[ii][17]}); // index is 1-indexed
            }
            hasCaughtUp = true;
        }
        /// <summary>
        /// Moves the device RP to the stored RP. It then runs PollEveryNewSample for fewer than
        /// initRead + initDisplayCount samples (110 by default) and the spaced PollInitialDisplay
        /// otherwise. At the end it reports 100 and makes the device RP match currentRP.
        /// </summary>
        public void bwInitPoll_DoWork(object sender, DoWorkEventArgs e)
        {
            AssignPointerWithValue(LogPollType.RP, RP_fromDatabaseAtLaunch);
            currentRP = RP_fromDatabaseAtLaunch;

            if (readCount < (initRead + initDisplayCount)) PollEveryNewSample();
            else
                PollInitialDisplay();

            bwInitPoll.ReportProgress(100);

            ushort[] points = null;
            if (!GetPointersFromDevice(ref points)) return;
            if (points[2] != currentRP)
            {
                AssignPointerWithValue(LogPollType.RP, currentRP);
            }
        }
        /// <summary>
        /// Re-raises completion for outside listeners; every RunWorkerCompleted handler in this
        /// class follows the same pattern.
        /// </summary>
        public void bwInitPoll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_InitPoll_RunWorkerCompleted != null)
                Event_BW_InitPoll_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the whole backlog forward from the stored RP through RPpoll, reporting progress on
        /// this worker.
        /// </summary>
        public void bw_BackLog_DoWork(object sender, DoWorkEventArgs e)
        {
            AssignPointerWithValue(LogPollType.RP, RP_fromDatabaseAtLaunch);
            currentRP = RP_fromDatabaseAtLaunch;
            RPpoll(readCount, bw_BackLog);
        }

        public void bw_BackLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_BackLog_RunWorkerCompleted != null)
                Event_BW_BackLog_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads pReadCount samples forward from currentRP into a cleared tbl_RP and reports
        /// progress on bgw. If cancelPoll is set, it returns straight after the current sample,
        /// with no points merged and no rows copied to tblBackLogForDGV.
        /// </summary>
        public void RPpoll(int pReadCount, BackgroundWorker bgw)
        {
            PointPairList[] tmpPPLlogging = new PointPairList[16];
            for (int i = 0; i < 16; i++)
                tmpPPLlogging[i] = new PointPairList();

            if (tbl_RP.Rows.Count > 0) tbl_RP.Clear();

            DateTime dtStart = DateTime.Now;
            DateTime timestamp = new DateTime();

            for (int i = 0; i < pReadCount; i++)
            {
                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tbl_RP, ref tmpPPLlogging, ref timestamp))
                {
                    lastReadTimeStamp = (double)new XDate(timestamp);
                    UpdateTimeRemainingFromProgress(i + 1, pReadCount, dtStart);
                    ReportProgressPolling(bgw, i + 1, pReadCount);
                }
                if (cancelPoll == true)
                {
                    return;
                }
            }

            // Marks the reads as done before the merge and table copy below.
            bgw.ReportProgress(99);

            for (int n = 0; n < 16; n++)
                if (tmpPPLlogging[n].Count > 0)
                {
                    if (Statix.bulkPPLprocessingDone)
                        postBulkProcMonitorPPL_1to16[n].Add(tmpPPLlogging[n]);
                    else
                        arrMonitorPPList_1to16[n].Add(tmpPPLlogging[n]);
                }

            // The index restarts at 1 for each RPpoll call, and Trigger (column 1) is left out.
            for (int i = 0; i < tbl_RP.Rows.Count; i++)
            {
                tblBackLogForDGV.Rows.Add(new object[] { (i + 1).ToString(), tbl_RP.Rows[i][0], tbl_RP.Rows[i][2], tbl_RP.Rows[i][3],
                tbl_RP.Rows[i][4], tbl_RP.Rows[i][5], tbl_RP.Rows[i][6],
                tbl_RP.Rows[i][7], tbl_RP.Rows[i][8], tbl_RP.Rows[i][9],
                tbl_RP.Rows[i][10], tbl_RP.Rows[i][11], tbl_RP.Rows[i][12],
                tbl_RP.Rows[i][13], tbl_RP.Rows[i][14], tbl_RP.Rows[i][15],
                tbl_RP.Rows[i][16], tbl_RP.Rows[i][17]}); // index is 1-indexed
            }
        }

        /// <summary>
        /// Used when the buffer has wrapped: it starts four slots after WP and reads samplesMax - 4
        /// samples forward. For example, 31775 slots and WP 31773 start at (31773 + 4) % 31775 = 2
        /// and read 31771 samples.
        /// </summary>
        public void bw_RP_Wrapped_DoWork(object sender, DoWorkEventArgs e)
        {
            AssignPointerWithValue(LogPollType.RP, (WP_atFirstRead + 4) % (int)samplesMax);
            currentRP = (WP_atFirstRead + 4) % (int)samplesMax;
            RP_readCount = (int)(samplesMax - 4);
            RPpoll(RP_readCount, bw_RP_Wrapped);
        }

        public void bw_RP_Wrapped_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RP_Wrapped_RunWorkerCompleted != null)
                Event_BW_RP_Wrapped_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads backward from the newest sample to fill the graph window. Only RetroMethod.TIME
        /// runs the loop, which stops at the first sample at or before minDTrequiredDev or after
        /// readCount slots. Rows go to tbl_Partial_RRP and points to arrPPL_bulkDisp_1to16. The
        /// rest is left for the silent worker through silent_RRP_count and remaining_RRP_readCount.
        /// </summary>
        public void bw_RRP_withDClessthanRRP_RC_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Starts at the slot before WP; adding samplesMax first means WP 0 gives
                // samplesMax - 1 rather than -1.
                AssignPointerWithValue(LogPollType.RRP, (WP_atFirstRead - 1 + (int)samplesMax) % (int)samplesMax);
                currentRRP = (WP_atFirstRead - 1 + (int)samplesMax) % (int)samplesMax;

                DateTime timestampThisSample = new DateTime();
                DateTime dtStart = DateTime.Now;

                int i = 0;
                int sum = 0, count = 0;
                if (thisRetroMethod == RetroMethod.TIME)
                {
                    while (true)
                    {
                        // On the third pass the device RP is moved to RP_nextRead, the slot that
                        // forward reading continues from afterwards.
                        if (i == 2)
                        {
                            AssignPointerWithValue(LogPollType.RP, RP_nextRead);
                            currentRP = RP_nextRead;
                        }

                        if (i < readCount && PollLogData(LogPollType.RRP, ref currentRRP, true, ref tbl_Partial_RRP, ref arrPPL_bulkDisp_1to16, ref timestampThisSample))
                        {
                            // Estimates start only after ten reads, once the first present channel
                            // holds ten points, so the time span covered is large enough; on a
                            // first run readCount is used as the total.
                            if ((i > 9) && (arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count > 9))
                            {
                                int estimatedTotal = onlyDClessthanRCbecauseFirstRun ? readCount :  EstimateTotalSamples(i + 1, GraphSettClass.autoScrollRange, arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex][0].X, arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex][arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count - 1].X);
                                if (estimatedTotal != -1)
                                {
                                    count++;
                                    sum += estimatedTotal;
                                    UpdateTimeRemainingFromProgress(i + 1, estimatedTotal, dtStart);
                                    ReportProgressPolling(bw_RRP_withDClessthanRRP_RC, i + 1, estimatedTotal);
                                }
                            }
                        }
                        i++;

                        // The row count check stops the starting DateTime value from ending the
                        // loop before any sample has been read. The sample that crosses the window
                        // edge lies outside the window, so its row moves to silentTable and its
                        // last point is taken off each channel list that has more than one.
                        if (tbl_Partial_RRP.Rows.Count > 0 && timestampThisSample <= minDTrequiredDev)
                        {
                            DataRow row = tbl_Partial_RRP.Rows[tbl_Partial_RRP.Rows.Count - 1];
                            object[] values = row.ItemArray;
                            silentTable.Rows.Add(values);
                            tbl_Partial_RRP.Rows[tbl_Partial_RRP.Rows.Count - 1].Delete();
                            for (int k = 0; k < 16; k++)
                            {
                                if (arrPPL_bulkDisp_1to16[k].Count > 1)
                                    arrPPL_bulkDisp_1to16[k].RemoveAt(arrPPL_bulkDisp_1to16[k].Count - 1);
                            }
                            break;
                        }
                        else if (i >= readCount) break;
                    }
                }

                // i is now the number of slots tried; the rest of readCount goes to silent
                // reading, and the displayed count becomes i.
                TimeSpan ts = DateTime.Now - dtStart;
                decimal time_in_sec_per_sample = (decimal)ts.TotalMilliseconds / (decimal)i;
                silent_RRP_count = readCount - i;
                remaining_RRP_readCount = readCount - i;
                displayCount = i;

                // Backward reading put the newest points first; reversing leaves each list oldest
                // first.
                for (int k = 0; k < 16; k++) arrPPL_bulkDisp_1to16[k].Reverse();
            }
            catch (Exception ex) { MyMessageBox.Show("Error232: " + ex); }
        }

        public void bw_RRP_withDClessthanRRP_RC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted != null)
                Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Display-only forward poll. It reads every sample written since WP_atLastPoll into
        /// monitorTable and straight into the live monitor lists, with no database write.
        /// newDataAdded tells the caller whether anything arrived.
        /// </summary>
        public void bw_RP_PollNoDB_DoWork(object sender, DoWorkEventArgs e) //poll for the newest samples for MONITOR (DISPLAY ONLY)
        {
            newDataAdded = false;
            try
            {
                ushort[] points = null;
                GetPointersFromDevice(ref points);
                // For example, last WP 31770 and now 5 with 31775 slots: 5 - 31770 is negative, so
                // the count is 31775 - 31770 + 5 = 10 new samples.
                int newReadCount = points[1] - WP_atLastPoll;
                if (newReadCount < 0) newReadCount = (int)samplesMax - WP_atLastPoll + points[1];

                if (newReadCount > 0)
                {
                    WP_atLastPoll = points[1];
                    newDataAdded = true;
                    DateTime timestampThisSample = new DateTime();
                    PointPairList[] tmpppl_1to16 = Statix.bulkPPLprocessingDone ? postBulkProcMonitorPPL_1to16 : arrMonitorPPList_1to16;

                    // With no arrays yet, the points go into a local set of lists that is not
                    // kept.
                    if (tmpppl_1to16 == null)
                    {
                        tmpppl_1to16 = new PointPairList[16];
                        for (int i = 0; i < 16; i++) tmpppl_1to16[i] = new PointPairList();
                    }

                    for (int i = 0; i < newReadCount; i++)
                    {
                        PollLogData(LogPollType.RP, ref currentRP, true, ref monitorTable, ref tmpppl_1to16, ref timestampThisSample);
                    }
                }
            }
            catch (Exception ex) { MyMessageBox.Show("Exexexex: " + ex); }
        }

        public void bw_RP_PollNoDB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RP_PollNoDB_RunWorkerCompleted != null)
                Event_BW_RP_PollNoDB_RunWorkerCompleted(null, EventArgs.Empty);
        }

        #region RRP_Silent

        /// <summary>
        /// Reads the rest of the backlog backward in batches of at most 1000, without plotting.
        /// Each run handles one batch and lowers remaining_RRP_readCount by its size.
        /// </summary>
        public void bw_RRP_PollSilent_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bw_RRP_PollSilent_DoWork_FirstRun)
            {
                RRPsilentStartTime = DateTime.Now;
                lastTimeUpdate = RRPsilentStartTime;
                bw_RRP_PollSilent_DoWork_FirstRun = false;
            }

            // This local readCount hides the field of the same name, which the method leaves
            // alone. The loop cuts the batch down to what remains: by 10 at a time, then by 2
            // below 11, then by 1 below 5. For example, 237 remaining gives a batch of 230,
            // leaving 7; the next batch is 6, leaving 1, and then 1.
            int readCount = 1000;
            if (readCount > remaining_RRP_readCount)
            {
                while (readCount > remaining_RRP_readCount)
                    if (readCount > 10) readCount -= 10;
                    else if (readCount > 4) readCount -= 2;
                    else readCount--;
            }

            DateTime timestampThisSample = new DateTime();
            PointPairList[] tmpPPLlogging = new PointPairList[16];
            for (int ii = 0; ii < 16; ii++) tmpPPLlogging[ii] = new PointPairList();

            for (int i = 0; i < readCount ; i++)
            {
                // For REALTIME, the second read of a batch moves the device RP to WP_atFirstRead
                // once. currentRP follows only if the write succeeds; otherwise a later batch
                // tries again.
                if (thisRetroMethod == RetroMethod.REALTIME  && !RP_movedToCorrectPosition && (i == 1))
                    if (AssignPointerWithValue(LogPollType.RP, WP_atFirstRead))  //move RRP and RP on device to present location
                    {
                        currentRP = WP_atFirstRead;
                        RP_movedToCorrectPosition = true;
                    }
                if (PollLogData(LogPollType.RRP, ref currentRRP, false, ref silentTable, ref tmpPPLlogging, ref timestampThisSample)) //addToPPL is false to avoid overlap in graphs
                {
                    // Progress counts across all batches. For example, silent_RRP_count 500 with
                    // 300 remaining makes the first sample of this batch number 201.
                    int cnt = silent_RRP_count - remaining_RRP_readCount + i + 1;
                    UpdateTimeRemainingFromProgress(cnt, silent_RRP_count, RRPsilentStartTime);
                    ReportProgressPolling(bw_RRP_PollSilent, cnt, silent_RRP_count);
                }
            }

            // Lowered by the batch size whether or not each read succeeded.
            remaining_RRP_readCount -= readCount;   //inside DoWork
        }

        public void bw_RRP_PollSilent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_PollSilent_RunWorkerCompleted != null)
                Event_BW_RRP_PollSilent_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Saves the silently read rows and the monitor rows to the database. TIME and SAMPLES also
        /// save tbl_Partial_RRP, the rows shown from the backward read; REALTIME leaves it out, and
        /// any other method saves nothing.
        /// </summary>
        public void bw_RRP_DBSilent_DoWork(object sender, DoWorkEventArgs e)
        {
            if (thisRetroMethod == RetroMethod.TIME || thisRetroMethod == RetroMethod.SAMPLES)
            {
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, silentTable);
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, tbl_Partial_RRP);
                DBMethods.monitorInsertDataToDatabase(Statix.devSerial, monitorTable);
            }
            else if (thisRetroMethod == RetroMethod.REALTIME)
            {
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, silentTable);
                DBMethods.monitorInsertDataToDatabase(Statix.devSerial, monitorTable);
            }
        }

        public void bw_RRP_DBSilent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_DBSilent_RunWorkerCompleted != null)
                Event_BW_RRP_DBSilent_RunWorkerCompleted(null, EventArgs.Empty);
        }

        #endregion

        #region RRP_Poll

        /// <summary>
        /// Reads readCount samples backward from WP - 1 into tempTable and arrPPList. After the
        /// first sample, the device RP is moved to RP_nextRead. oldestDateFromDev follows each
        /// sample, so it ends at the oldest one read, and the lists are then reversed to run oldest
        /// first.
        /// </summary>
        public void bw_RRP_Poll_DoWork(object sender, DoWorkEventArgs e)
        {
            AssignPointerWithValue(LogPollType.RRP, WP_atFirstRead - 1);
            currentRRP = WP_atFirstRead - 1;

            DateTime dtStart = DateTime.Now;
            DateTime timestampThisSample = new DateTime();

            lastTimeUpdate = DateTime.Now;
            for (int i = 0; i < readCount; i++)
            {
                if (i == 1)
                {
                    AssignPointerWithValue(LogPollType.RP, RP_nextRead);
                    currentRP = RP_nextRead;
                }

                if (PollLogData(LogPollType.RRP, ref currentRRP, true, ref tempTable, ref arrPPList, ref timestampThisSample))
                {
                    oldestDateFromDev = XDate.CalendarDateToJulianDay(timestampThisSample.Year, timestampThisSample.Month, timestampThisSample.Day, timestampThisSample.Hour, timestampThisSample.Minute, timestampThisSample.Second);
                    UpdateTimeRemainingFromProgress(i + 1, readCount, dtStart);
                    ReportProgressPolling(bw_RRP_Poll, i + 1, readCount);
                }
            }

            if (readCount > 0)
            {
                for (int i = 0; i < 16; i++) arrPPList[i].Reverse();
            }
        }

        public void bw_RRP_Poll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_Poll_RunWorkerCompleted != null)
                Event_BW_RRP_Poll_RunWorkerCompleted(null, EventArgs.Empty);
        }

        #endregion

        #region RRP_DB

        public void bw_RRP_DB_DoWork(object sender, DoWorkEventArgs e)
        {
            // Saves the backward-read rows only when there are at least two.
            if (tempTable.Rows.Count > 1)
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, tempTable);
        }
        /// <summary>
        /// Raises Event_BW_RP_Poll_ProgressChanged, the same event as bw_RP_Poll_ProgressChanged,
        /// so subscribers see one progress stream for both workers.
        /// </summary>
        public void bw_RRP_DB_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progPerc = e.ProgressPercentage;
            if (progPerc > 100) progPerc = 100;
            if (progPerc < 0) progPerc = 0;
            if (Event_BW_RP_Poll_ProgressChanged != null)
                Event_BW_RP_Poll_ProgressChanged(null, EventArgs.Empty);
        }

        public void bw_RRP_DB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_DB_RunWorkerCompleted != null)
                Event_BW_RRP_DB_RunWorkerCompleted(null, EventArgs.Empty);
        }


        #endregion

        public void RP_PollCheck()
        {
        }

        /// <summary>
        /// Reads RP_readCount samples, as set by GetRP_RC, forward from currentRP into tbl_RP and a
        /// fresh arrRP_PPL, then merges the points into the monitor lists. Cancellation is checked
        /// before the run and before each sample; a cancelled run sets e.Cancel and merges nothing.
        /// </summary>
        public void bw_RP_Poll_DoWork(object sender, DoWorkEventArgs e) //poll for the newest samples for REALTIME DISPLAY and new data into Backlog database
        {
            try
            {
                if (bw_RP_Poll.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                if (RP_readCount > 0)
                {
                    for (int i = 0; i < 16; i++) arrRP_PPL[i] = new PointPairList();

                    if (tbl_RP.Rows.Count > 0) tbl_RP.Clear();

                    DateTime dtStart = DateTime.Now;
                    DateTime timestamp = new DateTime();

                    for (int i = 0; i < RP_readCount; i++)
                    {
                        if (bw_RP_Poll.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        if (PollLogData(LogPollType.RP, ref currentRP, true, ref tbl_RP, ref arrRP_PPL, ref timestamp))
                        {
                            lastReadTimeStamp = (double)new XDate(timestamp);
                            UpdateTimeRemainingFromProgress(i + 1, RP_readCount, dtStart);
                            ReportProgressPolling(bw_RP_Poll, i + 1, RP_readCount);
                        }
                    }

                    if (!Statix.graphProcCancelPending && !bw_RP_Poll.CancellationPending)
                        bw_RP_Poll.ReportProgress(99);   // 99 added to wait for the bgw to finish update all the PPLs, then add to tblGlobal_monitor, then add ProgBar to 100% in progChang_Generic

                    for (int n = 0; n < 16; n++)
                        if (arrRP_PPL[n].Count > 0)
                        {
                            if (Statix.bulkPPLprocessingDone)
                                postBulkProcMonitorPPL_1to16[n].Add(arrRP_PPL[n]);
                            else
                                arrMonitorPPList_1to16[n].Add(arrRP_PPL[n]);
                        }
                }
            }
            catch (Exception) { }
        }
        public void bw_RP_Poll_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progPerc = e.ProgressPercentage;
            if (progPerc > 100) progPerc = 100;
            if (progPerc < 0) progPerc = 0;
            if (Event_BW_RP_Poll_ProgressChanged != null)
                Event_BW_RP_Poll_ProgressChanged(null, EventArgs.Empty);
        }
        public void bw_RP_Poll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RP_Poll_RunWorkerCompleted != null)
                Event_BW_RP_Poll_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Works out how many samples lie between RP and WP. A negative difference is retried up to
        /// 11 times before wrap-around is assumed; the wrapped count is samplesMax - RP + WP, as in
        /// InitPoll.
        /// </summary>
        public bool GetRP_RC()
        {
            // Opens the connection if needed; a failed open returns false with nothing changed.
            if (!TcpRtuWrap.isConnected)
                if (!TcpRtuWrap.OpenConnections()) return false;

            try
            {
                ushort[] points = null;
                int WP1 = -1, RP = -1;
                ushort[] ver = null;
                bool fileNum52 = false;

                int numTries = 10; //if file 52 present then it will return negative result. so try again as this occurs rarely
                int ii = 0;
                do
                {
                    if (!GetPointersFromDevice(ref points)) return false;
                    WP1 = points[1];
                    RP = points[2];
                    RP_readCount = WP1 - RP;
                    if(RP_readCount < 0)
                    {
                        fileNum52 = true;
                    }
                    else fileNum52 = false;

                    ii++;
                } while (fileNum52 && ii <= numTries);

                if (fileNum52) //error in the file 52 file
                {
                    // For example, RP 31700 and WP 50 with 31775 slots give 31775 - 31700 + 50 =
                    // 125 samples.
                    RP_readCount = (int)((long)samplesMax - RP) + WP1;
                }

                // WP is kept so the next display-only poll starts where this count ended.
                this.WP_atLastPoll = WP1;
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Checks that the slot just before the stored RP still holds the sample saved with it. It
        /// moves the device RP to RP_DB - 1, reads one record through the RP register and compares
        /// its time with RP_Time. Within five minutes either way counts as not wrapped: stored
        /// 12:00 with device 12:03 gives false, 12:06 gives true. ReadInfoRegister must have
        /// supplied the channel layout first.
        /// </summary>
        private bool HasDeviceWrapped(int RP_DB, double RP_Time)
        {
            bool b1 = AssignPointerWithValue(LogPollType.RP, RP_DB - 1);
            currentRP = RP_DB - 1;
            if (!permLogDataAssigned)
            {
                sampleData = new SampleData();
                if (ReadInfoRegister()) permLogDataAssigned = true;
            }
            bool b2 = BuildMessageSingleLogData(16552);
            // Going through text drops fractions of a second before the comparison.
            string str = sampleData.timeStamp.ToString();
            DateTime dt = DateTime.Parse(str);
            double d1 = (double)new XDate(dt);
            DateTime dtFromDatabase = RP_Time.XDate_to_DateTime();
            DateTime dtFromDevice = d1.XDate_to_DateTime();
            TimeSpan ts = new TimeSpan(0, 5, 0);

            if (dtFromDevice < dtFromDatabase + ts && dtFromDevice > dtFromDatabase - ts)
            {
                return false;
            }
            else return true;

        }
        /// <summary>
        /// Writes the pointer as two 16-bit registers, low word first on a little-endian machine,
        /// so 70000 becomes 4464 and 1. Register 484 is RRP, 488 is WP and 490 is RP, as in
        /// GetPointersFromDevice; any other type writes to -1.
        /// </summary>
        public bool AssignPointerWithValue(LogPollType pLogPollType, int writeVal)
        {
            int reg = -1;
            switch (pLogPollType)
            {
                case LogPollType.RRP: reg = 484; break;
                case LogPollType.WP: reg = 488; break;
                case LogPollType.RP: reg = 490; break;
            }

            ushort[] writeArr = new ushort[2];
            writeArr[0] = BitConverter.ToUInt16(BitConverter.GetBytes(writeVal), 0);
            writeArr[1] = BitConverter.ToUInt16(BitConverter.GetBytes(writeVal), 2);

            return TcpRtuWrap.WriteRegisterBlock(reg, 2, writeArr);
        }

        /// <summary>
        /// Reads 16 registers from 4591, one per module; a module is present when bit 2 of its low
        /// byte is clear. It fills Statix.presentIMs, the 1-based list Statix.IMnumbers and
        /// Statix.firstPresentIM (set only while it is still -1). For each present module it then
        /// fills Statix.IMdecimals from register module + 8319. It returns false only if the first
        /// read fails.
        /// </summary>
        public bool AssignPollDependantConfigData()
        {
            ushort[] readArr = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref readArr, 4591, 16)) return false;
            else
            {
                Statix.presentIMs = new bool[16];
                List<int> presentIMslist = new List<int>();
                for (int i = 0; i < 16; i++)
                {
                    byte b = (byte)readArr[i];
                    BitArray ba = new BitArray(new byte[1] { b });
                    Statix.presentIMs[i] = !ba[2];
                    if (!ba[2])
                    {
                        presentIMslist.Add(i + 1);
                        if (Statix.firstPresentIM == -1) Statix.firstPresentIM = i + 1;
                    }
                }

                Statix.IMcount = presentIMslist.Count;
                Statix.IMnumbers = new int[Statix.IMcount];
                for (int i = 0; i < Statix.IMcount; i++) Statix.IMnumbers[i] = presentIMslist[i];

                Statix.IMdecimals = new int[16];
                for (int i = 0; i < Statix.IMcount; i++)
                {
                    int j = Statix.IMnumbers[i];
                    int reg = j + 8319;
                    ushort[] readArr2 = null;
                    TcpRtuWrap.ReadRegisterBlock(ref readArr2, reg, 1);
                    byte b = (byte)readArr2[0];

                    byte[] arr = new byte[1];
                    BitArray ba = new BitArray(new byte[1] { b });
                    // Keeps the low three bits, giving 0–7; for example, 0x2D (00101101) gives 5.
                    BitArray baFinal = new BitArray(8);
                    baFinal[0] = ba[0];
                    baFinal[1] = ba[1];
                    baFinal[2] = ba[2];
                    baFinal.CopyTo(arr, 0);
                    Statix.IMdecimals[j - 1] = arr[0];
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the info block in two steps: first one register, whose first byte gives the
        /// length, then the whole block, which ProcessInfoResponse decodes.
        /// </summary>
        public bool ReadInfoRegister()
        {
            int startReadRegister = 16550;
            int dataLength = -1;

            bool readSuccess = TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(startReadRegister, 1);
            if (readSuccess)
            {
                // RTU and PROG_PORT links leave their bytes in TcpRtuWrap.arrbyRTUdata; other
                // links take them from the last TCP reply.
                if (TcpRtuWrap.conType == ConType.RTU || TcpRtuWrap.conType == ConType.PROG_PORT)
                {
                    dataLength = TcpRtuWrap.arrbyRTUdata[0]; //twice the real data length
                }
                else
                {
                    byte[] data = TCPfunctions.GetLastReceivedData();
                    dataLength = data[0];
                }
            }
            else return false;

            // Rounds the byte count up to whole registers; for example, 87 becomes 44.
            int length = dataLength;
            if (length % 2 != 0) length++;
            length /= 2;
            if (TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(startReadRegister, length))
            {
                byte[] bArr = null;
                if (TcpRtuWrap.conType == ConType.RTU || TcpRtuWrap.conType == ConType.PROG_PORT) bArr = TcpRtuWrap.arrbyRTUdata;
                else bArr = TCPfunctions.GetLastReceivedData();

                return ProcessInfoResponse(bArr);
            }
            else return false;
        }

        /// <summary>
        /// Decodes the info block: byte 1 is the sample size, bytes 2–3 the firmware number, byte 5
        /// the time format, then up to 20 five-byte channel entries from byte 6. Each entry gives a
        /// source register (2 bytes, high first), a type code, a display code and an alpha
        /// character. The entries fill listChannelFormats in record order, and their sizes set
        /// logDataReadLength.
        /// </summary>
        public bool ProcessInfoResponse(byte[] data)
        {
            listChannelFormats.Clear();
            sampleSize = data[1];
            // A dot goes after the first and the third digit; for example, 10234 becomes
            // "1.02.34".
            string str = (data[2] * 256 + data[3]).ToString();
            StringBuilder strbldr1 = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                strbldr1.Append(str[i]);
                if (i == 2 || i == 0) strbldr1.Append(".");
            }

            firmwareVersion = strbldr1.ToString();
            timeFormat = data[5];

            logDataReadLength = 7; //start of LogData information, start of the data portion of the RTU message (3) + info from (4 - 6), if in TCP LogData adrs is 8
            int counter = 0;
            for (int i = 6; i < data.Length && counter < 20; i += 5)
            {
                try
                {
                    int reg = data[i] * 256 + data[i + 1];

                    int type = data[i + 2];
                    // An unknown type code leaves rt as NULL and adds no bytes.
                    regType rt = regType.NULL;
                    switch (type)
                    {
                        case 0x00: rt = regType.U8; logDataReadLength++; break; //0x00 => U8 (integer)
                        case 0x10: rt = regType.S8; logDataReadLength++; break; //0x10 => S8 (integer)
                        case 0x20: rt = regType.U16; logDataReadLength += 2; break;//0x20 => U16(integer)
                        case 0x30: rt = regType.S16; logDataReadLength += 2; break;//0x30 => S16 (integer)
                        case 0x40: rt = regType.U32; logDataReadLength += 4; break;//0x40 => U32 (integer)
                        case 0x50: rt = regType.S32; logDataReadLength += 4; break;//0x50 => S32 (integer)
                        case 0x60: rt = regType.ASCII; logDataReadLength += AsciiLength(reg); break; //0x60 => ASCII text
                        case 0x70: rt = regType.F32; logDataReadLength += 4; break;//0x70 => float32
                        case 0x80: rt = regType.U24; logDataReadLength += 3; break;//0x80 => U24 (integer) These correspond to data types in Data Logging section of ModBus Map
                        case 0x90: rt = regType.S24; logDataReadLength += 3; break;//0x90 => S24 (integer)
                    }

                    #region displayString
                    // The display code is passed to MyConvert.Decimal_to_Base with 8 and
                    // left-padded with '0' to three characters; GetDisplayFormat reads its third
                    // character.
                    int alpha = data[i + 3];
                    string displayFormat = MyConvert.Decimal_to_Base(alpha, 8);
                    if (displayFormat.Length == 1)
                    {
                        StringBuilder strbldr = new StringBuilder();
                        strbldr.Append("0");
                        strbldr.Append("0");
                        strbldr.Append(displayFormat);
                        displayFormat = strbldr.ToString();
                    }
                    else if (displayFormat.Length == 2)
                    {
                        StringBuilder strbldr = new StringBuilder();
                        strbldr.Append("0");
                        strbldr.Append(displayFormat);
                        displayFormat = strbldr.ToString();
                    }
                    #endregion

                    int alphaChar = data[i + 4];

                    // A nonzero alpha character both multiplies the value by 10 in
                    // GetDisplayFormat and is appended to the text for some types.
                    bool hasAlphaChar = (alphaChar > 0) ? true : false;

                    listChannelFormats.Add(new ChannelFormat(hasAlphaChar, alphaChar, displayFormat, rt, reg)); //necessary for input process
                }
                catch (Exception) { }

                // The counter rises even when an entry throws, for example when the last entry is
                // cut short by the end of the data.
                counter++;
            }
            // Converts record bytes to registers, rounding up; for example, 16 U16 channels take 7
            // + 32 = 39 bytes, which is 20 registers.
            if (logDataReadLength % 2 != 0) logDataReadLength++;
            logDataReadLength /= 2;
            return true;
        }

        /// <summary>
        /// Reads one sample through the RP register (forward) or the RRP register (backward), adds
        /// a row to pTbl and, when addToPPL is true, adds one point per channel. currentPointer is
        /// moved by one for each slot stepped over and wraps at either end of the buffer, so the
        /// local copy stays in step with the device.
        /// </summary>
        public bool PollLogData(LogPollType pLogPollType, ref int currentPointer, bool addToPPL, ref DataTable pTbl, ref PointPairList[] pPPL_1to16, ref DateTime timestampThisSample)
        {// a bit confusing, polling RP increases log pointer, polling rrp decreases it
            // Register 16548 reads through RRP and 16552 through RP; the WP case shows a message
            // and returns false.
            ushort reg = 0;
            switch (pLogPollType)
            {
                case LogPollType.RRP: reg = 16548; break;
                case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION); return false; // no possible reason to do this
                case LogPollType.RP: reg = 16552; break;
            }

            // Up to three tries, each reading the record the pointer register currently gives.
            bool successToAdd = false;
            int i = 0;
            int max = 3;

            // The record layout must be known before the first read.
            if (!permLogDataAssigned)
                if (ReadInfoRegister()) permLogDataAssigned = true;

            while (!successToAdd && i < max)
            {
                successToAdd = BuildMessageSingleLogData(reg);
                i++;
                // A zero trigger marks an empty slot: the local pointer steps past it in the else
                // branch below, and the loop tries again.
                if (sampleData.trigger != 0)
                {
                    if (successToAdd)
                    {
                        try
                        {
                            string[] channelData = new string[16];

                            // The code assumes 16 entries in both listChannelFormats and listVals.
                            // Fewer entries throw, and the sample is then treated as a failure.
                            // ProcessLogData has already appended each channel's alpha character.
                            for (int k = 0; k < 16; k++)
                                channelData[k] = sampleData.listVals[k];

                            string dataForTable = sampleData.timeStamp.ToString();

                            pTbl.Rows.Add(new object[] {dataForTable, sampleData.trigger, channelData[0], channelData[1], channelData[2],channelData[3],
                                channelData[4], channelData[5], channelData[6], channelData[7],channelData[8],channelData[9],
                                channelData[10], channelData[11], channelData[12], channelData[13],channelData[14],channelData[15]});

                            #region add to plot
                            if (addToPPL)
                            {
                                #region Plotting
                                // Parsing back the default DateTime text drops fractions of a
                                // second from the plotted time.
                                timestampThisSample = DateTime.Parse(dataForTable);
                                double x = (double)new XDate(timestampThisSample);

                                for (int j = 0; j < 16; j++)
                                    pPPL_1to16[j].Add(x, ExtractNumbers(channelData[j]));
                                #endregion
                            }
                            #endregion
                            // The pointer moves here only for a sample that was fully added.
                            switch (pLogPollType)
                            {
                                case LogPollType.RRP: currentPointer = (currentPointer - 1 + (int)samplesMax) % (int)samplesMax; break;
                                case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION); break; // no possible reason to do this
                                case LogPollType.RP: currentPointer = (currentPointer + 1) % (int)samplesMax; break;
                            }
                        }
                        catch (Exception)
                        {
                            successToAdd = false;
                        }
                    }
                    else
                    {
                        // A failed read with a nonzero trigger writes the local pointer back to
                        // the device before the next try.
                        ushort[] points = new ushort[1];
                        GetPointersFromDevice(ref points);
                        switch (pLogPollType)
                        {
                            case LogPollType.RRP: AssignPointerWithValue(LogPollType.RRP, currentPointer); break;
                            case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION); break; // no possible reason to do this
                            case LogPollType.RP: AssignPointerWithValue(LogPollType.RP, currentPointer); break;
                        }
                    }
                }
                else
                {
                    switch (pLogPollType)
                    {
                        case LogPollType.RRP: currentPointer = (currentPointer - 1 + (int)samplesMax) % (int)samplesMax; break;
                        case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION); break; // no possible reason to do this
                        case LogPollType.RP: currentPointer = (currentPointer + 1) % (int)samplesMax; break;
                    }
                }

            }
            // Returns false after three tries without a sample, for example three empty slots in a
            // row.
            return successToAdd;
        }
        /// <summary>
        /// Reads status register 8426, then logDataReadLength registers from startAdrs, and decodes
        /// the reply. When the status is nonzero, the first 7 bytes are dropped before decoding;
        /// the copy keeps the full length, so its last 7 bytes are zeros.
        /// </summary>
        public bool BuildMessageSingleLogData(ushort startAdrs) // either send one message for each point or some huge timeout
        {
            ushort[] read = null;
            TcpRtuWrap.ReadRegisterBlock(ref read, 8426, 1); // standard at the memory location of the Status Code for Message receipt/ fulfillment (read only)
            if (TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(startAdrs, logDataReadLength))
            {
                byte[] bArr = null;
                if (TcpRtuWrap.conType == ConType.RTU || TcpRtuWrap.conType == ConType.PROG_PORT)
                {
                    bArr = TcpRtuWrap.arrbyRTUdata;
                }
                else
                {
                    bArr = TCPfunctions.GetLastReceivedData();
                }

                if (read[0] != 0)
                {
                    byte[] bArrTrunc = new byte[bArr.Length];
                    for (int i = 0; i < bArrTrunc.Length - 7; i++) bArrTrunc[i] = bArr[i + 7];
                    return ProcessLogData(bArrTrunc, TransferMethod.COM);
                }
                else return ProcessLogData(bArr, TransferMethod.COM);
            }
            else return false;
        }
        /// <summary>
        /// Decodes one log record. Byte 0 is the trigger and only 0x1A or 0x18 are accepted; any
        /// other value returns false, and a zero trigger makes PollLogData step past the slot.
        /// Bytes 1-3 hold the day, month and year (from 2000), and bytes 4-6
        /// hold hundredths of a second since midnight. Channel values start at byte 7.
        /// </summary>
        public bool ProcessLogData(byte[] data, TransferMethod transferMethod) //log data
        {
            try
            {
                // A new SampleData is created on each call, so values from an earlier record never
                // carry over.
                sampleData = new SampleData();
                sampleData.trigger = data[0];
                if (sampleData.trigger != 0x1A && sampleData.trigger != 0x18)  // for polling forward
                {
                    return false;
                }

                int day = data[1];
                int month = data[2];

                // The year byte counts from 2000, so a stored 24 is 2024 and a stored 5 is 2005.
                int year = 2000 + data[3];

                // next three bytes is the mSec field
                double mSec = (data[4] * 65536 + data[5] * 256 + data[6]) / 100;

                // The integer division happens before the conversion, so mSec holds whole seconds
                // and E the hundredths. For example, bytes 0x00, 0x8C, 0xA7 make 36007, which is
                // 360 s (00:06:00) and 7 hundredths.
                decimal A = data[4] * 65536;
                decimal B = data[5] * 256;
                decimal C = data[6];
                decimal D = (A + B + C) / 100;
                decimal E = (A + B + C) % 100;

                int hundredths = (int)E;

                sampleData.hundredthSecs = (int)E;
                TimeSpan ts = TimeSpan.FromSeconds(mSec);
                // An impossible date, such as month 0 or 31 April, returns false.
                try
                {
                    sampleData.timeStamp = new DateTime(year, month, day, ts.Hours, ts.Minutes, ts.Seconds, hundredths);
                }
                catch (Exception)
                {
                    return false;
                }

                int index = 1;           //    1 - 16
                int dataStart = 7;       //    7

                // Each format takes its bytes in order from byte 7, so listChannelFormats must
                // match the record exactly or every later channel shifts. index counts channels
                // from 1, and only the F32 branch uses it.
                foreach (ChannelFormat cf in listChannelFormats)  //matches the order of channelFormats
                {
                    byte[] bArrCH = new byte[4];
                    byte[] bArrSH = new byte[2];
                    long[] shortRes = new long[1];
                    string channelData = string.Empty;
                    switch (cf.thisRegType)
                    {
                        case regType.U8:
                        case regType.S8:
                            // S8 reads the byte as signed, so 0xFF gives -1.
                            int value8 = cf.thisRegType == regType.S8 ? (int)(sbyte)data[dataStart] : data[dataStart];
                            dataStart += 1;
                            channelData = GetDisplayFormat(value8, cf.displayFormat, cf.hasAlphaChar);
                            break;
                        case regType.U16:
                        case regType.S16:
                            bArrSH[0] = data[dataStart];    //dat[0]
                            bArrSH[1] = data[dataStart + 1];
                            dataStart += 2;
                            // Big-endian: 0xFF 0x9C gives 65436, which the short cast turns into
                            // -100 for S16.
                            shortRes = ByteArrayConvertor(bArrSH);
                            channelData = GetDisplayFormat(cf.thisRegType == regType.S16 ? (short)shortRes[0] : shortRes[0], cf.displayFormat, cf.hasAlphaChar);
                            if (cf.hasAlphaChar)
                            {
                                StringBuilder strBldr = new StringBuilder();
                                strBldr.Append(channelData);
                                strBldr.Append(Convert.ToChar(cf.alphaChar));
                                channelData = strBldr.ToString();
                            }
                            break;
                        case regType.U32:
                        case regType.S32:
                            bArrCH[0] = data[dataStart];
                            bArrCH[1] = data[dataStart + 1];
                            bArrCH[2] = data[dataStart + 2];
                            bArrCH[3] = data[dataStart + 3];
                            dataStart += 4;
                            shortRes = ByteArrayConvertor(bArrCH);
                            channelData = GetDisplayFormat(cf.thisRegType == regType.S32 ? (int)shortRes[0] : shortRes[0], cf.displayFormat, cf.hasAlphaChar);
                            if (cf.hasAlphaChar)
                            {
                                StringBuilder strBldr = new StringBuilder();
                                strBldr.Append(channelData);
                                strBldr.Append(Convert.ToChar(cf.alphaChar));
                                channelData = strBldr.ToString();
                            }

                            break;
                        // An ASCII channel takes the bytes that ProcessInfoResponse reserves for its
                        // source register. Zero bytes are dropped from the text.
                        case regType.ASCII:
                            byte[] bArrASCII = new byte[AsciiLength(cf.srcReg)];
                            Array.Copy(data, dataStart, bArrASCII, 0, bArrASCII.Length);
                            dataStart += bArrASCII.Length;

                            StringBuilder strbldr2 = new StringBuilder();
                            for (int count = 0; count < bArrASCII.Length; count++)
                                if (bArrASCII[count] != 0x00)
                                {
                                    char c = Convert.ToChar(bArrASCII[count]);
                                    strbldr2.Append(c);
                                }

                            channelData = strbldr2.ToString();
                            break;

                        case regType.F32:
                            // The bytes go in reversed so that BitConverter, which is
                            // little-endian on common platforms, reads the big-endian float.
                            bArrCH[3] = data[dataStart];//dat[0]
                            bArrCH[2] = data[dataStart + 1];
                            bArrCH[1] = data[dataStart + 2];
                            bArrCH[0] = data[dataStart + 3];
                            dataStart += 4;

                            float flRes = BitConverter.ToSingle(bArrCH, 0);

                            channelData = GetDisplayFormat(index, flRes, cf.displayFormat, cf.hasAlphaChar, transferMethod);
                            if (cf.hasAlphaChar)
                            {
                                StringBuilder strBldr = new StringBuilder();
                                strBldr.Append(channelData);
                                strBldr.Append(Convert.ToChar(cf.alphaChar));
                                channelData = strBldr.ToString();
                            }
                            break;

                        case regType.U24:
                        case regType.S24:
                            // The fourth byte stays 0, so the value comes out shifted up by 8, and
                            // the shift below removes it. For S24 the int cast first makes the top
                            // bit the sign, so FF FF FE becomes -512 and then -2.
                            bArrCH[0] = data[dataStart];//dat[0]
                            bArrCH[1] = data[dataStart + 1];
                            bArrCH[2] = data[dataStart + 2];

                            dataStart += 3;
                            shortRes = ByteArrayConvertor(bArrCH);
                            channelData = GetDisplayFormat(cf.thisRegType == regType.S24 ? (int)shortRes[0] >> 8 : shortRes[0] >> 8, cf.displayFormat, cf.hasAlphaChar);
                            break;

                    }
                    // listVals gets one string per channel format, in record order.
                    sampleData.listVals.Add(channelData);
                    index++;
                }

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// The bytes an ASCII channel takes in a log record, by its source register: 62 for
        /// 16543, 30 for 16567-16693 and 16897-16911, 8 for any other.
        /// </summary>
        private static int AsciiLength(int reg)
        {
            if (reg == 16543) return 62;
            else if ((reg >= 16567 && reg <= 16693) || (reg >= 16897 && reg <= 16911)) return 30;
            else return 8;
        }

        /// <summary>
        /// Folds the bytes big-endian into an unsigned value, shifting by 8 before each byte
        /// except the last; the callers make the signed types signed. A 3-byte value passed in 4
        /// bytes with the last zero comes out shifted up by 8.
        /// </summary>
        private long[] ByteArrayConvertor(byte[] arr)
        {
            long[] decVal = new long[1];

            for (int i = 0; i < arr.Length; i++)
            {
                decVal[0] += arr[i];
                if (i != arr.Length - 1) decVal[0] <<= 8;
            }
            return decVal;
        }

        /// <summary>
        /// Scales an integer by the third display-code character: '2' divides by 100000, on down to
        /// '6', which divides by 10. Other characters leave the value unscaled, and an empty code
        /// returns the plain integer. With an alpha character the value is first multiplied by 10.
        /// For example, 1234 with code "005" gives 12.34, or 123.4 with an alpha character.
        /// </summary>
        private string GetDisplayFormat(long intVal, string displayFormat, bool hasAlphaChar)
        {
            string str = intVal.ToString();
            if (displayFormat.Length > 0) //if displayFormat.Length = 0, then string sent will be an integer
            {
                //Say it is an A8 channel set for 1 DP. An intVal of 1 is sent from device (10 is new val due to alpha setting)
                decimal displayVal = intVal;
                if (hasAlphaChar) displayVal *= 10;   //10 tenths of an amp are loaded into memory registers, whereas, only 1 amp actually exists. 
                switch (displayFormat[2])
                {
                    case '2': displayVal /= 100000; break;
                    case '3': displayVal /= 10000; break;
                    case '4': displayVal /= 1000; break;
                    case '5': displayVal /= 100; break;
                    case '6': displayVal /= 10; break;
                }
                str = displayVal.ToString();
            }
            return str;
        }
        /// <summary>
        /// Scales floats the same way. For COM transfers from a present module, the value is then
        /// shown with that module's decimal places from Statix.IMdecimals; otherwise decimal's
        /// default text is used. module is 1-based. The decimal cast throws OverflowException for
        /// NaN or out-of-range floats, and ProcessLogData catches it.
        /// </summary>
        private string GetDisplayFormat(int module, float flVal, string displayFormat, bool hasAlphaChar, TransferMethod transferMethod)
        {
            string displayStr = "";
            decimal displayVal = (decimal)flVal;

            if (displayFormat.Length > 0) //if displayFormat.Length = 0, then string sent will be an integer
            {
                if (hasAlphaChar) displayVal *= 10;
                switch (displayFormat[2])
                {
                    case '2': displayVal /= 100000; break;
                    case '3': displayVal /= 10000; break;
                    case '4': displayVal /= 1000; break;
                    case '5': displayVal /= 100; break;
                    case '6': displayVal /= 10; break;
                }
            }



            if (transferMethod == TransferMethod.COM && Statix.presentIMs[module - 1])
            {
                int decPlaces = Statix.IMdecimals[module - 1];

                // For example, 3 places build "#0.000", so 12.3 shows as "12.300"; 0 places build
                // "#0", which rounds to a whole number.
                string decStr = "#0";
                if (decPlaces > 0) decStr += ".";
                for (int i = 0; i < decPlaces; i++) decStr += "0";

                displayStr = displayVal.ToString(decStr);
            }
            else displayStr = displayVal.ToString(); //for normal types

            return displayStr;
        }

        /// <summary>
        /// Maps the first three characters of timeCode to text for the buffer type, the time stamp
        /// style and the trigger source. An unknown character leaves that ref string as it was;
        /// fewer than three characters throws IndexOutOfRangeException.
        /// </summary>
        public void GetDataLoggingSetting(string timeCode, ref string dataLogBufferType, ref string DateTimeStamp, ref string LogPrintTrigger)
        {
            switch (timeCode[0])
            {
                case '0': dataLogBufferType = "No Data Logging"; break;
                case '1': dataLogBufferType = "Cyclic Buffer"; break;
                case '2': dataLogBufferType = "Linear FIFO Buffer"; break;
                case '3': dataLogBufferType = "Reset Buffer Number to 0"; break;
            }

            switch (timeCode[1])
            {
                case '0': DateTimeStamp = "Printer No Time Stamp"; break;
                case '1': DateTimeStamp = "Printer mm-dd-yy hrs:mins:sec"; break;
                case '2': DateTimeStamp = "Printer dd-mm-yy hrs:mins:sec"; break;
                case '3': DateTimeStamp = "Printer hrs:mins:sec"; break;
                case '4': DateTimeStamp = "Spreadsheet No Time Stamp"; break;
                case '5': DateTimeStamp = "Spreadsheet mm-dd-yy hrs:mins:sec"; break;
                case '6': DateTimeStamp = "Spreadsheet dd-mm-yy hrs:mins:sec"; break;
                case '7': DateTimeStamp = "Spreadsheet hrs:mins:sec"; break;
            }

            switch (timeCode[2])
            {
                case '0': LogPrintTrigger = "No Trigger"; break;
                case '1': LogPrintTrigger = "PROGRAM"; break;
                case '2': LogPrintTrigger = "F1 BUTTON"; break;
                case '3': LogPrintTrigger = "F2 BUTTOM"; break;
                case '4': LogPrintTrigger = "HOLD PIN"; break;
                case '5': LogPrintTrigger = "LOCK PIN"; break;
            }
        }

        /// <summary>
        /// Writes zero to register 488, the WP register in AssignPointerWithValue. Only if that
        /// works does it store RP -1 with time 0 in the database; -1 is the value InitPoll treats
        /// as a first run.
        /// </summary>
        public static bool ResetLoggedData()
        {
            bool success = ResetPointer(488);
            if (success) DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, -1, 0);
            return success;
        }

        /// <summary>
        /// The size spans two registers from 486, high word second; for example, read[0] = 0 and
        /// read[1] = 1 give 65536. On failure or error, samples is left unchanged and false is
        /// returned.
        /// </summary>
        public static bool GetSamplesMax( ref uint samples)
        {
            try
            {
                ushort[] read = null;
                if(TcpRtuWrap.ReadRegisterBlock(ref read, 486, 2))
                {
                    samples = ((uint)(read[1])<<16) | read[0];
                    return true;
                }
                return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Writes the 20 values in addresses to 20 registers starting at 4274; any exception
        /// returns false.
        /// </summary>
        public bool WriteLogPointersToDevice()
        {
            try
            {
                int autoMonStart = 4274;
                ushort[] addresses = new ushort[] { 17, 19, 21, 23, 25, 27, 29, 31, 33, 35, 37, 39, 41, 43, 45, 47, 525, 527, 529, 531 };

                return TcpRtuWrap.WriteRegisterBlock(autoMonStart, 20, addresses);
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Reads 32 registers from the same start, 4274.
        /// </summary>
        public bool GetLogPointersFromDevice(ref ushort[] pointers)
        {
            try
            {
                int autoMonStart = 4274;
                return TcpRtuWrap.ReadRegisterBlock(ref pointers, autoMonStart, 32);
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns [RRP, WP, RP] from registers 484, 488 and 490, reading them one at a time; a
        /// failed read skips the rest. If that leaves an array null, building the result throws,
        /// and USpoints comes back null with false. Otherwise the method returns the last read's
        /// success.
        /// </summary>
        public static bool GetPointersFromDevice(ref ushort[] USpoints)
        {
            ushort[] arrRRP = null, arrWP = null, arrRP = null;

            try
            {
                bool successVal = TcpRtuWrap.ReadRegisterBlock(ref arrRRP, 484, 1);
                if (successVal) successVal = TcpRtuWrap.ReadRegisterBlock(ref arrWP, 488, 1);
                if (successVal) successVal = TcpRtuWrap.ReadRegisterBlock(ref arrRP, 490, 1);

                USpoints = new ushort[] { arrRRP[0], arrWP[0], arrRP[0] };
                return successVal;
            }
            catch (Exception) { USpoints = null; return false; }
        }

        /// <summary>
        /// Writes a 32-bit zero as two registers to reg, the same way AssignPointerWithValue writes
        /// other values.
        /// </summary>
        public static bool ResetPointer(int reg)
        {
            int writeVal = 0;
            ushort[] writeArr = new ushort[2];
            writeArr[0] = BitConverter.ToUInt16(BitConverter.GetBytes(writeVal), 0);
            writeArr[1] = BitConverter.ToUInt16(BitConverter.GetBytes(writeVal), 2);

            return TcpRtuWrap.WriteRegisterBlock(reg, 2, writeArr);
        }
    }
}
