/*
 * Dialog that, once shown, runs one of four device actions chosen by the constructor index: it
 * either erases the device macros or loads plugin .cmp files and writes their registers through
 * TcpRtuWrap. A file load runs on two BackgroundWorkers. bgwSort checks the header and parses the
 * data lines into the parallel lists regs, types and arrlistValues, and its completion starts
 * bgwWrite. bgwWrite erases once, sets the mode register, encodes and writes each entry, and
 * re-enables the macro. The completion handler attached to bgwWrite then either loads a second
 * file or closes the form, and Init must run before each load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.RegMaps;

namespace WorkBench.Forms
{
    public partial class UpdatingPlugins : Form
    {
        IContainer components = null;
        private bool fileSelected = false;
        /// <summary>
        /// ERRORS.NULL means no error. The first failure sets it, and each completion handler
        /// checks it to decide whether to continue, report or close.
        /// </summary>
        public ERRORS thisError = ERRORS.NULL;
        private string fileName = "";
        /// <summary>
        /// Stays -1 until a file is read, so bgwSort's loop runs zero times unless fileLen has been
        /// set from the loaded lines.
        /// </summary>
        private int fileLen = -1;
        /// <summary>
        /// regs, types and arrlistValues are parallel: index i in each describes one entry from the
        /// file, and bgwWrite walks all three together by that index.
        /// </summary>
        List<ushort> regs = new List<ushort>();
        List<regType> types = new List<regType>();
        /// <summary>
        /// Each inner list holds the entry's values as text, and only MACRO entries can hold more
        /// than one.
        /// </summary>
        List<List<string>> arrlistValues = new List<List<string>>();
        private bool retryWithForceCompatibility = false;
        /// <summary>
        /// Index of the entry that AddValuesToWriteLists is filling. It equals arrlistValues.Count
        /// - 1 when used, so it must be reset whenever the lists are cleared.
        /// </summary>
        private int addCount = 0;
        /// <summary>
        /// Set when register 8513 appears in the file, and it makes bgwWrite skip its final macro
        /// re-enable step.
        /// </summary>
        private bool isOEMmacro = false;
        /// <summary>
        /// Set by a header of 2, and it makes bgwWrite use 0x009F instead of 0x20f4 as the mode
        /// register.
        /// </summary>
        private bool is320 = false;
        private bool tcpIsConnected = false;
        /// <summary>
        /// Static, so every instance shares this mode. bgwSort uses it to choose which entries to
        /// keep, and bgwWrite uses it to decide on the erase and macro steps.
        /// </summary>
        public static writeMode thisWriteMode = writeMode.BOTH;
        /// <summary>
        /// Init does not reset this. After AddModem's first file is written, the chained second
        /// file therefore skips the erase and leaves the first file's registers in place.
        /// </summary>
        private bool firstMacroWrite = true;
        private DialogResult thisDialogResult = DialogResult.None;
        private string[] arrstFile;
        private BackgroundWorker bgwSort = new BackgroundWorker();
        private BackgroundWorker bgwWrite = new BackgroundWorker();
        private int actionIndex = 0;                        //0 = erase macro / 1 = modem / 2 = remote io / 3 = field device

        public enum writeMode
        {
            MACRO,
            CONFIG,
            BOTH,
            NULL
        };
        public enum ERRORS
        {
            INCOMPATABILITY,
            BAD_CODEGEN,
            LOADING_FILE,
            ERASING_MACRO,
            SETTING_MODAL,
            CONNECTION,
            COMMUNICATION,
            NULL
        };
        public enum TIMEZONE
        {
            NONE,
            AUCKLAND,
            SYDNEY,
            PERTH
        };
        /// <summary>
        /// MapRegTypeFromRegNum never returns OCTAL; AddValuesToWriteLists derives it from an INT8
        /// value with a leading zero. NULL marks a register number outside every range.
        /// </summary>
        public enum regType
        {
            INT32,
            F32,
            INT24,
            INT16,
            INT8,
            TXT,
            MACRO,
            OCTAL,
            NULL
        };

        ConfigDataContainer configDataInit;
        /// <summary>
        /// Wires both workers except bgwWrite's RunWorkerCompleted, which each action attaches
        /// itself after Init has removed any earlier handler.
        /// </summary>
        public UpdatingPlugins(int pActionIndex, ConfigDataContainer pConfigDataInit)
        {
            InitializeComponent();

            actionIndex = pActionIndex;
            configDataInit = pConfigDataInit;

            bgwSort.DoWork += new DoWorkEventHandler(bgwSort_DoWork);
            bgwSort.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSort_RunWorkerCompleted);
            bgwSort.WorkerSupportsCancellation = true;

            bgwWrite.DoWork += new DoWorkEventHandler(bgwWrite_DoWork);
            bgwWrite.ProgressChanged += new ProgressChangedEventHandler(bgwWrite_ProgressChanged);
            bgwWrite.WorkerSupportsCancellation = true;
            bgwWrite.WorkerReportsProgress = true;
        }
        /// <summary>
        /// Runs on the UI thread once the form is visible. An index other than 0 to 3 starts
        /// nothing and leaves the form open.
        /// </summary>
        private void SwitchingPlugins_Shown(object sender, EventArgs e)
        {
            if (actionIndex == 0)
            {
                EraseMacro(true);
            }
            else if (actionIndex == 1)
            {
                AddModem();
            }
            else if (actionIndex == 2)
            {
                AddRemoteIO();
            }
            else if (actionIndex == 3)
            {
                AddFieldDevice();
            }
        }

        /// <summary>
        /// Inclusive register-number bounds for each type. Numbers in no range, such as 0 or 0x5000
        /// to 0x8000, map to NULL; for example 0x1001 maps to INT16 and 0x2001 maps to INT8.
        /// </summary>
        static public ushort[] INT32_range = new ushort[2] { 0x0001, 0x03FF },
            F32_range = new ushort[2] { 0x0401, 0x07FF },
            INT24_range = new ushort[2] { 0x0801, 0x0FFF },
            INT16_range = new ushort[2] { 0x1001, 0x2000 },
            INT8_range = new ushort[2] { 0x2001, 0x4000 },
            TXT_range = new ushort[2] { 0x4001, 0x4FFF },
            MACRO_range = new ushort[2] { 0x8001, 0xFFFF };
        /// <summary>
        /// Appends one entry to the parallel lists from a split line, where pSplitLine[0] is the
        /// register number and pSplitLine[1] holds comma-separated values. A conversion or
        /// Substring failure throws, which ends bgwSort with an error.
        /// </summary>
        private void AddValuesToWriteLists(regType pRegTy, string[] pSplitLine)
        {
            regs.Add(Convert.ToUInt16(pSplitLine[0].Trim()));
            string[] value = pSplitLine[1].Split(',');

            if (pRegTy == regType.INT8)
            {
                string val = value[0].Trim();
                // A multi-digit INT8 value with a leading zero is stored as OCTAL, so 0644 becomes
                // OCTAL while 0 stays INT8.
                if (val.Substring(0, 1) == "0" && val.Length != 1)
                {
                    pRegTy = regType.OCTAL;
                }
            }

            types.Add(pRegTy);
            arrlistValues.Add(new List<string>());

            if (pRegTy == regType.MACRO)
            {
                // Keeps every non-empty value, so "12, 34, " stores 12 and 34.
                for (int x = 0; x < value.Length; x++)
                    if (value[x].Trim() != "") arrlistValues[addCount].Add(value[x].Trim());
            }
            else if (pRegTy == regType.TXT)
            {
                string st = value[0].Trim();
                // Drops the first and last characters, so a quoted "ABC" becomes ABC. Only the
                // text before the first comma is kept.
                arrlistValues[addCount].Add(st.Substring(1, st.Length - 2));
            }
            else
            {
                arrlistValues[addCount].Add(value[0].Trim());
            }

            addCount++;
        }
        /// <summary>
        /// Maps a register number to its type by range. For example, 8513 is 0x2141, which lies
        /// inside INT8_range, so it maps to INT8.
        /// </summary>
        public static regType MapRegTypeFromRegNum(long regNum)
        {
            if (regNum >= INT8_range[0] && regNum <= INT8_range[1]) return regType.INT8;
            else if (regNum >= INT16_range[0] && regNum <= INT16_range[1]) return regType.INT16;
            else if (regNum >= INT24_range[0] && regNum <= INT24_range[1]) return regType.INT24;
            else if (regNum >= INT32_range[0] && regNum <= INT32_range[1]) return regType.INT32;
            else if (regNum >= F32_range[0] && regNum <= F32_range[1]) return regType.F32;
            else if (regNum >= TXT_range[0] && regNum <= TXT_range[1]) return regType.TXT;
            else if (regNum >= MACRO_range[0] && regNum <= MACRO_range[1]) return regType.MACRO;
            else return regType.NULL;
        }
        private void bgwSort_DoWork(object sender, DoWorkEventArgs e)
        {
            addCount = 0;
            int headerNum;
            for (int x = 0; x < fileLen; x++)
            {
                string line = arrstFile[x];
                string[] splitLine = line.Split(':');

                if (x == 0 && !retryWithForceCompatibility)       //HEADER
                {
                    // A header without a colon, or with a non-numeric second field, throws, and
                    // the completion handler turns that into LOADING_FILE.
                    headerNum = Convert.ToInt32(splitLine[1].Trim());

                    if (headerNum == 2)                         //is 320
                    {
                        if (DialogResult.No == MyMessageBox.Show("Attempting to write a 320 macro, are you sure you wish to continue?", MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO))
                        {
                            thisError = ERRORS.INCOMPATABILITY;
                            return;
                        }
                        is320 = true;
                    }
                    else if (headerNum == 3 || headerNum == 5)    //is ICC or RTU
                    {
                        System.Threading.Thread.Sleep(2000);
                        string deviceName = "";
                        // Reads the device name as text from register 16564 across 4 registers,
                        // and an empty result is treated as no connection.
                        TcpRtuWrap.ReadTextRegisters(16564, 4, ref deviceName);
                        if (deviceName == "")
                        {
                            thisError = ERRORS.CONNECTION;
                            return;
                        }
                        int indx = deviceName.IndexOf("\0");
                        if (indx != -1) deviceName = deviceName.Substring(0, indx);

                        bool compatible;
                        if (headerNum == 3)
                        {
                            compatible = deviceName == "WMIV" || deviceName == "ICC400";
                            if (!compatible)
                            {
                                string prefix2 = "";
                                string prefix4 = "";
                                // Substring throws on names shorter than 2 or 4 characters. The
                                // catch keeps any prefix already taken, so DI9 still gets prefix2
                                // DI and passes.
                                try
                                {
                                    prefix2 = deviceName.Substring(0, 2);
                                    prefix4 = deviceName.Substring(0, 4);
                                }
                                catch
                                {
                                }
                                compatible = prefix2 == "DI" || prefix4 == "WMIV";
                            }
                        }
                        else
                        {
                            compatible = deviceName == "ICC402" || deviceName == "GS120" || deviceName == "GS1650" || deviceName == "A16" || deviceName == "GS600";
                        }

                        if (!compatible)       //incompatable
                        {
                            thisError = ERRORS.INCOMPATABILITY;
                            return;
                        }
                    }
                    else
                    {
                        thisError = ERRORS.BAD_CODEGEN;
                        return;
                    }
                }
                else                                                        //DATA
                {
                    if (splitLine.Length > 1)                               //if cannot split using :-then it is a comment
                    {
                        long chkRegNum;
                        if (long.TryParse(splitLine[0].Trim(), out chkRegNum))
                        {
                            regType type = MapRegTypeFromRegNum(chkRegNum);

                            // This is checked before the mode filter, so the flag is set even when
                            // the entry itself is not kept.
                            if (chkRegNum == 8513) isOEMmacro = true;

                            // MACRO mode keeps only MACRO entries, CONFIG keeps all others
                            // including NULL ones, and BOTH keeps everything. With mode NULL,
                            // nothing is kept.
                            if (thisWriteMode == writeMode.MACRO && type == regType.MACRO)         //OEM or CUSTOM AND MACRO
                                 AddValuesToWriteLists(type, splitLine);
                            else if (thisWriteMode == writeMode.CONFIG && type != regType.MACRO)   //OEM or CUSTOM AND CONFIG
                                 AddValuesToWriteLists(type, splitLine);
                            else if (thisWriteMode == writeMode.BOTH)
                                AddValuesToWriteLists(type, splitLine);
                        }
                    }
                }
            }
        }

        private void bgwSort_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception in bgwSort becomes LOADING_FILE unless DoWork already set a more
            // specific error.
            if (e.Error != null && thisError == ERRORS.NULL) thisError = ERRORS.LOADING_FILE;
            if (thisError != ERRORS.NULL)
            {
                MessageBox.Show("Error adding plugin");
                this.Close();
                return;
            }
            // Writing starts only after a clean parse, and the completion handler that the action
            // attached runs when the write ends.
            bgwWrite.RunWorkerAsync();
        }

        /// <summary>
        /// Reports progress 9 at start, 10 to 29 during a fixed wait, then 40 to 100 as entries are
        /// written. Any failure sets thisError and e.Cancel and returns, and an exception reaches
        /// the completion handler as COMMUNICATION.
        /// </summary>
        private void bgwWrite_DoWork(object sender, DoWorkEventArgs e)
        {
            bgwWrite.ReportProgress(9);

            if (thisWriteMode != writeMode.CONFIG)
            {
                // Erases OEM, then MACRO, through text register 16558, using a 10-second timeout
                // and a 4-second pause between the two commands.
                if (firstMacroWrite)
                {
                    firstMacroWrite = false;
                    int tempTimeout = TcpRtuWrap.timeout;
                    TcpRtuWrap.timeout = 10000;

                    bool okay = TcpRtuWrap.WriteTextRegisters("ERASE OEM", 16558);
                    if (okay)
                    {
                        Thread.Sleep(4000);
                        okay = TcpRtuWrap.WriteTextRegisters("ERASE MACRO", 16558);
                    }
                    // Restores the timeout before checking the result, so a failed erase does not
                    // leave the raised timeout in place.
                    TcpRtuWrap.timeout = tempTimeout;
                    if (!okay)
                    {
                        thisError = ERRORS.ERASING_MACRO;
                        e.Cancel = true;
                        return;
                    }
                }
            }

            bgwWrite.ReportProgress(10);
            // Waits about four seconds in 20 steps of 200 ms before writing, moving the bar from
            // 10 to 29.
            for (int x = 0; x < 20; x++)
            {
                System.Threading.Thread.Sleep(200);
                bgwWrite.ReportProgress(10 + x);
            }

            #region Set modem to use OEM macro
            if (thisWriteMode != writeMode.CONFIG)
            {
                {
                    ushort[] reg = new ushort[1];
                    ushort memLoc = is320 ? (ushort)0x009F : (ushort)0x20f4;
                    // Writes 0x0010 to the mode register before any entry is written, and a
                    // failure stops the run as SETTING_MODAL.
                    if (!TcpRtuWrap.WriteSingleRegister(memLoc, 0x0010))
                    {
                        thisError = ERRORS.SETTING_MODAL;
                        e.Cancel = true;
                        return;
                    }
                }
            }
            #endregion

            #region Write AirLink SMS Alarm macro to register
            // Each register number from the file is written at that number minus one, so entry
            // 0x1001 goes to address 0x1000. Non-MACRO entries hold one value, so their arrays
            // have one or two words.
            for (int i = 0; i < regs.Count; i++)
            {
                // Because okay starts true, a NULL-type entry matches no branch, writes nothing
                // and counts as a success.
                bool okay = true;   //if writting a macro, put all the codes into an array of 16bit values (2 bytes)
                //type is either := "MACRO" or "TXT" or "INT16" etc
                if (types[i] == regType.MACRO)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count];
                    // Each macro value must parse as an unsigned 16-bit number, or Convert throws.
                    for (int j = 0; j < arrlistValues[i].Count; j++) arrVal[j] = Convert.ToUInt16(arrlistValues[i][j]);
                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }
                else if (types[i] == regType.TXT)
                {
                    okay = TcpRtuWrap.WriteTextRegisters(arrlistValues[i][0], (ushort)(regs[i] - 1));
                }
                else if (types[i] == regType.INT8)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count];
                    for (int j = 0; j < arrlistValues[i].Count; j++)
                    {
                        string st = arrlistValues[i][j];
                        Int16 val = Convert.ToInt16(st);
                        // Negative values go through MyConvert.S8_to_U8, while zero and positive
                        // values are written as they are.
                        arrVal[j] = (val < 0) ? MyConvert.S8_to_U8((sbyte)val) : (ushort) val;
                    }
                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }
                else if (types[i] == regType.OCTAL)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count];
                    for (int j = 0; j < arrlistValues[i].Count; j++)
                    {
                        // Parsing as an integer drops leading zeros, and padding back to three
                        // digits makes each digit a 3-bit field. For example, 0644 gives 644, so
                        // A=6, B=4, C=4 and the word is 6<<6 | 4<<3 | 4 = 420; 02 pads to 002 and
                        // writes 2.
                        string st = Convert.ToInt32(arrlistValues[i][j]).ToString();            //can be 642 or 2
                        int add = 3 - st.Length;
                        if (add != 0)
                        {
                            for (int k = 0; k < add; k++) st = "0" + st;
                        }
                        int A = int.Parse(st.Substring(0, 1));
                        int B = int.Parse(st.Substring(1, 1));
                        int C = int.Parse(st.Substring(2, 1));

                        arrVal[j] = (ushort)(A << 6 | B << 3 | C);
                    }

                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }
                else if (types[i] == regType.INT16)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count];
                    for (int j = 0; j < arrlistValues[i].Count; j++) arrVal[j] = MyConvert.S16_to_U16(Convert.ToInt16(arrlistValues[i][j]));
                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }
                else if (types[i] == regType.INT24)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count * 2];
                    for (int j = 0; j < arrlistValues[i].Count; j++)
                    {
                        ushort[] splitVal = MyConvert.S24_to_TwoU16s(Convert.ToInt32(arrlistValues[i][j]));
                        arrVal[j * 2] = splitVal[0];
                        arrVal[j * 2 + 1] = splitVal[1];
                    }
                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }
                else if (types[i] == regType.INT32)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count * 2];
                    for (int j = 0; j < arrlistValues[i].Count; j++)
                    {
                        Int64 val = Convert.ToInt64(arrlistValues[i][j]);
                        UInt32 uVal = (UInt32)val;
                        // Adding 2^32 to a negative value gives its two's-complement pattern, so
                        // -1 becomes 4294967295, which is 0xFFFFFFFF.
                        if (val < 0) uVal = (UInt32)(4294967296 - (val * -1));
                        // BitConverter uses the machine's byte order. On a little-endian machine
                        // the low word goes first, so 0x00012345 writes 0x2345 and then 0x0001.
                        ushort[] splitVal = new ushort[2] { BitConverter.ToUInt16(BitConverter.GetBytes(uVal), 0), BitConverter.ToUInt16(BitConverter.GetBytes(uVal), 2) };
                        arrVal[j * 2] = splitVal[0];
                        arrVal[j * 2 + 1] = splitVal[1];
                    }
                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }
                else if (types[i] == regType.F32)
                {
                    ushort[] arrVal = new ushort[arrlistValues[i].Count * 2];
                    for (int j = 0; j < arrlistValues[i].Count; j++)
                    {
                        // The float's bit pattern is split the same way: 1.0f is 0x3F800000, which
                        // writes 0x0000 and then 0x3F80 on a little-endian machine.
                        byte[] myBytes = BitConverter.GetBytes(Convert.ToSingle(arrlistValues[i][j]));
                        arrVal[j * 2] = BitConverter.ToUInt16(myBytes, 0);
                        arrVal[j * 2 + 1] = BitConverter.ToUInt16(myBytes, 2);
                    }
                    okay = TcpRtuWrap.WriteRegisterBlock((ushort)(regs[i] - 1), arrVal.Length, arrVal);
                }

                // The first failed write stops the whole run as COMMUNICATION, and entries already
                // written stay on the device.
                if (!okay)
                {
                    bool keepGoing = false;
                    if (!keepGoing)
                    {
                        thisError = ERRORS.COMMUNICATION;
                        e.Cancel = true;
                        return;
                    }
                }

                // Progress is 40 plus 60 times the share of entries done, rounded up and clamped
                // to 40..100. With 3 entries, the bar reads 60, 80 and then 100.
                decimal calc = (decimal)(i + 1) / (decimal)regs.Count;
                calc *= 60;                                         //times
                calc += 40;                                         //appended
                int rounded = (int)Math.Ceiling(calc);
                if (rounded > 100) rounded = 100;
                if (rounded < 40) rounded = 40;
                bgwWrite.ReportProgress(rounded);                   //this is for the progress bar only
            }
            #endregion

            //re-enable macro - if thisWriteMode == writeMode.CONFIG, then DONT ENABLE THE MACRO SINCE THERE IS NO MACRO TO ACTIVATE!
            if (!isOEMmacro && thisWriteMode != writeMode.CONFIG)
            {
                // Reads the mode register, keeps only its low byte, sets bit 1 and clears bit 4,
                // so a read-back of 0x0010 is written as 0x0002.
                ushort[] reg = new ushort[1];
                ushort memLoc = is320 ? (ushort)0x009F : (ushort)0x20f4;
                TcpRtuWrap.ReadRegisterBlock(ref reg, memLoc, 1);

                byte[] bytes = new byte[1] { (byte)reg[0] };
                System.Collections.BitArray regBA = new System.Collections.BitArray(bytes);
                regBA[1] = true;
                regBA[4] = false;
                regBA.CopyTo(bytes, 0);
                UInt16 value = bytes[0];

                if (!TcpRtuWrap.WriteSingleRegister(memLoc, value))
                {
                    thisError = ERRORS.SETTING_MODAL;
                    e.Cancel = true;
                }
            }
        }

        private void bgwWrite_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. The values bgwWrite reports stay between 9 and 100, inside
            // the bar's default 0 to 100 range.
            pbarOne.Value = e.ProgressPercentage;
            pbarOne.Invalidate();
            pbarOne.Refresh();
        }
        /// <summary>
        /// Completion handler for AddModem's first file. On success, Init resets the state and
        /// detaches this handler; the custom-macro handler is then attached and the second file
        /// goes through the same sort and write path.
        /// </summary>
        private void bgwWrite_RunWorkerCompleted_OEMMacro(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null && thisError == ERRORS.NULL) thisError = ERRORS.COMMUNICATION;
            if (thisError != ERRORS.NULL)
            {
                MessageBox.Show("Error writing to device");
                this.Close();
                return;
            }

            Init();

            bgwWrite.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWrite_RunWorkerCompleted_CustomMacro);
            fileName = Statix.appDir + @"cmp\A16 AirLink SMS Alarms V0.14.cmp";
            try
            {
                arrstFile = File.ReadAllLines(fileName);
                fileLen = arrstFile.Length;
                bgwSort.RunWorkerAsync();
            }
            catch (Exception)
            {
                // A missing or unreadable file stops the chain here and closes the form.
                thisError = ERRORS.LOADING_FILE;
                MessageBox.Show("Error loading plugin file");
                this.Close();
            }
        }
        /// <summary>
        /// Final completion handler for every file-writing action, and it closes the form whether
        /// or not the write worked.
        /// </summary>
        private void bgwWrite_RunWorkerCompleted_CustomMacro(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null && thisError == ERRORS.NULL) thisError = ERRORS.COMMUNICATION;
            if (thisError == ERRORS.NULL && e.Cancelled == false) thisDialogResult = System.Windows.Forms.DialogResult.OK;
            if (thisError != ERRORS.NULL) MessageBox.Show("Error adding plugin");
            this.Close();
        }
        /// <summary>
        /// Clears the parsed entries and per-file flags and detaches both bgwWrite completion
        /// handlers; removing a handler that is not attached does nothing. firstMacroWrite,
        /// thisWriteMode and actionIndex are left unchanged.
        /// </summary>
        private void Init()
        {
            thisError = ERRORS.NULL;

            regs.Clear();
            types.Clear();
            arrlistValues.Clear();
            fileLen = -1;
            addCount = 0;
            isOEMmacro = false;
            is320 = false;
            tcpIsConnected = false;
            thisDialogResult = DialogResult.None;

            bgwWrite.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgwWrite_RunWorkerCompleted_OEMMacro);        //rmv delegate
            bgwWrite.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgwWrite_RunWorkerCompleted_CustomMacro);
        }
        /// <summary>
        /// Runs synchronously on the UI thread, so the form is blocked during the erase and only
        /// the explicit Refresh calls redraw the bar at 40 and 80.
        /// </summary>
        private void EraseMacro(bool close)
        {
            Init();

            int tempTimeout = TcpRtuWrap.timeout;
            TcpRtuWrap.timeout = 10000;

            bool okay = TcpRtuWrap.WriteTextRegisters("ERASE OEM", 16558);
            pbarOne.Value = 40;
            pbarOne.Invalidate();
            pbarOne.Refresh();

            if (okay)
            {
                Thread.Sleep(4000);
                okay = TcpRtuWrap.WriteTextRegisters("ERASE MACRO", 16558);
            }

            pbarOne.Value = 80;
            pbarOne.Invalidate();
            pbarOne.Refresh();

            TcpRtuWrap.timeout = tempTimeout;
            if (!okay)
            {
                thisError = ERRORS.ERASING_MACRO;
                MessageBox.Show("Error deleting plugin(s)");
            }
            if (close) Close();
        }
        /// <summary>
        /// Writes the boot loader file first, and its completion handler then loads the second
        /// file. Init runs before the handler is attached because Init detaches both handlers.
        /// </summary>
        private void AddModem()
        {
            firstMacroWrite = true;
            Init();

            bgwWrite.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWrite_RunWorkerCompleted_OEMMacro);
            fileName = Statix.appDir + @"cmp\A16 AirLink Boot Loader V0_19.cmp";
            try
            {
                arrstFile = File.ReadAllLines(fileName);
                fileLen = arrstFile.Length;
                bgwSort.RunWorkerAsync();
            }
            catch (Exception)
            {
                thisError = ERRORS.LOADING_FILE;
                MessageBox.Show("Error loading plugin file");
                this.Close();
            }
        }
        private void AddRemoteIO()
        {
            firstMacroWrite = true;
            Init();
            bgwWrite.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwWrite_RunWorkerCompleted_CustomMacro);
            fileName = Statix.appDir + @"cmp\Remote IO Master for Zen16 V0.09.cmp";
            try
            {
                arrstFile = File.ReadAllLines(fileName);
                fileLen = arrstFile.Length;
                bgwSort.RunWorkerAsync();
            }
            catch (Exception)
            {
                thisError = ERRORS.LOADING_FILE;
                MessageBox.Show("Error loading plugin file");
                this.Close();
            }
        }

        /// <summary>
        /// Erases without closing, then, if the erase worked, writes "Remote IO Slave" into the
        /// customMacro text register, and closes. No file is written.
        /// </summary>
        private void AddFieldDevice()
        {
            EraseMacro(false);
            // Init inside EraseMacro reset thisError, so only this erase's result decides whether
            // the text is written.
            if (thisError == ERRORS.NULL && !TcpRtuWrap.WriteTextRegisters("Remote IO Slave", RegMap_Zen16.customMacro))
            {
                thisError = ERRORS.COMMUNICATION;
                MessageBox.Show("Error adding plugin");
            }
            Close();
        }
    }
}
