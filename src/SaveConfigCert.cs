/*
 * Dialog that collects distributor and customer sales details and a sensor wiring choice, then
 * builds an HTML configuration certificate, converts it to PDF with an external converter, opens
 * the PDF and stores the sales details. The constructor fills the text boxes from the database
 * and, for GF40 meters, calls SetupUI with the first input's sensor type and range. SetupUI hides
 * all but one wiring button group and resizes the form. Each wiring button click sets wiringType
 * and borders that button through ToggleWiring. The create click checks that a wiring type was
 * picked, then runs CreatePDF, saves the details and closes.
 */
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.DataClasses;
using System.IO;
using System.Collections.Generic;
using System;
using System.Diagnostics;

namespace WorkBench
{
    public partial class SaveConfigCert : Form
    {
        /// <summary>
        /// Set once in the constructor and read by CreatePDF for the model, I/O, firmware, setpoint
        /// and input data.
        /// </summary>
        private WorkBench.DataClasses.ConfigDataContainer gConfigData = null; //the meter's configuration
        /// <summary>
        /// Starts as NULL, which pnlCreatePDF_Click treats as no wiring chosen. Each wiring button
        /// click overwrites it, so only the last click counts.
        /// </summary>
        private WiringTypes wiringType = WiringTypes.NULL; //the wiring type

        /// <summary>
        /// constructor for when showing certificate
        /// </summary>
        /// <param name="configData">the meter's configuration</param>
        public SaveConfigCert(WorkBench.DataClasses.ConfigDataContainer configData)
        {
            // Must run first, because it creates the text boxes and panels that the following
            // lines and SetupUI use.
            InitializeComponent();

            this.gConfigData = configData;

            //check database to fill in certificate details
            CertificateDetails certDetails = new CertificateDetails();
            // When the lookup returns false, every text box stays empty and the user types the
            // details.
            if (DBMethods.GetCertificateDetails(ref certDetails))
            {
                this.txtCustName.Text = certDetails.custName;
                this.txtCustPh.Text = certDetails.custPh;
                this.txtCustContactPers.Text = certDetails.custContact;
                this.txtCustPO.Text = certDetails.custPO;
                this.txtDistName.Text = certDetails.distName;
                this.txtDistPh.Text = certDetails.distPh;
                this.txtSalesPer.Text = certDetails.distContact;
                this.txtDistInv.Text = certDetails.distInv;
            }

            // For other meter types SetupUI is not called, so all four wiring groups keep their
            // designer layout and the wiring title stays visible. That means a wiring type is
            // still required before creating.
            if (configData.configDataGen.meterType == MeterType.GF40)
            {
                //prepare wiring panel
                SetupUI(configData.listIMdata[0].sensorType, configData.listIMdata[0].sensorRange);
            }
        }

        /// <summary>
        /// show the wiring buttons matching the sensor and resize the form
        /// </summary>
        /// <param name="sensType">the sensor type</param>
        /// <param name="sensRange">the sensor range</param>
        public void SetupUI(WorkBench.DataClasses.SensorType sensType, WorkBench.DataClasses.SensorRange sensRange)
        {
            // The four button groups, of which at most one stays visible.
            List<Panel> panels = new List<Panel>() { pnl_mA_Btns, pnl_0to10V_Btns, pnl_neg10to10V_Btns, pnlDigiPulse_Btns };

            Panel panelToMakeVisible = null;
            // Range is tested before type, so a sensor whose range matches an mA or voltage case
            // gets that group even if its type is PULSE. A sensor matching none of the cases
            // leaves the variable null.
            if (sensRange == SensorRange.mA_0to20 || sensRange == SensorRange.mA_4to20)
            {
                panelToMakeVisible = pnl_mA_Btns;
            }
            else if (sensRange == SensorRange.V_0to10)
            {
                panelToMakeVisible = pnl_0to10V_Btns;
            }
            else if (sensRange == SensorRange.V_neg10to10_DC)
            {
                panelToMakeVisible = pnl_neg10to10V_Btns;
            }
            else if (sensType == SensorType.PULSE)
            {
                panelToMakeVisible = pnlDigiPulse_Btns;
            }
            // Hides every group except the chosen one. With a null choice, all four groups are
            // hidden.
            for (int ii = 0; ii < panels.Count; ii++)
            {
                if (panels[ii] != panelToMakeVisible)
                    panels[ii].Visible = false;
            }

            // With no group, create and cancel move up to the title's Y of 188. The height then
            // becomes 188 + 50 + 40 = 278, fixed by setting minimum, maximum and size together.
            if (panelToMakeVisible == null)
            {
                //hide title panel
                pnlWiringTitleAndRule.Visible = false;
                //move create + cancel panel up by the height of the title panel
                pnlCreateAndCancel.Location = new Point(pnlCreateAndCancel.Location.X, pnlWiringTitleAndRule.Location.Y);
            }
            else
            {
                //show title panel
                pnlWiringTitleAndRule.Visible = true;
                //move the panel to make visible to just under the title panel
                panelToMakeVisible.Visible = true;
                // Every group is placed at the mA group's slot (0, 228), straight under the title,
                // whichever row it had in the designer. Create and cancel then sit at Y 228,
                // giving a fixed height of 228 + 50 + 40 = 318.
                panelToMakeVisible.Location = pnl_mA_Btns.Location;
                //line create + cancel panel up with the wiring buttons panel
                pnlCreateAndCancel.Location = new Point(pnlCreateAndCancel.Location.X, panelToMakeVisible.Location.Y);
            }

            //work out size
            this.MinimumSize = this.MaximumSize = this.Size = new Size(this.Width, pnlCreateAndCancel.Location.Y + pnlCreateAndCancel.Height + 40);

            //redraw
            Helper.InvalidateAndRefreshControl(this);
        }

