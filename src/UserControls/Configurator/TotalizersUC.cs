/*
 * Edits the configuration of one totalizer channel and writes the edits into an editable copy of
 * the meter's configuration. LoadTot reads any missing names, units and totalizer settings through
 * Config_ReadWrites, rebuilds the input-source list, then fills the controls while data-source
 * change handling is muted. Later edits call ValueChanged, and SaveUItoDataClass_Tot copies the
 * controls into the gConfigData_Alt entry, creating that entry from gConfigData_Init on first use.
 * The flow-rate flag and the unit and rate indices are set when a source is loaded or chosen, and
 * saving and validation read them again, so a source must be loaded before saving. Every method
 * reaches the shared configuration by casting Parent.Parent to MainUI, so the control has to sit
 * two levels below a MainUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Page for one totalizer at a time: selChNum holds which totalizer is shown, and
    /// currentUIaltered marks edits that are not yet copied into the altered data.
    /// </summary>
    public class TotalizersUC : BaseChannelClass
    {
        /// <summary>
        /// Input volume units in the order that totFlowRate_UnitsIndex uses (0 mL, 1 L, 2 cubics, 3
        /// gal); the switch statements below depend on this order.
        /// </summary>
        private string[] flowRate_Units = new string[] { "mL", "L", "cubics", "gal" };
        /// <summary>
        /// Position of the input's volume unit in flowRate_Units, or -1 when the text before '/'
        /// matches none of them; with -1 the output-units combo is left as it was.
        /// </summary>
        private int totFlowRate_UnitsIndex = -1;
        /// <summary>
        /// Rate of a flow-rate input, taken from the text after '/': 0 sec, 1 min, 2 hour. It keeps
        /// its previous value when the rate text matches none of these.
        /// </summary>
        private int totFlowRate_RateIndex = -1;
        /// <summary>
        /// True when the chosen source reports flow-rate units. It selects scale-based saving
        /// (flowRateScaleIndex, with the rate taken from the input) instead of time-based saving
        /// (afterTimeIndex taken from the combo).
        /// </summary>
        private bool alteredTot_IsFlowRate = false;
        private Panel pnlCutoffRollover;
        private NumericUpDown numTotCutoff;
        private Label label18;
        private Label label19;
        private ComboBox cmbTotRollover;
        private Panel pnlOutputDP_Tot;
        private ComboBox cmbDPout_Tot;
        private Label label13;
        private Panel pnlOutputUnits_cmb_Tot;
        private Label label70;
        private ComboBox cmbOutputUnits_Tot;
        private Panel pnlInputDP_Tot;
        private TextBox txtInputDP_Tot;
        private Label label15;
        private Panel pnlOutputUnitsRO_Tot;
        private Label label40;
        private TextBox txtOutputUnitsRO_Tot;
        private Panel pnlInputUnitsRO_Tot;
        private TextBox txtInputUnitsRO;
        private Label label69;
        private Panel pnlMajor_Tot;
        private TextBox txtChanName_Tot;
        private Label label8;
        private ComboBox cmbTotDataSource;
        private Label lblCurValTitle;
        private Label lblSetValue;
        private Label lblChanName;
        private Panel pnlMainsV_Tot;
        private NumericUpDown numMainsV;
        private Label label16;
        public NumericUpDown numTotResetValue;
        public Label lblCurrValue;
        private Panel pnlTotaliserTitle;
        private PictureBox pbTotNum;
        private PictureBox pbTotaliserTitle;
        public Panel pnlInputUnderBar;
        public Panel panel1;
        private Panel pnlSet;

        /// <summary>
        /// Latest value text for each totalizer, indexed by channel number minus one, so channels 1
        /// to 10 fit; it is formatted and shown when a totalizer is loaded.
        /// </summary>
        private string[] curValTots = new string[10];
        private List<int> listTotInputMapping = new List<int>();

        /// <summary>
        /// Id of the browser element that SelectDiv last highlighted; it is empty until the first
        /// selection, so the first selection has nothing to unselect.
        /// </summary>
        private string selDiv = "";
        /// <summary>
        /// Element ids passed to MainUI.ScrollToDiv and to the page script function ToggleDivSel.
        /// </summary>
        private string id_chanName = "channel-name";
        private string id_curVal = "current-value";
        private string id_setVal = "set-value";

        private IContainer components = null;

        #region Constructor
        public TotalizersUC()
        {
            InitializeComponent();
        }
        #endregion

        #region Updating UI
        /// <summary>
        /// Shows totalizer totNum (counted from 1) and returns false when reading its configuration
        /// from the controller fails. Pending edits of the totalizer shown before are saved first,
        /// because SaveUItoDataClass_Tot maps the selected combo index back to a channel through
        /// the current source list and selChNum, and both change below.
        /// </summary>
        public bool LoadTot(int totNum)
        {
            //  And just in case we have not read them from the controller before
            MainUI mainUI = (MainUI)Parent.Parent;
            // Names and engineering units are read once for the whole configuration; the flags on
            // configDataGen stop later calls from reading them again.
            if (!mainUI.gConfigData_Init.configDataGen.allNamesHaveBeenRead)
                WorkBench.ComClasses.Config_ReadWrites.ReadAllNames(ref mainUI.gConfigData_Init, ref mainUI.gConfigData_Alt);
            if (!mainUI.gConfigData_Init.configDataGen.allEngUnitsHaveBeenRead)
                WorkBench.ComClasses.Config_ReadWrites.ReadAllEngUnits(ref mainUI.gConfigData_Init, ref mainUI.gConfigData_Alt);


            //  If the current UI is altered, save it to the data class (before the data source
            //  list it saves from is rebuilt)
            if (currentUIaltered)
                SaveUItoDataClass_Tot();

            //  Fill combo box with input names and DI names
            cmbTotDataSource.Items.Clear();
            // Source list layout: index 0 is None, indices 1 to N are the N inputs in listIMdata
            // order, and N+1 to N+4 are digital inputs 1 to 4. Loading, saving and the change
            // handler all convert between index and channel with this layout; for example, with 3
            // inputs, index 5 is digital input 2.
            cmbTotDataSource.Items.Add("None (disabled)");
            for (int i = 0; i < mainUI.gConfigData_Init.listIMdata.Count; i++)
            {
                cmbTotDataSource.Items.Add("Input " + mainUI.gConfigData_Init.listIMdata[i].chNum + "    (" + mainUI.gConfigData_Init.listIMdata[i].name + ")");
            }
            // Exactly four digital inputs are listed, so listDIdata must hold at least four
            // entries.
            for (int i = 0; i < 4; i++)
            {
                cmbTotDataSource.Items.Add("Digital Input " + (i + 1) + "    (" + mainUI.gConfigData_Init.listDIdata[i].name + ")");
            }

            //  If this totalizer data has not been read from the controller, read it...
            DataClasses.TotDataClass totData = mainUI.gConfigData_Init.listTotData[totNum - 1];
            // The entry is taken by position totNum - 1, so the list must be ordered by totalizer
            // number, whereas SetupPanels_Tot looks it up by number. A failed controller read
            // returns false before any control is filled.
            if (!totData.hasBeenRead)
            {
                if (!WorkBench.ComClasses.Config_ReadWrites.ReadTotConfig_Zen16(ref totData))
                    return false;
            }

            //  Load the initial totalizer data into the UI...
            selChNum = totNum;
            // Passing true also lays out the panels for the loaded source.
            LoadControlsFromDataClass_Tot(totData, true);
            // The controls now match the stored data, so any change events fired while filling
            // them do not count as edits.
            currentUIaltered = false;

            return true;
        }

        /// <summary>
        /// Copies one totalizer's data into the controls and returns false when its source register
        /// cannot be decoded or an input-module read fails. sensitiveApplyColor stays false while
        /// it runs, so cmbTotDataSource_SelectedIndexChanged does not replace the stored output
        /// units with its defaults.
        /// </summary>
        private bool LoadControlsFromDataClass_Tot(DataClasses.TotDataClass totData, bool setupPanels)
        {
            sensitiveApplyColor = false;

            MainUI mainUI = (MainUI)Parent.Parent;

            //  Load the title image
            string filename = "title_" + totData.chNum + ".png";
            // The number badge is loaded from a file named by channel; channel 3 uses title_3.png
            // in the general files folder. Image.FromFile throws if that file is not there.
            pbTotNum.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + filename);

            //  Load the name
            lblCurrValue.Text = "";
            txtChanName_Tot.Text = totData.name;

            //  Load the values
            lblCurrValue.Text = Helper.FormatValStringWithDP(curValTots[totData.chNum - 1], totData.decimalPlaces);

            //  Load the data source
            int chanNum = -1;
            Helpers.CHANNEL_TYPE chanType = Helpers.CHANNEL_TYPE.NULL;
            // inputSource holds the stored register value, which is decoded into a channel number
            // and a channel type; channel 0 means there is no source.
            if (!Helpers.ConfigHelper.GetChannelFromDataSourceReg(totData.inputSource, ref chanNum, ref chanType))
                return false;
            if (chanNum == 0)
                cmbTotDataSource.SelectedIndex = 0;
            else
            {
                // Digital input chanNum sits at index N + chanNum; for example, with 3 inputs,
                // digital input 1 is index 4.
                if (chanType == Helpers.CHANNEL_TYPE.DIGITAL_INPUT)
                    cmbTotDataSource.SelectedIndex = mainUI.gConfigData_Init.listIMdata.Count + chanNum;
                else if (chanType == Helpers.CHANNEL_TYPE.INPUT)
                {
                    // Inputs are found by channel number, not by position, and the combo index is
                    // the list position plus one for the None entry.
                    int indexOfIMdataClass = mainUI.gConfigData_Init.GetIMdataIndexUsingChanNum(chanNum);
                    if (indexOfIMdataClass != -1)
                        cmbTotDataSource.SelectedIndex = indexOfIMdataClass + 1;
                    else  //  Input does not exist
                    {
                        // A source that points at a missing input is shown as None. The stored
                        // data changes only if the page is saved later.
                        MyMessageBox.Show("This totalizer has an input source which is no longer available (Input " + chanNum + ")\n" + "The totalizer input will be set to 'None (disabled)'", MyMessageBox.Icons.EXCLAMATION);
                        cmbTotDataSource.SelectedIndex = 0;
                    }
                }
            }

            //  Load the output units
            bool inputIsFlowRate = false;
            string inputEngUnits = "";
            // Units, decimal places and the flow-rate flag load only for a real source; with None,
            // the previous text and alteredTot_IsFlowRate stay as they were.
            if (cmbTotDataSource.SelectedIndex > 0)
            {
                //  Dselected an input
                if (cmbTotDataSource.SelectedIndex < mainUI.gConfigData_Init.listIMdata.Count + 1)
                {
                    // Subtracting one for the None entry gives the position in listIMdata.
                    int index = cmbTotDataSource.SelectedIndex - 1;
                    txtInputDP_Tot.Text = mainUI.gConfigData_Init.listIMdata[index].decimalPlaces.ToString();
                    // An input module that has not been read yet is fetched before its sensor
                    // range and units are used, and a failed read ends loading with false.
                    if (!mainUI.gConfigData_Init.listIMdata[index].hasBeenRead)
                    {
                        DataClasses.IMdataClass imData = mainUI.gConfigData_Init.listIMdata[index];
                        if (!WorkBench.ComClasses.Config_ReadWrites.ReadIOModule(ref imData, mainUI.gMeterType))
                            return false;
                    }
                    DataClasses.SensorRange sensorRange = mainUI.gConfigData_Init.listIMdata[index].sensorRange;
                    inputEngUnits = mainUI.gConfigData_Init.listIMdata[index].engUnits;

                    // Any of the four flow-rate sensor ranges makes the totalizer flow-rate based;
                    // all other ranges leave it time based.
                    switch (sensorRange)
                    {
                        case DataClasses.SensorRange.FlowRate:
                        case DataClasses.SensorRange.mA_0to20_flowRate:
                        case DataClasses.SensorRange.mA_4to20_flowRate:
                        case DataClasses.SensorRange.V_0to10_flowRate:
                            inputIsFlowRate = true;
                            break;
                    }
                }
                else  //  Selected a DI
                {
                    // Subtract the N inputs and the None entry; for example, with 3 inputs, index
                    // 5 gives listDIdata[1], which is digital input 2.
                    int index = cmbTotDataSource.SelectedIndex - mainUI.gConfigData_Init.listIMdata.Count - 1;
                    txtInputDP_Tot.Text = mainUI.gConfigData_Init.listDIdata[index].decimalPlaces.ToString();
                    DataClasses.SensorTypeDI sensorTypeDI = mainUI.gConfigData_Init.listDIdata[index].sensorTypeDI;
                    inputEngUnits = mainUI.gConfigData_Init.listDIdata[index].engUnits;
                    if (sensorTypeDI == DataClasses.SensorTypeDI.FLOW_RATE)
                        inputIsFlowRate = true;
                }
                txtInputUnitsRO.Text = inputEngUnits;
                //  Input source is in flow rate type engineering units
                if (inputIsFlowRate)
                {
                    // Flow units have the form volume/rate; for example, "L/min" gives unit index
                    // 1 and rate index 1.
                    try
                    {
                        txtInputUnitsRO.Text = inputEngUnits;

                        totFlowRate_UnitsIndex = -1;
                        // Split('/')[0] is the volume part, and it must match an entry of
                        // flowRate_Units exactly, including case.
                        string inputFlowUnits = inputEngUnits.Split('/')[0];
                        for (int i = 0; i < flowRate_Units.Length; i++)
                        {
                            if (flowRate_Units[i] == inputFlowUnits)
                            {
                                totFlowRate_UnitsIndex = i;
                                break;
                            }
                        }

                        if (totFlowRate_UnitsIndex != -1)
                        {
                            // Each volume that has a larger unit offers two scales. Index 1 means
                            // the total counts in the larger unit, which SaveUItoDataClass_Tot
                            // turns into a factor of 1000. Cubics has no larger scale and only
                            // sets the read-only output text.
                            object[] scaleArray = null;
                            switch (totFlowRate_UnitsIndex)
                            {
                                case 0:
                                    scaleArray = new object[] { "mL", "L" };
                                    break;
                                case 1:
                                    scaleArray = new object[] { "L", "cubics" };
                                    break;
                                case 2:
                                    txtOutputUnitsRO_Tot.Text = "cubics";
                                    break;
                                case 3:
                                    scaleArray = new object[] { "gal", "1000 gals" }; ;
                                    break;
                            }

                            if (scaleArray != null)
                            {
                                cmbOutputUnits_Tot.Items.Clear();
                                cmbOutputUnits_Tot.Items.AddRange(scaleArray);

                                // The saved scale is restored only when it fits the new list;
                                // otherwise the freshly cleared combo keeps no selection.
                                if ((totData.flowRateScaleIndex != -1) && (totData.flowRateScaleIndex < scaleArray.Length))
                                {
                                    cmbOutputUnits_Tot.SelectedIndex = totData.flowRateScaleIndex;
                                }
                            }
                        }

                        // A units string without '/' throws here and the catch below swallows it,
                        // so totFlowRate_RateIndex keeps its earlier value. The rate text must
                        // match "sec", "min" or "hour" exactly.
                        string rateStr = inputEngUnits.Split('/')[1];
                        switch (rateStr)
                        {
                            case "sec":
                                totFlowRate_RateIndex = 0;
                                break;
                            case "min":
                                totFlowRate_RateIndex = 1;
                                break;
                            case "hour":
                                totFlowRate_RateIndex = 2;
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    //  Load the combo output units
                    cmbOutputUnits_Tot.Items.Clear();
                    // Time-based totals offer the input units over five periods. The item position
                    // 0 to 4 (sec, min, hour, day, week) is what afterTimeIndex stores and what
                    // ValidateTotUI checks.
                    cmbOutputUnits_Tot.Items.AddRange(new object[] { inputEngUnits + ".sec", inputEngUnits + ".min", inputEngUnits + ".hour", inputEngUnits + ".day", inputEngUnits + ".week" });
                    // afterTimeIndex must lie in 0 to 4, because any other value makes the
                    // SelectedIndex setter throw ArgumentOutOfRangeException.
                    cmbOutputUnits_Tot.SelectedIndex = totData.afterTimeIndex;
                }
                alteredTot_IsFlowRate = inputIsFlowRate;
            }

            //  Load the decimal places
            cmbDPout_Tot.SelectedIndex = totData.decimalPlaces;
            //  Load the cut-off
            numTotCutoff.Value = totData.cutoff;
            //  Load rollover
            cmbTotRollover.SelectedIndex = totData.rolloverEnabled ? 1 : 0;

            //  Now setup all the panels with the previous information ...
            if (setupPanels)
                SetupPanels_Tot();

            // Change handling resumes only after every control, including decimal places, cut-off
            // and rollover, has been set.
            sensitiveApplyColor = true;
            return true;
        }

        /// <summary>
        /// Rebuilds the vertical layout for the current source and resizes the control. Each shown
        /// panel is passed to UIhelper.AddPanelToUI with yPos by ref, in on-screen order, and the
        /// yPos left afterwards sets the height.
        /// </summary>
        private void SetupPanels_Tot()
        {
            MainUI mainUI = (MainUI)Parent.Parent;
            const int PNL_HEIGHT = 71;
            const int PNL_LHS = 0;
            const int PNL_WDITH = 59;

            // Starting offset from the top of the control; each added panel advances it.
            int yPos = 15;

            //  Retrieve the totaliser data object
            DataClasses.TotDataClass totData = mainUI.gConfigData_Init.listTotData[mainUI.gConfigData_Init.GetTotDataIndexUsingTotNum(selChNum)];

            //  The reset value's decimal places
            Helper.SetupNumControlForDP(numTotResetValue, totData.decimalPlaces, Int32.MinValue, Int32.MaxValue);

            //  Setup the individual panels
            UIhelper.AddPanelToUI(pnlTotaliserTitle, PNL_WDITH, PNL_LHS, ref yPos);
            // Leaves a 10-pixel gap between the title and the main panel.
            yPos += 10;
            UIhelper.AddPanelToUI(pnlMajor_Tot, PNL_WDITH, PNL_LHS, ref yPos);
            //  Only show panels when totalizer input is not None
            if (cmbTotDataSource.SelectedIndex == 0)
            {
                // With no source, only the title and the main panel are added. The rest are
                // hidden, so the height computed below covers just those two.
                pnlInputUnitsRO_Tot.Visible = false;
                pnlInputDP_Tot.Visible = false;
                pnlOutputUnitsRO_Tot.Visible = false;
                pnlOutputUnits_cmb_Tot.Visible = false;
                pnlOutputDP_Tot.Visible = false;
                pnlMainsV_Tot.Visible = false;
                pnlCutoffRollover.Visible = false;
            }
            else
            {
                // pnlOutputUnitsRO_Tot and pnlMainsV_Tot are hidden in this layout too. Output
                // units are therefore shown only through the combo, and mains voltage is not
                // shown.
                UIhelper.AddPanelToUI(pnlInputUnitsRO_Tot, PNL_WDITH, PNL_LHS, ref yPos);
                UIhelper.AddPanelToUI(pnlInputDP_Tot, PNL_WDITH, PNL_LHS, ref yPos);
                UIhelper.AddPanelToUI(pnlOutputUnits_cmb_Tot, PNL_WDITH, PNL_LHS, ref yPos);
                pnlOutputUnitsRO_Tot.Visible = false;
                UIhelper.AddPanelToUI(pnlOutputDP_Tot, PNL_WDITH, PNL_LHS, ref yPos);
                pnlMainsV_Tot.Visible = false;
                UIhelper.AddPanelToUI(pnlCutoffRollover, PNL_WDITH, PNL_LHS, ref yPos);
            }

            // Width is fixed at 610, and the height adds PNL_HEIGHT below the last panel; for
            // example, if yPos ends at 400, the control becomes 610 by 471.
            Size = new Size(610, yPos + PNL_HEIGHT);
            Helper.InvalidateAndRefreshControl(this);
        }

        /// <summary>
        /// Writes the edits into the altered copy and creates that copy from the initial data on
        /// first use. With source None no output unit or input decimal places are shown: the units
        /// stay as they were and the input counts as whole numbers.
        /// </summary>
        public void SaveUItoDataClass_Tot()
        {
            MainUI mainUI = (MainUI)Parent.Parent;

            //  Get the correct index
            int index = GetAltIndex_AddIfItDoesntExist_Tot(selChNum);

            //  Save the values
            DataClasses.TotDataClass totData = mainUI.gConfigData_Alt.listTotData[index];

            //  Save the name
            totData.name = txtChanName_Tot.Text;

            //  Save the output engineering units
            if (alteredTot_IsFlowRate && totFlowRate_UnitsIndex == 2)
                totData.engUnits = txtOutputUnitsRO_Tot.Text;
            else if (cmbTotDataSource.SelectedIndex > 0 && cmbOutputUnits_Tot.SelectedItem != null)
                totData.engUnits = cmbOutputUnits_Tot.SelectedItem.ToString();

            // Only flow-rate sources store the chosen scale, and -1 is stored when the combo has
            // no selection.
            if (alteredTot_IsFlowRate)
                totData.flowRateScaleIndex = cmbOutputUnits_Tot.SelectedIndex;

            //  Save the total data source
            Helpers.CHANNEL_TYPE chanType = Helpers.CHANNEL_TYPE.NULL;
            // Channel 0 with type NULL encodes no source, and an unselected combo (-1) is also
            // saved as no source.
            int channum = 0;
            if (cmbTotDataSource.SelectedIndex != -1)
            {
                if (cmbTotDataSource.SelectedIndex == 0)
                {
                    channum = 0;
                }
                else if (cmbTotDataSource.SelectedIndex < mainUI.gConfigData_Init.listIMdata.Count + 1)
                {
                    chanType = Helpers.CHANNEL_TYPE.INPUT;
                    // Inputs are saved by their channel number, not their list position, which
                    // mirrors the lookup in LoadControlsFromDataClass_Tot.
                    channum = mainUI.gConfigData_Init.listIMdata[cmbTotDataSource.SelectedIndex - 1].chNum;
                }
                else
                {
                    chanType = Helpers.CHANNEL_TYPE.DIGITAL_INPUT;
                    // The digital input number is the index minus N; for example, with 3 inputs,
                    // index 5 saves digital input 2.
                    channum = cmbTotDataSource.SelectedIndex - mainUI.gConfigData_Init.listIMdata.Count;
                }
            }
            // The encoded register value is written into totData.inputSource through ref.
            Helpers.ConfigHelper.GetDataSourceRegFromChannelInfo(channum, chanType, ref totData.inputSource);
            //  Save the output units index
            totData.afterTimeIndex = (alteredTot_IsFlowRate ? totFlowRate_RateIndex : cmbOutputUnits_Tot.SelectedIndex);

            //  Save the rollover status
            totData.rolloverEnabled = ((cmbTotRollover.SelectedIndex == 0 ? 0 : 1) != 0);

            //  Work out the 'inputOf' and 'eqivalentOutputOf' to store in the RAL
            int dpIn = txtInputDP_Tot.Text == "" ? 0 : Convert.ToInt32(txtInputDP_Tot.Text);
            // Each multiplier is 10 to the power of its decimal places; for example, 2 places
            // gives 100.
            int mulIn = (int)Math.Pow(10, dpIn);
            // cmbDPout_Tot items are the strings "0" to "6", so the selected item converts
            // directly, and Convert.ToInt32 of a null item gives 0.
            int dpOut = Convert.ToInt32(cmbDPout_Tot.SelectedItem);
            int mulOut = (int)Math.Pow(10, dpOut);

            if (alteredTot_IsFlowRate)
            {
                // Choosing the larger scale (combo index 1) makes one output count worth 1000
                // input units, so the input multiplier grows by 1000. Cubics has no larger scale.
                switch (totFlowRate_UnitsIndex)
                {
                    case 0://("mL");
                        if (cmbOutputUnits_Tot.SelectedIndex == 1)
                        {
                            mulIn *= 1000;
                        }
                        break;
                    case 1://("L");
                        if (cmbOutputUnits_Tot.SelectedIndex == 1)
                        {
                            mulIn *= 1000;
                        }
                        break;
                    case 2://("cubics"); 
                        break;
                    case 3://("gal"); 
                        if (cmbOutputUnits_Tot.SelectedIndex == 1)
                        {
                            mulIn *= 1000;
                        }
                        break;
                }
            }

            // ratio is the number of raw input counts per raw output count; for example, 2 input
            // places and 0 output places give 100 / 1 = 100.
            decimal ratio = ((decimal)mulIn) / mulOut;

            //  See what we can fit into the registers
            int inputOf = -1, equivalentOutputOf = -1;
            // The pair inputOf : equivalentOutputOf expresses the ratio with its larger side
            // pinned at 32767, which keeps both values within a positive 16-bit range.
            if (ratio == 1)
            {
                inputOf = 32767;
                equivalentOutputOf = 32767;
            }
            else if (mulIn > mulOut)
            {
                // For example, ratio 100 gives inputOf 32767 and equivalentOutputOf round(327.67)
                // = 328.
                inputOf = 32767;
                equivalentOutputOf = (int)Math.Round(32767 / ratio, 0);
            }
            else
            {
                // For example, 1 input place and 2 output places give ratio 10/100 = 0.1, so
                // inputOf is round(3276.7) = 3277.
                equivalentOutputOf = 32767;
                inputOf = (int)Math.Round(32767 * ratio, 0);
            }

            // Both values are clamped to 1..32767. A ratio above 32767, such as 100000 from five
            // more input places, would round the output side to 0, so it is raised to 1.
            if (inputOf > 32767)
                inputOf = 32767;
            if (inputOf < 1)
                inputOf = 1;
            if (equivalentOutputOf > 32767)
                equivalentOutputOf = 32767;
            if (equivalentOutputOf < 1)
                equivalentOutputOf = 1;

            // These two values are the scaling that the totalizer data keeps.
            totData.inputOf = inputOf;
            totData.equalsOutputOf = equivalentOutputOf;

            //  Save the decimal places from the combo
            totData.decimalPlaces = Convert.ToInt32(cmbDPout_Tot.SelectedItem);

            //  Save the cut-off value
            totData.cutoff = Convert.ToInt16(numTotCutoff.Value.ToString());

            // Once the flag is cleared, the next LoadTot saves nothing more until another edit is
            // made.
            currentUIaltered = false;
        }

        /// <summary>
        /// Returns false and shows an error box when the chosen period and decimal places would
        /// need a scaling the totalizer registers cannot hold; a None source always passes.
        /// </summary>
        private bool ValidateTotUI()
        {
            if (cmbTotDataSource.SelectedIndex == 0)
                return true;

            //  Assume UI is correct
            bool uiOK = true;
            string displayMessage = "";

            //  Figure out what decimal places we are working with for input and output
            int dpIn = Convert.ToInt32(txtInputDP_Tot.Text);
            // Uses the same multipliers as SaveUItoDataClass_Tot, including the factor of 1000 for
            // the larger flow scale, so both methods work from the same ratio.
            long mulIn = (long)Math.Pow(10, dpIn);
            int dpOut = Convert.ToInt32(cmbDPout_Tot.SelectedItem);
            long mulOut = (long)Math.Pow(10, dpOut);

            if (alteredTot_IsFlowRate)
            {
                switch (totFlowRate_UnitsIndex)
                {
                    case 0://("mL");
                        if (cmbOutputUnits_Tot.SelectedIndex == 1)
                        {
                            mulIn *= 1000;
                        }
                        break;
                    case 1://("L");
                        if (cmbOutputUnits_Tot.SelectedIndex == 1)
                        {
                            mulIn *= 1000;
                        }
                        break;
                    case 2://("cubics"); 
                        break;
                    case 3://("gal"); 
                        if (cmbOutputUnits_Tot.SelectedIndex == 1)
                        {
                            mulIn *= 1000;
                        }
                        break;
                }
            }


            decimal ratio = ((decimal)mulIn) / mulOut;
            // inverseRatio is the number of output counts per input count. Checks for short
            // periods limit how many extra output places are allowed, and checks for long periods
            // limit how many fewer.
            decimal inverseRatio = ((decimal)mulOut) / mulIn;



            //  Check to see if the resulting totaliser registers can cope with the conversion
            if (alteredTot_IsFlowRate)
            {
                //totFlowRate_UnitsIndex 
                //0   mL             
                //1   L         
                //2   cubics     
                //3   gal         

                //totFlowRate_RateIndex
                //0   sec          
                //1   min       
                //2   hour      
                switch (totFlowRate_RateIndex)
                {
                    // Per second, the output may not have more places than the input, so mulIn <
                    // mulOut fails.
                    case 0:
                        {
                            if (mulIn < mulOut) uiOK = false;
                        }
                        break;
                    case 1:
                        {
                            // Per minute, inverseRatio 10 passes and 100 fails, so one extra
                            // output place is allowed.
                            if (inverseRatio >= 60) uiOK = false;
                        }
                        break;
                    case 2:
                        {
                            // Per hour, inverseRatio 1000 passes and 10000 fails, which allows up
                            // to three extra output places.
                            if (inverseRatio >= 3600) uiOK = false;
                        }
                        break;
                }

                // Flow sources share one message for every failing rate.
                if (!uiOK)
                    displayMessage = "Processing limitations error\nPlease reduce output decimal places";
            }

            else
            {


                //  Engineering units
                switch (cmbOutputUnits_Tot.SelectedIndex)
                {
                    // Time-based checks use the combo position, which
                    // LoadControlsFromDataClass_Tot and the change handler fill in the order sec,
                    // min, hour, day, week.
                    case 0: //  Per second
                        if (mulIn < mulOut)
                        {
                            uiOK = false;
                            displayMessage = "When totalization is per second, output decimal places can not be greater than input decimal places";
                        }
                        break;
                    case 1: //  Per minute
                        if (inverseRatio >= 60)
                        {
                            uiOK = false;
                            displayMessage = "When totalization is per minute, output decimal places can not be greater than (input decimal places + 1)";
                        }
                        break;
                    case 2: //  Per hour
                        if (inverseRatio >= 3600)
                        {
                            uiOK = false;
                            displayMessage = "When totalization is per hour, output decimal places can not be greater than (input decimal places + 3)";
                        }
                        break;
                    case 3: //  Per day
                        // Per day, ratio 10000 passes and 100000 fails, so the output can have at
                        // most four places fewer than the input.
                        if (ratio >= 24855)
                        {
                            uiOK = false;
                            displayMessage = "When totalization is per day, output decimal places can not be less than (input decimal places - 4)";
                        }
                        break;
                    case 4: //  Per week
                        // Per week, ratio 1000 passes and 10000 fails, which allows at most three
                        // places fewer.
                        if (ratio >= 3550)
                        {
                            uiOK = false;
                            displayMessage = "When totalization is per week, output decimal places can not be less than (input decimal places - 3)";
                        }
                        break;
                }
            }

            // The message set by the failing check is shown with the cross icon.
            if (!uiOK)
                MyMessageBox.Show(displayMessage, MyMessageBox.Icons.CROSS);

            return uiOK;
        }

        /// <summary>
        /// Similar to GetIndexX() from UIs class but specific to totalizer altered data
        /// </summary>
        /// <param name="totNum"></param>
        /// <returns></returns>
        private int GetAltIndex_AddIfItDoesntExist_Tot(int totNum)
        {
            // Altered data is kept apart from the data read from the controller. The first edit of
            // a totalizer clones its initial entry through the copy constructor and appends the
            // clone, later calls reuse that entry, and the method returns its position in
            // gConfigData_Alt.listTotData.
            MainUI mainUI = (MainUI)Parent.Parent;

            int returnAltIndex = mainUI.gConfigData_Alt.GetTotDataIndexUsingTotNum(totNum);
            if (returnAltIndex == -1)
            {
                //  Add one!
                DataClasses.TotDataClass curConfData = mainUI.gConfigData_Init.listTotData[mainUI.gConfigData_Init.GetTotDataIndexUsingTotNum(totNum)];
                mainUI.gConfigData_Alt.listTotData.Add(new DataClasses.TotDataClass(curConfData));
                returnAltIndex = mainUI.gConfigData_Alt.listTotData.Count - 1;
            }
            return returnAltIndex;
        }

        /// <summary>
        /// Similar to GetMostRecentX() from UIs class but specific to totalizer altered data
        /// </summary>
        /// <param name="totNum"></param>
        /// <returns></returns>
        private DataClasses.TotDataClass GetMostRecentTotData(int totNum)
        {
            MainUI mainUI = (MainUI)Parent.Parent;

            // Prefers the edited copy and falls back to the data read from the controller, so
            // callers see edits first.
            int index = mainUI.gConfigData_Alt.GetTotDataIndexUsingTotNum(totNum);
            if (index != -1)
                return mainUI.gConfigData_Alt.listTotData[index];
            else
            {
                int indexInit = mainUI.gConfigData_Init.GetTotDataIndexUsingTotNum(totNum);
                return mainUI.gConfigData_Init.listTotData[indexInit];
            }
        }
        #endregion

        #region Field control event handlers
        /// <summary>
        /// Runs when the source selection changes and does nothing while sensitiveApplyColor is
        /// false during loading. For a real source, it refreshes the input units and decimal
        /// places, rebuilds the output units with defaults and lays out the panels again.
        /// </summary>
        private void cmbTotDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainUI mainUI = (MainUI)Parent.Parent;
            if (sensitiveApplyColor)
            {
                // Choosing None skips the refresh and the layout and only reports the change.
                if (cmbTotDataSource.SelectedIndex != 0)
                {
                    bool inputIsFlowRate = false;
                    string inputEngUnits = "";
                    //  Selected an input
                    if (cmbTotDataSource.SelectedIndex < mainUI.gConfigData_Init.listIMdata.Count + 1)
                    {
                        // Unlike loading, this path makes no input-module read; units and sensor
                        // range come from whatever listIMdata already holds.
                        int index = cmbTotDataSource.SelectedIndex - 1;
                        txtInputDP_Tot.Text = mainUI.gConfigData_Init.listIMdata[index].decimalPlaces.ToString();
                        inputEngUnits = mainUI.gConfigData_Init.listIMdata[index].engUnits;

                        switch (mainUI.gConfigData_Init.listIMdata[index].sensorRange)
                        {
                            case DataClasses.SensorRange.FlowRate:
                            case DataClasses.SensorRange.mA_0to20_flowRate:
                            case DataClasses.SensorRange.mA_4to20_flowRate:
                            case DataClasses.SensorRange.V_0to10_flowRate:
                                inputIsFlowRate = true;
                                break;
                        }
                    }
                    else  //  Selected a DI
                    {
                        int index = cmbTotDataSource.SelectedIndex - mainUI.gConfigData_Init.listIMdata.Count - 1;
                        txtInputDP_Tot.Text = mainUI.gConfigData_Init.listDIdata[index].decimalPlaces.ToString();
                        inputEngUnits = mainUI.gConfigData_Init.listDIdata[index].engUnits;
                        if (mainUI.gConfigData_Init.listDIdata[index].sensorTypeDI == DataClasses.SensorTypeDI.FLOW_RATE)
                            inputIsFlowRate = true;
                    }
                    txtInputUnitsRO.Text = inputEngUnits;

                    try
                    {
                        //  Input source is in flow rate type engineering units
                        if (inputIsFlowRate)
                        {
                            totFlowRate_UnitsIndex = -1;
                            string inputFlowUnits = inputEngUnits.Split('/')[0];
                            for (int i = 0; i < flowRate_Units.Length; i++)
                            {
                                if (flowRate_Units[i] == inputFlowUnits)
                                {
                                    totFlowRate_UnitsIndex = i;
                                    break;
                                }
                            }

                            if (totFlowRate_UnitsIndex != -1)
                            {
                                object[] scaleArray = null;
                                switch (totFlowRate_UnitsIndex)
                                {
                                    case 0:
                                        scaleArray = new object[] { "mL", "L" };
                                        break;
                                    case 1:
                                        scaleArray = new object[] { "L", "cubics" };
                                        break;
                                    case 2:
                                        txtOutputUnitsRO_Tot.Text = "cubics";
                                        break;
                                    case 3:
                                        scaleArray = new object[] { "gal", "1000 gals" };
                                        break;
                                }

                                if (scaleArray != null)
                                {
                                    cmbOutputUnits_Tot.Items.Clear();
                                    cmbOutputUnits_Tot.Items.AddRange(scaleArray);
                                    // A newly chosen flow source starts on the smaller scale
                                    // (index 0) instead of a stored scale.
                                    cmbOutputUnits_Tot.SelectedIndex = 0;
                                }
                            }

                            // This is the same split as in loading: a string without '/' throws,
                            // the catch swallows it, and the rate index keeps its earlier value.
                            string rateStr = inputEngUnits.Split('/')[1];
                            switch (rateStr)
                            {
                                case "sec":
                                    totFlowRate_RateIndex = 0;
                                    break;
                                case "min":
                                    totFlowRate_RateIndex = 1;
                                    break;
                                case "hour":
                                    totFlowRate_RateIndex = 2;
                                    break;
                            }
                        }
                        else
                        {
                            //  Load the combo output units
                            cmbOutputUnits_Tot.Items.Clear();
                            cmbOutputUnits_Tot.Items.AddRange(new object[] { inputEngUnits + ".sec", inputEngUnits + ".min", inputEngUnits + ".hour", inputEngUnits + ".day", inputEngUnits + ".week" });
                            // A newly chosen time-based source starts on the per-hour item.
                            cmbOutputUnits_Tot.SelectedIndex = 2;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // The flag is set after the units are rebuilt, so saving and validation follow
                    // the new source's mode.
                    alteredTot_IsFlowRate = inputIsFlowRate;
                    SetupPanels_Tot();
                }
                // Any selection made while handling is enabled is reported as an edit.
                ValueChanged();
            }
        }

        /// <summary>
        /// These handlers all forward edits to ValueChanged. The KeyDown handlers report a change
        /// on any key, even one that leaves the value as it is.
        /// </summary>
        private void numTotCutoff_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numTotCutoff_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void cmbTotRollover_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cmbDPout_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void txtOutputUnitsRO_TextChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void txtOutputUnitsRO_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void cmbOutputUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numMainsV_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numMainsV_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void txtChanName_Tot_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void txtChanName_Tot_TextChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        /// <summary>
        /// The reset value goes straight to the database on every change and key press; it is not
        /// kept in the altered configuration data and does not touch currentUIaltered.
        /// </summary>
        private void numTotResetValue_ValueChanged(object sender, EventArgs e)
        {
            DBMethods.SaveTotalizerResetValueToDatabase(((NumericUpDown)sender).Value);
        }

        private void numTotResetValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DBMethods.SaveTotalizerResetValueToDatabase(((NumericUpDown)sender).Value);
        }
        #endregion

        #region Selecting by HTML

        /// <summary>
        /// Scrolls the browser view to the element and highlights it, and any exception thrown on
        /// the way is swallowed.
        /// </summary>
        private void ScrollToDivAndSelect(string divID)
        {
            try
            {
                MainUI mainUi = (MainUI)Parent.Parent;
                mainUi.ScrollToDiv(divID);
                SelectDiv(divID);
            }
            catch
            {
            }
        }

        private void SelectDiv(string divID)
        {
            MainUI mainUi = (MainUI)Parent.Parent;
            // The new element is highlighted before the old one is cleared, so selecting the same
            // element again keeps it highlighted.
            mainUi.browser.Document.InvokeScript("ToggleDivSel", new object[] { divID, true }); // select new panel
            if (selDiv != "" && selDiv != divID)
                mainUi.browser.Document.InvokeScript("ToggleDivSel", new object[] { selDiv, false }); // unselect old panel
            selDiv = divID;
        }

        private void ChanName_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_chanName);
        }

        private void CurVal_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_curVal);
        }

        private void SetValue_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_setVal);
        }

        /// <summary>
        /// Clicking the Set panel highlights the set-value element and asks for confirmation.
        /// Answering yes only raises mainUi.resetPending_Tot; nothing is sent to the controller
        /// from here.
        /// </summary>
        private void pnlSet_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_setVal);

            MainUI mainUi = (MainUI)Parent.Parent;
            String format = "";
            // The format string follows the control's decimal places; for example, 2 places gives
            // "0.00", so 12.5 shows as 12.50.
            if (numTotResetValue.DecimalPlaces == 0)
                format = "0";
            else
            {
                format = "0.";
                for (int i = 0; i < numTotResetValue.DecimalPlaces; i++)
                    format += "0";
            }
            if (MyMessageBox.Show("Are you sure you wish to reset the value to " + numTotResetValue.Value.ToString(format) + "?", MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO) == DialogResult.Yes)
                mainUi.resetPending_Tot = true;
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their event wiring. cmbDPout_Tot lists "0" to "6", so its index
        /// equals the number of places. numTotCutoff allows -32768 to 32767, matching the
        /// Convert.ToInt16 call used when saving, because the last int of each decimal array holds
        /// the sign bit. numTotResetValue spans the full int range, and numMainsV spans plus or
        /// minus 33000.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalizersUC));
            this.pnlTotaliserTitle = new System.Windows.Forms.Panel();
            this.pbTotNum = new System.Windows.Forms.PictureBox();
            this.pbTotaliserTitle = new System.Windows.Forms.PictureBox();
            this.pnlInputUnderBar = new System.Windows.Forms.Panel();
            this.pnlOutputDP_Tot = new System.Windows.Forms.Panel();
            this.cmbDPout_Tot = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlCutoffRollover = new System.Windows.Forms.Panel();
            this.numTotCutoff = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbTotRollover = new System.Windows.Forms.ComboBox();
            this.pnlOutputUnits_cmb_Tot = new System.Windows.Forms.Panel();
            this.label70 = new System.Windows.Forms.Label();
            this.cmbOutputUnits_Tot = new System.Windows.Forms.ComboBox();
            this.pnlInputDP_Tot = new System.Windows.Forms.Panel();
            this.txtInputDP_Tot = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlOutputUnitsRO_Tot = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.txtOutputUnitsRO_Tot = new System.Windows.Forms.TextBox();
            this.pnlInputUnitsRO_Tot = new System.Windows.Forms.Panel();
            this.txtInputUnitsRO = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.pnlMajor_Tot = new System.Windows.Forms.Panel();
            this.pnlSet = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCurrValue = new System.Windows.Forms.Label();
            this.txtChanName_Tot = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTotDataSource = new System.Windows.Forms.ComboBox();
            this.numTotResetValue = new System.Windows.Forms.NumericUpDown();
            this.lblCurValTitle = new System.Windows.Forms.Label();
            this.lblSetValue = new System.Windows.Forms.Label();
            this.lblChanName = new System.Windows.Forms.Label();
            this.pnlMainsV_Tot = new System.Windows.Forms.Panel();
            this.numMainsV = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.pnlTotaliserTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTotNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTotaliserTitle)).BeginInit();
            this.pnlOutputDP_Tot.SuspendLayout();
            this.pnlCutoffRollover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotCutoff)).BeginInit();
            this.pnlOutputUnits_cmb_Tot.SuspendLayout();
            this.pnlInputDP_Tot.SuspendLayout();
            this.pnlOutputUnitsRO_Tot.SuspendLayout();
            this.pnlInputUnitsRO_Tot.SuspendLayout();
            this.pnlMajor_Tot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotResetValue)).BeginInit();
            this.pnlMainsV_Tot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMainsV)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTotaliserTitle
            // 
            this.pnlTotaliserTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTotaliserTitle.Controls.Add(this.pbTotNum);
            this.pnlTotaliserTitle.Controls.Add(this.pbTotaliserTitle);
            this.pnlTotaliserTitle.Controls.Add(this.pnlInputUnderBar);
            this.pnlTotaliserTitle.Location = new System.Drawing.Point(18, 36);
            this.pnlTotaliserTitle.Name = "pnlTotaliserTitle";
            this.pnlTotaliserTitle.Size = new System.Drawing.Size(404, 23);
            this.pnlTotaliserTitle.TabIndex = 92;
            // 
            // pbTotNum
            // 
            this.pbTotNum.BackColor = System.Drawing.Color.Transparent;
            this.pbTotNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTotNum.BackgroundImage")));
            this.pbTotNum.Location = new System.Drawing.Point(62, 4);
            this.pbTotNum.Name = "pbTotNum";
            this.pbTotNum.Size = new System.Drawing.Size(20, 16);
            this.pbTotNum.TabIndex = 99;
            this.pbTotNum.TabStop = false;
            // 
            // pbTotaliserTitle
            // 
            this.pbTotaliserTitle.BackColor = System.Drawing.Color.Transparent;
            this.pbTotaliserTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTotaliserTitle.BackgroundImage")));
            this.pbTotaliserTitle.Location = new System.Drawing.Point(4, 4);
            this.pbTotaliserTitle.Name = "pbTotaliserTitle";
            this.pbTotaliserTitle.Size = new System.Drawing.Size(58, 16);
            this.pbTotaliserTitle.TabIndex = 98;
            this.pbTotaliserTitle.TabStop = false;
            // 
            // pnlInputUnderBar
            // 
            this.pnlInputUnderBar.BackColor = System.Drawing.Color.Gray;
            this.pnlInputUnderBar.Location = new System.Drawing.Point(4, 22);
            this.pnlInputUnderBar.Name = "pnlInputUnderBar";
            this.pnlInputUnderBar.Size = new System.Drawing.Size(392, 1);
            this.pnlInputUnderBar.TabIndex = 79;
            // 
            // pnlOutputDP_Tot
            // 
            this.pnlOutputDP_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutputDP_Tot.Controls.Add(this.cmbDPout_Tot);
            this.pnlOutputDP_Tot.Controls.Add(this.label13);
            this.pnlOutputDP_Tot.Location = new System.Drawing.Point(18, 353);
            this.pnlOutputDP_Tot.Name = "pnlOutputDP_Tot";
            this.pnlOutputDP_Tot.Size = new System.Drawing.Size(404, 26);
            this.pnlOutputDP_Tot.TabIndex = 85;
            // 
            // cmbDPout_Tot
            // 
            this.cmbDPout_Tot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDPout_Tot.FormattingEnabled = true;
            this.cmbDPout_Tot.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cmbDPout_Tot.Location = new System.Drawing.Point(124, 3);
            this.cmbDPout_Tot.Name = "cmbDPout_Tot";
            this.cmbDPout_Tot.Size = new System.Drawing.Size(202, 21);
            this.cmbDPout_Tot.TabIndex = 13;
            this.cmbDPout_Tot.SelectedIndexChanged += new System.EventHandler(this.cmbDPout_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(1, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(115, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Output Decimal Places";
            // 
            // pnlCutoffRollover
            // 
            this.pnlCutoffRollover.BackColor = System.Drawing.Color.Transparent;
            this.pnlCutoffRollover.Controls.Add(this.numTotCutoff);
            this.pnlCutoffRollover.Controls.Add(this.label18);
            this.pnlCutoffRollover.Controls.Add(this.label19);
            this.pnlCutoffRollover.Controls.Add(this.cmbTotRollover);
            this.pnlCutoffRollover.Location = new System.Drawing.Point(18, 383);
            this.pnlCutoffRollover.Name = "pnlCutoffRollover";
            this.pnlCutoffRollover.Size = new System.Drawing.Size(404, 52);
            this.pnlCutoffRollover.TabIndex = 64;
            // 
            // numTotCutoff
            // 
            this.numTotCutoff.Location = new System.Drawing.Point(124, 4);
            this.numTotCutoff.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numTotCutoff.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numTotCutoff.Name = "numTotCutoff";
            this.numTotCutoff.Size = new System.Drawing.Size(202, 20);
            this.numTotCutoff.TabIndex = 27;
            this.numTotCutoff.ValueChanged += new System.EventHandler(this.numTotCutoff_ValueChanged);
            this.numTotCutoff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numTotCutoff_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(1, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "Cut Off";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(1, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 25;
            this.label19.Text = "Rollover";
            // 
            // cmbTotRollover
            // 
            this.cmbTotRollover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTotRollover.FormattingEnabled = true;
            this.cmbTotRollover.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.cmbTotRollover.Location = new System.Drawing.Point(124, 28);
            this.cmbTotRollover.Name = "cmbTotRollover";
            this.cmbTotRollover.Size = new System.Drawing.Size(202, 21);
            this.cmbTotRollover.TabIndex = 26;
            this.cmbTotRollover.SelectedIndexChanged += new System.EventHandler(this.cmbTotRollover_SelectedIndexChanged);
            // 
            // pnlOutputUnits_cmb_Tot
            // 
            this.pnlOutputUnits_cmb_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutputUnits_cmb_Tot.Controls.Add(this.label70);
            this.pnlOutputUnits_cmb_Tot.Controls.Add(this.cmbOutputUnits_Tot);
            this.pnlOutputUnits_cmb_Tot.Location = new System.Drawing.Point(18, 322);
            this.pnlOutputUnits_cmb_Tot.Name = "pnlOutputUnits_cmb_Tot";
            this.pnlOutputUnits_cmb_Tot.Size = new System.Drawing.Size(404, 26);
            this.pnlOutputUnits_cmb_Tot.TabIndex = 84;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Location = new System.Drawing.Point(1, 6);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(66, 13);
            this.label70.TabIndex = 31;
            this.label70.Text = "Output Units";
            // 
            // cmbOutputUnits_Tot
            // 
            this.cmbOutputUnits_Tot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputUnits_Tot.FormattingEnabled = true;
            this.cmbOutputUnits_Tot.Location = new System.Drawing.Point(124, 3);
            this.cmbOutputUnits_Tot.Name = "cmbOutputUnits_Tot";
            this.cmbOutputUnits_Tot.Size = new System.Drawing.Size(202, 21);
            this.cmbOutputUnits_Tot.TabIndex = 30;
            this.cmbOutputUnits_Tot.SelectedIndexChanged += new System.EventHandler(this.cmbOutputUnits_SelectedIndexChanged);
            // 
            // pnlInputDP_Tot
            // 
            this.pnlInputDP_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlInputDP_Tot.Controls.Add(this.txtInputDP_Tot);
            this.pnlInputDP_Tot.Controls.Add(this.label15);
            this.pnlInputDP_Tot.Location = new System.Drawing.Point(18, 233);
            this.pnlInputDP_Tot.Name = "pnlInputDP_Tot";
            this.pnlInputDP_Tot.Size = new System.Drawing.Size(404, 26);
            this.pnlInputDP_Tot.TabIndex = 83;
            // 
            // txtInputDP_Tot
            // 
            this.txtInputDP_Tot.Location = new System.Drawing.Point(124, 3);
            this.txtInputDP_Tot.Name = "txtInputDP_Tot";
            this.txtInputDP_Tot.ReadOnly = true;
            this.txtInputDP_Tot.Size = new System.Drawing.Size(202, 20);
            this.txtInputDP_Tot.TabIndex = 67;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(1, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(107, 13);
            this.label15.TabIndex = 66;
            this.label15.Text = "Input Decimal Places";
            // 
            // pnlOutputUnitsRO_Tot
            // 
            this.pnlOutputUnitsRO_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutputUnitsRO_Tot.Controls.Add(this.label40);
            this.pnlOutputUnitsRO_Tot.Controls.Add(this.txtOutputUnitsRO_Tot);
            this.pnlOutputUnitsRO_Tot.Location = new System.Drawing.Point(18, 293);
            this.pnlOutputUnitsRO_Tot.Name = "pnlOutputUnitsRO_Tot";
            this.pnlOutputUnitsRO_Tot.Size = new System.Drawing.Size(404, 26);
            this.pnlOutputUnitsRO_Tot.TabIndex = 82;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(1, 6);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(66, 13);
            this.label40.TabIndex = 29;
            this.label40.Text = "Output Units";
            // 
            // txtOutputUnitsRO_Tot
            // 
            this.txtOutputUnitsRO_Tot.Location = new System.Drawing.Point(124, 3);
            this.txtOutputUnitsRO_Tot.MaxLength = 14;
            this.txtOutputUnitsRO_Tot.Name = "txtOutputUnitsRO_Tot";
            this.txtOutputUnitsRO_Tot.ReadOnly = true;
            this.txtOutputUnitsRO_Tot.Size = new System.Drawing.Size(202, 20);
            this.txtOutputUnitsRO_Tot.TabIndex = 69;
            this.txtOutputUnitsRO_Tot.TextChanged += new System.EventHandler(this.txtOutputUnitsRO_TextChanged);
            this.txtOutputUnitsRO_Tot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutputUnitsRO_KeyDown);
            // 
            // pnlInputUnitsRO_Tot
            // 
            this.pnlInputUnitsRO_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlInputUnitsRO_Tot.Controls.Add(this.txtInputUnitsRO);
            this.pnlInputUnitsRO_Tot.Controls.Add(this.label69);
            this.pnlInputUnitsRO_Tot.Location = new System.Drawing.Point(18, 201);
            this.pnlInputUnitsRO_Tot.Name = "pnlInputUnitsRO_Tot";
            this.pnlInputUnitsRO_Tot.Size = new System.Drawing.Size(404, 26);
            this.pnlInputUnitsRO_Tot.TabIndex = 81;
            // 
            // txtInputUnitsRO
            // 
            this.txtInputUnitsRO.Location = new System.Drawing.Point(124, 3);
            this.txtInputUnitsRO.Name = "txtInputUnitsRO";
            this.txtInputUnitsRO.ReadOnly = true;
            this.txtInputUnitsRO.Size = new System.Drawing.Size(202, 20);
            this.txtInputUnitsRO.TabIndex = 69;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(1, 6);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(58, 13);
            this.label69.TabIndex = 15;
            this.label69.Text = "Input Units";
            // 
            // pnlMajor_Tot
            // 
            this.pnlMajor_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlMajor_Tot.Controls.Add(this.pnlSet);
            this.pnlMajor_Tot.Controls.Add(this.panel1);
            this.pnlMajor_Tot.Controls.Add(this.lblCurrValue);
            this.pnlMajor_Tot.Controls.Add(this.txtChanName_Tot);
            this.pnlMajor_Tot.Controls.Add(this.label8);
            this.pnlMajor_Tot.Controls.Add(this.cmbTotDataSource);
            this.pnlMajor_Tot.Controls.Add(this.numTotResetValue);
            this.pnlMajor_Tot.Controls.Add(this.lblCurValTitle);
            this.pnlMajor_Tot.Controls.Add(this.lblSetValue);
            this.pnlMajor_Tot.Controls.Add(this.lblChanName);
            this.pnlMajor_Tot.Location = new System.Drawing.Point(18, 65);
            this.pnlMajor_Tot.Name = "pnlMajor_Tot";
            this.pnlMajor_Tot.Size = new System.Drawing.Size(404, 126);
            this.pnlMajor_Tot.TabIndex = 80;
            // 
            // pnlSet
            // 
            this.pnlSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSet.BackgroundImage")));
            this.pnlSet.Location = new System.Drawing.Point(276, 55);
            this.pnlSet.Name = "pnlSet";
            this.pnlSet.Size = new System.Drawing.Size(53, 23);
            this.pnlSet.TabIndex = 81;
            this.pnlSet.Click += new System.EventHandler(this.pnlSet_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Location = new System.Drawing.Point(4, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 1);
            this.panel1.TabIndex = 80;
            // 
            // lblCurrValue
            // 
            this.lblCurrValue.AutoSize = true;
            this.lblCurrValue.Location = new System.Drawing.Point(120, 27);
            this.lblCurrValue.Name = "lblCurrValue";
            this.lblCurrValue.Size = new System.Drawing.Size(0, 13);
            this.lblCurrValue.TabIndex = 47;
            this.lblCurrValue.Click += new System.EventHandler(this.CurVal_Click);
            // 
            // txtChanName_Tot
            // 
            this.txtChanName_Tot.Location = new System.Drawing.Point(127, 3);
            this.txtChanName_Tot.MaxLength = 14;
            this.txtChanName_Tot.Name = "txtChanName_Tot";
            this.txtChanName_Tot.Size = new System.Drawing.Size(202, 20);
            this.txtChanName_Tot.TabIndex = 18;
            this.txtChanName_Tot.Click += new System.EventHandler(this.ChanName_Click);
            this.txtChanName_Tot.TextChanged += new System.EventHandler(this.txtChanName_Tot_TextChanged);
            this.txtChanName_Tot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChanName_Tot_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(1, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Input Source";
            // 
            // cmbTotDataSource
            // 
            this.cmbTotDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTotDataSource.FormattingEnabled = true;
            this.cmbTotDataSource.Location = new System.Drawing.Point(124, 102);
            this.cmbTotDataSource.Name = "cmbTotDataSource";
            this.cmbTotDataSource.Size = new System.Drawing.Size(202, 21);
            this.cmbTotDataSource.TabIndex = 11;
            this.cmbTotDataSource.SelectedIndexChanged += new System.EventHandler(this.cmbTotDataSource_SelectedIndexChanged);
            // 
            // numTotResetValue
            // 
            this.numTotResetValue.Location = new System.Drawing.Point(194, 57);
            this.numTotResetValue.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.numTotResetValue.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numTotResetValue.Name = "numTotResetValue";
            this.numTotResetValue.Size = new System.Drawing.Size(78, 20);
            this.numTotResetValue.TabIndex = 46;
            this.numTotResetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTotResetValue.ValueChanged += new System.EventHandler(this.numTotResetValue_ValueChanged);
            this.numTotResetValue.Click += new System.EventHandler(this.SetValue_Click);
            this.numTotResetValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numTotResetValue_KeyDown);
            // 
            // lblCurValTitle
            // 
            this.lblCurValTitle.AutoSize = true;
            this.lblCurValTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCurValTitle.Location = new System.Drawing.Point(4, 34);
            this.lblCurValTitle.Name = "lblCurValTitle";
            this.lblCurValTitle.Size = new System.Drawing.Size(71, 13);
            this.lblCurValTitle.TabIndex = 17;
            this.lblCurValTitle.Text = "Current Value";
            this.lblCurValTitle.Click += new System.EventHandler(this.CurVal_Click);
            // 
            // lblSetValue
            // 
            this.lblSetValue.AutoSize = true;
            this.lblSetValue.ForeColor = System.Drawing.Color.Black;
            this.lblSetValue.Location = new System.Drawing.Point(124, 60);
            this.lblSetValue.Name = "lblSetValue";
            this.lblSetValue.Size = new System.Drawing.Size(69, 13);
            this.lblSetValue.TabIndex = 45;
            this.lblSetValue.Text = "Set Value To";
            this.lblSetValue.Click += new System.EventHandler(this.SetValue_Click);
            // 
            // lblChanName
            // 
            this.lblChanName.AutoSize = true;
            this.lblChanName.ForeColor = System.Drawing.Color.Black;
            this.lblChanName.Location = new System.Drawing.Point(4, 6);
            this.lblChanName.Name = "lblChanName";
            this.lblChanName.Size = new System.Drawing.Size(77, 13);
            this.lblChanName.TabIndex = 17;
            this.lblChanName.Text = "Channel Name";
            this.lblChanName.Click += new System.EventHandler(this.ChanName_Click);
            // 
            // pnlMainsV_Tot
            // 
            this.pnlMainsV_Tot.BackColor = System.Drawing.Color.Transparent;
            this.pnlMainsV_Tot.Controls.Add(this.numMainsV);
            this.pnlMainsV_Tot.Controls.Add(this.label16);
            this.pnlMainsV_Tot.Location = new System.Drawing.Point(18, 262);
            this.pnlMainsV_Tot.Name = "pnlMainsV_Tot";
            this.pnlMainsV_Tot.Size = new System.Drawing.Size(404, 26);
            this.pnlMainsV_Tot.TabIndex = 79;
            // 
            // numMainsV
            // 
            this.numMainsV.Location = new System.Drawing.Point(124, 3);
            this.numMainsV.Maximum = new decimal(new int[] {
            33000,
            0,
            0,
            0});
            this.numMainsV.Minimum = new decimal(new int[] {
            33000,
            0,
            0,
            -2147483648});
            this.numMainsV.Name = "numMainsV";
            this.numMainsV.Size = new System.Drawing.Size(202, 20);
            this.numMainsV.TabIndex = 29;
            this.numMainsV.ValueChanged += new System.EventHandler(this.numMainsV_ValueChanged);
            this.numMainsV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numMainsV_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(1, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "Mains Voltage";
            // 
            // TotalizersUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTotaliserTitle);
            this.Controls.Add(this.pnlOutputDP_Tot);
            this.Controls.Add(this.pnlCutoffRollover);
            this.Controls.Add(this.pnlOutputUnits_cmb_Tot);
            this.Controls.Add(this.pnlInputDP_Tot);
            this.Controls.Add(this.pnlOutputUnitsRO_Tot);
            this.Controls.Add(this.pnlInputUnitsRO_Tot);
            this.Controls.Add(this.pnlMajor_Tot);
            this.Controls.Add(this.pnlMainsV_Tot);
            this.Name = "TotalizersUC";
            this.Size = new System.Drawing.Size(476, 555);
            this.pnlTotaliserTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTotNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTotaliserTitle)).EndInit();
            this.pnlOutputDP_Tot.ResumeLayout(false);
            this.pnlOutputDP_Tot.PerformLayout();
            this.pnlCutoffRollover.ResumeLayout(false);
            this.pnlCutoffRollover.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotCutoff)).EndInit();
            this.pnlOutputUnits_cmb_Tot.ResumeLayout(false);
            this.pnlOutputUnits_cmb_Tot.PerformLayout();
            this.pnlInputDP_Tot.ResumeLayout(false);
            this.pnlInputDP_Tot.PerformLayout();
            this.pnlOutputUnitsRO_Tot.ResumeLayout(false);
            this.pnlOutputUnitsRO_Tot.PerformLayout();
            this.pnlInputUnitsRO_Tot.ResumeLayout(false);
            this.pnlInputUnitsRO_Tot.PerformLayout();
            this.pnlMajor_Tot.ResumeLayout(false);
            this.pnlMajor_Tot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotResetValue)).EndInit();
            this.pnlMainsV_Tot.ResumeLayout(false);
            this.pnlMainsV_Tot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMainsV)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
