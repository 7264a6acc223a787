/*
 * Wraps a single SQLite database, found through the SqliteConnection entry in the application
 * config, in static helpers that build SQL text, run it and return DataTables or success flags.
 * Almost every method goes through ExecuteQuery or ExecuteNonQuery, which call SetDataObjects to
 * build the connection lazily, then open the shared connection, run one statement and close it
 * again. The static connection, the POLL command/adapter pair and the separate VIEW_DATA pair are
 * shared by all callers, and GetPageRangeForDGV only works after GetFullRangeForDGV has prepared
 * the VIEW_DATA adapter. The bulk sample writers open their own transaction on the shared
 * connection, insert row by row and convert each timestamp to a Julian day number with
 * ConvertDateToJulian. Settings tables are created once by CreateSettingsTables and seeded with
 * single rows by AddDefaultSettings; after that they change only through UPDATE statements with no
 * WHERE clause.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using System.Data;
using System.Data.SQLite;
using WorkBench.ComClasses;
using ZedGraph;

namespace WorkBench
{	
	/// <summary>
	/// All members are static, so every caller shares the single connection, the transaction field
	/// and the command/adapter fields below. That includes the live monitor worker that uses
	/// InsertSampleToDB.
	/// </summary>
	class DBMethods
	{
        /// <summary>
        /// Chooses which command/adapter pair SetDataObjects replaces. POLL backs the one-shot
        /// queries. VIEW_DATA keeps its adapter in place so GetPageRangeForDGV can re-fill pages
        /// from the query that GetFullRangeForDGV set.
        /// </summary>
        private enum ConnectionType : int
        {
            POLL = 0,
            VIEW_DATA = 1,
        };
        /// <summary>
        /// Shared by every method. GetSqliteConnection replaces it with a new instance that it
        /// leaves closed, and ExecuteQuery and ExecuteNonQuery open it on demand.
        /// </summary>
        static SQLiteConnection connection;
		/// <summary>
		/// Set by ExecuteNonQuery for its single statement. The bulk insert methods declare a local
		/// transaction with the same name, which hides this field inside them.
		/// </summary>
		static SQLiteTransaction trans;
		/// <summary>
		/// Rebuilt on every POLL call by SetDataObjects. ExecuteNonQuery binds parameters to it,
		/// runs it and disposes it.
		/// </summary>
		static SQLiteCommand command;
        /// <summary>
        /// Wraps the current POLL command so ExecuteQuery can Fill a DataSet from it.
        /// </summary>
        static SQLiteDataAdapter adapter;
        /// <summary>
        /// Kept apart from the POLL pair so that a POLL query issued between pages does not replace
        /// the statement that GetPageRangeForDGV re-executes.
        /// </summary>
        static SQLiteCommand commandViewData;
        static SQLiteDataAdapter adapterViewData;
        /// <summary>
        /// Becomes true only after a successful open in GetSqliteConnection. While it stays false,
        /// SetDataObjects repeats the connection setup on every call.
        /// </summary>
        static bool gotConn = false; 

        // Basic check for db connectivity at start up.
        public static bool TestConnection()
        {
            DataTable tblConSett = null;
            // Succeeds only when tbConSett can be read and holds at least one row. A database
            // whose settings tables exist but were never seeded by AddDefaultSettings therefore
            // also reports failure.
            if (GetEverythingFromTable("tbConSett", ref tblConSett))
                return true;
            else return false;
        }

		/// <summary>
		/// Creates a fresh connection, expands the {AppDir} placeholder in the configured string to
		/// the application base directory, and proves the database opens. The finally block closes
		/// it again, so on a normal return the connection is closed and later callers must open it
		/// themselves.
		/// </summary>
		public static bool GetSqliteConnection()
        {
            try
            {
                // Initalize object.
                connection = new SQLiteConnection();

                // Read DB path from App.Config connection string to open.
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["SqliteConnection"];
                // Only the literal {AppDir} token is replaced; a connection string without it is
                // used unchanged.
                string db = cs.ConnectionString.Replace("{AppDir}", AppDomain.CurrentDomain.BaseDirectory);

                // set and open connection.
                connection.ConnectionString = db;
                connection.Open();
                // Set before the finally closes the connection, so the flag records that setup
                // succeeded once, not that the connection is currently open.
                gotConn = true;
                return true;
            }
            catch (Exception ex)
            {
                // A missing SqliteConnection entry, a bad path or a failed open all end here.
                // gotConn is left unchanged, so the next SetDataObjects call tries again.
                return false;
            }
            finally
            {
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Sets up command and adapter objects.
        /// </summary>
        /// <param name="stQuery"></param>
        /// <param name="conType"></param>
        private static void SetDataObjects(string stQuery, ConnectionType conType)
        {
            // Only the first call, or calls after a failed setup, build the connection. After that
            // the existing connection object is reused and only the command objects are rebuilt.
            if (!gotConn) GetSqliteConnection();

            // On POLL connection, create command & adapter objects.
            if (conType == ConnectionType.POLL)
            {
                // Binds the statement text to the shared connection but leaves opening it to the
                // caller.
                command = new SQLiteCommand(stQuery, connection);               
                adapter = new SQLiteDataAdapter(command);
            }
            // ViewData connection separately.
            else if (conType == ConnectionType.VIEW_DATA)
            {
                // Replacing this pair discards the previous VIEW_DATA query, so any later page
                // read re-runs this new statement.
                commandViewData = new SQLiteCommand(stQuery, connection);
                adapterViewData = new SQLiteDataAdapter(commandViewData);
            }
            
        }

        // ****** INSERT UPDATE AND DELETE **********************************************************	
        private static bool ExecuteNonQuery(string sqlStatement, ConnectionType conType, bool closeConn, params SQLiteParameter[] parameters)
        {
            try
            {
                // Set command and adapter objects.
                SetDataObjects(sqlStatement, conType);
                // Parameters go onto the POLL command, which is also the command run below; every
                // caller in this class passes POLL here.
                command.Parameters.AddRange(parameters);
                // If closed, reopen it!
                if (connection.State != System.Data.ConnectionState.Open)
                    connection.Open();
                // Each statement runs in its own transaction, committed straight away. A caller
                // issuing several statements gets no all-or-nothing grouping, so
                // CreateSettingsTables can create some tables and not others.
                trans = connection.BeginTransaction();
                // The affected-row count is not inspected, so an UPDATE that matches no rows still
                // returns true.
                int rowsupd = command.ExecuteNonQuery();	    
                trans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Any SQLite error, such as bad syntax, a missing table or a duplicate
                // pk_DeviceID, becomes false and the exception is discarded.
                return false;
            }
            finally
            {
                // Close conn after execution if requested.
                if (closeConn)
                {
                    if (connection.State == System.Data.ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
                // Runs whether or not the statement succeeded, so the command never outlives one
                // call. With closeConn false the connection stays open for the next call, such as
                // the next InsertSampleToDB.
                command.Dispose();
            }
        }

        // ****** SELECT ************************************************************************
        private static DataTable ExecuteQuery(string sqlQuery, ConnectionType conType, bool closeConn, params SQLiteParameter[] parameters)
		{            
            try
            {
                DataTable dt = new DataTable();
                DataSet ds = new DataSet();
                // Set command and adapter objects.
                SetDataObjects(sqlQuery, conType);
                // Parameters are bound only for POLL; a VIEW_DATA query always runs without
                // parameters.
                if (conType == ConnectionType.POLL)
                    command.Parameters.AddRange(parameters);
                // Open connection if closed.
                if (connection.State != System.Data.ConnectionState.Open)
                    connection.Open();
                // Fill the dataset and store in a DataTable to return.
                if (conType == ConnectionType.POLL)
                    adapter.Fill(ds);
                else if (conType == ConnectionType.VIEW_DATA)
                    adapterViewData.Fill(ds);                
                // A SELECT that matches nothing still yields a table with its columns and zero
                // rows. An error yields null instead, which is why several callers test for both.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {  
                // Null is the only error signal. Callers that read Rows[0] directly need the query
                // to succeed and to return a row.
                return null;
            }
            finally
            {
                // Close conn after execution if requested.
                if (closeConn)
                {
                    // Every caller here passes true, which returns the connection to the closed
                    // state GetSqliteConnection left it in.
                    if (connection.State == System.Data.ConnectionState.Open)
                        connection.Close();
                }
            }           
		}
        // ******************************************************************************************

        // Doubles single quotes so a value can sit inside an SQL string literal.
        private static string EscapeSql(string value)
        {
            // Null passes through as null and then concatenates into SQL as an empty string, so a
            // null value is stored as ''. Example: O'Brien becomes O''Brien, which SQLite reads
            // back as O'Brien inside the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        // Wraps a table name in double quotes so it can be used as an SQL identifier.
        private static string QuoteIdentifier(string name)
        {
            // Embedded double quotes are doubled. Example: tbData_AB1 becomes "tbData_AB1", and a
            // name containing a"b becomes "a""b".
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // Utility function to print out a table.
        public static void PrintTableContents(DataTable dt)
        {
            // Each row is rendered as row[i]: col[0]: value, col[1]: value, ... and DBNull cells
            // show as empty text.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string stR = "row[" + i + "]: ";
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    stR += "col[" + j + "]: " + dt.Rows[i][j].ToString() + ", ";
                }
            }
        }
       

        // Utility function to print out only the first row in a table.
        public static void PrintFirstRow(DataTable dt)
        {
            // An empty table produces nothing; otherwise the first row is built in the same
            // row[0]: col[j]: value, layout as PrintTableContents.
            if (dt.Rows.Count > 0)
            {
                string stR = "row[0]: ";
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    stR += "col[" + j + "]: " + dt.Rows[0][j].ToString() + ", ";
                }
            }
        }
        /// <summary>
        /// Counts how many rows are in a table and returns count.
        /// </summary>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public static int GetNumRowsInTable(string tblName)
        {
            // tblName is spliced in unquoted, so it must already be a valid SQL name. Count(*)
            // returns exactly one row even for an empty table, so Rows[0][0] exists whenever the
            // query succeeds.
            string stSelectCountQuery = "SELECT Count(*) FROM " + tblName.ToString();

            // Returns [0][0] object with count.
            DataTable retTable = ExecuteQuery(stSelectCountQuery, ConnectionType.POLL, true);
            // The count is parsed from its text form, so a count above Int32.MaxValue would throw
            // during conversion.
            return Convert.ToInt32(retTable.Rows[0][0].ToString());
        }

        public static int GetNumRowsInTableFromDate(string tblName, double dubFrom)
        {
            // dubFrom is compared with TimeStamp, which the insert methods fill with Julian day
            // numbers from ConvertDateToJulian. The bound is inclusive, so a row stamped exactly
            // at dubFrom is counted.
            string stSelectCountQuery = "SELECT Count(*) FROM " + tblName.ToString() + " WHERE TimeStamp >= " + dubFrom + ";";

            // Returns [0][0] object with count.
            DataTable retTable = ExecuteQuery(stSelectCountQuery, ConnectionType.POLL, true);
            return Convert.ToInt32(retTable.Rows[0][0].ToString());
        }

        public static int GetNumRowsInTableToDate(string tblName, double dubTo)
        {
            // Mirror of the From variant with an inclusive upper bound: rows whose TimeStamp is at
            // or below dubTo are counted.
            string stSelectCountQuery = "SELECT Count(*) FROM " + tblName.ToString() + " WHERE TimeStamp <= " + dubTo + ";";

            // Returns [0][0] object with count.
            DataTable retTable = ExecuteQuery(stSelectCountQuery, ConnectionType.POLL, true);
            return Convert.ToInt32(retTable.Rows[0][0].ToString());
        }

        public static int GetNumRowsInTable(string tblName, double start, double endT)
        {
            // Both bounds are inclusive, so a sample stamped exactly at start or endT is counted.
            // If start is greater than endT the count is 0.
            string stSelectCountQuery = "SELECT Count(*) FROM " + tblName.ToString() + 
                                                              " WHERE TimeStamp >= " + start.ToString() +
                                                              " AND TimeStamp <= " + endT.ToString() + ";";

            // Returns [0][0] object with count.
            DataTable retTable = ExecuteQuery(stSelectCountQuery, ConnectionType.POLL, true);
            return Convert.ToInt32(retTable.Rows[0][0].ToString());
        }
        // Check if a given table exists in the database.
        public static bool DoesTableExist(string tblName)
        {
            // SQLite's LIKE matches ASCII letters without regard to case and treats _ and % in
            // tblName as wildcards. So tbdata_x also matches a table named tbData_x.
            string stSelectTableQuery = "SELECT * FROM sqlite_master WHERE type='table' AND name LIKE '" + tblName + "';";
            DataTable retTable = ExecuteQuery(stSelectTableQuery, ConnectionType.POLL, true);
            if (retTable.Rows.Count > 0)
                return true;
            else return false;
        }

        // Create temporary table for display during live monitor mode. 16 value columns + ID + Trigger + TimeStamp
        public static bool CreateTempTable(string tblName)
        {
            // Builds the 19-column layout ID, TimeStamp, Trigger, V1 to V16 that InsertSampleToDB
            // writes into. The name is bracket-quoted, so it must not contain a closing bracket.
            string stQuery = "CREATE TABLE [" + tblName + "] (";            
            stQuery += "[ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,";
            stQuery += "[TimeStamp] NVARCHAR(50) NULL,";
            stQuery += "[Trigger] NVARCHAR(50) NULL,";
            // The loop emits V1 to V15, each with a trailing comma. V16 is added separately so the
            // column list ends with ); instead of a dangling comma.
            for (int i = 0; i < 15; i++)            
                stQuery += "[V" + (i+1) + "] NVARCHAR(50) NULL,";            
            stQuery += "[V16] NVARCHAR(50) NULL);";                          

            // CREATE TABLE fails if the table already exists, and that comes back as false rather
            // than as an exception.
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static bool CreateTempSubTable(string tblName)
        {
            // Same ID, TimeStamp and Trigger prefix as CreateTempTable, but a single Value column
            // replaces the sixteen V columns.
            string stQuery = "CREATE TABLE [" + tblName + "] (";
            stQuery += "[ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,";
            stQuery += "[TimeStamp] NVARCHAR(50) NULL,";
            stQuery += "[Trigger] NVARCHAR(50) NULL,";
            stQuery += "[Value] NVARCHAR(50) NULL);";            
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }
        /// <summary>
        /// Used by live monitor worker thread to insert data to temporary table.
        /// </summary>
        /// <param name="tblName"></param>
        /// <param name="arrVals"></param>
        /// <returns></returns>
        public static bool InsertSampleToDB(string tblName, string date, string trigger, string[] arrVals, bool closeConn)
        {
            // Create and execute insert query.
            arrVals = Array.ConvertAll(arrVals, v => EscapeSql(v));
            // Every value, the timestamp included, is written as quoted text to match the NVARCHAR
            // columns. The table name goes in unquoted.
            string stQuery = "INSERT INTO " + tblName + " (TimeStamp, Trigger, V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, V15, V16) VALUES ('" + EscapeSql(date) + "','" + EscapeSql(trigger) + "',";
            // arrVals needs at least 16 entries: indices 0 to 15 fill V1 to V16 in order and extra
            // entries are ignored. Fewer entries raise IndexOutOfRangeException here, before any
            // SQL runs.
            for (int i = 0; i < 15; i++)
            {
                stQuery += "'" + arrVals[i] + "', ";                
            }
            stQuery += "'" + arrVals[15] + "');";        

            // closeConn false lets a caller keep the connection open across successive samples;
            // that caller then has to close it.
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, closeConn);
        }

        public static bool Does_tbConSett_Exist()
        {
            // Check if first table exists (determines if we're before or after an update). - Discontinued at present.
            string stCheckTablesQuery = "SELECT * FROM sqlite_master WHERE type='table' AND name LIKE 'tbConSett';"; 
            // Same check as DoesTableExist, with the name fixed to tbConSett.
            DataTable tables = ExecuteQuery(stCheckTablesQuery, ConnectionType.POLL, true);
            if (tables.Rows.Count > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// Tables to keep track of the current configuration i.e. which meter was last used etc.
        /// </summary>
        public static void CreateSettingsTables()
        {
            // Com Connection Settings.
            string stQuery = "CREATE TABLE [tbConSett] (";
            // Defaults are written as quoted text and stored as numbers through INTEGER affinity.
            // AddDefaultSettings therefore seeds StatID 1, timeout 1000 and port 502.
            stQuery+= "[StatID_Prog] INTEGER DEFAULT '1' NOT NULL,";
            stQuery += "[ComPort_Prog] NVARCHAR(8) NULL,";
            stQuery += "[StatID_RTU] INTEGER DEFAULT '1' NOT NULL,";
            stQuery += "[ComPort_RTU] NVARCHAR(8) NULL,";
            // LastBaud has no default and SaveConSett does not write it, so it stays NULL unless
            // it is set through GenericUpdate.
            stQuery += "[LastBaud] INTEGER NULL,";
            stQuery += "[StatID_TCP] INTEGER DEFAULT '1' NOT NULL,";
            stQuery += "[Timeout_TCP] INTEGER DEFAULT '1000' NOT NULL,";
            stQuery += "[IP_TCP] NVARCHAR(20) NULL,";
            stQuery += "[Port_TCP] INTEGER DEFAULT '502' NOT NULL,";
// added for 8mon backup connection support. 
            stQuery += "[StatID_Modem] INTEGER DEFAULT '1' NOT NULL,";
            stQuery += "[IP_Modem] NVARCHAR(20) NULL,";
            stQuery += "[Port_Modem] INTEGER DEFAULT '502' NOT NULL,";
            // SaveConSett writes (int)conType here, so the stored values follow the numbering of
            // that enum.
            stQuery += "[ConnectIndex] INTEGER DEFAULT '0' NOT NULL)";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            // Configuration table
            stQuery = "CREATE TABLE [tbConfigSett] (";
            // GetCounterAndTotResets reads these two columns, and SaveCounterResetValueToDatabase
            // and SaveTotalizerResetValueToDatabase update them.
            stQuery += "[CounterReset] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[TotReset] INTEGER DEFAULT '0' NOT NULL)";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            // Graph settings table
            stQuery = "CREATE TABLE [tbGraphSett] (";
            // AutoScrollRange holds seconds and LineBreakValue holds minutes, matching how
            // SaveGraphSett truncates the TimeSpans it writes.
            stQuery += "[AutoScroll] INTEGER DEFAULT '1' NOT NULL,";
            stQuery += "[AutoScrollRange] INTEGER DEFAULT '120' NOT NULL,";
            stQuery += "[LineBreakChecked] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[LineBreakValue] INTEGER DEFAULT '2' NOT NULL,";
            // SaveGraphSett leaves ShowCursor and PrefUI alone; WriteShowCursorToDB and
            // UpdatePrefUI write them.
            stQuery += "[ShowCursor] INTEGER DEFAULT '1' NOT NULL,";
            // PrefUI is stored as text and parsed by GetPrefUIFromDB with Convert.ToUInt32, so any
            // value written here must be a decimal unsigned 32-bit number.
            stQuery += "[PrefUI] NVARCHAR(10) DEFAULT '4294967295' NOT NULL,";
            stQuery += "[ScaleXContLines] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ScaleYContLines] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ScaleXContDist] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ScaleYContDist] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ExcludeUnderChecked] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ExcludeUnderValue] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ExcludeOverChecked] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[ExcludeOverValue] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[AutoDownload] INTEGER DEFAULT '0' NOT NULL,";
            stQuery += "[DownloadPreview] INTEGER DEFAULT '1' NOT NULL,";
            stQuery += "[PreviewSampleCount] INTEGER DEFAULT '100' NOT NULL)";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            // General
            stQuery = "CREATE TABLE [tbGenSett] (";
            // GetKey and ReadInstallTimeFromDB read Rows[0][0], so the row added by
            // AddDefaultSettings must exist before either is called.
            stQuery += "[InstallTime] NVARCHAR(50) DEFAULT '' NULL,";
            stQuery += "[Key] NVARCHAR(50) DEFAULT '' NULL,";
            // added in 1.1.1.0 for check updates flag
            stQuery += "[CheckUpdates] INTEGER DEFAULT '1' NULL)";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
   
            // DB from & to ranges for user choice
            stQuery = "CREATE TABLE [tbDBranges] ([dbName] NVARCHAR(50)  NOT NULL, [dtFrom] NVARCHAR(30)  NULL, [dtTo] NVARCHAR(30)  NULL);";
            // tbDBranges has no key. SaveToAndFrom_DBranges keeps one row per dbName by checking
            // before it inserts, and AddDefaultSettings leaves this table empty.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);            

            // Certificate info table
            stQuery = "CREATE TABLE [tbCertInfo] (";
            // Column order matters here because GetCertificateDetails reads custName through
            // distInvoice by positions 0 to 7.
            stQuery += "[custName] NVARCHAR(50)  NULL,";
            stQuery += "[custPh] NVARCHAR(50)  NULL,";
            stQuery += "[custContact] NVARCHAR(50) NULL,";
            stQuery += "[custPO] NVARCHAR(50)  NULL,";
            stQuery += "[distName] NVARCHAR(50)  NULL,";
            stQuery += "[distPh] NVARCHAR(50)  NULL,";
            stQuery += "[distContact] NVARCHAR(50)  NULL,";
            stQuery += "[distInvoice] NVARCHAR(50)  NULL);";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            // Device table. 
            CreateDeviceTable();
        }

        public static void AddDefaultSettings()
        {
            // Each table gets one row built entirely from its column defaults. The later settings
            // updates have no WHERE clause and so apply to every row, while readers take Rows[0].
            string stQuery = "INSERT INTO tbConSett DEFAULT VALUES;";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            stQuery = "INSERT INTO tbConfigSett DEFAULT VALUES;";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            stQuery = "INSERT INTO tbGraphSett DEFAULT VALUES;";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);

            stQuery = "INSERT INTO tbGenSett DEFAULT VALUES;";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        // Robust version that includes a test for whether there's no rows returned.
        public static bool GetEverythingFromTable(string tblName, ref DataTable dt)
        {
            // tblName is inserted unquoted. A query error sets dt to null and returns false. An
            // empty table also returns false, with dt then holding a zero-row table.
            string stQuery = "SELECT * FROM " + tblName + ";";
            dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            if (dt == null || dt.Rows.Count < 1)
                return false;
            else
                return true;
        }

        public static bool SaveConSett(ConSettClass conSett)
        {
            // Overwrites twelve of the thirteen columns, all but LastBaud, in every row of
            // tbConSett. Numeric fields are quoted but stored as integers through column affinity.
            string stQuery = "UPDATE tbConSett SET";
            stQuery += " StatID_Prog = '" + conSett.statID_Prog + "'";
            stQuery += ", ComPort_Prog = '" + conSett.comPort_Prog + "'";
            stQuery += ", StatID_RTU = '" + conSett.statID_RTU + "'";
            stQuery += ", ComPort_RTU = '" + conSett.comPort_RTU + "'";
            stQuery += ", StatID_TCP = '" + conSett.statID_TCP + "'";
            stQuery += ", Timeout_TCP = '" + conSett.timeout_TCP + "'";
            // IP and COM port strings are not passed through EscapeSql, so a single quote inside
            // one would break the statement and return false.
            stQuery += ", IP_TCP = '" + conSett.IP_TCP + "'";
            stQuery += ", Port_TCP = '" + conSett.port_TCP + "'";
// added for 8mon backup connection support. 
            stQuery += ", StatID_Modem = '" + conSett.statID_Modem + "'";
            stQuery += ", IP_Modem = '" + conSett.IP_Modem + "'";
            stQuery += ", Port_Modem = '" + conSett.port_Modem + "'";
            // Casting the enum stores its underlying number; the column default is 0.
            stQuery += ", ConnectIndex = '" + (int)(conSett.conType)  + "';";

            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }
        
        public static bool SaveGraphSett()
        {
            string stQuery = "UPDATE tbGraphSett SET";

            // Booleans become 1 or 0 to fit the INTEGER columns, the same form the defaults in
            // CreateSettingsTables use.
            int tmpAutoScroll = (GraphSettClass.autoScroll ? 1 : 0);
            // The casts truncate. An autoScrollRange of 90.7 seconds is stored as 90, and a
            // lineBreakRange of 2 minutes 50 seconds as 2.
            int tmpAutoScrollRange = (int)GraphSettClass.autoScrollRange.TotalSeconds;
            int tmpLineBreakChecked = (GraphSettClass.lineBreakEnabled ? 1 : 0);
            int tmpLineBreakValue = (int)GraphSettClass.lineBreakRange.TotalMinutes;
            int tmpExcludeUnderChecked = (GraphSettClass.excludeUnderEnabled ? 1 : 0);
            int tmpExcludeOverChecked = (GraphSettClass.excludeOverEnabled ? 1 : 0);
            int tmpAutoDownlaod = (GraphSettClass.autoDownload ? 1 : 0);
            int tmpDownloadPreview = (GraphSettClass.downloadPreview? 1 : 0);
            
            stQuery += " AutoScroll = '" + tmpAutoScroll + "'";
            stQuery += ", AutoScrollRange = '" + tmpAutoScrollRange + "'";
            stQuery += ", LineBreakChecked = '" + tmpLineBreakChecked + "'";
            stQuery += ", LineBreakValue = '" + tmpLineBreakValue + "'";
            stQuery += ", ExcludeUnderChecked = '" + tmpExcludeUnderChecked + "'";
            // These values are written with their own ToString text. Text that SQLite cannot read
            // as a number stays stored as text in the INTEGER column.
            stQuery += ", ExcludeUnderValue = '" + GraphSettClass.excludeUnderVal + "'";
            stQuery += ", ExcludeOverChecked = '" + tmpExcludeOverChecked + "'";
            stQuery += ", ExcludeOverValue = '" + GraphSettClass.excludeOverVal + "'";
            stQuery += ", AutoDownload = '" + tmpAutoDownlaod + "'";
            stQuery += ", DownloadPreview = '" + tmpDownloadPreview + "'";
            stQuery += ", PreviewSampleCount = '" + GraphSettClass.previewSamples + "';";

            // Only the eleven listed columns change; ShowCursor, PrefUI and the Scale columns keep
            // their stored values.
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static string GetKey()
        {
            // Execute query.
            string stQuery = "SELECT Key from tbGenSett;";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);

            // A NULL Key comes back as an empty string, because DBNull.ToString() is empty.
            return retTable.Rows[0][0].ToString();
        }

        public static void UpdateKey(string key)
        {
            // Sets Key on every tbGenSett row after doubling any quotes in key.
            string stQuery = "UPDATE tbGenSett SET Key = '" + EscapeSql(key) + "';";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        ////////////////////////////////////
        // Graph Label Handling

        public static void CreateGraphLabelTable()
        {
            // Creates 54 text columns, a Title, X and Y triple each for MG, for G1 to G16 and for
            // DG, in the exact order that AddDefaultLabels and UpdateGraphLabels rely on.
            string stQuery = "CREATE TABLE [tbLabels] (";
            stQuery += "[MG_Title] NVARCHAR(15) NULL,";
            stQuery += "[MG_X] NVARCHAR(15) NULL,";
            stQuery += "[MG_Y] NVARCHAR(15) NULL,";
            stQuery += "[G1_Title] NVARCHAR(15) NULL,";
            stQuery += "[G1_X] NVARCHAR(15) NULL,";
            stQuery += "[G1_Y] NVARCHAR(15) NULL,";
            stQuery += "[G2_Title] NVARCHAR(15) NULL,";
            stQuery += "[G2_X] NVARCHAR(15) NULL,";
            stQuery += "[G2_Y] NVARCHAR(15) NULL,";
            stQuery += "[G3_Title] NVARCHAR(15) NULL,";
            stQuery += "[G3_X] NVARCHAR(15) NULL,";
            stQuery += "[G3_Y] NVARCHAR(15) NULL,";
            stQuery += "[G4_Title] NVARCHAR(15) NULL,";
            stQuery += "[G4_X] NVARCHAR(15) NULL,";
            stQuery += "[G4_Y] NVARCHAR(15) NULL,";
            stQuery += "[G5_Title] NVARCHAR(15) NULL,";
            stQuery += "[G5_X] NVARCHAR(15) NULL,";
            stQuery += "[G5_Y] NVARCHAR(15) NULL,";
            stQuery += "[G6_Title] NVARCHAR(15) NULL,";
            stQuery += "[G6_X] NVARCHAR(15) NULL,";
            stQuery += "[G6_Y] NVARCHAR(15) NULL,";
            stQuery += "[G7_Title] NVARCHAR(15) NULL,";
            stQuery += "[G7_X] NVARCHAR(15) NULL,";
            stQuery += "[G7_Y] NVARCHAR(15) NULL,";
            stQuery += "[G8_Title] NVARCHAR(15) NULL,";
            stQuery += "[G8_X] NVARCHAR(15) NULL,";
            stQuery += "[G8_Y] NVARCHAR(15) NULL,";
            stQuery += "[G9_Title] NVARCHAR(15) NULL,";
            stQuery += "[G9_X] NVARCHAR(15) NULL,";
            stQuery += "[G9_Y] NVARCHAR(15) NULL,";
            stQuery += "[G10_Title] NVARCHAR(15) NULL,";
            stQuery += "[G10_X] NVARCHAR(15) NULL,";
            stQuery += "[G10_Y] NVARCHAR(15) NULL,";
            stQuery += "[G11_Title] NVARCHAR(15) NULL,";
            stQuery += "[G11_X] NVARCHAR(15) NULL,";
            stQuery += "[G11_Y] NVARCHAR(15) NULL,";
            stQuery += "[G12_Title] NVARCHAR(15) NULL,";
            stQuery += "[G12_X] NVARCHAR(15) NULL,";
            stQuery += "[G12_Y] NVARCHAR(15) NULL,";
            stQuery += "[G13_Title] NVARCHAR(15) NULL,";
            stQuery += "[G13_X] NVARCHAR(15) NULL,";
            stQuery += "[G13_Y] NVARCHAR(15) NULL,";
            stQuery += "[G14_Title] NVARCHAR(15) NULL,";
            stQuery += "[G14_X] NVARCHAR(15) NULL,";
            stQuery += "[G14_Y] NVARCHAR(15) NULL,";
            stQuery += "[G15_Title] NVARCHAR(15) NULL,";
            stQuery += "[G15_X] NVARCHAR(15) NULL,";
            stQuery += "[G15_Y] NVARCHAR(15) NULL,";
            stQuery += "[G16_Title] NVARCHAR(15) NULL,";
            stQuery += "[G16_X] NVARCHAR(15) NULL,";
            stQuery += "[G16_Y] NVARCHAR(15) NULL,";
            stQuery += "[DG_Title] NVARCHAR(15) NULL,";
            stQuery += "[DG_X] NVARCHAR(15) NULL,";
            stQuery += "[DG_Y] NVARCHAR(15) NULL);";

            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void AddDefaultLabels()
        {
            // This positional INSERT has no column list and supplies 54 values. It works only
            // while tbLabels keeps exactly the 54 columns from CreateGraphLabelTable in that
            // order.
            string stQuery = "INSERT INTO tbLabels VALUES ('All Channels', 'Time', 'Temperature', " +
                             "'Channel 1', 'Time', 'Temperature', " +
                             "'Channel 2', 'Time', 'Temperature', " +
                             "'Channel 3', 'Time', 'Temperature', " +
                             "'Channel 4', 'Time', 'Temperature', " +
                              "'Channel 5', 'Time', 'Temperature', " +
                             "'Channel 6', 'Time', 'Temperature', " +
                             "'Channel 7', 'Time', 'Temperature', " +
                             "'Channel 8', 'Time', 'Temperature', " +
                             "'Channel 9', 'Time', 'Temperature', " +
                             "'Channel 10', 'Time', 'Temperature', " +
                             "'Channel 11', 'Time', 'Temperature', " +
                             "'Channel 12', 'Time', 'Temperature', " +
                             "'Channel 13', 'Time', 'Temperature', " +
                             "'Channel 14', 'Time', 'Temperature', " +
                             "'Channel 15', 'Time', 'Temperature', " +
                             "'Channel 16', 'Time', 'Temperature', " +
                             "'Distribution', 'Temperature', 'Count');";
            
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void UpdateGraphLabels(string[] newLabels)
        {
            // newLabels needs at least 54 entries. Indices 0 to 2 belong to MG, indices 3k to 3k+2
            // to the Title, X and Y of G(k) for k from 1 to 16, and 51 to 53 to DG. Example:
            // newLabels[6] sets G2_Title.
            newLabels = Array.ConvertAll(newLabels, label => EscapeSql(label));
            string stQuery = "UPDATE tbLabels SET "; ;
            stQuery += "MG_Title = '" + newLabels[0] + "', ";
            stQuery += "MG_X = '" + newLabels[1] + "', ";
            stQuery += "MG_Y = '" + newLabels[2] + "', ";
            stQuery += "G1_Title = '" + newLabels[3] + "', ";
            stQuery += "G1_X = '" + newLabels[4] + "', ";
            stQuery += "G1_Y = '" + newLabels[5] + "', ";
            stQuery += "G2_Title = '" + newLabels[6] + "', ";
            stQuery += "G2_X = '" + newLabels[7] + "', ";
            stQuery += "G2_Y = '" + newLabels[8] + "', ";
            stQuery += "G3_Title = '" + newLabels[9] + "', ";
            stQuery += "G3_X = '" + newLabels[10] + "', ";
            stQuery += "G3_Y = '" + newLabels[11] + "', ";
            stQuery += "G4_Title = '" + newLabels[12] + "', ";
            stQuery += "G4_X = '" + newLabels[13] + "', ";
            stQuery += "G4_Y = '" + newLabels[14] + "', ";
            stQuery += "G5_Title = '" + newLabels[15] + "', ";
            stQuery += "G5_X = '" + newLabels[16] + "', ";
            stQuery += "G5_Y = '" + newLabels[17] + "', ";
            stQuery += "G6_Title = '" + newLabels[18] + "', ";
            stQuery += "G6_X = '" + newLabels[19] + "', ";
            stQuery += "G6_Y = '" + newLabels[20] + "', ";
            stQuery += "G7_Title = '" + newLabels[21] + "', ";
            stQuery += "G7_X = '" + newLabels[22] + "', ";
            stQuery += "G7_Y = '" + newLabels[23] + "', ";
            stQuery += "G8_Title = '" + newLabels[24] + "', ";
            stQuery += "G8_X = '" + newLabels[25] + "', ";
            stQuery += "G8_Y = '" + newLabels[26] + "', ";
            stQuery += "G9_Title = '" + newLabels[27] + "', ";
            stQuery += "G9_X = '" + newLabels[28] + "', ";
            stQuery += "G9_Y = '" + newLabels[29] + "', ";
            stQuery += "G10_Title = '" + newLabels[30] + "', ";
            stQuery += "G10_X = '" + newLabels[31] + "', ";
            stQuery += "G10_Y = '" + newLabels[32] + "', ";
            stQuery += "G11_Title = '" + newLabels[33] + "', ";
            stQuery += "G11_X = '" + newLabels[34] + "', ";
            stQuery += "G11_Y = '" + newLabels[35] + "', ";
            stQuery += "G12_Title = '" + newLabels[36] + "', ";
            stQuery += "G12_X = '" + newLabels[37] + "', ";
            stQuery += "G12_Y = '" + newLabels[38] + "', ";
            stQuery += "G13_Title = '" + newLabels[39] + "', ";
            stQuery += "G13_X = '" + newLabels[40] + "', ";
            stQuery += "G13_Y = '" + newLabels[41] + "', ";
            stQuery += "G14_Title = '" + newLabels[42] + "', ";
            stQuery += "G14_X = '" + newLabels[43] + "', ";
            stQuery += "G14_Y = '" + newLabels[44] + "', ";
            stQuery += "G15_Title = '" + newLabels[45] + "', ";
            stQuery += "G15_X = '" + newLabels[46] + "', ";
            stQuery += "G15_Y = '" + newLabels[47] + "', ";
            stQuery += "G16_Title = '" + newLabels[48] + "', ";
            stQuery += "G16_X = '" + newLabels[49] + "', ";
            stQuery += "G16_Y = '" + newLabels[50] + "', ";
            stQuery += "DG_Title = '" + newLabels[51] + "', ";
            stQuery += "DG_X = '" + newLabels[52] + "', ";
            stQuery += "DG_Y = '" + newLabels[53] + "';";
            
            // Applies to every row of tbLabels, which normally holds the single row from
            // AddDefaultLabels.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static string[] GetGraphLabelsFromDB()
        {
            string stQuery = "SELECT * from tbLabels;";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // The array length follows the table's column count, so labels come back in the same
            // 54-slot order UpdateGraphLabels takes. Rows[0] is read, so the default row must
            // exist.
            string[] arrStRet = new string[(retTable.Columns.Count)];
            for (int i = 0; i < retTable.Columns.Count; i++)
                arrStRet[i] = retTable.Rows[0][i].ToString();

            return arrStRet;
        }

        /////////////////////////////////

        public static string ReadInstallTimeFromDB()
        {
            string stQuery = "SELECT InstallTime FROM tbGenSett;";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // A NULL value and the empty default both come back as an empty string.
            return retTable.Rows[0][0].ToString();
        }

        public static bool InsertInstallTimeToDB(string installTime)
        {
            // installTime is placed between quotes without escaping, so it must not contain a
            // single quote.
            string stQuery = "UPDATE tbGenSett SET InstallTime = '" + installTime + "';";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        // Clear everything after last used single module had been deleted
        public static void ClearEverythingBackToInit()
        {
            // Find out how many tables are there.
            string stQuery = "SELECT * FROM sqlite_master WHERE type = 'table' AND name LIKE 'tb%';";
            // sqlite_master rows carry the table name in column 1, which is what DropTable
            // receives. LIKE 'tb%' ignores case and catches every tbData_ and tbCalib_ table as
            // well as the settings tables.
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Drop all tables
            for (int i = 0; i < retTable.Rows.Count; i++)
            {
                // Each drop runs in its own transaction. A failed drop returns false inside
                // DropTable and the loop moves on to the next table.
                DropTable(retTable.Rows[i][1].ToString());
            }           
        }

        public static void DropTable(string tbName)
        {
            // The name is not quoted, so it must be a plain SQL identifier for the statement to
            // parse.
            string stQuery = "DROP TABLE " + tbName + ";";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void ClearTable(string tbName)
        {
            // Removes every row but keeps the table and its AUTOINCREMENT counter;
            // ResetAutoIncrement is needed too if IDs should restart.
            string stQuery = "DELETE FROM " + tbName + ";";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void ResetAutoIncrement(string tbName)
        {
            // Removing a table's entry from sqlite_sequence makes SQLite restart its AUTOINCREMENT
            // count from the largest ID still present. After ClearTable, the next inserted row
            // therefore gets ID 1.
            string stQuery = "DELETE FROM sqlite_sequence WHERE name='" + tbName + "';";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        // Create table for the case that there is a recording present. Note the csn is used a constant part of definition.
        public static void CreateDeviceTable()
        {
            // Column positions matter: pk_DeviceID is 0, Device_Name 1, LastReadRP 2, LastRPXDate
            // 3, ch1Name to ch16Name 4 to 19, and ch1Unit to ch16Unit 20 to 35.
            // GetChannelNamesFromDB and GetChannelUnitsFromDB read them as i + 4 and i + 20.
            string stQuery = "CREATE TABLE [tbDevice] (";
            // UNIQUE on pk_DeviceID makes a second InsertNewDeviceToDB for the same ID fail inside
            // ExecuteNonQuery.
            stQuery += "[pk_DeviceID] NVARCHAR(50) UNIQUE NOT NULL, ";
            stQuery += "[Device_Name] NVARCHAR(50) NOT NULL, ";
            stQuery += "[LastReadRP] INTEGER DEFAULT '0' NOT NULL, ";
            // Written by WriteRPtoDatabaseWithXDate and read back by ReadRPTimeFromDB.
            stQuery += "[LastRPXDate] FLOAT NULL, ";
            stQuery += "[ch1Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch2Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch3Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch4Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch5Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch6Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch7Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch8Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch9Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch10Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch11Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch12Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch13Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch14Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch15Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch16Name] NVARCHAR(20) NULL, ";
            stQuery += "[ch1Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch2Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch3Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch4Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch5Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch6Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch7Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch8Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch9Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch10Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch11Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch12Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch13Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch14Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch15Unit] NVARCHAR(20) NULL, ";
            stQuery += "[ch16Unit] NVARCHAR(20) NULL,";
// 7.8 viewing of from previous dataset in tbData
            stQuery += " [isViewPrev] INTEGER NULL,";
            // InsertNewDeviceToDB leaves these four columns NULL, so GetDBrange_From returns false
            // until SaveDBrange_From has filled them.
            stQuery += " [viewPrevVal] INTEGER  NULL,";
            stQuery += "[viewPrevInd] INTEGER  NULL,";
            stQuery += "[viewFromDT] NVARCHAR(30) NULL);";            
            
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void UpdateName(string newName, string deviceID)
        {
            // Update the device name.
            string stQuery = "UPDATE tbDevice SET Device_Name = '" + EscapeSql(newName) + "' WHERE pk_DeviceID = '" + EscapeSql(deviceID) + "';";
            // Only the matching row changes. An unknown ID matches nothing, and the result of
            // ExecuteNonQuery is ignored here.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static DataTable GetAllDevicesInTbDevices()
        {
            // Read out whole tbDevices table.
            string stQuery = "SELECT * FROM tbDevice;";
            // Returns null if the query fails. Otherwise it returns every device row with all 40
            // columns.
            return ExecuteQuery(stQuery, ConnectionType.POLL, true);
        }

        /// <summary>
        /// Inserts a table of values into the database for a linearisation table record.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="values"></param>
        public static void WriteLinTableToDB(string name, short[] values)
        {
            // The column list holds name plus inp1 to inp32 and out1 to out32, 65 columns in all.
            // values must therefore hold exactly 64 shorts: entries 0 to 31 go to inp and 32 to 63
            // to out.
            string stQuery = "INSERT INTO tbLinTables (name, inp1, inp2, inp3, inp4, inp5, inp6, inp7, inp8, inp9, inp10, inp11, inp12, inp13, inp14, inp15, inp16, inp17, inp18, inp19, inp20, inp21, inp22, inp23, inp24, inp25, inp26, inp27, inp28, inp29, inp30, inp31, inp32, out1, out2, out3, out4, out5, out6, out7, out8, out9, out10, out11, out12, out13, out14, out15, out16, out17, out18, out19, out20, out21, out22, out23, out24, out25, out26, out27, out28, out29, out30, out31, out32) VALUES ('" + EscapeSql(name.ToString()) + "'";
            for (int i = 0; i < values.Length; i++)
                stQuery += ", " + values[i].ToString();

            stQuery += ");";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }
        /// <summary>
        /// Retrieve a list of all tables names in tbLinTables for form1 lin combobox.
        /// </summary>
        /// <returns>A string of all names.</returns>
        public static string[] GetTableNamesFromDB()
        {
            string stQuery = "SELECT name FROM tbLinTables;";           
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Returns one name per row in table order. An empty tbLinTables gives an empty array.
            string[] arrStRet = new string[(retTable.Rows.Count)];
            for (int i = 0; i < retTable.Rows.Count; i++)
                arrStRet[i] = retTable.Rows[i][0].ToString();

            return arrStRet;
        }

        /// <summary>
        /// Retrieves one linearisation table by the name property. Returns as short array. 
        /// </summary>
        /// <param name="stSelectedName"></param>
        /// <returns></returns>
        public static short[] GetLinTableFromDB(string stSelectedName)
        {
            // = compares case-sensitively in SQLite, so the name must match exactly. Only the
            // first matching row is used below.
            string stQuery = "SELECT * FROM tbLinTables where name = '" + EscapeSql(stSelectedName) + "';";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            short[] arrShRet = new short[(64)];
            // Copying starts at column 2, so tbLinTables must have two columns ahead of inp1.
            // Columns 2 to 65 fill the 64 slots, inp1 to inp32 then out1 to out32, as
            // WriteLinTableToDB writes them.
            for (int i = 2; i < retTable.Columns.Count; i++)
                arrShRet[i-2] = Convert.ToInt16(retTable.Rows[0][i].ToString());

            return arrShRet;
        }

        /// <summary>
        /// vr6 -- These next methods deal specifically with the display and retrieval of calibration data for infrared mode.
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        public static bool CheckSerialExistsInCalibTable(uint serial)
        {
            // Look up the serial in tbIMcalib.
            string stQuery = "SELECT * FROM tbIMcalib WHERE serial = '" + serial.ToString() + "';";
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Any number of matching rows gives true; zero rows gives false.
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }

        public static bool UpdateCalibDataForIM(uint IMserial, DataTable dt)
        {
            // dt supplies field names in column 0 and values in column 1, one row per field.
            // Example: rows (gain, 1.5) and (zero, 3) with serial 77 produce UPDATE tbIMcalib SET
            // 'gain' = '1.5', 'zero' = '3' WHERE serial = '77';
            string stQuery = "UPDATE tbIMcalib SET ";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string field = dt.Rows[i][0].ToString();
                string value = EscapeSql(dt.Rows[i][1].ToString());
                // SQLite reads a single-quoted name on the left of = in a SET list as a column
                // name. Only the values are escaped. An empty dt leaves nothing after SET, so the
                // statement fails and returns false.
                stQuery += "'" + field + "' = '" + value;
                stQuery += (i < (dt.Rows.Count - 1)) ? "', " : "'";
            }
            stQuery += " WHERE serial = '" + IMserial + "';";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static bool InsertCalibDataForIM(uint IMserial, DataTable dt)
        {
            // Builds the column list and the value list in two passes over the same rows, so both
            // keep the same order and length. Example: rows (gain, 1.5) and (zero, 3) with serial
            // 77 give INSERT INTO tbIMcalib ('serial', 'gain', 'zero') VALUES ('77', '1.5', '3');
            string stQuery = "INSERT INTO tbIMcalib ('serial', ";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stQuery += "'" + dt.Rows[i][0].ToString();
                stQuery += (i < (dt.Rows.Count - 1)) ? "', " : "'";
            }
            stQuery += ") VALUES ('" + IMserial + "', ";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stQuery += "'" + EscapeSql(dt.Rows[i][1].ToString());
                stQuery += (i < (dt.Rows.Count - 1)) ? "', " : "'";
            }
            stQuery += ");";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static DataTable GetCalibDataForIM(uint serial)
        {
            // Returns every matching row, possibly none, or null on failure. The field names are
            // the DataTable's column names.
            string stQuery = "SELECT * FROM tbIMcalib WHERE serial = '" + serial.ToString() + "';";
            return ExecuteQuery(stQuery, ConnectionType.POLL, true);
        }



        // Devices functions. 
        public static bool GetLastEnteredTimeInDB(string devID, ref DateTime dt)
        {
            try
            {
                // Get most recently logged entry sample tstamp as a julian double.
            string stQuery = "SELECT TimeStamp FROM " + QuoteIdentifier("tbData_" + devID) + " WHERE ID = (SELECT MAX(ID) FROM " + QuoteIdentifier("tbData_" + devID) + ")";
            // MAX(ID) picks the most recently inserted row, not the largest TimeStamp, so the
            // answer depends on the order in which the insert methods wrote rows.
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Convert it to a readable DateTime.
            double d = Convert.ToDouble(retTable.Rows[0][0]);
                // The stored value is the Julian day number from ConvertDateToJulian. ZedGraph's
                // XDate.JulianDayToXLDate turns it into an XDate, and its DateTime is returned.
                XDate xt = new XDate(XDate.JulianDayToXLDate(d));
                dt = xt.DateTime;
            return true;
        }
            catch (Exception ex)
            {                
                // A missing table, an empty table or an unparsable stamp all return false and
                // leave dt untouched.
                return false;
            }
        }

        public static bool checkIfDeviceExists(string ID)
        {
            // Count matching devices in tbDevice.
            string stQuery = "SELECT COUNT(*) FROM tbDevice WHERE pk_DeviceID = '" + EscapeSql(ID) + "';";
            // COUNT(*) yields one row whenever it succeeds, so the real test is whether the count
            // is above zero.
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            if (dt.Rows.Count > 0)
            {
                Int32 count = Convert.ToInt32(dt.Rows[0][0]);
                if (count > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        // First function to get full list of files for comboBoxTable.
        public static DataTable GetTablesList()
        {
            // In these LIKE patterns _ matches any single character, and case is ignored. The
            // table name is in column 1 of each row.
            return ExecuteQuery("SELECT * FROM sqlite_master WHERE type='table' AND (name LIKE 'tbData_%' OR name LIKE 'tbDataSD_%');", ConnectionType.POLL, true);
        }

        public static void InsertNewDeviceToDB(string id, string deviceName, string[] chanNames, string[] chanUnits)
        {
            // Escape single quotes in channel names and units.
            for (int i = 0; i < 16; i++)
            {
                // Quotes are doubled in the caller's own arrays, so chanNames and chanUnits come
                // back modified. Both need at least 16 non-null entries.
                chanNames[i] = chanNames[i].Replace("'", "''");
                chanUnits[i] = chanUnits[i].Replace("'", "''");

            }
            // LastReadRP is seeded with -1, so ReadRPFromDB returns -1 for a device that has never
            // stored a position; LastRPXDate stays NULL.
            string stQuery = "INSERT INTO tbDevice (pk_DeviceID, Device_Name, LastReadRP, ch1Name, ch2Name, ch3Name, ch4Name, ch5Name, ch6Name, ch7Name, ch8Name, ch9Name, ch10Name, ch11Name, ch12Name, ch13Name, ch14Name, ch15Name, ch16Name, ch1Unit, ch2Unit, ch3Unit, ch4Unit, ch5Unit, ch6Unit, ch7Unit, ch8Unit, ch9Unit, ch10Unit, ch11Unit, ch12Unit, ch13Unit, ch14Unit, ch15Unit, ch16Unit) VALUES('" + EscapeSql(id) + "', '" + EscapeSql(deviceName) + "', -1, ";
            for (int i = 0; i < 16; i++)
                stQuery += "'" + chanNames[i] + "', ";
            // Units 1 to 15 carry a trailing comma and the sixteenth closes the list. That gives 3
            // + 16 + 16 = 35 values for the 35 listed columns.
            for (int j = 0; j < 15; j++)
                stQuery += "'" + chanUnits[j] + "', ";
            stQuery += "'" + chanUnits[15] + "')";
            // A duplicate ID violates the UNIQUE constraint. The false result is discarded and the
            // existing row stays as it was.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void CreateNewTableWithDeviceID(string id)
        {
            // Create table and write big string insert statement.
            string stQuery = "CREATE TABLE " + QuoteIdentifier("tbData_" + id) + " (";
            // Same 19-column layout as CreateTempTable, under the quoted name tbData_<id> that
            // DoesDataTableExist and GetTablesList look for.
            stQuery += "[ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,";
            stQuery += "[TimeStamp] NVARCHAR(50) NULL,";
            stQuery += "[Trigger] NVARCHAR(50) NULL,";
            stQuery += "[V1] NVARCHAR(50) NULL,";
            stQuery += "[V2] NVARCHAR(50) NULL,";
            stQuery += "[V3] NVARCHAR(50) NULL,";
            stQuery += "[V4] NVARCHAR(50) NULL,";
            stQuery += "[V5] NVARCHAR(50) NULL,";
            stQuery += "[V6] NVARCHAR(50) NULL,";
            stQuery += "[V7] NVARCHAR(50) NULL,";
            stQuery += "[V8] NVARCHAR(50) NULL,";
            stQuery += "[V9] NVARCHAR(50) NULL,";
            stQuery += "[V10] NVARCHAR(50) NULL,";
            stQuery += "[V11] NVARCHAR(50) NULL,";
            stQuery += "[V12] NVARCHAR(50) NULL,";
            stQuery += "[V13] NVARCHAR(50) NULL,";
            stQuery += "[V14] NVARCHAR(50) NULL,";
            stQuery += "[V15] NVARCHAR(50) NULL,";
            stQuery += "[V16] NVARCHAR(50) NULL);";
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }
        /// <summary>
        /// Needed for export && graph title;
        /// </summary>
        /// <param name="devSerial"></param>
        /// <returns></returns>
        public static string GetMeterNameBySerial(string devSerial)
        {
            // Execute query.
            string stQuery = "SELECT Device_Name FROM tbDevice where pk_DeviceID = '" + EscapeSql(devSerial) + "'";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Returns an empty string both when the query fails and when no device has that ID.
            if (retTable == null || retTable.Rows.Count < 1)
                return "";
            else
                return retTable.Rows[0][0].ToString();
        }

        

        // Called on connection to meter. Will return the LastRP if it exists, otherwise -1;
        public static int ReadRPFromDB(string devSerial)
        {
            // Execute query.
            string stQuery = "SELECT LastReadRP FROM tbDevice WHERE pk_DeviceID = '" + EscapeSql(devSerial) + "';";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // A failed query gives -1. A successful query must find the device row, because
            // Rows[0] is read directly.
            if (retTable != null)
                return Convert.ToInt32(retTable.Rows[0][0].ToString());
            else
                return -1;
        }

        public static double ReadRPTimeFromDB(string devSerial)
        {
            // Execute query.
            string stQuery = "SELECT LastRPXDate FROM tbDevice WHERE pk_DeviceID = '" + EscapeSql(devSerial) + "';";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            return Convert.ToDouble(retTable.Rows[0][0].ToString());
        }
        /// <summary>
        /// Checks whether a data table exists for this device serial.
        /// </summary>
        /// <param name="devSerial"></param>
        /// <returns></returns>
        public static bool DoesDataTableExist(string devSerial)
        {
            // Get list of tables
            DataTable dt = GetTablesList();
            bool exists = false;
            // A failed listing counts as no table, so the insert methods then try to create it.
            if (dt != null)
            {
                // Run through the listed tables, comparing each name with this device's table.
                for (int i = 0; i < dt.Rows.Count ; i++)
                {
                    // Uses C# ==, which is exact and case-sensitive, unlike the LIKE that built
                    // the list.
                    if (dt.Rows[i][1].ToString() == "tbData_" + devSerial)
                    {
                        exists = true;
                    }                   
                }
            }
            return exists;
        }


        /// <summary>
        /// This function replaces the dl-ing of RP so only one transaction. Also mirrors a change made in the device in terms of ordering the samples saved.
        /// This was done for 7.7 where datetime comparisons needed to be made between samples, for both ST t8 and SD tables.
        /// </summary>
        /// <param name="devSerial"></param>
        /// <param name="tbl"></param>
        /// <returns></returns>
        public static int InsertDataToDatabaseBackwards(string devSerial, DataTable tbl)
        {
            // Create table if it doesn't exist.
            if (!DoesDataTableExist(devSerial))
                CreateNewTableWithDeviceID(devSerial);
            try
            {
                SQLiteTransaction trans;
                SQLiteCommand comm = new SQLiteCommand();
                // GetSqliteConnection swaps in a new connection object and leaves it closed, so
                // the Open just below starts from a known closed state.
                GetSqliteConnection();
                comm.Connection = connection;
                connection.Open();
                // One transaction covers every row, so all inserts are committed together at the
                // end. In SQLite that is far quicker than an implicit transaction per INSERT.
                trans = connection.BeginTransaction();
                comm.Transaction = trans;

                // Walks from the last row to the first, so the final row of tbl gets the lowest
                // new ID. Example: rows A, B and C are inserted as C, B, A, and MAX(ID) afterwards
                // points at A.
                for (int rg = tbl.Rows.Count - 1; rg >= 0 ; rg--)
                {
                    // skip is always false, so every row is inserted.
                    bool skip = false; 
                    if (!skip)
                    {
                        // tbl column 0 must hold a DateTime or text that Convert.ToDateTime
                        // accepts. Column 1 is the trigger and columns 2 to 17 are the sixteen
                        // values.
                        DateTime localTimeOfSample = Convert.ToDateTime(tbl.Rows[rg][0]);
                        // Seconds are the finest unit passed in, so any milliseconds in the sample
                        // time do not reach the stamp.
                        double stamp = DBMethods.ConvertDateToJulian(localTimeOfSample.Year,
                                                                      localTimeOfSample.Month,
                                                                      localTimeOfSample.Day,
                                                                      localTimeOfSample.Hour,
                                                                      localTimeOfSample.Minute,
                                                                      localTimeOfSample.Second);

                        string tr = EscapeSql(tbl.Rows[rg][1].ToString());
                        string[] val = new string[16];
                        for (int i = 0; i < 16; i++)
                            val[i] = EscapeSql(tbl.Rows[rg][i + 2].ToString());

                        // stamp goes inside quotes with its default double text. TimeStamp is a
                        // text-typed column, so that text is what is stored.
                        string stQuery = "INSERT INTO " + QuoteIdentifier("tbData_" + devSerial) + " (TimeStamp, Trigger, V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, V15, V16) VALUES ('" + stamp + "','" + tr + "', '";
                        for (int i = 0; i < 15; i++)
                            stQuery += val[i] + "', '";
                        stQuery += val[15] + "');";
                        // Each row gets a new command that replaces the previous one, always on
                        // the same connection and transaction.
                        comm = new SQLiteCommand();
                        comm.CommandText = stQuery;
                        comm.Connection = connection;
                        comm.Transaction = trans;
                        comm.ExecuteNonQuery();
                    }
                }
                // Commit, close and dispose happen only on the success path. The method returns 1
                // on success and -1 on any exception.
                trans.Commit();
                connection.Close();
                comm.Dispose();
            }
            catch (Exception ex)
            {                
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// Inserts downloaded samples for monitor mode. When the device's data table is created here,
        /// it becomes the source table (Statix.stSourceTableName).
        /// 
        /// This method creates its own connection and also has a crash handling mechanism.  
        /// </summary>
        /// <param name="devSerial"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static int monitorInsertDataToDatabase(string devSerial, DataTable table)
        {
            // Create table if it doesn't exist.
            if (!DoesDataTableExist(devSerial))
            {
                CreateNewTableWithDeviceID(devSerial);
                // The source table name is updated only when this call creates the table; if the
                // table already exists, Statix.stSourceTableName keeps its value.
                Statix.stSourceTableName = "tbData_" + devSerial;
            }

            // Insert list.
            // 1. Create command and transaction objects. These are local aws for this to work.
            SQLiteTransaction trans;
            SQLiteCommand comm = new SQLiteCommand();
            // As in InsertDataToDatabaseBackwards, a fresh connection is created, opened and given
            // a transaction. Because this happens before the try, a failure here reaches the
            // caller as an exception instead of -1.
            GetSqliteConnection();
            comm.Connection = connection;
            connection.Open();
            trans = connection.BeginTransaction();
            comm.Transaction = trans;
            // In a try-catch block to fail properly, if there's a db error.     
            try
            {
                // Rows are inserted in DataTable order, so IDs rise with the row index, the
                // opposite of InsertDataToDatabaseBackwards.
                for (int rg = 0; rg < table.Rows.Count; rg++)
                {
                    bool skip = false;
                    if (skip)
                    {
                    }
                    else
                    {
                        // Expects the same layout as the backwards variant: time in column 0,
                        // trigger in 1 and values in 2 to 17.
                        DateTime localTimeOfSample = Convert.ToDateTime(table.Rows[rg][0]);
                        double stamp = DBMethods.ConvertDateToJulian(localTimeOfSample.Year,
                                                                      localTimeOfSample.Month,
                                                                      localTimeOfSample.Day,
                                                                      localTimeOfSample.Hour,
                                                                      localTimeOfSample.Minute,
                                                                      localTimeOfSample.Second);

                        string tr = EscapeSql(table.Rows[rg][1].ToString());
                        string[] val = new string[16];
                        for (int i = 0; i < 16; i++)
                            val[i] = EscapeSql(table.Rows[rg][i + 2].ToString());

                        string stQuery = "INSERT INTO " + QuoteIdentifier("tbData_" + devSerial) + " (TimeStamp, Trigger, V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, V15, V16) VALUES ('" + stamp.ToString() + "','" + tr.ToString() + "', '";
                        for (int i = 0; i < 15; i++)
                            stQuery += val[i] + "', '";
                        stQuery += val[15] + "');";
                        comm = new SQLiteCommand();
                        comm.CommandText = stQuery;
                        comm.Connection = connection;
                        comm.Transaction = trans;
                        comm.ExecuteNonQuery();
                    }
                }
                trans.Commit();
                connection.Close();
                comm.Dispose();
                return 1;
            }
            // On failure.
            catch (Exception ex)
            {
                // Rollback discards every row of this batch, so a failed call leaves the data
                // table as it was. The connection is then closed and -1 returned.
                trans.Rollback();
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
                comm.Dispose();
                return -1;
            }
        }

        public static void WriteRPtoDatabaseWithXDate(string deviceID, int RP, double xd)
        {
            // An empty deviceID writes nothing. Any other ID updates only its own tbDevice row,
            // and an unknown ID matches no row.
            if (deviceID != "")
            {
                // RP and xd go in unquoted as numbers, so LastReadRP and LastRPXDate are stored
                // numerically for ReadRPFromDB and ReadRPTimeFromDB.
                string stQuery = "UPDATE tbDevice SET LastReadRP = " + RP + ", LastRPXDate = " + xd.ToString() + " WHERE pk_DeviceID = '" + EscapeSql(deviceID) + "';";
                ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
            }
        }        

        // Code to convert DateTime into Julian Double for sqlite.
        public static double ConvertDateToJulian(int y, int m, int d, int h, int mn, int s)
        {
            double yPrime, monthPrime;
            // January and February are counted as months 13 and 14 of the previous year. Example:
            // for (2000, 1, 1, 12, 0, 0), m is 1, so yPrime is 1999 and monthPrime is 14.
            if (m > 2)
            {
                yPrime = y;
                monthPrime = m + 1;
            }
            else
            {
                yPrime = y - 1;
                monthPrime = m + 13;
            }

            // Continuing the example: floor(365.25 * 1999) = 730134 and floor(30.6001 * 14) = 428.
            // Adding day 1 and 1720995 gives midVar 2451558.
            double midVar = Math.Floor(Math.Floor(365.25 * yPrime)) + Math.Floor(30.6001 * monthPrime) + d + 1720995;
            int checkVar = 15 + 31 * (10 + 12 * 1582);

            // d + 31 * (m + 12 * y) orders dates as one number. For the example it is 744032,
            // above checkVar 588829, so A = floor(19.99) = 19 and midVar gains 2 - 19 +
            // floor(4.75) = -13, giving 2451545. Lower values skip this step.
            if ((d + 31 * (m + 12 * y)) >= checkVar)
            {
                double A = Math.Floor(0.01 * yPrime);
                midVar += (2 - A + Math.Floor(0.25 * A));
            }

            // The hour is shifted back half a day. At 12:00 fracOfDay is 0 and the example stays
            // at 2451545. At 06:00 it is -0.25, which becomes 0.75 with midVar one lower, giving
            // 2451544.75.
            double fracOfDay = ((h/24.0) - 0.5);
            if (fracOfDay < 0)
            {
                fracOfDay += 1;
                midVar -= 1;
            }
            // Minutes and seconds add their share of a day; for example, 30 minutes adds 30 / 60 /
            // 24, about 0.0208333.
            double decDay = fracOfDay + ((mn + (s/60.0))/60.0)/24.0;

            double JD = (midVar + decDay);
            // Scaling by 100000 and rounding keeps five decimal places, about 0.86 seconds of
            // resolution. Example: 2451545.0208333 becomes 2451545.02083. A fractional part of
            // exactly 0.5 rounds down, because the test is a strict greater-than.
            JD *= 100000;
            double roundedJD = Math.Floor(JD);
            if (JD - roundedJD > 0.5)
                roundedJD++;

            roundedJD /= 100000;
            return roundedJD;
        }

        public static string[] GetChannelNamesFromDB(string id)
        {
            // Slots stay null when the query fails or the device is missing, because the catch
            // swallows the error and the array is returned as created.
            string[] channelNames = new string[16];
            try
            {
                // Execute query.
            string stQuery = "SELECT * FROM tbDevice WHERE pk_DeviceID = '" + EscapeSql(id) + "';";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Column i + 4 maps to ch1Name through ch16Name in CreateDeviceTable's column order,
            // so adding a column before them would shift every name.
            for (int i = 0; i < 16; i++)
                channelNames[i] = retTable.Rows[0][i + 4].ToString();
        }
            catch (Exception ex)
            {
                
            }
            // ExecuteQuery has already closed the connection, and closing a closed ADO.NET
            // connection does nothing.
            connection.Close();
            return channelNames; 
        }

        public static bool UpdateChannelNamesInDB(string id, string[] chanNames)
        {
            // Doubles quotes in the caller's array in place before the UPDATE is built.
            for (int i = 0; i < 16; i++)
                chanNames[i] = chanNames[i].Replace("'", "''");

            string stQuery = "UPDATE tbDevice SET ";
            // Column names are single-quoted, which SQLite accepts as names in a SET list. Only
            // the row whose pk_DeviceID matches changes.
            stQuery += "'ch1Name' = '" + chanNames[0] + "', ";
            stQuery += "'ch2Name' = '" + chanNames[1] + "', ";
            stQuery += "'ch3Name' = '" + chanNames[2] + "', ";
            stQuery += "'ch4Name' = '" + chanNames[3] + "', ";
            stQuery += "'ch5Name' = '" + chanNames[4] + "', ";
            stQuery += "'ch6Name' = '" + chanNames[5] + "', ";
            stQuery += "'ch7Name' = '" + chanNames[6] + "', ";
            stQuery += "'ch8Name' = '" + chanNames[7] + "', ";
            stQuery += "'ch9Name' = '" + chanNames[8] + "', ";
            stQuery += "'ch10Name' = '" + chanNames[9] + "', ";
            stQuery += "'ch11Name' = '" + chanNames[10] + "', ";
            stQuery += "'ch12Name' = '" + chanNames[11] + "', ";
            stQuery += "'ch13Name' = '" + chanNames[12] + "', ";
            stQuery += "'ch14Name' = '" + chanNames[13] + "', ";
            stQuery += "'ch15Name' = '" + chanNames[14] + "', ";
            stQuery += "'ch16Name' = '" + chanNames[15] + "'  ";
            stQuery += "WHERE pk_DeviceID = '" + EscapeSql(id) + "';";

            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true); 
        }

        public static string[] GetChannelUnitsFromDB(string id)
        {
            string[] channelUnits = new string[16];
            try
            {
                // Execute query.
                string stQuery = "SELECT * FROM tbDevice WHERE pk_DeviceID = '" + EscapeSql(id) + "';";
                DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
                // Units start at column 20, straight after the sixteen name columns; on failure
                // the slots stay null.
                for (int i = 0; i < 16; i++)
                    channelUnits[i] = retTable.Rows[0][i + 20].ToString();
            }
            catch (Exception ex)
            {
                
            }
            connection.Close();
            return channelUnits;
        }

        public static bool UpdateChannelUnitsInDB(string devID, string[] chanUnits)
        {
            // Doubles quotes in the caller's array in place, as UpdateChannelNamesInDB does with
            // names.
            for (int i = 0; i < 16; i++)
                chanUnits[i] = chanUnits[i].Replace("'", "''");

            string stQuery = "UPDATE tbDevice SET ";
            stQuery += "'ch1Unit' = '" + chanUnits[0] + "', ";
            stQuery += "'ch2Unit' = '" + chanUnits[1] + "', ";
            stQuery += "'ch3Unit' = '" + chanUnits[2] + "', ";
            stQuery += "'ch4Unit' = '" + chanUnits[3] + "', ";
            stQuery += "'ch5Unit' = '" + chanUnits[4] + "', ";
            stQuery += "'ch6Unit' = '" + chanUnits[5] + "', ";
            stQuery += "'ch7Unit' = '" + chanUnits[6] + "', ";
            stQuery += "'ch8Unit' = '" + chanUnits[7] + "', ";
            stQuery += "'ch9Unit' = '" + chanUnits[8] + "', ";
            stQuery += "'ch10Unit' = '" + chanUnits[9] + "', ";
            stQuery += "'ch11Unit' = '" + chanUnits[10] + "', ";
            stQuery += "'ch12Unit' = '" + chanUnits[11] + "', ";
            stQuery += "'ch13Unit' = '" + chanUnits[12] + "', ";
            stQuery += "'ch14Unit' = '" + chanUnits[13] + "', ";
            stQuery += "'ch15Unit' = '" + chanUnits[14] + "', ";
            stQuery += "'ch16Unit' = '" + chanUnits[15] + "'  ";
            stQuery += "WHERE pk_DeviceID = '" + EscapeSql(devID) + "';";

            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true); 
        }

        public static void GetPrefUIFromDB(ref bool[] arrBoolPrefMainChannels, ref bool[] arrBoolPrefSubChannels)
        {
            // Execute query. 
            string stQuery = "SELECT PrefUI FROM tbGraphSett;";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Single quotes in the stored text are turned into spaces and trimmed away, so a value
            // stored with surrounding quotes still parses.
            string stResult = (retTable.Rows[0][0].ToString()).Replace('\'', ' ').Trim();
            UInt32 value = Convert.ToUInt32(stResult);
            // BitConverter follows machine byte order, and BitArray numbers bits from the lowest
            // bit of byte 0. On a little-endian machine rb[0] is bit 0 of the number and rb[31] is
            // bit 31.
            byte[] intBytes = BitConverter.GetBytes(value);
            BitArray rb = new BitArray(intBytes);
            BitArray rbCopy = new BitArray(rb.Length);
            // After the reversal, index 0 is the most significant bit. Main channels come from the
            // upper 16 bits and sub channels from the lower 16. Example: 2147483649 (0x80000001)
            // sets only main[0] and sub[15].
            for (int ib = 0; ib < rb.Length; ib++)
                rbCopy[ib] = rb[(rb.Length - 1) - ib];
            rb = rbCopy;
            // Both ref arrays must already hold 16 entries; they are filled in place and not
            // reallocated.
            for (int i = 0; i < 16; i++)
                arrBoolPrefMainChannels[i] = rb[i];

            for (int j = 0; j < 16; j++)
                arrBoolPrefSubChannels[j] = rb[j + 16]; 

        }

        public static void UpdatePrefUI(bool[] arrBoolPrefMainChannels, bool[] arrBoolPrefSubChannels)
        {
            // Main channels fill bits 0 to 15 and sub channels 16 to 31, before the same reversal
            // GetPrefUIFromDB applies. Example: all main on and all sub off gives 4294901760
            // (0xFFFF0000) on a little-endian machine.
            BitArray bits = new BitArray(32);
            for (int i = 0; i < 16; i++)
                bits[i] = arrBoolPrefMainChannels[i];

            for (int j = 0; j < 16; j++)
                bits[j + 16] = arrBoolPrefSubChannels[j];

            // Reversing here undoes the reversal on the read side, so UpdatePrefUI and
            // GetPrefUIFromDB round-trip.
            BitArray rbCopy = new BitArray(bits.Length);
            for (int ib = 0; ib < bits.Length; ib++)
                rbCopy[ib] = bits[(bits.Length - 1) - ib];
            bits = rbCopy;

            byte[] byt = new byte[4];
            // CopyTo packs bit 0 into the lowest bit of byte 0, the inverse of building a BitArray
            // from bytes.
            bits.CopyTo(byt, 0);
            uint val = BitConverter.ToUInt32(byt, 0);
            
            // Execute query.
            string stQuery = "UPDATE tbGraphSett SET " + "'PrefUI' = '" + val + "';";
            // The mask is stored as decimal text on every tbGraphSett row, matching the
            // Convert.ToUInt32 parse on the read side.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static void WriteShowCursorToDB(int val)
        {
            // Execute query.
            string stQuery = "UPDATE tbGraphSett SET ShowCursor = '" + val + "';";
            // val is written into ShowCursor on every tbGraphSett row.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }        

        // Generic db write functions.
        public static void GenericUpdate(string tblName, string columnName, string stVal)
        {
            // Execute query.
            string stQuery = "UPDATE " + tblName + " SET " + "'" + columnName + "' = '" + stVal + "';";
            // Affects every row of tblName. columnName is single-quoted as a column name and stVal
            // is inserted as given, so a stVal containing a single quote must already be escaped.
            ExecuteNonQuery(stQuery, ConnectionType.POLL, true); 
        }

        public static bool GenericSelect(string tblName, string columnName, ref string stVal)
        {          
            // Execute query.
            string stQuery = "SELECT " + columnName + " FROM " + tblName;            
            // Only the first row is read, so the table must hold a row. A null result, meaning the
            // query failed, returns false.
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            if (dt != null)
            {
                stVal = dt.Rows[0][0].ToString();
                return true;
            }
            else
                return false; 
        }

        public static bool GenericDBread(string sqlQuery, ref DataTable dt, params SQLiteParameter[] parameters)
        {
            // ExecuteQuery binds these parameters to the POLL command, so sqlQuery can use
            // placeholders such as @name that match the SQLiteParameter names.
            dt = ExecuteQuery(sqlQuery, ConnectionType.POLL, true, parameters);
            if (dt == null)
                return false;
            else
                return true; 
        }

        public static bool GenericNonQuery(string sqlStatement, params SQLiteParameter[] parameters)
        {
            // Runs one statement with the given parameters in its own committed transaction; false
            // means SQLite rejected it.
            return ExecuteNonQuery(sqlStatement, ConnectionType.POLL, true, parameters);
        }

        // Used at device connect to tune up counter and totalier reset values.
        // Now in TBconfigsett
        public static bool GetCounterAndTotResets(ref int[] counterTotResets)
        {
            string stQuery = "SELECT CounterReset, TotReset FROM tbConfigSett;";
            DataTable retTable = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            
            // Replaces the caller's array with a new two-element array, CounterReset first and
            // TotReset second. The method returns true whenever it returns at all, because a
            // failure surfaces as an exception.
            counterTotResets = new int[]{Convert.ToInt32(retTable.Rows[0][0].ToString()), 
                                         Convert.ToInt32(retTable.Rows[0][1].ToString())};
            return true;
        }

        public static bool SaveCounterResetValueToDatabase(decimal counterResetValue)
        {
            // decimal.ToString keeps the scale, so 12.50 becomes '12.50'. INTEGER affinity stores
            // a value with a non-zero fraction as REAL rather than truncating it.
            string stQuery = "UPDATE tbConfigSett SET CounterReset = '" + counterResetValue.ToString() + "';";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static bool SaveTotalizerResetValueToDatabase(decimal totResetValue)
        {
            string stQuery = "UPDATE tbConfigSett SET TotReset = '" + totResetValue.ToString() + "';";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        /// <summary>
        /// This is the method used to represent data in the dataGridView with only one insert.
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <param name="dtReturn"></param>
        /// <returns></returns>
        public static bool GetFullRangeForDGV(string sqlQuery, ref DataTable dtReturn)
        {
            try
            {
                DataSet ds = new DataSet();
                // Uses the VIEW_DATA pair. It stays in place after this call so GetPageRangeForDGV
                // can re-run the same query page by page.
                SetDataObjects(sqlQuery, ConnectionType.VIEW_DATA);
                // Open is called unconditionally, so the connection must be closed on entry, as
                // the other helpers leave it. Opening one that is already open throws and ends in
                // the catch.
                connection.Open();
                adapterViewData.Fill(ds);
                dtReturn = ds.Tables[0];
                if (dtReturn.Rows.Count > 0)
                {
                    string str = "";
                    for (int i = 0; i < dtReturn.Columns.Count; i++)
                    {
                        str += "col[" + i + "]: " + dtReturn.Rows[0][i].ToString() + ", ";
                    }
                }
                // Do this after the whole table is there, so as to not contaminate the timestamp sorting in the sqlite execution.
                for (int i = 0; i < dtReturn.Rows.Count; i++)
                {
                    // Column 1 of every result row must be text that Convert.ToDateTime parses. It
                    // is rewritten in place as HH:mm:ss, three spaces, then the short date of the
                    // current culture.
                    DateTime holdDT = Convert.ToDateTime(dtReturn.Rows[i][1].ToString());
                    dtReturn.Rows[i][1] = holdDT.ToString("HH:mm:ss") + "   " + holdDT.Date.ToShortDateString();
                }
                return true;
            }
            catch (Exception ex)
            {              
                // Every failure, whether a bad query, a parse error or a real memory shortage,
                // reaches the caller as OutOfMemoryException with the same message.
                throw new OutOfMemoryException("Out of memory");
            }
            finally
            {
                // Close conn after execution.
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
            } 
        }

        /// <summary>
        /// This is used by frmViewAll to get a page at a time with a paging mechanism to handle very large tbData sizes.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="dtReturn"></param>
        /// <param name="startRecord"></param>
        /// <param name="numOfRecords"></param>
        /// <returns></returns>
        public static bool GetPageRangeForDGV(string tableName, ref DataTable dtReturn, int startRecord, int numOfRecords)
        {            
            try
            {
                DataSet ds = new DataSet();                
                // There is no SetDataObjects call here. The page comes from whichever VIEW_DATA
                // adapter was last created, and tableName only names the result table inside the
                // DataSet.
                connection.Open();
                // The adapter re-runs its query, skips startRecord rows and keeps at most
                // numOfRecords. Example: startRecord 200 and numOfRecords 100 return zero-based
                // rows 200 to 299, or fewer at the end of the data.
                adapterViewData.Fill(ds, startRecord, numOfRecords, tableName);
                dtReturn = ds.Tables[tableName];

                // Do this after the whole table is there, so as to not contaminate the timestamp sorting in the sqlite execution.
                for (int i = 0; i < dtReturn.Rows.Count; i++)
                {
                    DateTime holdDT = Convert.ToDateTime(dtReturn.Rows[i][1].ToString());
                    // Column 2 is appended after a dot, left-padded to two characters. A value of
                    // 5 after 14:05:09 shows as 14:05:09.05, then three spaces and the short date.
                    dtReturn.Rows[i][1] = holdDT.ToString("HH:mm:ss") + "." + dtReturn.Rows[i][2].ToString().PadLeft(2, '0') + "   " + holdDT.Date.ToShortDateString();
                }
                return true;
            }
            catch (Exception ex)
            {                
                // Unlike GetFullRangeForDGV, failures here return false instead of throwing.
                return false;
            }
            finally
            {
                // Close conn after execution.
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
            } 
        }

        public static bool DoesCalibTableExist(string stMeter)
        {
            // Matches tbCalib_<stMeter> with LIKE, so case is ignored and any _ or % in stMeter
            // acts as a wildcard.
            string stSelectTableQuery = "SELECT * FROM sqlite_master WHERE type='table' AND name LIKE 'tbCalib_" + stMeter + "';";
            DataTable retTable = ExecuteQuery(stSelectTableQuery, ConnectionType.POLL, true);
            if (retTable.Rows.Count > 0)
                return true;
            else return false;
        }

        public static bool CreateCalibTable(string stMeter, List<string[]> regInfo)
        {
            // regInfo needs at least one entry, and element 2 of each entry is the column name.
            // Example: entries whose [2] are Gain and Zero, with stMeter M, give CREATE TABLE
            // [tbCalib_M] ([serial] NVARCHAR(30) UNIQUE NOT NULL, [Gain] NVARCHAR(30) NULL,[Zero]
            // NVARCHAR(30) NULL);
            string stQuery = "CREATE TABLE [tbCalib_" + stMeter + "] (";
            // serial comes first and is UNIQUE. ReadCalibData relies on this by skipping column 0,
            // and InsertCalibData fails for a serial that is already stored.
            stQuery += "[serial] NVARCHAR(30) UNIQUE NOT NULL, ";
            for (int i = 0; i < regInfo.Count - 1; i++)
            {
                stQuery += "[" + regInfo[i][2].ToString() + "] NVARCHAR(30) NULL,";
            }
            stQuery += "[" + regInfo[regInfo.Count - 1][2].ToString() + "] NVARCHAR(30) NULL);";            
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }

        public static bool CheckColumnsExistElseCreateThem(string stMeter, List<string[]> regInfo)
        {
            string stQuery = "SELECT * FROM tbCalib_" + stMeter + ";";
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // Reads the whole table to learn its columns. A failed read, for example when
            // tbCalib_<stMeter> is missing, returns false without adding anything.
            if (dt == null)
                return false;
            else
            {
                List<string> colNames = new List<string>();
                for (int col = 0; col < dt.Columns.Count; col++)
                    colNames.Add(dt.Columns[col].ColumnName);

                List<string> colsToAdd = new List<string>(); 
                // Collects the names from regInfo[x][2] that are not yet columns, comparing with
                // == so the match is exact and case-sensitive. Example: existing columns serial
                // and Gain, with names Gain and Span in regInfo, give colsToAdd = [Span].
                for (int x = 0; x < regInfo.Count; x++)
                {
                    string colName = regInfo[x][2].ToString();

                    bool isColAlready = false;
                    foreach(var col in colNames)
                    {
                        if(col == colName)
                        {
                            isColAlready = true;
                            break;
                        }
                    }
                    if(!isColAlready)
                        colsToAdd.Add(colName);
                }
              
                foreach(var col in colsToAdd)
                {
                    // Each missing column is appended at the end by its own ALTER TABLE, so
                    // existing rows get NULL there and columns already added stay even if a later
                    // one fails.
                    string stUpdate =  "ALTER TABLE 'tbCalib_" + stMeter + "' ADD COLUMN " + "'" + col + "' NVARCHAR(30) NULL;";
                    // Stop at the first column that fails to be added.
                    if (!ExecuteNonQuery(stUpdate, ConnectionType.POLL, true))
                        return false;
                }
                return true;
            }

        }

        public static bool DoesSerialExistInCalibTable(string stMeter, string stSerial)
        {
            string stQuery = "SELECT * FROM tbCalib_" + stMeter + " WHERE serial = '" + EscapeSql(stSerial) + "';";
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }

        public static bool InsertCalibData(string stMeter, string stSerial, DataTable dtCalibData)
        {
            // Same two-pass build as InsertCalibDataForIM: column 0 of dtCalibData holds field
            // names and column 1 values, with the serial put first in both lists. A serial already
            // stored violates UNIQUE, so UpdateCalibData is the path for existing rows.
            string stQuery = "INSERT INTO tbCalib_" + stMeter + " ('serial', ";
            for (int i = 0; i < dtCalibData.Rows.Count; i++)
            {
                stQuery += "'" + dtCalibData.Rows[i][0].ToString();
                stQuery += (i < (dtCalibData.Rows.Count - 1)) ? "', " : "'";
            }
            stQuery += ") VALUES ('" + EscapeSql(stSerial) + "', ";
            for (int i = 0; i < dtCalibData.Rows.Count; i++)
            {
                stQuery += "'" + EscapeSql(dtCalibData.Rows[i][1].ToString());
                stQuery += (i < (dtCalibData.Rows.Count - 1)) ? "', " : "'";
            }
            stQuery += ");";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true); 
        }

        public static bool UpdateCalibData(string stMeter, string stSerial, DataTable dtCalibData)
        {
            // Builds 'field' = 'value' pairs from the same name/value rows. An empty dtCalibData
            // leaves the SET list empty and the statement fails.
            string stQuery = "UPDATE tbCalib_" + stMeter + " SET ";
            for (int i = 0; i < dtCalibData.Rows.Count; i++)
            {
                string field = dtCalibData.Rows[i][0].ToString();
                string value = EscapeSql(dtCalibData.Rows[i][1].ToString());
                stQuery += "'" + field + "' = '" + value;
                stQuery += (i < (dtCalibData.Rows.Count - 1)) ? "', " : "'";
            }
            stQuery += " WHERE serial = '" + EscapeSql(stSerial) + "';";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true); 
        }

        public static bool ReadCalibData(string stMeter, string stSerial, ref List<string[]> listData)
        {
            string stQuery = "SELECT * FROM tbCalib_" + stMeter + " WHERE serial = '" + EscapeSql(stSerial) + "';";
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true); 
            // If nothing found.
            if (dt == null || dt.Rows.Count < 1 || dt.Columns.Count < 2)
            {
                // Returns false when the query fails, when no row matches, or when the table has
                // only the serial column.
                return false;
            }
            else
            {
                listData  = new List<string[]>(); 
                // Starts at column 1 to skip serial, giving name/value pairs in the shape
                // InsertCalibData and UpdateCalibData take. Example: columns serial, Gain and Span
                // holding 77, 1.5 and NULL give [Gain, 1.5] and [Span, ''].
                for (int i = 1; i < dt.Columns.Count; i++)
                {
                    listData.Add(new string[]{dt.Columns[i].ColumnName.ToString(), dt.Rows[0][i].ToString()});
                }
                return true;
            }
        }

        /// <summary>
        /// This method is used to clone a source table into a temp table, sorting on the way, to display a selection from the full set on the frmViewAll table.
        /// </summary>
        /// <param name="sourceTbl"></param>
        /// <param name="destTbl"></param>
        /// <returns></returns>
        public static bool CloneTableSortingByTimeStamp(string sourceTbl, string destTbl)
        {
            // Use the concatenation from top to tail which is much quicker than selecting where id = x.
            string stQuery = "INSERT INTO " + destTbl + " (TimeStamp,Trigger,";
            // The loops emit V1 to V15, each followed by a comma, and V16 closes each list. ID is
            // left out, so destTbl assigns fresh AUTOINCREMENT IDs in the order the rows arrive.
            for (int i = 1; i < 16; i++)
                stQuery += "V" + i + (",");
            stQuery += "V16) SELECT TimeStamp,Trigger,";
            for (int i = 1; i < 16; i++)
                stQuery += "V" + i + (",");
            // Rows are read from sourceTbl in ascending TimeStamp order and inserted in that
            // order, so destTbl's IDs follow the sorted sequence.
            stQuery += "V16 FROM " + sourceTbl + " ORDER BY TimeStamp ASC;";

            // Runs as a single INSERT ... SELECT statement, so the whole copy is committed
            // together or not at all.
            return DBMethods.GenericNonQuery(stQuery);
        }
        /// <summary>
        /// Try and get bulk write to the tbTemp table to be quicker.
        /// This function inserts all new samples from tbDL to the tbTemp display
        /// table as the underlying source of the main graph.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool InsertDTintoDisplaySourceTbl(DataTable dt)
        {
            // Code lifted from monitorInsertDataToDatabase();
            SQLiteTransaction trans;
            SQLiteCommand comm = new SQLiteCommand();
            GetSqliteConnection();
            comm.Connection = connection;
            // As in monitorInsertDataToDatabase, the connection is recreated, opened and given a
            // transaction before the try block.
            connection.Open();
            trans = connection.BeginTransaction();
            comm.Transaction = trans;

            try
            {
                for (int rg = 0; rg < dt.Rows.Count; rg++)
                {
                    DateTime TimeOfSample = Convert.ToDateTime(dt.Rows[rg][0]);
                    double stamp = DBMethods.ConvertDateToJulian(TimeOfSample.Year,
                                                                  TimeOfSample.Month,
                                                                  TimeOfSample.Day,
                                                                  TimeOfSample.Hour,
                                                                  TimeOfSample.Minute,
                                                                  TimeOfSample.Second);

                    string tr = EscapeSql(dt.Rows[rg][1].ToString());
                    string[] val = new string[16];
                    for (int i = 0; i < 16; i++)
                        val[i] = EscapeSql(dt.Rows[rg][i + 2].ToString());

                    // The target is whatever Statix.stTempTableName names at call time, inserted
                    // unquoted. It must have the TimeStamp, Trigger and V1 to V16 columns, as a
                    // table from CreateTempTable has.
                    string stQuery = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp, Trigger, V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, V15, V16) VALUES ('" + stamp.ToString() + "','" + tr.ToString() + "', '";
                    for (int i = 0; i < 15; i++)
                        stQuery += val[i] + "', '";
                    stQuery += val[15] + "');";
                    comm = new SQLiteCommand();
                    comm.CommandText = stQuery;
                    comm.Connection = connection;
                    comm.Transaction = trans;
                    comm.ExecuteNonQuery();
                }
                trans.Commit();
                connection.Close();
                comm.Dispose();
                return true;
            }
            // On failure.
            catch (Exception ex)
            {
                // Rollback removes every row of this batch, so a failed load leaves nothing
                // partial in the display table.
                trans.Rollback();
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
                comm.Dispose();
                return false;
            }
        }

        // ==================================================================================================
        // ==================================================================================================

        /// <summary>
        /// This follows the pattern of (Display) Prev range selection. Chooses where to begin and 
        /// from when.
        /// </summary>
        /// <param name="devSerial"></param>
        /// <param name="isViewPrev"></param>
        /// <param name="viewPrevVal"></param>
        /// <param name="viewPrevInd"></param>
        /// <param name="viewFromDT"></param>
        /// <returns></returns>
        public static bool GetDBrange_From(string devSerial, 
                                            ref bool isViewPrev, 
                                            ref int viewPrevVal, 
                                            ref int viewPrevInd, 
                                            ref DateTime viewFromDT)
        {
            // The serial is escaped once here and then spliced into the query.
            devSerial = EscapeSql(devSerial);
            // Execute query.
            string stQuery = "SELECT isViewPrev, viewPrevVal, viewPrevInd, viewFromDT FROM tbDevice WHERE pk_DeviceID = '" + 
                devSerial + "';"; 
            
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // If nothing found.
            if (dt == null || dt.Rows.Count < 1)
            {
                return false;
            }
            else
            {
                // Returns false when isViewPrev was never saved, or when viewPrevVal and
                // viewPrevInd are both missing. NULL cells read as empty strings.
                try
                {
                    // If is was written to db then it should be not null.
                    if (dt.Rows[0][0].ToString() == "" ||
                        (dt.Rows[0][1].ToString() == "" && dt.Rows[0][2].ToString() == ""))
                            return false;

                    // Only the text 1 counts as true; 0 or any other value gives false.
                    isViewPrev = (dt.Rows[0][0].ToString() == "1" ? 1 : 0) == 1;
                    // Each ref argument keeps its incoming value when its column is empty, so
                    // values the caller preset survive.
                    if (dt.Rows[0][1].ToString() != "")
                        viewPrevVal = Convert.ToInt32(dt.Rows[0][1]);
                    if (dt.Rows[0][2].ToString() != "")
                        viewPrevInd = Convert.ToInt32(dt.Rows[0][2]);
                    // Parsed with the current culture, matching the DateTime.ToString text that
                    // SaveDBrange_From writes.
                    if (dt.Rows[0][3].ToString() != "")
                        viewFromDT = Convert.ToDateTime(dt.Rows[0][3]);
                }
                catch (Exception ex)
                {
                    // A value that does not convert returns false. Ref arguments assigned before
                    // the failing one keep their new values.
                    return false; 
                }
                return true;
            }
        }

        public static bool SaveDBrange_From(string devSerial, 
                                            bool isViewPrev, 
                                            int viewPrevVal, 
                                            int viewPrevInd, 
                                            DateTime viewFromDT)
        {
            int tmpisViewPrev = isViewPrev ? 1 : 0;
            devSerial = EscapeSql(devSerial);

            // Execute query.
            string stQuery = "UPDATE tbDevice SET " +
            "isViewPrev = '" + tmpisViewPrev + "', " +
            "viewPrevVal = '" + viewPrevVal + "', " +
            "viewPrevInd = '" + viewPrevInd + "', " +
            "viewFromDT = '" + viewFromDT.ToString() + "' " +
            "WHERE pk_DeviceID = '" + devSerial + "';";            
            // Only the matching device row changes. The date is written as DateTime.ToString()
            // text in the current culture, which GetDBrange_From parses back with
            // Convert.ToDateTime.
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true); 
        }


        public static bool GetToAndFrom_DBranges(string tblName, ref DateTime dtFrom, ref DateTime dtTo)
        {
            // Execute query.
            string stQuery = "SELECT * FROM tbDBranges WHERE dbName = '" + tblName + "';";
            // tblName is spliced in without escaping. dtFrom and dtTo come from columns 1 and 2,
            // after dbName in column 0.
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // If nothing found.
            if (dt == null || dt.Rows.Count < 1)
            {
                return false;
            }
            else
            {
                try
                {
                    dtFrom = Convert.ToDateTime(dt.Rows[0][1]);
                    dtTo = Convert.ToDateTime(dt.Rows[0][2]);
                }
                catch (Exception ex)
                {
                    // An unparsable or NULL date returns false. dtFrom may already have been set
                    // if only dtTo fails.
                    return false; 
                }
                return true;
            }
        }

        public static bool SaveToAndFrom_DBranges(string tblName, DateTime dtFrom, DateTime dtTo)
        {
            // Execute query.
            string stQuery = "SELECT * FROM tbDBranges where dbName = '" + tblName + "';";
            // A select-then-write upsert that keeps one row per dbName, as long as every write to
            // tbDBranges goes through this method.
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            
            string retStr = "";
                // Update if found, otherwise insert.
            if (dt != null && dt.Rows.Count >= 1)                
                retStr = "UPDATE tbDBranges SET dtFrom = '" + dtFrom + "', dtTo = '" + dtTo + "' WHERE dbName = '" + tblName + "';";
            else                            
                retStr = "INSERT INTO tbDBranges (dbName, dtFrom, dtTo) VALUES ('" + tblName + "','" + dtFrom + "','" + dtTo + "');";

            // The DateTimes are concatenated in their default ToString form, the same text
            // GetToAndFrom_DBranges parses.
            return ExecuteNonQuery(retStr, ConnectionType.POLL, true);
        }

        public static bool SaveCertificateDetails(CertificateDetails certDets)
        {
            // See if tbCertInfo has a row yet
            string stQuery = "SELECT * FROM tbCertInfo;";
            // tbCertInfo is handled as a single-row table. The UPDATE has no WHERE clause and
            // rewrites every row, and a row is inserted only when none exists.
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);

            string retStr = "";
            // Update if found, otherwise insert.
            if (dt != null && dt.Rows.Count >= 1)
                retStr = "UPDATE tbCertInfo SET " +
                                               "custName = '" + EscapeSql(certDets.custName) + "', " +
                                               "custPh = '" + EscapeSql(certDets.custPh) + "', " +
                                               "custContact = '" + EscapeSql(certDets.custContact) + "', " +
                                               "custPO = '" + EscapeSql(certDets.custPO) + "', " +
                                               "distName = '" + EscapeSql(certDets.distName) + "', " +
                                               "distPh = '" + EscapeSql(certDets.distPh) + "', " +
                                               "distContact = '" + EscapeSql(certDets.distContact) + "', " +
                                               "distInvoice = '" + EscapeSql(certDets.distInv) + "';";
            else
                retStr = "INSERT INTO tbCertInfo (custName, custPh, custContact, custPO, distName, distPh, distContact, distInvoice)" +
                            " VALUES ('" + EscapeSql(certDets.custName) + "', " +
                                     "'" + EscapeSql(certDets.custPh) + "', " +
                                     "'" + EscapeSql(certDets.custContact) + "', " +
                                     "'" + EscapeSql(certDets.custPO) + "', " +
                                     "'" + EscapeSql(certDets.distName) + "', " +
                                     "'" + EscapeSql(certDets.distPh) + "', " +
                                     "'" + EscapeSql(certDets.distContact) + "', " +
                                     "'" + EscapeSql(certDets.distInv) + "');";

            return ExecuteNonQuery(retStr, ConnectionType.POLL, true);
        }

        public static bool GetCertificateDetails(ref CertificateDetails certDets)
        {
            // Execute query.
            string stQuery = "SELECT * FROM tbCertInfo;";
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            // If nothing found.
            if (dt == null || dt.Rows.Count < 1)
            {
                return false;
            }
            else
            {
                try
                {

                    // Fields are read by position 0 to 7, matching the column order in
                    // CreateSettingsTables. NULL columns become empty strings.
                    certDets.custName = dt.Rows[0][0].ToString();
                    certDets.custPh = dt.Rows[0][1].ToString();
                    certDets.custContact = dt.Rows[0][2].ToString();
                    certDets.custPO = dt.Rows[0][3].ToString();
                    certDets.distName = dt.Rows[0][4].ToString();
                    certDets.distPh = dt.Rows[0][5].ToString();
                    certDets.distContact = dt.Rows[0][6].ToString();
                    certDets.distInv = dt.Rows[0][7].ToString();
                    
                }
                catch (Exception ex)
                {
                    return false;
                }
                return true;
            }
        }

        // Version 1.1.1.0 added a flag to run auto updates by setting it via Tools menu bar drop down.
        public static bool DoCheckUpdates()
        {
            string stQuery = "SELECT CheckUpdates FROM tbGenSett;";
            DataTable dt = ExecuteQuery(stQuery, ConnectionType.POLL, true);
            if (dt == null || dt.Rows.Count < 1)
            {
                return false;
            }
            else
            {
                try
                {
                    // Only a stored 1 enables checking. Any other number gives false, and a NULL
                    // makes the conversion throw, which the catch turns into false.
                    int doIt = Convert.ToInt32(dt.Rows[0][0]);
                    return (doIt == 1 ? true : false); 
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
        }
        public static bool WriteCheckUpdatesFlag(bool checkUpdates)
        {
            int iFlag = checkUpdates ? 1 : 0; 
            // Writes 1 or 0 to every tbGenSett row, the values DoCheckUpdates reads.
            string stQuery = "UPDATE tbGenSett SET CheckUpdates = '" + iFlag + "';";
            return ExecuteNonQuery(stQuery, ConnectionType.POLL, true);
        }
    }	
}