        /// <summary>
        /// method to create a configuration certificate 
        /// </summary>
        public void CreatePDF()
        {
            // The wait cursor covers HTML building and the conversion wait. The finally block
            // restores it on every path.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //get input data
                IMdataClass input = gConfigData.listIMdata[0];

                //get a string of the OEM logo
                string logo = "";
                // Picks the logo file for one of three OEM values. Any other value leaves the logo
                // name empty.
                if (Statix.oemComp == OEMcomp.DEFINE) logo += "def-logo_cc.jpg";
                else if (Statix.oemComp == OEMcomp.GALNETIX) logo += "int-logo_cc.jpg";
                else if (Statix.oemComp == OEMcomp.IXTAVIA) logo += "ts-logo_cc.jpg";

                //GF40 meter name/ model
                string modelNum = Statix.meterName + "-" + gConfigData.gf40hwMods.powSuppType;
                // The suffix is added only when there is a relay or an analogue output. For
                // example, 2 relays with a 4-20 mA output give "-R2AI", and 0 relays with a 0-10 V
                // output give "-AV". The power supply part is the enum value's name.
                if (gConfigData.gf40hwMods.relays > 0 || gConfigData.gf40hwMods.aoType != WorkBench.DataClasses.AOTypes.NONE)
                {
                    string portDets = "-";
                    if (gConfigData.gf40hwMods.relays > 0) portDets += "R" + gConfigData.gf40hwMods.relays;
                    if (gConfigData.gf40hwMods.aoType != WorkBench.DataClasses.AOTypes.NONE)
                    {
                        if (gConfigData.gf40hwMods.aoType == WorkBench.DataClasses.AOTypes.FOUR_TO_20_mA)
                            portDets += "AI";
                        else if (gConfigData.gf40hwMods.aoType == WorkBench.DataClasses.AOTypes.ZERO_TO_10_V)
                            portDets += "AV";
                    }
                    modelNum += portDets;
                }

                //GF40 power
                string gf40Power = "";
                // Any power supply value other than these three leaves the power text empty.
                switch (gConfigData.gf40hwMods.powSuppType)
                {
                    case PowSuppType.UNKNOWN :
                        gf40Power = "Unknown"; 
                        break;
                    case PowSuppType.HV:
                        gf40Power = "85-265V AC / 100/300V DC";
                        break;
                    case PowSuppType.LV:
                        gf40Power = "10-30V DC";
                        break;
                }

                //GF40 I/O
                string gf40IO = "";
                // Joins the parts with a comma only when both are present. For example, 2 relays
                // and a 0-10 V output give "Relay Output x2, Analogue Output x1 (0-10VDC)".
                if (gConfigData.gf40hwMods.relays > 0)
                    gf40IO += "Relay Output x" + gConfigData.gf40hwMods.relays;
                if (gConfigData.gf40hwMods.aoType != WorkBench.DataClasses.AOTypes.NONE)
                {
                    if (gf40IO != "")
                        gf40IO += ", ";
                    gf40IO += "Analogue Output x1 ";
                    if (gConfigData.gf40hwMods.aoType == WorkBench.DataClasses.AOTypes.FOUR_TO_20_mA)
                        gf40IO += "(4-20mA)";
                    else if (gConfigData.gf40hwMods.aoType == WorkBench.DataClasses.AOTypes.ZERO_TO_10_V)
                        gf40IO += "(0-10VDC)";
                }

                //GF40 firmware
                string firmware = gConfigData.configDataGen.inputFirmware + " - " + gConfigData.configDataGen.gf40displayFirmware;

                //2 x relay data
                string relay1Data = GetRelayValAndTypeString(gConfigData.listSPdata[0]);
                // Assumes listSPdata holds at least two entries, one per relay.
                string relay2Data = GetRelayValAndTypeString(gConfigData.listSPdata[1]);

                //get pre-formatted HTML text
                string[] introHTML = Config_Cert.GetHTML_IntroAndCertDets(  logo,
                                                        DateTime.Now,
                                                        modelNum,
                                                        gf40Power,
                                                        gf40IO,
                                                        gConfigData.configDataGen.serial,
                                                        firmware);
                // Uses the text boxes as typed. The same values are saved to the database after
                // CreatePDF returns.
                string[] salesDetailsHTML = Config_Cert.GetHTML_SalesDetails(
                                                        txtDistName.Text,
                                                        txtDistPh.Text,
                                                        txtSalesPer.Text,
                                                        txtDistInv.Text,
                                                        txtCustName.Text,
                                                        txtCustPh.Text,
                                                        txtCustContactPers.Text,
                                                        txtCustPO.Text);

                string[] meterConfigHTML = Config_Cert.GetHTML_MeterConfig(input);
                string[] wiringHTML = Config_Cert.GetHTML_Wiring(input, wiringType, gConfigData.gf40hwMods);
                string[] retransAndSetpointsHTML = Config_Cert.GetHTML_RetransAndSetpoints(gConfigData);

                // Section order in the file follows this order: intro, sales, meter configuration,
                // wiring, then retransmission and setpoints.
                List<String> allHTML = new List<string>();
                foreach (string str in introHTML) allHTML.Add(str);
                foreach (string str in salesDetailsHTML) allHTML.Add(str);
                foreach (string str in meterConfigHTML) allHTML.Add(str);
                foreach (string str in wiringHTML) allHTML.Add(str);
                foreach (string str in retransAndSetpointsHTML) allHTML.Add(str);

                // Copies the list into an array for File.WriteAllLines, one string per written
                // line.
                string[] htmlStrings = new String[allHTML.Count];
                for (int ii = 0; ii < allHTML.Count; ii++)
                    htmlStrings[ii] = allHTML[ii];

                //the file name
                string name = "";

                DateTime now = DateTime.Now;
                // The file name carries the date and the seconds since midnight, from 0 to 86400
                // since Convert.ToInt32 rounds. For example, 14:05:30 on 2 March 2025 gives
                // config-cert20250302-50730. Two certificates made in the same second share a
                // name, and the later one overwrites the earlier.
                DateTime midnightToday = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0); //get time of midnight today
                TimeSpan timeSinceMidn = now - midnightToday; //see how much time has passed since midnight
                string secsSinceMidn = now.ToString("yyyyMMdd") + "-" + Convert.ToInt32(timeSinceMidn.TotalSeconds); //the date and the time which has passed since midnight in seconds

