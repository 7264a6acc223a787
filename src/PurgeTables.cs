/*
 * Builds a purge dialog at run time with one checkbox per row of the tables list, each labelled
 * with the matching device name. The checkboxes sit in a group box, and the layout grows 30 pixels
 * per row. Select All checks or clears every generated box. Purge packs the names of the checked
 * boxes into the front of selectedDevices and stores their number in selectedCount. After a Yes
 * confirmation it closes with DialogResult.Yes, while Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace WorkBench
{
    public partial class PurgeTables : Form
    {
        private CheckBox[] chks;
        private GroupBox gb;
        public string[] selectedDevices;
        public int selectedCount;

        public PurgeTables(DataTable tablesTable, DataTable devicesTable)
        {
            InitializeComponent();

            btnCancel.DialogResult = DialogResult.Cancel;

            int rowCount = tablesTable.Rows.Count;

            chks = new CheckBox[rowCount];
            selectedDevices = new string[rowCount];
            
            // for checkboxes, the serial numbers follow "tbData_"
            for (int i = 0; i < rowCount; i++)
            {
                // Column 1 of a tables row gives the table name. Column 0 of a devices row is
                // compared with the stripped name, and column 1 of that row supplies the label.
                string table = tablesTable.Rows[i][1].ToString();
                // Drops the seven characters of "tbData_"; a shorter name throws
                // ArgumentOutOfRangeException.
                table = table.Substring(7);
                chks[i] = new CheckBox();
                // Rows are 30 pixels apart starting at y=60, so the third row (i=2) sits at y=120.
                chks[i].Location = new Point(25, 60 + (i * 30));
                chks[i].Name = table;
                chks[i].Size = new Size(200, 17);
                chks[i].UseVisualStyleBackColor = true;
                chks[i].Visible = true;

                // match checkbox name to device name
                for (int j = 0; j < devicesTable.Rows.Count; j++)
                { if (table == devicesTable.Rows[j][0].ToString()) chks[i].Text = devicesTable.Rows[j][1].ToString(); }

                // If no device row matches, the box is still added with empty text. If several
                // rows match, the last match sets the text.
                Controls.Add(chks[i]);
                selectedDevices[i] = string.Empty;
            }

            gb = new GroupBox();
            gb.Location = new Point(15, 45);
            gb.Name = "boxDevices";
            // The height is 45 plus 30 per extra row; for example, 3 rows give 105, spanning y 45
            // to 150 around the last box at 120.
            gb.Size = new Size(255, 45 + ((rowCount - 1) * 30));
            gb.SendToBack();
            Controls.Add(gb);

            // For example, with 3 rows Select All sits at y=160, both buttons at y=205, and the
            // form height is 264.
            chkSelectAll.Location = new Point(25, 70 + (rowCount * 30));
            btnPurge.Location = new Point(54, 115 + (rowCount * 30));
            btnCancel.Location = new Point(159, 115 + (rowCount * 30));
            Size = new Size(292, 174 + (rowCount * 30));
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                foreach (CheckBox chk in chks) chk.Checked = true;
            }
            else foreach (CheckBox chk in chks) chk.Checked = false;
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            int checkedCount = 0;  // selected count

            // check which devices are checked and store in string[]
            foreach (CheckBox chk in chks)
            {
                if (chk.Checked)
                {
                    // Names are packed from index 0, so only the first selectedCount entries are
                    // current. Later slots hold "" or names left from an earlier click.
                    selectedDevices[checkedCount] = chk.Name;
                    checkedCount++;
                }
            }
            // This is set even when the count is zero or the user answers No, and No leaves the
            // form open with its checks kept.
            selectedCount = checkedCount;

            if (checkedCount > 0)
            {
                DialogResult result1 = MessageBox.Show("Are you sure you wish to clear all data for the selected device(s)?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result1 == DialogResult.Yes)
                {
                    DialogResult = DialogResult.Yes;
                    Close();
                }
            }
            else MessageBox.Show("Please select a device to purge its database");
        }
    }
}
