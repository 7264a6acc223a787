/*
 * Shows a 64-value linearization table as 32 input/output pairs in an editable grid, checks the
 * user's edits, and hands the result back to the caller or stores it in a database. The table is
 * read either from a device through TcpRtuWrap register reads or from a list passed in. In every
 * case, linData holds inputs at indexes 0–31 and outputs at 32–63, and grid row i shows index i
 * and index i+32. OK and Save both run the same row-by-row check, which writes into linData as it
 * goes. The Load button switches its Click handler between opening the list of stored tables and
 * loading the selected one, and the grid and list take turns being visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WorkBench.ComClasses;

namespace WorkBench
{
    public class LinTable : Form
    {
        /// <summary>
        /// Outcomes of the OK/Save check. The value left at the end of the loop chooses the message
        /// shown; NONE lets the action go ahead.
        /// </summary>
        private enum err
        {
            NONE,
            ATLEAST_TWO,
            BAD_VALUES,
            IN_DONT_ASCEND,
            OUT_OF_RANGE
        }

        /// <summary>
        /// Limits of a 16-bit signed value, applied to both inputs and outputs before each is cast
        /// to short, so the cast never wraps.
        /// </summary>
        private const int min = -32768;
        private const int max = 32767;

        /// <summary>
        /// Shared result: 64 entries, with inputs in 0–31 and outputs in 32–63. Filled by a
        /// constructor and overwritten by OK or Save; a caller reads it after the dialog returns
        /// OK.
        /// </summary>
        public short[] linData;
        /// <summary>
        /// Passed to GetLinTable, which either writes it to a device register (ZEN16) or uses it as
        /// the station ID.
        /// </summary>
        int chNum;
        private MeterType meterType = MeterType.NULL;

        private System.Windows.Forms.DataGridView dgvLinTable;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ListBox listOne;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private IContainer components = null;

        #region Contructors
        /// <summary>
        /// Reads the table from the device for channel chNum. GF40 uses a two-block read; every
        /// other type uses GetLinTable.
        /// </summary>
        public LinTable(int chNum, MeterType meterType)
        {
            InitializeComponent();

            this.meterType = meterType;
            this.chNum = chNum;

            ushort[] lin_ushort = new ushort[64];

            try
            {
                bool linStatus;
                if (meterType == MeterType.GF40)
                    linStatus = GetLinTable_GF40(ref lin_ushort);
                else
                    linStatus = GetLinTable(meterType, chNum, ref lin_ushort);
                // If the read fails or throws, only a message is shown: linData stays null, the
                // grid gets no data, and the form still opens.
                if (!linStatus)
                    MyMessageBox.Show("Error reading linearization data from the device", MyMessageBox.Icons.CROSS);
                else
                {
                    linData = new short[64];
                    // Each raw register word goes through MyConvert.U16_to_S16 into the matching
                    // linData slot.
                    for (int i = 0; i < 64; i++)
                        linData[i] = MyConvert.U16_to_S16(lin_ushort[i]);

                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Columns.Add("#", typeof(string));
                    dt.Columns.Add("       Input", typeof(string));
                    dt.Columns.Add("       Output", typeof(string));

                    // Row 1 shows linData[0] and linData[32], and row 32 shows linData[31] and
                    // linData[63].
                    for (int i = 0; i < 32; i++)
                        dt.Rows.Add((i + 1).ToString(), linData[i].ToString(), linData[i + 32].ToString());

                    this.dgvLinTable.DataSource = dt;
                }
            }
            catch (Exception)
            {
                MyMessageBox.Show("Error reading linearization data from the device", MyMessageBox.Icons.CROSS);
            }

            // Keeps row order fixed, because OK and Save read Rows[i] by position and treat that
            // position as the table index.
            foreach (DataGridViewColumn c in this.dgvLinTable.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            
        }

        /// <summary>
        /// Builds the form from values already in memory, with no device access. The list is
        /// expected to hold exactly 64 entries: the grid loop indexes up to 63, and the copy loop
        /// runs over Count into a 64-slot array.
        /// </summary>
        public LinTable(System.Collections.Generic.List<short> altListLinTable, MeterType meterType)
        {
            InitializeComponent();
            this.meterType = meterType;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("#", typeof(string));
            dt.Columns.Add("       Input", typeof(string));
            dt.Columns.Add("       Output", typeof(string));

            for (int i = 0; i < 32; i++)
                dt.Rows.Add((i + 1).ToString(), altListLinTable[i].ToString(), altListLinTable[i + 32].ToString());

            this.dgvLinTable.DataSource = dt;

            linData = new short[64];
            for (int i = 0; i < altListLinTable.Count; i++)
                linData[i] = altListLinTable[i];
        }
        #endregion

        /// <summary>
        /// Runs after a constructor has bound the DataTable, so the three columns exist when they
        /// are sized and centred here.
        /// </summary>
        private void LinTable_Load(object sender, EventArgs e)
        {
            this.dgvLinTable.Columns[0].Width = 28;

            this.dgvLinTable.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLinTable.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLinTable.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgvLinTable.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLinTable.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLinTable.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Reads 64 registers into a new array that replaces the caller's. For ZEN16, chNum is
        /// written to a register first and a failed write returns false before any read. For
        /// P2P_INPUT and WG_REMOTE_ANALOG, the static TcpRtuWrap.stationID is set to chNum and
        /// stays set after the call. Any exception becomes false.
        /// </summary>
        public static bool GetLinTable(MeterType meterType, int chNum, ref ushort[] linData)
        {
            int offset_linData = -1;
            if (meterType == MeterType.ZEN16)
                offset_linData = 0xCFF;
            else
                offset_linData = 0xFF;

            linData = new ushort[64];
            try
            {
                if (meterType == MeterType.ZEN16)
                {
                    if (!TcpRtuWrap.WriteSingleRegister(8223, (ushort)chNum))
                        return false;
                }
                else if (meterType == MeterType.P2P_INPUT || meterType == MeterType.WG_REMOTE_ANALOG)
                {
                    TcpRtuWrap.stationID = (byte)chNum;
                }

                if (!TcpRtuWrap.ReadRegisterBlock(ref linData, offset_linData, 64))
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        //use for GF40 only
        public static bool GetLinTable_GF40(ref ushort[] linData)
        {
            linData = new ushort[64];
            try
            {
                ushort[] tempData1 = new ushort[32];
                ushort[] tempData2 = new ushort[32];
                if (!TcpRtuWrap.ReadRegisterBlock(ref tempData1, RegMap_GF40.linTable1st, 32))
                    return false;
                if (!TcpRtuWrap.ReadRegisterBlock(ref tempData2, 0x11F, 32))
                    return false;

                for (int i = 0; i < 32; i++)
                {
                    linData[i] = tempData1[i];
                    linData[i + 32] = tempData2[i];
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blanks every cell and enables OK. Until the first two rows are filled again, OK and Save
        /// report ATLEAST_TWO.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 32; i++)
            {
                dgvLinTable.Rows[i].Cells[1].Value = "";
                dgvLinTable.Rows[i].Cells[2].Value = "";
            }
            dgvLinTable.Refresh();

            this.btnApply.BackColor = System.Drawing.Color.LightGray;
            this.btnApply.Enabled = true;
            this.btnApply.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Checks every grid row and, if all rows pass, writes them into linData and closes the
        /// dialog with OK.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            err input_error = err.NONE;

            int previousIn = -1;
            int previousOut = -1;

            for (int i = 0; i < 32; i++)
            {
                try
                {
                    // The first two rows must both have an input and an output, so the table
                    // always has at least two points.
                    if (i == 0 || i == 1)
                    {
                        if ((dgvLinTable.Rows[i].Cells[1].Value).ToString() == "")
                            input_error = err.ATLEAST_TWO;
                        if ((dgvLinTable.Rows[i].Cells[2].Value).ToString() == "")
                            input_error = err.ATLEAST_TWO;
                    }

                    // Once an error has been recorded, later rows are no longer parsed. Only the
                    // blank check on the first two rows can still change the error, to
                    // ATLEAST_TWO.
                    if (input_error == err.NONE)
                    {
                        if (i == 0)
                        {
                            previousIn = Convert.ToInt32((dgvLinTable.Rows[i].Cells[1].Value).ToString());
                            previousOut = Convert.ToInt32((dgvLinTable.Rows[i].Cells[2].Value).ToString());
                            // The range check runs before the cast to short. For example, "40000"
                            // parses as an int but stops the loop with OUT_OF_RANGE. Text too
                            // large for an int makes Convert throw, which gives BAD_VALUES.
                            if (previousIn < min || previousIn > max || previousOut < min || previousOut > max)
                            {
                                input_error = err.OUT_OF_RANGE;
                                break;
                            }
                            linData[i] = (short)previousIn;
                            linData[i + 32] = (short)previousOut;
                        }
                        else
                        {
                            try
                            {
                                string tempIN = (dgvLinTable.Rows[i].Cells[1].Value).ToString();
                                string tempOUT = (dgvLinTable.Rows[i].Cells[2].Value).ToString();
                                // A row with either cell blank repeats the previous pair. After
                                // rows (0,0) and (100,50), a blank third row is stored as
                                // (100,50).
                                if (tempIN == "" || tempOUT == "")
                                {
                                    tempIN = previousIn.ToString();
                                    tempOUT = previousOut.ToString();
                                }
                                int current_in = Convert.ToInt32(tempIN);
                                int current_out = Convert.ToInt32(tempOUT);

                                if (current_in < min || current_in > max || current_out < min || current_out > max)
                                {
                                    input_error = err.OUT_OF_RANGE;
                                    break;
                                }

                                // Equal inputs are allowed and a smaller input is flagged. The
                                // pair is still written to linData, and the loop then stops
                                // parsing later rows.
                                if (current_in < previousIn)
                                    input_error = err.IN_DONT_ASCEND;
                                linData[i] = (short)current_in;
                                linData[i + 32] = (short)current_out;

                                previousIn = current_in;
                                previousOut = current_out;

                            }
                            catch
                            {
                                input_error = err.BAD_VALUES;
                            }
                        }
                    }
                }
                catch(Exception)
                {
                    // Also reached when a cell's Value is null, because calling ToString on it
                    // throws.
                    input_error = err.BAD_VALUES;
                }

            }


            // Only a fully clean pass closes the dialog; otherwise it stays open with the message.
            // linData may already hold rows written before the failing one.
            if (input_error == err.NONE)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                string error_message = "";
                switch (input_error)
                {
                    case err.ATLEAST_TWO:
                        error_message = "Lin data must include at least 2 input values and 2 output values";
                        break;
                    case err.BAD_VALUES:
                        error_message = "Bad values, please check your numbers";
                        break;
                    case err.IN_DONT_ASCEND:
                        error_message = "Input values must be in ascending or equal order";
                        break;
                    case err.OUT_OF_RANGE:
                        error_message = "Values must be between -32768 and 32767";
                        break;
                    default:
                        break;
                }
                MyMessageBox.Show(error_message, MyMessageBox.Icons.CROSS);
            }
        }

        /// <summary>
        /// Returns Cancel. linData keeps whatever the constructor or an earlier OK/Save attempt
        /// left in it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Hides the grid and shows the list of stored table names. It then rewires Load so that
        /// the next click loads the selected table instead of reopening the list.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            this.dgvLinTable.Visible = false;
            this.btnClear.Visible = false;
            this.btnApply.Visible = false;

            this.btnBack.Visible = true;
            this.listOne.Visible = true;

            btnLoad.Click -= btnLoad_Click;
            this.btnLoad.Click += btnLoadList_Click;

            string[] tableNames = DBMethods.GetTableNamesFromDB();

            listOne.Items.Clear();

            foreach (string name in tableNames)
                listOne.Items.Add(name);

            // Load stays disabled until listOne_MouseClick enables it, so it can't be pressed
            // before the user clicks in the list.
            this.btnLoad.Enabled = false;
            this.btnLoad.BackColor = System.Drawing.Color.White;
            this.btnLoad.ForeColor = System.Drawing.Color.Gainsboro;
        }

        /// <summary>
        /// Copies the stored table into the grid, using the same layout of inputs at 0–31 and
        /// outputs at 32–63. The returned array needs at least 64 entries. It then returns to the
        /// grid view and restores the original Load handler. Nothing reaches linData until OK or
        /// Save is pressed.
        /// </summary>
        private void btnLoadList_Click(object sender, EventArgs e)
        {
            if (listOne.SelectedItem == null)
                return;
            string listName = listOne.SelectedItem.ToString();
            short[] listlintable;
            listlintable = DBMethods.GetLinTableFromDB(listName);

            // trans data display
            for (int i = 0; i < 32; i++)
                dgvLinTable.Rows[i].Cells[1].Value = listlintable[i].ToString();
            for (int i = 0; i < 32; i++)
                dgvLinTable.Rows[i].Cells[2].Value = listlintable[i + 32].ToString();

            this.btnBack.Visible = false;
            this.listOne.Visible = false;
            this.dgvLinTable.Visible = true;
            this.btnClear.Visible = true;
            this.btnApply.Visible = true;
            this.btnLoad.Click -= this.btnLoadList_Click;
            this.btnLoad.Click += this.btnLoad_Click;
            this.btnLoad.Enabled = true;      //unlock load button 
            this.btnApply.BackColor = System.Drawing.Color.LightGray;
            this.btnApply.Enabled = true;
            this.btnApply.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Leaves the list without loading anything. Swapping the handlers makes btnLoad_Click the
        /// Load handler again, so the next Load click reopens the list.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.btnBack.Visible = false;
            this.listOne.Visible = false;
            this.dgvLinTable.Visible = true;
            this.btnClear.Visible = true;
            this.btnApply.Visible = true;
            this.btnLoad.Enabled = true;
            this.btnLoad.Click -= this.btnLoadList_Click;
            this.btnLoad.Click += this.btnLoad_Click;
        }

        private void listOne_MouseClick(object sender, MouseEventArgs e)
        {
            this.btnLoad.BackColor = System.Drawing.Color.LightGray;
            this.btnLoad.Enabled = true;
            this.btnLoad.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Any committed cell change turns OK into its enabled look. The designer starts it
        /// disabled and grey.
        /// </summary>
        private void dgvLinTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.btnApply.BackColor = System.Drawing.Color.LightGray;
            this.btnApply.Enabled = true;
            this.btnApply.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Runs the same check as OK. On success, it asks for a name through a LinSave dialog and
        /// writes linData to the database only if that dialog returns OK. This form stays open
        /// either way.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            err input_error = err.NONE;

            int previousIn = -1;
            int previousOut = -1;

            for (int i = 0; i < 32; i++)
            {
                try
                {
                    if (i == 0 || i == 1)
                    {
                        if ((dgvLinTable.Rows[i].Cells[1].Value).ToString() == "")
                            input_error = err.ATLEAST_TWO;
                        if ((dgvLinTable.Rows[i].Cells[2].Value).ToString() == "")
                            input_error = err.ATLEAST_TWO;
                    }

                    if (input_error == err.NONE)
                    {
                        if (i == 0)
                        {
                            previousIn = Convert.ToInt32((dgvLinTable.Rows[i].Cells[1].Value).ToString());
                            previousOut = Convert.ToInt32((dgvLinTable.Rows[i].Cells[2].Value).ToString());
                            if (previousIn < min || previousIn > max || previousOut < min || previousOut > max)
                            {
                                input_error = err.OUT_OF_RANGE;
                                break;
                            }
                            linData[i] = (short)previousIn;
                            linData[i + 32] = (short)previousOut;
                        }
                        else
                        {
                            try
                            {
                                string tempIN = (dgvLinTable.Rows[i].Cells[1].Value).ToString();
                                string tempOUT = (dgvLinTable.Rows[i].Cells[2].Value).ToString();
                                if (tempIN == "" || tempOUT == "")
                                {
                                    tempIN = previousIn.ToString();
                                    tempOUT = previousOut.ToString();
                                }
                                int current_in = Convert.ToInt32(tempIN);
                                int current_out = Convert.ToInt32(tempOUT);

                                if (current_in < min || current_in > max || current_out < min || current_out > max)
                                {
                                    input_error = err.OUT_OF_RANGE;
                                    break;
                                }

                                if (current_in < previousIn)
                                    input_error = err.IN_DONT_ASCEND;
                                linData[i] = (short)current_in;
                                linData[i + 32] = (short)current_out;

                                previousIn = current_in;
                                previousOut = current_out;

                            }
                            catch
                            {
                                input_error = err.BAD_VALUES;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    input_error = err.BAD_VALUES;
                }

            }


            if (input_error == err.NONE)
            {
                LinSave LinSave = new LinSave();
                if (LinSave.ShowDialog() == DialogResult.OK)
                {
                    // Stores all 64 values of linData under the chosen name. btnLoadList_Click
                    // later reads them back in the same layout.
                    DBMethods.WriteLinTableToDB(LinSave.name, linData);
                }
            }
            else
            {
                string error_message = "";
                switch (input_error)
                {
                    case err.ATLEAST_TWO:
                        error_message = "Lin data must include at least 2 input values and 2 output values";
                        break;
                    case err.BAD_VALUES:
                        error_message = "Bad values, please check your numbers";
                        break;
                    case err.IN_DONT_ASCEND:
                        error_message = "Input values must be in ascending or equal order";
                        break;
                    case err.OUT_OF_RANGE:
                        error_message = "Values must be between -32768 and 32767";
                        break;
                    default:
                        break;
                }
                MyMessageBox.Show(error_message, MyMessageBox.Icons.CROSS);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid and the list occupy the same area and are switched with Visible. OK (btnApply)
        /// starts disabled, and Cancel is btnClose. Clear, Load, Back and Save are created hidden
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvLinTable = new System.Windows.Forms.DataGridView();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.listOne = new System.Windows.Forms.ListBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((ISupportInitialize)(this.dgvLinTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLinTable
            // 
            this.dgvLinTable.AllowUserToAddRows = false;
            this.dgvLinTable.AllowUserToDeleteRows = false;
            this.dgvLinTable.AllowUserToResizeColumns = false;
            this.dgvLinTable.AllowUserToResizeRows = false;
            this.dgvLinTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLinTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLinTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLinTable.Location = new System.Drawing.Point(12, 12);
            this.dgvLinTable.Name = "dgvLinTable";
            this.dgvLinTable.RowHeadersVisible = false;
            this.dgvLinTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvLinTable.Size = new System.Drawing.Size(270, 238);
            this.dgvLinTable.TabIndex = 0;
            this.dgvLinTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLinTable_CellValueChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.LightGray;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(288, 41);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.BackColor = System.Drawing.Color.LightGray;
            this.btnLoad.ForeColor = System.Drawing.Color.Black;
            this.btnLoad.Location = new System.Drawing.Point(288, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.LightGray;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(288, 227);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.Enabled = false;
            this.btnApply.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnApply.Location = new System.Drawing.Point(288, 198);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "OK";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // listOne
            // 
            this.listOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.listOne.FormattingEnabled = true;
            this.listOne.Location = new System.Drawing.Point(14, 12);
            this.listOne.Name = "listOne";
            this.listOne.Size = new System.Drawing.Size(268, 238);
            this.listOne.TabIndex = 7;
            this.listOne.Visible = false;
            this.listOne.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listOne_MouseClick);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.LightGray;
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Location = new System.Drawing.Point(288, 99);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(288, 70);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // LinTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(375, 260);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.listOne);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.dgvLinTable);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Linearization Table";
            this.Load += new System.EventHandler(this.LinTable_Load);
            ((ISupportInitialize)(this.dgvLinTable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
