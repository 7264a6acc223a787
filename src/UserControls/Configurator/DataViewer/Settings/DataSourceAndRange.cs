using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    /// <summary>
    /// The data source page: a device's table in the database with a start and end time, or the
    /// connected device with the last minutes, hours or days, or everything from a time on.
    /// </summary>
    public class DataSourceAndRange : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private RadioButton radDatabase;
        private Label lblTable;
        private ComboBox cmbTables;
        private Label lblStart;
        private DateTimePicker dtpStart;
        private Label lblEnd;
        private DateTimePicker dtpEnd;
        private RadioButton radConnected;
        private Panel pnlConnectedRange;
        private RadioButton radViewFrom;
        private NumericUpDown numLatest;
        private ComboBox cmbLatestUnits;
        private RadioButton radViewLatest;
        private DateTimePicker dtpFrom;
        private Label lblToLatest;
        private Button btnConnectNow;

        public event EventHandler ConnectNowClicked;

        private bool isConnected;
        /// <summary>
        /// The data table of each cmbTables entry.
        /// </summary>
        private List<string> tableNames = new List<string>();

        public DataSourceAndRange(SourceType sourceType, bool isConnected)
        {
            InitializeComponent();
            this.isConnected = isConnected;

            DataTable tables = DBMethods.GetTablesList();
            DataTable devices = DBMethods.GetAllDevicesInTbDevices();
            foreach (DataRow table in tables.Rows)
            {
                // Column 1 of each row from GetTablesList is taken as the table name.
                string name = table[1].ToString();
                string caption = name;
                // A table named "tbData_" plus a device's id is captioned with that device's name
                // and id. Any other table shows its raw name.
                foreach (DataRow device in devices.Rows)
                    if (name == "tbData_" + device[0])
                        caption = device[1] + " (" + device[0] + ")";
                // tableNames and cmbTables.Items grow in step, so an index into one is valid for
                // the other.
                tableNames.Add(name);
                cmbTables.Items.Add(caption);
            }
            // Selecting fires cmbTables_SelectedIndexChanged, which fills the start and end
            // pickers. With no tables they keep their defaults.
            if (cmbTables.Items.Count > 0)
                cmbTables.SelectedIndex = 0;

            bool viewPrev = true;
            // Defaults when nothing is stored or no device is connected: the last 1 hour (unit
            // index 1 is "hours") or from a day ago.
            int prevValue = 1, prevIndex = 1;
            DateTime from = DateTime.Now.AddDays(-1);
            if (isConnected)
                DBMethods.GetDBrange_From(Statix.devSerial, ref viewPrev, ref prevValue, ref prevIndex, ref from);
            radViewFrom.Checked = viewPrev;
            radViewLatest.Checked = !viewPrev;
            // The stored count is clamped to 1..1000, because setting Value outside
            // Minimum..Maximum throws.
            numLatest.Value = Math.Max(numLatest.Minimum, Math.Min(numLatest.Maximum, prevValue));
            // prevIndex must be 0..2 (minutes, hours, days), or the ComboBox throws.
            cmbLatestUnits.SelectedIndex = prevIndex;
            dtpFrom.Value = from;

            btnConnectNow.Visible = !isConnected;
            // Exactly one of the two buttons changes from its unchecked start, so
            // radSource_CheckedChanged runs and enables only the chosen range.
            radConnected.Checked = sourceType == SourceType.CONNECTED_CURRENT || sourceType == SourceType.CONNECTED_DIFFERENT;
            radDatabase.Checked = !radConnected.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radDatabase = new System.Windows.Forms.RadioButton();
            this.lblTable = new System.Windows.Forms.Label();
            this.cmbTables = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.radConnected = new System.Windows.Forms.RadioButton();
            this.pnlConnectedRange = new System.Windows.Forms.Panel();
            this.radViewFrom = new System.Windows.Forms.RadioButton();
            this.numLatest = new System.Windows.Forms.NumericUpDown();
            this.cmbLatestUnits = new System.Windows.Forms.ComboBox();
            this.radViewLatest = new System.Windows.Forms.RadioButton();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblToLatest = new System.Windows.Forms.Label();
            this.btnConnectNow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLatest)).BeginInit();
            this.pnlConnectedRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // radDatabase
            // 
            this.radDatabase.AutoSize = true;
            this.radDatabase.Location = new System.Drawing.Point(15, 12);
            this.radDatabase.Name = "radDatabase";
            this.radDatabase.TabIndex = 0;
            this.radDatabase.Text = "Data stored in the database";
            this.radDatabase.CheckedChanged += new System.EventHandler(this.radSource_CheckedChanged);
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new System.Drawing.Point(35, 42);
            this.lblTable.Name = "lblTable";
            this.lblTable.Text = "Device";
            // 
            // cmbTables
            // 
            this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTables.Location = new System.Drawing.Point(120, 39);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(300, 21);
            this.cmbTables.TabIndex = 1;
            this.cmbTables.SelectedIndexChanged += new System.EventHandler(this.cmbTables_SelectedIndexChanged);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(35, 72);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "From";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(120, 69);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(180, 20);
            this.dtpStart.TabIndex = 2;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(35, 102);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Text = "To";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(120, 99);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(180, 20);
            this.dtpEnd.TabIndex = 3;
            // 
            // radConnected
            // 
            this.radConnected.AutoSize = true;
            this.radConnected.Location = new System.Drawing.Point(15, 142);
            this.radConnected.Name = "radConnected";
            this.radConnected.TabIndex = 4;
            this.radConnected.Text = "The connected device";
            this.radConnected.CheckedChanged += new System.EventHandler(this.radSource_CheckedChanged);
            // 
            // pnlConnectedRange
            // 
            this.pnlConnectedRange.Controls.Add(this.radViewFrom);
            this.pnlConnectedRange.Controls.Add(this.numLatest);
            this.pnlConnectedRange.Controls.Add(this.cmbLatestUnits);
            this.pnlConnectedRange.Controls.Add(this.radViewLatest);
            this.pnlConnectedRange.Controls.Add(this.dtpFrom);
            this.pnlConnectedRange.Controls.Add(this.lblToLatest);
            this.pnlConnectedRange.Location = new System.Drawing.Point(20, 162);
            this.pnlConnectedRange.Name = "pnlConnectedRange";
            this.pnlConnectedRange.Size = new System.Drawing.Size(500, 66);
            this.pnlConnectedRange.TabIndex = 5;
            // 
            // radViewFrom
            // 
            this.radViewFrom.AutoSize = true;
            this.radViewFrom.Location = new System.Drawing.Point(15, 10);
            this.radViewFrom.Name = "radViewFrom";
            this.radViewFrom.TabIndex = 0;
            this.radViewFrom.Text = "Show the last";
            // 
            // numLatest
            // 
            this.numLatest.Location = new System.Drawing.Point(130, 8);
            this.numLatest.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numLatest.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLatest.Name = "numLatest";
            this.numLatest.Size = new System.Drawing.Size(60, 20);
            this.numLatest.TabIndex = 1;
            this.numLatest.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbLatestUnits
            // 
            this.cmbLatestUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLatestUnits.Items.AddRange(new object[] { "minutes", "hours", "days" });
            this.cmbLatestUnits.Location = new System.Drawing.Point(195, 7);
            this.cmbLatestUnits.Name = "cmbLatestUnits";
            this.cmbLatestUnits.Size = new System.Drawing.Size(85, 21);
            this.cmbLatestUnits.TabIndex = 2;
            // 
            // radViewLatest
            // 
            this.radViewLatest.AutoSize = true;
            this.radViewLatest.Location = new System.Drawing.Point(15, 40);
            this.radViewLatest.Name = "radViewLatest";
            this.radViewLatest.TabIndex = 3;
            this.radViewLatest.Text = "Show from";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(130, 38);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(180, 20);
            this.dtpFrom.TabIndex = 4;
            // 
            // lblToLatest
            // 
            this.lblToLatest.AutoSize = true;
            this.lblToLatest.Location = new System.Drawing.Point(315, 42);
            this.lblToLatest.Name = "lblToLatest";
            this.lblToLatest.Text = "to the latest sample";
            // 
            // btnConnectNow
            // 
            this.btnConnectNow.Location = new System.Drawing.Point(35, 235);
            this.btnConnectNow.Name = "btnConnectNow";
            this.btnConnectNow.Size = new System.Drawing.Size(120, 28);
            this.btnConnectNow.TabIndex = 6;
            this.btnConnectNow.Text = "Connect now";
            this.btnConnectNow.Click += new System.EventHandler(this.btnConnectNow_Click);
            // 
            // DataSourceAndRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radDatabase);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.cmbTables);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.radConnected);
            this.Controls.Add(this.pnlConnectedRange);
            this.Controls.Add(this.btnConnectNow);
            this.Name = "DataSourceAndRange";
            this.Size = new System.Drawing.Size(534, 326);
            ((System.ComponentModel.ISupportInitialize)(this.numLatest)).EndInit();
            this.pnlConnectedRange.ResumeLayout(false);
            this.pnlConnectedRange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Only the chosen source's range can be edited.
        /// </summary>
        private void radSource_CheckedChanged(object sender, EventArgs e)
        {
            cmbTables.Enabled = dtpStart.Enabled = dtpEnd.Enabled = radDatabase.Checked;
            pnlConnectedRange.Enabled = radConnected.Checked;
        }

        /// <summary>
        /// Shows the range last chosen for the table, else all its samples.
        /// </summary>
        private void cmbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            string table = tableNames[cmbTables.SelectedIndex];
            DateTime from = DateTime.Now, to = DateTime.Now;
            // A range saved for this table wins. Otherwise the span of its samples is shown, and
            // both ends stay at now if the table is empty.
            if (!DBMethods.GetToAndFrom_DBranges(table, ref from, ref to))
            {
                DataTable dt = null;
                // TimeStamp is cast to REAL so MIN and MAX compare numerically as Julian days. On
                // an empty table they return one row of NULLs, hence the DBNull check.
                if (DBMethods.GenericDBread("SELECT MIN(CAST(TimeStamp AS REAL)), MAX(CAST(TimeStamp AS REAL)) FROM \"" + table + "\"", ref dt)
                    && dt.Rows[0][0] != DBNull.Value)
                {
                    // Widened by a second on each side, because Julian() drops fractions of a
                    // second. Without this the first and last samples could fall outside the
                    // inclusive range.
                    from = JulianToDateTime(Convert.ToDouble(dt.Rows[0][0])).AddSeconds(-1);
                    to = JulianToDateTime(Convert.ToDouble(dt.Rows[0][1])).AddSeconds(1);
                }
            }
            dtpStart.Value = from;
            dtpEnd.Value = to;
        }

        private static DateTime JulianToDateTime(double julian)
        {
            return new ZedGraph.XDate(ZedGraph.XDate.JulianDayToXLDate(julian)).DateTime;
        }

        private void btnConnectNow_Click(object sender, EventArgs e)
        {
            if (ConnectNowClicked != null)
                ConnectNowClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// The source as chosen on the page. Choosing the connected device while none is
        /// connected asks for a device to be connected (CONNECTED_DIFFERENT).
        /// </summary>
        public SourceDataClass GetSourceDataClassFromControls()
        {
            SourceDataClass source = new SourceDataClass();
            if (radDatabase.Checked)
            {
                source.sourceType = SourceType.DATABASE;
                source.dbName = cmbTables.SelectedIndex < 0 ? "" : tableNames[cmbTables.SelectedIndex];
                source.dtStartRange = dtpStart.Value;
                source.dtEndRange = dtpEnd.Value;
            }
            else
            {
                // Whether a device was connected is fixed when the page is built.
                // CONNECTED_DIFFERENT asks for a connection.
                source.sourceType = isConnected ? SourceType.CONNECTED_CURRENT : SourceType.CONNECTED_DIFFERENT;
                source.connectedDisplayRangeType = radViewFrom.Checked ? ConnectedDisplayRangeType.VIEW_FROM : ConnectedDisplayRangeType.VIEW_LATEST;
                source.latestRangeValue = (int)numLatest.Value;
                // The unit index is in the same order (minutes, hours, days) as the units array in
                // PerformSQLInserts.
                source.latestRangeType = cmbLatestUnits.SelectedIndex;
                source.dtStartRange = dtpFrom.Value;
            }
            return source;
        }

        /// <summary>
        /// Fills the display table (Statix.stTempTableName, emptied by the caller) with the chosen
        /// range of the chosen table and keeps the choice for the next time. For the connected
        /// device the start is also kept in Statix.stJulFromDB, from which a download reloads.
        /// </summary>
        public void PerformSQLInserts(SourceDataClass source)
        {
            string table;
            // For the connected device the range is open-ended, running from the start to the
            // latest sample.
            DateTime from, to = DateTime.MaxValue;
            if (source.sourceType == SourceType.DATABASE)
            {
                table = source.dbName;
                from = source.dtStartRange;
                to = source.dtEndRange;
                DBMethods.SaveToAndFrom_DBranges(table, from, to);
            }
            else if (source.sourceType == SourceType.CONNECTED_CURRENT)
            {
                table = "tbData_" + Statix.devSerial;
                bool viewPrev = source.connectedDisplayRangeType == ConnectedDisplayRangeType.VIEW_FROM;
                from = source.dtStartRange;
                if (viewPrev)
                {
                    // Indexed by latestRangeType, in the order of cmbLatestUnits. Example: 3 with
                    // index 1 gives from = now − 3 hours.
                    TimeSpan[] units = { TimeSpan.FromMinutes(1), TimeSpan.FromHours(1), TimeSpan.FromDays(1) };
                    from = DateTime.Now - TimeSpan.FromTicks(units[source.latestRangeType].Ticks * source.latestRangeValue);
                }
                // The picker's own start is saved rather than the computed one, so the page shows
                // it unchanged next time.
                DBMethods.SaveDBrange_From(Statix.devSerial, viewPrev, source.latestRangeValue, source.latestRangeType, source.dtStartRange);
                // InvariantCulture keeps '.' as the decimal point whatever the user's locale.
                Statix.stJulFromDB = Julian(from).ToString(CultureInfo.InvariantCulture);
            }
            else
                return;

            // Only a database range can trip this, since to is DateTime.MaxValue otherwise.
            if (from > to)
            {
                MyMessageBox.Show("The start of the range is after its end", MyMessageBox.Icons.EXCLAMATION);
                return;
            }

            // TimeStamp, Trigger and V1..V16 make 18 columns. The same list is used on both sides
            // of the INSERT so positions match.
            string columns = "TimeStamp,Trigger";
            for (int i = 1; i <= 16; i++)
                columns += ",V" + i;
            // Both bounds are inclusive Julian days, compared as REAL. ORDER BY makes rows go in
            // oldest first.
            DBMethods.GenericNonQuery("INSERT INTO " + Statix.stTempTableName + " (" + columns + ") SELECT " + columns
                + " FROM \"" + table + "\" WHERE CAST(TimeStamp AS REAL) >= @from AND CAST(TimeStamp AS REAL) <= @to ORDER BY CAST(TimeStamp AS REAL)",
                new SQLiteParameter("@from", Julian(from)), new SQLiteParameter("@to", Julian(to)));

            // Reported only for the database source.
            if (source.sourceType == SourceType.DATABASE && DBMethods.GetNumRowsInTable(Statix.stTempTableName) == 0)
                MyMessageBox.Show("There are no samples in the chosen range", MyMessageBox.Icons.INFORMATION);
        }

        private static double Julian(DateTime dt)
        {
            // Whole seconds only: milliseconds are dropped.
            return DBMethods.ConvertDateToJulian(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }
    }
}