                //add time since midnight to name
                name = Statix.appDataDir + @"config-cert\config-cert" + secsSinceMidn + ".html";

                //write HTML to file
                File.WriteAllLines(name, htmlStrings);

                //run executable file
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.CreateNoWindow = true;
                // Standard output can only be redirected when the shell is not used to start the
                // process.
                startInfo.UseShellExecute = false;
                startInfo.FileName = Statix.appDir + @"conv\conv.exe";
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Both paths are quoted so that an application data folder containing spaces is
                // passed as two single arguments: the HTML input and the PDF output.
                startInfo.Arguments = "\"" + Statix.appDataDir + @"config-cert\config-cert" + secsSinceMidn + ".html\" \"" + Statix.appDataDir + @"config-cert\config-cert" + secsSinceMidn + ".pdf\"";

                startInfo.RedirectStandardOutput = true;

                try
                {
                    using (Process processFSM = Process.Start(startInfo))
                    {
                        // Synchronously read the standard output of the spawned process.
                        StreamReader reader = processFSM.StandardOutput;
                        string line;
                        // Reading until ReadLine returns null blocks until the converter closes
                        // its output. This keeps the PDF from being opened before the converter
                        // has finished, and it keeps a full pipe from stalling the converter.
                        while ((line = reader.ReadLine()) != null)
                        {
                            //NOTHING TO READ
                        }

                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // A failure to start or read the converter marks the dialog as aborted and
                    // closes it.
                    this.DialogResult = DialogResult.Abort;
                    this.Close();
                }

                //open pdf
                System.Diagnostics.ProcessStartInfo startInfo2 = new System.Diagnostics.ProcessStartInfo(Statix.appDataDir + @"config-cert\config-cert" + secsSinceMidn + ".pdf");
                // Opens the PDF path built from the same date-and-seconds stem as the HTML file.
                System.Diagnostics.Process.Start(startInfo2);
            }
            catch (Exception ee) //something gone wrong so allow saving without PDF
            {

            }
            finally
            {
                // Runs after success and after the swallowed exception alike. CreatePDF never
                // throws to pnlCreatePDF_Click, so the certificate details are saved even when no
                // PDF was made.
                this.Cursor = Cursors.Default;
            }
          }


