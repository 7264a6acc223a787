/*
 * A dialog that loads a register list from a file in the program's startup folder, reads those
 * registers from the meter into a grid, and lets the user edit one value by double-clicking it.
 * btnPopulate_Click finds the file, ProcessRegFile parses its "db" lines into four-field rows, and
 * ComFunctions.ReadCalibRegs_GF40 turns those rows into the DataTable bound to dgvPopMain. A
 * double-click reaches CellClick, which opens RegMod, converts the entered text by register type
 * into 16-bit words and writes them, committing to flash when the dialog returns Yes. Both paths
 * raise ToggleComms with false before talking to the meter and with true at their normal end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using WorkBench.ComClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The meter type passed to the constructor decides which register file is searched for and
    /// whether an edited value is written at all.
    /// </summary>
    public class RegisterEdit : Form
    {
        public RegisterEdit(MeterType pMeterType)
        {
            InitializeComponent();
            meterType = pMeterType;
            dgvPopMain.CellDoubleClick += new DataGridViewCellEventHandler(dgvPopMain_CellDoubleClick);
            // No empty row for adding registers: the list comes from the register file.
            dgvPopMain.AllowUserToAddRows = false;
        }
       /// <summary>
       /// Static, so every subscriber hears toggles from any RegisterEdit instance; the
       /// MyEventsArgs carries the on/off flag.
       /// </summary>
       public static event EventHandler ToggleComms;
        private void ToggleCommunication(bool toggleOn)
        {
            // With no subscribers the event is null and there is nothing to notify.
            if (ToggleComms != null)
                ToggleComms(this, new MyEventsArgs(toggleOn));
        }
        private string regFilePath = "";
        /// <summary>
        /// Created in code rather than in InitializeComponent, and only placed on a tab page after
        /// a successful read in btnPopulate_Click.
        /// </summary>
        private DataGridView dgvPopMain = new DataGridView();
        private void dgvPopMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header arrives with RowIndex -1, which has no data row
            // to edit.
            if (e.RowIndex < 0)
                return;
            CellClick(0, e.RowIndex, e.ColumnIndex);
        }
        private void CellClick(int tabIndex, int rowIndex, int colIndex)
        {
            // Column 1 holds the current value; other columns describe the register and stay
            // read-only here.
            if (colIndex != 1)
            {
                MyMessageBox.Show("You can only alter the \"Value\" column", MyMessageBox.Icons.CROSS);
                return;
            }
            ToggleCommunication(false);
            ushort[] regBlock = null;
            regType reg_type = regType.NULL;
            int modReg = -1;
            string regAddr = "";
            string stVal = "";
            string regTypeString = "";
            // Only GF40 reads the row, taking cells 0, 1, 2 and 4 as the register number, value,
            // address and type text for RegMod. For other meter types, RegMod opens with the
            // defaults and no write follows.
            if (meterType == MeterType.GF40)
            {
                modReg = Convert.ToInt32(dgvPopMain.Rows[rowIndex].Cells[0].Value.ToString());
                stVal = dgvPopMain.Rows[rowIndex].Cells[1].Value.ToString();
                regAddr = dgvPopMain.Rows[rowIndex].Cells[2].Value.ToString();
                regTypeString = dgvPopMain.Rows[rowIndex].Cells[4].Value.ToString();
            }

            RegMod regMod = new RegMod(modReg, regAddr, stVal, regTypeString);
            DialogResult dr = regMod.ShowDialog();
            // The wait cursor is set whatever the dialog result and restored at the end of the
            // method.
            this.Cursor = Cursors.WaitCursor; 
            // OK writes the value only; Yes also commits it to flash further down.
            if (dr == System.Windows.Forms.DialogResult.OK || dr == System.Windows.Forms.DialogResult.Yes)
            {
                bool single16BitRegWrite = true;
                ushort single16BitRegVal = 0;
                ushort[] twoU16s = new ushort[2];
                ushort twoU16sLower = 0;
                ushort twoU16sUpper = 0;
                string regModSave = regMod.stSaveVal;
                int signedValue;
                byte[] bytesArray;
                // Each case turns the text into regBlock, the words actually written. Convert
                // throws on text that is not a number or is out of range for the type, such as
                // "300" for 8-bit unsigned.
                switch (regTypeString)
                {
                    case "8-bit Unsigned":
                        reg_type = regType.U8;
                        regBlock = new ushort[] { Convert.ToUInt16(regModSave) };
                        single16BitRegWrite = true;
                        single16BitRegVal = Convert.ToUInt16(regMod.stSaveVal);
                        break;
                    case "8-bit Signed":
                        reg_type = regType.S8;

                        regBlock = new ushort[] { MyConvert.S8_to_U8(Convert.ToSByte(regModSave)) };
                        break;
                    case "16-bit Unsigned":
                        reg_type = regType.U16;
                        regBlock = new ushort[] { Convert.ToUInt16(regModSave) };
                        single16BitRegWrite = true;
                        single16BitRegVal = Convert.ToUInt16(regMod.stSaveVal);
                        break;
                    case "16-bit Signed":
                        reg_type = regType.S16;
                        regBlock = new ushort[] { MyConvert.S16_to_U16(Convert.ToInt16(regModSave)) };
                        single16BitRegWrite = true;
                        signedValue = Convert.ToInt32(regMod.stSaveVal);
                        // Two's complement by hand: -5 gives 0x10000 - 5 = 65531 (0xFFFB).
                        if (signedValue >= 0) single16BitRegVal = (ushort)signedValue;
                        else single16BitRegVal = (ushort)(0x10000 - ((signedValue * -1)));
                        break;
            
                    case "32-bit Unsigned":
                        reg_type = regType.U32;
                        regBlock = MyConvert.U32_to_TwoU16s(Convert.ToUInt32(regModSave));
                        single16BitRegWrite = false;
                        // BitConverter follows the machine's byte order; on a little-endian
                        // machine 0x12345678 gives lower 0x5678 and upper 0x1234.
                        bytesArray = BitConverter.GetBytes(Convert.ToUInt32(regMod.stSaveVal));
                        twoU16sLower = BitConverter.ToUInt16(bytesArray, 0);
                        twoU16sUpper = BitConverter.ToUInt16(bytesArray, 2);
                        break;
                    case "32-bit Signed":
                        reg_type = regType.S32;
                        regBlock = MyConvert.S32_to_TwoU16s(Convert.ToInt32(regModSave));
                        break;
                    case "32-bit Float":
                        reg_type = regType.F32;
                        regBlock = MyConvert.Float_to_TwoU16s(Convert.ToSingle(regModSave));
                        single16BitRegWrite = false;
                        bytesArray = BitConverter.GetBytes(Convert.ToSingle(regMod.stSaveVal));
                        twoU16sLower = BitConverter.ToUInt16(bytesArray, 0);
                        twoU16sUpper = BitConverter.ToUInt16(bytesArray, 2);
                        break;
                    default:
                        break;
                }
                bool flashCommit = false;
                if (dr == DialogResult.Yes)
                {
                    flashCommit = true;
                }
                if (meterType == MeterType.GF40)
                {
                    // The grid shows register numbers counting from one while the write takes an
                    // offset from zero, so a row showing 1 writes offset 0.
                    bool ret = TcpRtuWrap.WriteRegisterBlock(modReg - 1, regBlock.Length, regBlock);
                    // Flash is committed only after the register write succeeded.
                    if (flashCommit == true && ret == true)
                        Config_ReadWrites.WriteFlashAndFinalize(meterType); 
                    if (ret)
                    {
                        // The grid takes the entered text only when the meter accepted the write,
                        // so a failed write leaves the old value shown.
                        dgvPopMain.Rows[rowIndex].Cells[1].Value = regMod.stSaveVal;
                        Helper.InvalidateAndRefreshControl(dgvPopMain);
                        dgvPopMain.RefreshEdit();
                    }
                    else MyMessageBox.Show("Error writing value", MyMessageBox.Icons.CROSS);
                }
            }
            this.Cursor = Cursors.Default;
            ToggleCommunication(true);
        }
        /// <summary>
        /// Keeps lines starting with "db" and splits each into number, value, name and description.
        /// For example, "db 5, 2 ; R5 = Speed" gives "5", "2", "R5" and "Speed".
        /// </summary>
        private bool ProcessRegFile(string pRegFilePath, ref List<string[]> procRegs)
        {
            string[] allLines = File.ReadAllLines(regFilePath);
            List<string> regList = new List<string>();
            foreach (string line in allLines)
            {
                string line2 = line.Trim();
                // Lines of one character are skipped so that taking the first two characters
                // cannot throw.
                if (line2.Length > 1)
                {
                    string first2Chars = line2.Substring(0, 2);
                    if (first2Chars == "db")
                        regList.Add(line2);
                }
            }
            for (int i = 0; i < regList.Count; i++)
            {
                string[] rowData = new string[4];
                string firstSubStr = regList[i].Substring(2, regList[i].Length - 2).Trim();
                int commaLoc = firstSubStr.IndexOf(',');
                // Lines without a comma, semicolon or equals sign are skipped instead of producing
                // partial rows.
                if (commaLoc == -1)
                    continue;
                rowData[0] = firstSubStr.Substring(0, commaLoc);
                // Entries numbered "0" are left out of the list.
                if (rowData[0] == "0")
                    continue;
                firstSubStr = firstSubStr.Substring(commaLoc + 1, firstSubStr.Length - commaLoc - 1).Trim();
                int semiColLoc = firstSubStr.IndexOf(';');
                if (semiColLoc == -1)
                    continue;
                // Only the first two semicolon pieces are used, so text after a second ';' is
                // dropped; the same holds for a second '=' below.
                string[] semiArray = firstSubStr.Split(';');
                if (semiArray.Length < 2)
                    continue;
                rowData[1] = semiArray[0].Trim();
                firstSubStr = semiArray[1].Trim();
                string[] equalSignArray = firstSubStr.Split('=');
                if (equalSignArray.Length < 2)
                    continue;
                rowData[2] = equalSignArray[0].Trim();
                rowData[3] = equalSignArray[1].Trim();
                // Registers described as "not used" are not read or shown.
                if (rowData[3] == "not used")
                    continue;
                procRegs.Add(rowData);
            }
            // Returns true whenever it gets here; a file that cannot be read throws from
            // File.ReadAllLines instead.
            return true;
        }
        private TabControl tabCtrlPopulate;
        private TabPage tabPage1;
        private ProgressBar pbarPopulate;
        private Button btnPopulate;

        private void btnPopulate_Click(object sender, EventArgs e)
        {
            string programDir = System.Windows.Forms.Application.StartupPath;
            try
            {
                // The first file whose full path contains the meter tag and ".a51" wins. Errors
                // listing the folder are swallowed, so regFilePath keeps whatever it held before.
                string[] _FilesInPath = System.IO.Directory.GetFiles(programDir);
                foreach (string file in _FilesInPath)
                {
                    if (meterType == MeterType.GF40 && file.Contains("GF40") && file.Contains(".a51")) 
                    {
                        regFilePath = file;
                        break;
                    }
                    else if (meterType == MeterType.P2P_INPUT && file.Contains("P2P") && file.Contains(".a51"))
                    {
                        regFilePath = file;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Both supported meter types are read with ReadCalibRegs_GF40 using the parsed rows.
            if (meterType == MeterType.GF40 || meterType == MeterType.P2P_INPUT)
            {

                // Returns before communication is toggled off, so no matching toggle-on is needed
                // here.
                if (regFilePath == "")
                {
                    MyMessageBox.Show("No register list found for the " + meterType + " meter");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                List<string[]> regs = new List<string[]>();
                ProcessRegFile(regFilePath, ref regs);
                ToggleCommunication(false);

                pbarPopulate.Visible = true;
                // The bar shows a fixed value while the read runs; it is reset to 0 and hidden
                // afterwards.
                pbarPopulate.Value = 6;
                DataTable dt = null;
                // When the read fails, the tabs and grid are left as they were.
                if (!ComFunctions.ReadCalibRegs_GF40(regs, ref dt))
                {
                }
                else
                {
                    // Replaces the designer's tabPage1 with a single "Input Registers" page that
                    // hosts the grid filling the page.
                    tabCtrlPopulate.TabPages.Clear();
                    tabCtrlPopulate.TabPages.Add("Input Registers");
                    tabCtrlPopulate.TabPages[0].Controls.Add(dgvPopMain);
                    dgvPopMain.Dock = DockStyle.Fill;
                    dgvPopMain.DataSource = dt;
                }
            }
            else
            {
                MyMessageBox.Show("Meter is not supported", MyMessageBox.Icons.CROSS);
            }
            this.Cursor = Cursors.Default;
            pbarPopulate.Value = 0;
            pbarPopulate.Visible = false;
            ToggleCommunication(true);
        }

        private System.ComponentModel.IContainer components = null;
        private MeterType meterType;
        /// <summary>
        /// Frees designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrlPopulate = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pbarPopulate = new System.Windows.Forms.ProgressBar();
            this.btnPopulate = new System.Windows.Forms.Button();
            this.tabCtrlPopulate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlPopulate
            // 
            this.tabCtrlPopulate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlPopulate.Controls.Add(this.tabPage1);
            this.tabCtrlPopulate.Location = new System.Drawing.Point(3, 32);
            this.tabCtrlPopulate.Name = "tabCtrlPopulate";
            this.tabCtrlPopulate.SelectedIndex = 0;
            this.tabCtrlPopulate.Size = new System.Drawing.Size(604, 391);
            this.tabCtrlPopulate.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(596, 365);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pbarPopulate
            // 
            this.pbarPopulate.Location = new System.Drawing.Point(84, 5);
            this.pbarPopulate.Name = "pbarPopulate";
            this.pbarPopulate.Size = new System.Drawing.Size(205, 23);
            this.pbarPopulate.TabIndex = 15;
            this.pbarPopulate.Visible = false;
            // 
            // btnPopulate
            // 
            this.btnPopulate.Location = new System.Drawing.Point(3, 3);
            this.btnPopulate.Name = "btnPopulate";
            this.btnPopulate.Size = new System.Drawing.Size(75, 23);
            this.btnPopulate.TabIndex = 14;
            this.btnPopulate.Text = "Populate";
            this.btnPopulate.UseVisualStyleBackColor = true;
            this.btnPopulate.Click += new System.EventHandler(this.btnPopulate_Click);
            // 
            // RegisterEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 427);
            this.Controls.Add(this.tabCtrlPopulate);
            this.Controls.Add(this.pbarPopulate);
            this.Controls.Add(this.btnPopulate);
            this.Name = "RegisterEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register Edit";
            this.tabCtrlPopulate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
