/*
 * Holds a 16-channel set of plot point lists and a table (date, seconds, hundredths, trigger and
 * sixteen channel text columns) for polled data, plus a background worker. Init builds all three
 * and wires the worker's handlers. Progress reports from the worker are stored in gProgPerc and
 * passed on through Event_ProgressChanged. StartPoll records the poll start time.
 */
using System;
using System.ComponentModel;
using System.Data;
using WorkBench.ComClasses;

using ZedGraph;


namespace WorkBench.ComClasses
{
    internal class PollBot
    {
        #region delegate based progress report for higher performing gui data binding
        public event EventHandler Event_ProgressChanged;
        #endregion
        #region public fields
        public LogPollType gLogPollType;
        public BackgroundWorker gBW;
        public DateTime gDTatStartOfPoll;

        public int gProgPerc;

        /// <summary>
        /// 16 channels to hold the data
        /// </summary>
        public PointPairList[] gPPL; //16 channel plot

        /// <summary>
        /// Datatable of the contents
        /// </summary>
        public DataTable gDT;

        #endregion

        #region constructors and initializers
        public PollBot( LogPollType pLogPollType )
        {
            gLogPollType = pLogPollType;
            // Init replaces the channel lists, table and worker, so calling it again drops earlier
            // data and any handlers attached to the old gBW.
            Init();
        }

        public void Init()
        {
            gPPL = new PointPairList[ 16 ];
            for( int i = 0; i < 16; i++ ) gPPL[ i ] = new PointPairList();

            //setup datatable
            gDT = new DataTable();
            gDT.Columns.Add( "Date", typeof( DateTime ) );
            gDT.Columns.Add( "Sec", typeof( string ) );
            gDT.Columns.Add( "HunSec", typeof( string ) );
            gDT.Columns.Add( "Trigger", typeof( string ) );
            // Column names run Channel1 to Channel16, one-based, while gPPL is indexed 0 to 15.
            for( int c = 1; c < 17; c++ ) gDT.Columns.Add( "Channel" + c, typeof( string ) );

            //setup background workerer
            gBW = new BackgroundWorker();
            gBW.DoWork += new DoWorkEventHandler( gBW_DoWork );
            gBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler( gBW_RunWorkerCompleted );
            // ReportProgress throws InvalidOperationException unless this is true, so it must stay
            // set for gBW_ProgressChanged to fire.
            gBW.WorkerReportsProgress = true;
            gBW.ProgressChanged += new ProgressChangedEventHandler( gBW_ProgressChanged );
            gBW.WorkerSupportsCancellation = true;
        }
        #endregion

        #region poll
        /// <summary>
        /// Start the poll.
        /// </summary>
        /// <param name="startAdd"></param>
        /// <param name="readCount"></param>
        public void StartPoll( int startAdd, int readCount )
        {
            gDTatStartOfPoll = DateTime.Now;
        }


        private void gBW_DoWork( object sender, DoWorkEventArgs e )
        {
        }

        private void gBW_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
        }

        private void gBW_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            gProgPerc = e.ProgressPercentage;

            //report back to gui
            if( Event_ProgressChanged != null ) Event_ProgressChanged.Invoke( null, EventArgs.Empty );
        }
        #endregion
    }
}