        /// <summary>
        /// Describes one setpoint as a single line of certificate text, built from its mode and
        /// function.
        /// </summary>
        private string GetRelayValAndTypeString(WorkBench.DataClasses.SPdataClass spData)
        {
            string ret = "";

            // A mode outside OFF, ALARM and CONTROL returns an empty string.
            switch (spData.spMode)
            {
                case SPmode.OFF:
                    ret = "Disabled";
                    break;
                case SPmode.ALARM:
                    // Alarm text lists the on and off values before the function name. For
                    // example, on 10, off 5 and ABOVE give "10, 5, Above". An unmatched function
                    // leaves the trailing ", ".
                    ret += spData.onValue + ", " + spData.offValue + ", ";

                    switch (spData.spAlarmFunc)
                    { 
                        case SPalarmFunction.ABOVE :
                            ret += "Above";
                            break;
                        case SPalarmFunction.BELOW:
                            ret += "Below";
                            break;
                        case SPalarmFunction.ABOVE_HYST:
                            ret += "Above with Hysteresis";
                            break;
                        case SPalarmFunction.BELOW_HYST:
                            ret += "Below with Hysteresis";
                            break;
                        case SPalarmFunction.BETWEEN:
                            ret += "Between";
                            break;
                        case SPalarmFunction.OUTSIDE:
                            ret += "Outside";
                            break;
                    }
                    break;
                case SPmode.CONTROL:
                    // Control text holds only the function name, with no values. An unmatched
                    // function yields an empty string.
                    switch (spData.spControlFunc)
                    { 
                        case SPcontrolFunction.ON_OFF_ABOVE :
                            ret += "On/Off Above";
                            break;
                        case SPcontrolFunction.ON_OFF_BELOW :
                            ret += "On/Off Below";
                            break;
                        case SPcontrolFunction.PUMP_ALT_DRAIN :
                            ret += "Pump Alternation - Drain";
                            break;
                        case SPcontrolFunction.PUMP_ALT_FILL :
                            ret += "Pump Alternation - Fill";
                            break;
                        case SPcontrolFunction.PUMP_ALT_BACKUP_DRAIN :
                            ret += "Pump Alternation - Backup Drain";
                            break;
                        case SPcontrolFunction.PUMP_ALT_BACKUP_FILL :
                            ret += "Pump Alternation - Backup Fill";
                            break;
                        case SPcontrolFunction.HEAT_COOL :
                            ret += "Heat/Cool";
                            break;
                    }
                    break;
            }

            return ret;
        }

