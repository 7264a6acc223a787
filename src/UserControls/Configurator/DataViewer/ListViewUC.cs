using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// The list view: the display table a page at a time, and its export to a CSV file. Live
    /// polling holds while exportPending is set; the export resumes it.
    /// </summary>
    public class ListViewUC : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dgvData;
        private Label lblPerPage;
        public ComboBox cmbSamplesPerPage;
        private Button btnPrev;
        private Label lblPage;
        private Button btnNext;
        private Button btnExport;

        public bool exportPending = false;
        private int currentPage = 1;
        private int pageCount = 1;

        public ListViewUC()
        {
            InitializeComponent();
            // The first item is selected before the handler is attached, so building the control
            // reads nothing from the database; the first page has to be loaded by calling
            // LoadDGVpageFromDB.
            cmbSamplesPerPage.SelectedIndex = 0;
            cmbSamplesPerPage.SelectedIndexChanged += new EventHandler(cmbSamplesPerPage_SelectedIndexChanged);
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
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.lblPerPage = new System.Windows.Forms.Label();
            this.cmbSamplesPerPage = new System.Windows.Forms.ComboBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.Size = new System.Drawing.Size(826, 334);
            this.dgvData.TabIndex = 0;
            // 
            // lblPerPage
            // 
            this.lblPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPerPage.AutoSize = true;
            this.lblPerPage.Location = new System.Drawing.Point(6, 345);
            this.lblPerPage.Name = "lblPerPage";
            this.lblPerPage.TabIndex = 1;
            this.lblPerPage.Text = "Samples per page";
            // 
            // cmbSamplesPerPage
            // 
            this.cmbSamplesPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbSamplesPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplesPerPage.Items.AddRange(new object[] { "100", "500", "1000", "5000" });
            this.cmbSamplesPerPage.Location = new System.Drawing.Point(110, 341);
            this.cmbSamplesPerPage.Name = "cmbSamplesPerPage";
            this.cmbSamplesPerPage.Size = new System.Drawing.Size(70, 21);
            this.cmbSamplesPerPage.TabIndex = 2;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.Location = new System.Drawing.Point(200, 339);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(30, 25);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.Location = new System.Drawing.Point(232, 345);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(110, 17);
            this.lblPage.TabIndex = 4;
            this.lblPage.Text = "Page 1 of 1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(344, 339);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 25);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = ">";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(716, 339);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(104, 25);
            this.btnExport.TabIndex = 6;
            this.btnExport.Text = "Export CSV...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ListViewUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.lblPerPage);
            this.Controls.Add(this.cmbSamplesPerPage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnExport);
            this.Name = "ListViewUC";
            this.Size = new System.Drawing.Size(826, 369);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The display table's rows with their time, in the order they were added.
        /// </summary>
        private static string DisplayQuery()
        {
            string query = "SELECT ID AS [Index], DateTime(TimeStamp) AS [Date]";
            for (int i = 1; i <= 16; i++)
                query += ", V" + i + " AS Channel" + i;
            // Ordering by ID keeps pages stable, so consecutive pages neither overlap nor skip
            // rows.
            return query + " FROM " + Statix.stTempTableName + " ORDER BY ID";
        }

        /// <summary>
        /// Shows one page of the display table; pages count from 1.
        /// </summary>
        public void LoadDGVpageFromDB(int page, int perPage)
        {
            int rows = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
            // Rounds up, e.g. 1001 rows at 500 per page give 3 pages; an empty table still counts
            // as 1 page.
            pageCount = Math.Max(1, (rows + perPage - 1) / perPage);
            // Clamping keeps Prev, Next and a table that has shrunk on a page that exists.
            currentPage = Math.Min(Math.Max(page, 1), pageCount);

            DataTable dt = null;
            // The offset is the number of rows before this page: page 3 at 500 per page starts at
            // 1000.
            DBMethods.GenericDBread(DisplayQuery() + " LIMIT @count OFFSET @start", ref dt,
                new SQLiteParameter("@count", perPage), new SQLiteParameter("@start", (currentPage - 1) * perPage));
            dgvData.DataSource = dt;

            lblPage.Text = "Page " + currentPage + " of " + pageCount;
            btnPrev.Enabled = currentPage > 1;
            btnNext.Enabled = currentPage < pageCount;
        }

        private int SamplesPerPage()
        {
            return Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());
        }

        private void cmbSamplesPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDGVpageFromDB(1, SamplesPerPage());
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            LoadDGVpageFromDB(currentPage - 1, SamplesPerPage());
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            LoadDGVpageFromDB(currentPage + 1, SamplesPerPage());
        }

        /// <summary>
        /// Holds live polling while the file is chosen and written, then lets it go on.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The control is assumed to sit two levels below a DataViewerUC; the cast throws
            // otherwise.
            DataViewerUC viewer = (DataViewerUC)Parent.Parent;
            // Read before exportPending is set, so polling is resumed only if it was running when
            // the export began.
            bool wasPolling = viewer.IsPolling;
            exportPending = true;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV Files|*.csv";
            sfd.Title = "Export CSV File";
            // A cancelled dialog skips both the write and the error message.
            if (sfd.ShowDialog() == DialogResult.OK && !ExportToCSV(sfd.FileName))
                MyMessageBox.Show("Error writing " + sfd.FileName, MyMessageBox.Icons.CROSS);

            exportPending = false;
            if (wasPolling)
                viewer.ResumePoll();
        }

        /// <summary>
        /// Writes every row of the display table: a header line, then time and the 16 channels.
        /// </summary>
        public bool ExportToCSV(string fileName)
        {
            DataTable dt = null;
            // A failed read returns before the file is opened, so no empty file is left behind.
            if (!DBMethods.GenericDBread(DisplayQuery(), ref dt))
                return false;
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    string header = "Date";
                    for (int i = 1; i <= 16; i++)
                        header += ",Channel" + i;
                    writer.WriteLine(header);
                    foreach (DataRow row in dt.Rows)
                    {
                        // Column 0 holds the Index and is left out, so each line matches the
                        // header: Date, then Channel1 to Channel16.
                        string line = row[1].ToString();
                        for (int i = 2; i < dt.Columns.Count; i++)
                            line += "," + row[i];
                        writer.WriteLine(line);
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