        #region event handlers
        /// <summary>
        /// Each handler stores its wiring type and passes its button's position in the group array
        /// used by the matching Toggle method. The 3-wire and 4-wire values are the same across the
        /// mA and voltage groups.
        /// </summary>
        private void pnl_mABtn_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._4mA;
            Toggle_mA_Wiring(0);
        }

        private void pnl_mA_2wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._2wire;
            Toggle_mA_Wiring(1);
        }

        private void pnl_mA_3wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._3wire;
            Toggle_mA_Wiring(2);
        }

        private void pnl_mA_4wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._4wire;
            Toggle_mA_Wiring(3);
        }

        private void pnl_0to10V_Btn_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._0to10V;
            Toggle_0to10V_Wiring(0);
        }

        private void pnl_0to10V_3wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._3wire;
            Toggle_0to10V_Wiring(1);
        }

        private void pnl_0to10V_4wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._4wire;
            Toggle_0to10V_Wiring(2);
        }

        private void pnl_neg10to10V_btn_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._neg10to10V;
            Toggle_neg10to10V_Wiring(0);
        }

        private void pnl_neg10to10V_3wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._3wire;
            Toggle_neg10to10V_Wiring(1);
        }

        private void pnl_neg10to10V_4wire_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes._4wire;
            Toggle_neg10to10V_Wiring(2);
        }

        private void pnl_NPN_Btn_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes.NPN;
            Toggle_Pulse_Wiring(0);
        }

        private void pnl_PNP_Btn_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes.PNP;
            Toggle_Pulse_Wiring(1);
        }

        private void pnl_NPNwithEXC_btn_Click(object sender, EventArgs e)
        {
            wiringType = WiringTypes.NPN_EXC;
            Toggle_Pulse_Wiring(2);
        }

        /// <summary>
        /// Shows the wiring button at index as chosen and the other buttons of its group as not.
        /// </summary>
        private void ToggleWiring(Panel[] buttons, int index)
        {
            // The chosen button gets a sunken border and the others in the group get none. The
            // border is the only visible sign of the choice, and wiringType holds its value.
            for (int ii = 0; ii < buttons.Length; ii++)
                buttons[ii].BorderStyle = ii == index ? BorderStyle.Fixed3D : BorderStyle.None;
        }

        private void Toggle_mA_Wiring(int index)
        {
            // Array order fixes the indexes the handlers pass: 0 for the mode button, then 2, 3
            // and 4 wire.
            ToggleWiring(new Panel[] { pnl_mABtn, pnl_mA_2wire, pnl_mA_3wire, pnl_mA_4wire }, index);
        }

        private void Toggle_0to10V_Wiring(int index)
        {
            ToggleWiring(new Panel[] { pnl_0to10V_Btn, pnl_0to10V_3wire, pnl_0to10V_4wire }, index);
        }

        private void Toggle_neg10to10V_Wiring(int index)
        {
            ToggleWiring(new Panel[] { pnl_neg10to10V_btn, pnl_neg10to10V_3wire, pnl_neg10to10V_4wire }, index);
        }

        private void Toggle_Pulse_Wiring(int index)
        {
            ToggleWiring(new Panel[] { pnl_NPN_Btn, pnl_PNP_Btn, pnl_NPNwithEXC_btn }, index);
        }

        private void pnlCreatePDF_Click(object sender, EventArgs e)
        {
            //check wiring type is selected if Wiring panel is visible
            if (pnlWiringTitle.Visible && wiringType == WiringTypes.NULL)
            {
                // pnlWiringTitle sits inside pnlWiringTitleAndRule, so hiding that parent in
                // SetupUI makes it report not visible. A meter with no wiring group therefore
                // skips this check.
                MyMessageBox.Show("Please select a wiring type", MyMessageBox.Icons.EXCLAMATION);
            }
            else //proceed
            {
                //create the certificate
                CreatePDF();

                //save the certificate details
                CertificateDetails certDetails = new CertificateDetails(
                                                    txtCustName.Text, 
                                                    txtCustPh.Text, 
                                                    txtCustContactPers.Text, 
                                                    txtCustPO.Text, 
                                                    txtDistName.Text, 
                                                    txtDistPh.Text,
                                                    txtSalesPer.Text,
                                                    txtDistInv.Text);
                // Saved after every create attempt, so the next certificate opens with these
                // values prefilled by the constructor.
                DBMethods.SaveCertificateDetails(certDetails);

                //close form to return to main screen
                this.Close();
            }
        }

        private void pnlCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing the PDF or saving any typed details.
            this.Close();
        }
        #endregion event handlers
    }
}
