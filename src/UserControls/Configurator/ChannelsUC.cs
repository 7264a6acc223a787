/*
 * Shows and edits the settings of one input channel of a device configuration held by MainUI.
 * LoadChannel keeps any pending edits of the channel shown before, then takes MainUI's initial and
 * edited containers (the remote ones when isFieldDevice is set). It rebuilds the input-mode list
 * for the meter type, which fixes the index fields that map each mode to a list position.
 * LoadControlsfromDataClass_IM then fills every control from the channel's data, and
 * SetupModuleUIforMode follows. While controls are being filled, sensitiveApplyColor stays false.
 * The three static events are shared by every instance, so listeners attach once for all pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    public partial class ChannelsUC : BaseChannelClass
    {
        // Positions of the input modes in cmbInputMode for the shown meter; -1 for a mode the
        // meter does not have.
        private int tempIndex = -1, mAindex = -1, VDCindex = -1, pulseIndex = -1, mainsGF40Index = -1, potIndex = -1, currIndex = -1, attenIndex = -1;
        // Positions in cmbInputType, in the Designer's order.
        private int _tcIndex = 0, _rtdIndex = 1, _ntcIndex = 2;
        // Positions in cmbScalingOffsetMode, set by FormatScalingPanel; -1 = not offered.
        private int factoryScaleInd = -1, customScaleInd = -1, twoPointInd = -1;

        /// <summary>
        /// The configuration as read (Init) and the edited copies (Alt) of the shown device.
        /// </summary>
        private ConfigDataContainer configDataInit = new ConfigDataContainer();
        /// <summary>
        /// LoadChannel replaces both containers with MainUI's own objects, so these new instances
        /// only matter before the first channel is loaded. Writes into configDataAlt, such as the
        /// analog-output defaults set for P2P_INPUT and WG_REMOTE_ANALOG, change MainUI's edited
        /// data directly.
        /// </summary>
        private ConfigDataContainer configDataAlt = new ConfigDataContainer();
        /// <summary>
        /// Stays NULL until LoadChannel succeeds; it chooses which modes, range lists and
        /// decimal-point controls the page fills.
        /// </summary>
        private MeterType gMeterType = MeterType.NULL;
        /// <summary>
        /// True for ZEN16, P2P_INPUT and WG_REMOTE_ANALOG. These meters get the Attenuator mode,
        /// the four-entry voltage list, the two potentiometer ranges and the decimal-places combo.
        /// </summary>
        private bool isZenOrZigbee = false;
        /// <summary>
        /// Set while the page edits the remote field unit, whose configuration MainUI keeps apart.
        /// </summary>
        public bool isFieldDevice = false;

        /// <summary>
        /// One scaling dialog per page, created in the constructor, with its DoneClicked handler
        /// attached there once.
        /// </summary>
        private ScalingOffsetUC scalingOffsetUC;
        /// <summary>
        /// HTML input ids, fixed in the constructor in a set order.
        /// </summary>
        private string[] inputIDs;
        private string t = "";
        /// <summary>
        /// Holds the control's width, taken at construction and taken again when the control loads.
        /// </summary>
        private int thisWidth;
        /// <summary>
        /// Label colours for the limit-output minimum and maximum: black while output limiting is
        /// on, gray while it is off.
        /// </summary>
        private Color activeLabelColor = Color.Black;
        private Color inactiveLabelColor = Color.Gray;

        // Static, so every instance raises to the same listeners: enable Apply, pause and resume
        // the communication around dialogs that use the link.
        static private EventHandler enableApply, pauseComms, resumeComms;

        /// <summary>
        /// The add and remove accessors go straight to the static delegates. A handler stays
        /// attached for the life of the process until it is removed, and adding the same handler
        /// twice makes it run twice, as with any multicast delegate.
        /// </summary>
        public static event EventHandler EnableApply
        {
            add { enableApply += value; }
            remove { enableApply -= value; }
        }

        /// <summary>
        /// Raised to pause the communication before a dialog uses the link, and paired with
        /// ResumeComms.
        /// </summary>
        public static event EventHandler PauseComms
        {
            add { pauseComms += value; }
            remove { pauseComms -= value; }
        }

        /// <summary>
        /// Counterpart of PauseComms, raised once the dialog no longer needs the link.
        /// </summary>
        public static event EventHandler ResumeComms
        {
            add { resumeComms += value; }
            remove { resumeComms -= value; }
        }

        /// <summary>
        /// Builds the fixed parts of the page. Per-channel content is filled later by LoadChannel.
        /// </summary>
        public ChannelsUC()
        {
            // The Designer's controls are created here, so cmbTemp and every other control is null
            // until this call has run.
            InitializeComponent();

            thisWidth = Width;
            // The order matters: index 0 is Fahrenheit and index 1 is Celsius.
            // LoadControlsfromDataClass_IM maps tempScaleIsCelcius true to 1.
            cmbTemp.Items.AddRange(new object[] { "Fahrenheit", "Celsius" });
            scalingOffsetUC = new ScalingOffsetUC();
            // Subscribed once per page because the dialog instance is reused for every channel
            // shown.
            scalingOffsetUC.DoneClicked += ScalingOffsetUC_DoneClicked;
            // Thermocouple, RTD and NTC ids come first, followed by the current, voltage, pulse,
            // potentiometer, current-sensor and attenuator ids.
            inputIDs = new string[] {
                HTML.InputHTMLids.tc, HTML.InputHTMLids.rtd, HTML.InputHTMLids.ntc,
                HTML.InputHTMLids.mA, HTML.InputHTMLids.mA_2, HTML.InputHTMLids.mA_3, HTML.InputHTMLids.mA_4,
                HTML.InputHTMLids._200mV, HTML.InputHTMLids._1V, HTML.InputHTMLids._0to10V, HTML.InputHTMLids._0to10V_3, HTML.InputHTMLids._0to10V_4,
                HTML.InputHTMLids.neg10to10V, HTML.InputHTMLids.neg10to10V_3, HTML.InputHTMLids.neg10to10V_4, HTML.InputHTMLids.neg10to30V,
                HTML.InputHTMLids._0to18V, HTML.InputHTMLids._300VDC,
                HTML.InputHTMLids.fastCtr, HTML.InputHTMLids.debouncedCtr, HTML.InputHTMLids.flowCount,
                HTML.InputHTMLids.freqGen, HTML.InputHTMLids.freqGen_EXC, HTML.InputHTMLids.flowRate, HTML.InputHTMLids.flowRate_EXC,
                HTML.InputHTMLids.rpm, HTML.InputHTMLids.rpm_exc,
                HTML.InputHTMLids.pot_ID, HTML.InputHTMLids.pot_less1, HTML.InputHTMLids.pot_1to4, HTML.InputHTMLids.pot_4to20,
                HTML.InputHTMLids.current_010, HTML.InputHTMLids.current_420, HTML.InputHTMLids.atten };
        }

        /// <summary>
        /// Reads Width again when the control loads, so thisWidth reflects the size at load time
        /// rather than the value taken in the constructor.
        /// </summary>
        private void InputOutputUC_Load(object sender, EventArgs e)
        {
            thisWidth = Width;
        }

        /// <summary>
        /// Shows channel chNum of the configuration MainUI holds, after keeping the edits of the
        /// channel shown before. False when the device has no such channel.
        /// </summary>
        public bool LoadChannel(int chNum)
        {
            // Must come first. At this point selChNum and configDataAlt still refer to the channel
            // and device shown before, so the save lands on them and not on the new channel.
            if (currentUIaltered)
                SaveUItoDataClass();

            // Assumes the control sits two levels below MainUI. A missing parent throws
            // NullReferenceException, and any other grandparent type throws InvalidCastException.
            MainUI mainUI = (MainUI)Parent.Parent;
            // isFieldDevice picks the remote unit's pair of containers, otherwise the main
            // device's pair. Both are swapped before the channel check below, so they stay
            // switched even when false is returned.
            configDataInit = isFieldDevice ? mainUI.gConfigDataRemote_Init : mainUI.gConfigData_Init;
            configDataAlt = isFieldDevice ? mainUI.gConfigDataRemote_Alt : mainUI.gConfigData_Alt;
            // -1 means the device holds no input data for chNum. The method then returns false,
            // leaving selChNum, the meter type and the controls as they were.
            if (configDataInit.GetIMdataIndexUsingChanNum(chNum) == -1)
                return false;
            // Set only once the channel is known to exist, because every later lookup in the
            // loader uses selChNum.
            selChNum = chNum;
            gMeterType = configDataInit.configDataGen.meterType;
            // Computed for each load because the same page can show devices of different meter
            // types one after another.
            isZenOrZigbee = gMeterType == MeterType.ZEN16 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG;

            // The input modes the meter offers, in list order.
            sensitiveApplyColor = false;
            // The list is rebuilt on every load, and Items.Add returns the new item's position, so
            // the index fields follow this order. For example, GF40 gives Temperature 0, mA 1,
            // Voltage 2, Pulse 3, Mains 4, Potentiometer 5, Current Sensor 6 and attenIndex -1.
            // ZEN16 gives Potentiometer 4, Current Sensor 5 and Attenuator 6.
            cmbInputMode.Items.Clear();
            tempIndex = cmbInputMode.Items.Add("Temperature");
            mAindex = cmbInputMode.Items.Add("Current (mA)");
            VDCindex = cmbInputMode.Items.Add("Voltage");
            pulseIndex = cmbInputMode.Items.Add("Pulse");
            // Mains Frequency is only offered on GF40. For every other meter mainsGF40Index stays
            // -1.
            mainsGF40Index = gMeterType == MeterType.GF40 ? cmbInputMode.Items.Add("Mains Frequency") : -1;
            potIndex = cmbInputMode.Items.Add("Potentiometer");
            currIndex = cmbInputMode.Items.Add("Current Sensor");
            attenIndex = isZenOrZigbee ? cmbInputMode.Items.Add("Attenuator") : -1;

            // Hides the scaling panel and clears the live reading so nothing from the previous
            // channel stays visible.
            pnlScalingOffset_Content.Visible = false;
            lblCurrentValue.Text = "";
            // The mode list has to exist before this call, because the loader selects modes by the
            // index fields set above. SetupModuleUIforMode then runs with the channel's values
            // already in place.
            LoadControlsfromDataClass_IM();
            SetupModuleUIforMode();
            // Cleared last so the channel just loaded counts as unedited, and the next LoadChannel
            // will not save it back unless the user changes something.
            currentUIaltered = false;
            return true;
        }

        /// <summary>
        /// Copies one channel's data into the controls. For each sensor type it picks the mode, the
        /// type, the list of ranges and the selected range, then fills units, switches, decimal
        /// places, trims, limits, scaling and the analog-output fields. Any exception not caught
        /// locally, such as a SelectedIndex past the end of a list or a missing image, jumps to the
        /// final catch, and every control after that point keeps its old value.
        /// </summary>
        private void LoadControlsfromDataClass_IM()
        {
            // Kept false for the whole load and set true again at the end of the method.
            this.sensitiveApplyColor = false;

            try
            {
                // The channel's data is taken from the initial and edited containers through
                // DataClassHelper, and every control below reads from this single object.
                DataClasses.IMdataClass configToRead = DataClasses.DataClassHelper.GetMostRecentIMdata(this.selChNum, this.configDataInit, this.configDataAlt);

                // headline image for all channels //////////////////////////////////////
                string chDispStr = "";

                // On P2P_INPUT and WG_REMOTE_ANALOG, channel 9 is shown as 2, so it uses
                // title_2.png. Any other channel uses its own number, for example channel 3 uses
                // title_3.png.
                if ((gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG) && configToRead.chNum == 9)
                {
                    chDispStr = "2";
                }
                else
                {
                    chDispStr = configToRead.chNum.ToString();
                }

                string imgName = "title_" + chDispStr + ".png";

                // Image.FromFile throws if the file is missing. The outer catch then skips
                // everything else below.
                this.pbChanNum.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + imgName); 
                //////////////////////////////////////////////////////////////////////////

                // Channel Custom Name //////////////////////////////////////////////////////////////////
                if (gMeterType == MeterType.ZEN16)
                {
                    // Only ZEN16 shows a channel name. On other meters txtChanName keeps whatever
                    // text it had.
                    txtChanName.Text = configToRead.name;
                }
                //////////////////////////////////////////////////////////////////////////////

                // engineering units /////////////////////////////////////////////////////////////////////////////
                if (configToRead.sensorRange == SensorRange.FlowRate ||
                    configToRead.sensorRange == SensorRange.mA_0to20_flowRate ||
                    configToRead.sensorRange == SensorRange.mA_4to20_flowRate ||
                    configToRead.sensorRange == SensorRange.V_0to10_flowRate)
                {
                    try
                    {
                        // Flow-rate units are stored as unit/rate text. For example, "L/min"
                        // selects unit 1 and rate 1. Text without a '/' makes EUsplit[1] throw,
                        // which the inner catch absorbs, leaving the unit already chosen in place.
                        // Values not listed in the switches leave the previous selection.
                        string[] EUsplit = configToRead.engUnits.Split('/');
                        switch (EUsplit[0])
                        {
                            case "mL":
                                this.cmbEngUnits_Unit.SelectedIndex = 0;
                                break;

                            case "L":
                                this.cmbEngUnits_Unit.SelectedIndex = 1;
                                break;

                            case "cubics":
                                this.cmbEngUnits_Unit.SelectedIndex = 2;
                                break;

                            case "gal":
                                this.cmbEngUnits_Unit.SelectedIndex = 3;
                                break;
                        }

                        switch (EUsplit[1])
                        {
                            case "sec":
                                this.cmbEngUnits_Rate.SelectedIndex = 0;
                                break;

                            case "min":
                                this.cmbEngUnits_Rate.SelectedIndex = 1;
                                break;

                            case "hour":
                                this.cmbEngUnits_Rate.SelectedIndex = 2;
                                break;
                        }

                    }
                    catch (Exception ex) { }
                }
                else if (configToRead.sensorType == SensorType.Current)
                {

                    // Current-sensor units map A, kW and kVA to indexes 0, 1 and 2. Any other text
                    // leaves the previous selection.
                    switch (configToRead.engUnits)
                    {
                        case "A":
                            this.cmbEngUnits_Current_IM.SelectedIndex = 0;
                            break;

                        case "kW":
                            this.cmbEngUnits_Current_IM.SelectedIndex = 1;
                            break;

                        case "kVA":
                            this.cmbEngUnits_Current_IM.SelectedIndex = 2;
                            break;
                    }
                }
                else
                {
                    // Every other sensor type shows its units as free text.
                    this.txtEngUnits_IM.Text = configToRead.engUnits;
                }
                // engineering units /////////////////////////////////////////////////////////////////////////////

                if (configToRead.sensorRange == SensorRange.mA_0to20_flowRate ||
                    configToRead.sensorRange == SensorRange.mA_4to20_flowRate ||
                    configToRead.sensorRange == SensorRange.V_0to10_flowRate)
                {
                    // Only the mA and 0-10V flow-rate ranges tick this box. Pulse FlowRate leaves
                    // it clear, because in that case the range list itself carries the flow
                    // choice.
                    this.chkFlowRateInput.Checked = true;
                }
                else this.chkFlowRateInput.Checked = false;

                // Cleared before the switch, so the Clear calls inside each case only ever see an
                // empty list.
                this.cmbInputRange.Items.Clear();

                switch (configToRead.sensorType)
                {
                    // An unset sensor type shows an error and selects no mode, and the rest of the
                    // controls are still filled.
                    case SensorType.NULL:
                        MyMessageBox.Show("Error getting configuration data", MyMessageBox.Icons.CROSS);
                        break;

                    case SensorType.TC:
                        // Thermocouple channels use Temperature mode with the TC type. Ranges J,
                        // K, R, S, T, B, N and E map to indexes 0 to 7, and any other range leaves
                        // no entry selected.
                        this.cmbInputMode.SelectedIndex = this.tempIndex;
                        this.cmbInputType.SelectedIndex = this._tcIndex;

                        this.lblInputRange.Text = "Sensor Type";

                        // sensor type
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        this.cmbInputRange.Items.AddRange(new object[]{
                        "J type",
                        "K type",
                        "R type",
                        "S type",
                        "T type",
                        "B type",
                        "N type",
                        "E type"});

                        switch (configToRead.sensorRange)
                        {
                            case SensorRange.J:
                                this.cmbInputRange.SelectedIndex = 0;
                                break;

                            case SensorRange.K:
                                this.cmbInputRange.SelectedIndex = 1;
                                break;

                            case SensorRange.R:
                                this.cmbInputRange.SelectedIndex = 2;
                                break;

                            case SensorRange.S:
                                this.cmbInputRange.SelectedIndex = 3;
                                break;

                            case SensorRange.T:
                                this.cmbInputRange.SelectedIndex = 4;
                                break;

                            case SensorRange.B:
                                this.cmbInputRange.SelectedIndex = 5;
                                break;

                            case SensorRange.N:
                                this.cmbInputRange.SelectedIndex = 6;
                                break;

                            case SensorRange.E:
                                this.cmbInputRange.SelectedIndex = 7;
                                break;
                        }
                        break;


                    case SensorType.RTD:
                        this.cmbInputMode.SelectedIndex = this.tempIndex;
                        this.cmbInputType.SelectedIndex = this._rtdIndex;
                        this.lblInputRange.Text = "Sensor Type";
                        // sensor type
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        // The RTD list depends on the meter. GF40 gets the two 0.1 entries. The
                        // isZenOrZigbee meters get all four entries for IN_ISO but only the two
                        // 0.01 entries for IN_NONISO. Any other combination leaves the list empty.
                        if (gMeterType == MeterType.GF40)
                        {
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "Pt100 - 0.1 resolution",
                            "Pt1000 - 0.1 resolution"
                            });
                        }
                        else if (isZenOrZigbee)
                        {
                            if (configToRead.imType == IMtype.IN_ISO)
                            {
                                this.cmbInputRange.Items.AddRange(new object[]{
                                "Pt100 - 0.1 resolution",
                                "Pt1000 - 0.1 resolution",

                                "Pt100 - 0.01 resolution",
                                "Pt1000 - 0.01 resolution"
                                });
                            }
                            else if (configToRead.imType == IMtype.IN_NONISO)
                            {
                                this.cmbInputRange.Items.AddRange(new object[]{
                                "Pt100 - 0.01 resolution",
                                "Pt1000 - 0.01 resolution"
                                });
                            }
                        }

                        if (configToRead.sensorRange == SensorRange.PT100_1dp)
                        {
                            this.cmbInputRange.SelectedIndex = 0;
                        }
                        else if (configToRead.sensorRange == SensorRange.PT1000_1dp)
                        {
                            this.cmbInputRange.SelectedIndex = 1;
                        }
                        else if (configToRead.sensorRange == SensorRange.PT100_2dp)
                        {
                            // The index for the 0.01 ranges depends on imType. IN_ISO lists the
                            // 0.1 entries first, so PT100_2dp is 2 and PT1000_2dp is 3. For other
                            // types the 0.01 entries start the list, giving 0 and 1.
                            this.cmbInputRange.SelectedIndex =
                                (configToRead.imType == IMtype.IN_ISO) ? 2 : 0;
                        }
                        else if (configToRead.sensorRange == SensorRange.PT1000_2dp)
                        {
                            this.cmbInputRange.SelectedIndex =
                                (configToRead.imType == IMtype.IN_ISO) ? 3 : 1;
                        }
                        break;

                    case SensorType.NTC:
                        this.lblInputRange.Text = "Sensor Type";
                        this.cmbInputMode.SelectedIndex = this.tempIndex;
                        this.cmbInputType.SelectedIndex = this._ntcIndex;

                        // sensor type
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        this.cmbInputRange.Items.AddRange(new object[]{
                        "10K (Beta 3984)",
                        "10K (Beta 3435)"
                    });
                        // NTC_1 selects the first entry. Any other NTC range selects the second.
                        this.cmbInputRange.SelectedIndex = (configToRead.sensorRange == SensorRange.NTC_1) ? 0 : 1;
                        break;

                    case SensorType.mA:
                        // Plain and flow-rate mA ranges both select the same 0-20 or 4-20 entry,
                        // and chkFlowRateInput above keeps the flow distinction.
                        this.cmbInputMode.SelectedIndex = this.mAindex;
                        this.lblInputRange.Text = "Input Range";
                        // input range
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        this.cmbInputRange.Items.AddRange(new object[]{
                        "0-20mA",
                        "4-20mA"});

                        if (configToRead.sensorRange == SensorRange.mA_0to20 || configToRead.sensorRange == SensorRange.mA_0to20_flowRate)
                        {
                            this.cmbInputRange.SelectedIndex = 0;
                        }
                        else if (configToRead.sensorRange == SensorRange.mA_4to20 || configToRead.sensorRange == SensorRange.mA_4to20_flowRate)
                        {
                            this.cmbInputRange.SelectedIndex = 1;
                        }
                        break;

                    case SensorType.V:
                        this.lblInputRange.Text = "Input Range";
                        // input range
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        // The voltage mode and list are set only when the range fits one of the
                        // two meter branches. For any other pairing, cmbInputMode keeps its
                        // previous selection and the range list stays empty. In this branch
                        // V_0to10_flowRate shares index 2 with V_0to10.
                        if (isZenOrZigbee && (configToRead.sensorRange == SensorRange.V_0to1 || configToRead.sensorRange == SensorRange.V_0to10 || configToRead.sensorRange == SensorRange.V_0to10_flowRate || configToRead.sensorRange == SensorRange.V_0to18 || configToRead.sensorRange == SensorRange.mV_0to200))
                        {
                            this.cmbInputMode.SelectedIndex = this.VDCindex;
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "+/-200mV DC",
                            "-200mV to 1V DC",
                            "0-10V DC",
                            "0-18V DC"
                        });

                            if (configToRead.sensorRange == SensorRange.mV_0to200)
                                this.cmbInputRange.SelectedIndex = 0;
                            else if (configToRead.sensorRange == SensorRange.V_0to1)
                                this.cmbInputRange.SelectedIndex = 1;
                            else if (configToRead.sensorRange == SensorRange.V_0to10 || configToRead.sensorRange == SensorRange.V_0to10_flowRate)
                                this.cmbInputRange.SelectedIndex = 2;
                            else if (configToRead.sensorRange == SensorRange.V_0to18)
                                this.cmbInputRange.SelectedIndex = 3;
                        }
                        else if (gMeterType == MeterType.GF40 &&
                            (configToRead.sensorRange == SensorRange.mV_0to200 ||
                            configToRead.sensorRange == SensorRange.V_0to1 ||
                            configToRead.sensorRange == SensorRange.V_0to10 ||
                            configToRead.sensorRange == SensorRange.V_neg10to10_DC ||
                            configToRead.sensorRange == SensorRange.V_neg10to30_DC ||
                            configToRead.sensorRange == SensorRange.V_300_DC))
                        {
                            // GF40 offers six DC ranges, mapped to indexes 0 to 5 in the order of
                            // the list.
                            this.cmbInputMode.SelectedIndex = this.VDCindex;
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "+/-200mV DC",
                            "-200mV to 1V DC",
                            "0-10V DC",
                            "+/-10V DC",
                            "-10 to 30V DC",
                            "0-300V DC"});

                            if (configToRead.sensorRange == SensorRange.mV_0to200)
                                this.cmbInputRange.SelectedIndex = 0;
                            else if (configToRead.sensorRange == SensorRange.V_0to1)
                                this.cmbInputRange.SelectedIndex = 1;
                            else if (configToRead.sensorRange == SensorRange.V_0to10)
                                this.cmbInputRange.SelectedIndex = 2;
                            else if (configToRead.sensorRange == SensorRange.V_neg10to10_DC)
                                this.cmbInputRange.SelectedIndex = 3;
                            else if (configToRead.sensorRange == SensorRange.V_neg10to30_DC)
                                this.cmbInputRange.SelectedIndex = 4;
                            else if (configToRead.sensorRange == SensorRange.V_300_DC)
                                this.cmbInputRange.SelectedIndex = 5;
                        }
                        break;

                    case SensorType.PULSE:
                        this.lblInputRange.Text = "Input Type";

                        // input range
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        // ZEN16 pulse inputs list six functions. CountFast to RPM map to indexes 0
                        // to 5 in list order.
                        if (gMeterType == MeterType.ZEN16)
                        {
                            this.cmbInputMode.SelectedIndex = this.pulseIndex;
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "General Fast Counter",
                            "General Debounced Counter",
                            "General Frequency (0-2000.0Hz)",
                            "Flow Count",
                            "Flow Rate  (0-2000.0Hz)",
                            "RPM  (0-2000.0Hz)"});

                            switch (configToRead.sensorRange)
                            {
                                case SensorRange.CountFast:
                                    this.cmbInputRange.SelectedIndex = 0;
                                    break;

                                case SensorRange.CountDebounced: ;
                                    this.cmbInputRange.SelectedIndex = 1;
                                    break;

                                case SensorRange.FreqGen:
                                    this.cmbInputRange.SelectedIndex = 2;
                                    break;

                                case SensorRange.FlowCount:
                                    this.cmbInputRange.SelectedIndex = 3;
                                    break;

                                case SensorRange.FlowRate:
                                    this.cmbInputRange.SelectedIndex = 4;
                                    break;

                                case SensorRange.RPM:
                                    this.cmbInputRange.SelectedIndex = 5;
                                    break;
                            }
                        }
                        else if (gMeterType == MeterType.GF40 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                        {

                            // Mains frequency has its own mode with a single range. On P2P_INPUT
                            // and WG_REMOTE_ANALOG, mainsGF40Index is -1, and setting
                            // SelectedIndex to -1 leaves cmbInputMode with nothing selected.
                            if (configToRead.sensorRange == SensorRange.MAINS_FREQ_GF40)
                            {
                                this.lblInputRange.Text = "Input Range";
                                this.cmbInputMode.SelectedIndex = this.mainsGF40Index;
                                this.cmbInputRange.Items.Add("0-999.9Hz");
                                this.cmbInputRange.SelectedIndex = 0;
                            }
                            else
                            {
                                // Other pulse ranges on these meters use a list of three: FreqGen
                                // is 0, FlowRate is 1 and RPM is 2.
                                this.cmbInputMode.SelectedIndex = this.pulseIndex;
                                this.cmbInputRange.Items.AddRange(new object[]{
                                "General Frequency",
                                "Flow Rate",
                                "RPM"});

                                switch (configToRead.sensorRange)
                                {
                                    case SensorRange.FreqGen:
                                        this.cmbInputRange.SelectedIndex = 0;
                                        break;

                                    case SensorRange.FlowRate:
                                        this.cmbInputRange.SelectedIndex = 1;
                                        break;

                                    case SensorRange.RPM:
                                        this.cmbInputRange.SelectedIndex = 2;
                                        break;
                                }
                            }
                        }
                        break;

                    case SensorType.POT:
                        this.cmbInputMode.SelectedIndex = this.potIndex;
                        this.lblInputRange.Text = "Input Range";

                        // input range
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        // The isZenOrZigbee meters map POT_0to1 and POT_0to18 to the low and high
                        // entries. GF40 maps POT_MODE_1 to 3 onto its three entries in list order.
                        if (isZenOrZigbee)
                        {
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "Low Range (<2kΩ)",
                            "High Range (>2kΩ)"});

                            if (configToRead.sensorRange == SensorRange.POT_0to1)
                                this.cmbInputRange.SelectedIndex = 0;
                            else if (configToRead.sensorRange == SensorRange.POT_0to18)
                                this.cmbInputRange.SelectedIndex = 1;
                        }
                        else if (gMeterType == MeterType.GF40)
                        {
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "4kΩ to 20kΩ",
                            "1kΩ to 4kΩ",
                            "<1kΩ"});

                            if (configToRead.sensorRange == SensorRange.POT_MODE_1)
                                this.cmbInputRange.SelectedIndex = 0;
                            else if (configToRead.sensorRange == SensorRange.POT_MODE_2)
                                this.cmbInputRange.SelectedIndex = 1;
                            else if (configToRead.sensorRange == SensorRange.POT_MODE_3)
                                this.cmbInputRange.SelectedIndex = 2;
                        }
                        break;


                    case SensorType.Current:
                        this.cmbInputMode.SelectedIndex = this.currIndex;
                        this.lblInputRange.Text = "Sensor Type";

                        // input range
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        // The OEM setting decides the sensor list: one build gets a single sensor
                        // entry and all others get two. In each range the 100, 150 and 200 suffix
                        // selects jump range 0, 1 or 2.
                        if (Statix.oemComp == OEMcomp.GALNETIX)
                        {
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "INCCT-2151"});
                        }
                        else
                        {
                            this.cmbInputRange.Items.AddRange(new object[]{
                            "ACCS-420",
                            "ACCS-010"});
                        }

                        switch (configToRead.sensorRange)
                        {
                            case SensorRange.Current_420_100:
                                this.cmbInputRange.SelectedIndex = 0;
                                this.cmbJumpRange_IM.SelectedIndex = 0;
                                break;

                            case SensorRange.Current_420_150:
                                this.cmbInputRange.SelectedIndex = 0;
                                this.cmbJumpRange_IM.SelectedIndex = 1;
                                break;

                            case SensorRange.Current_420_200:
                                this.cmbInputRange.SelectedIndex = 0;
                                this.cmbJumpRange_IM.SelectedIndex = 2;
                                break;

                            case SensorRange.Current_010_100:
                                // The second sensor entry is selected only when the list has two
                                // entries. With the single-entry list only the jump range is set,
                                // so a SelectedIndex past the end cannot throw here.
                                if (this.cmbInputRange.Items.Count > 1)
                                {
                                    this.cmbInputRange.SelectedIndex = 1;
                                }
                                this.cmbJumpRange_IM.SelectedIndex = 0;
                                break;

                            case SensorRange.Current_010_150:
                                if (this.cmbInputRange.Items.Count > 1)
                                {
                                    this.cmbInputRange.SelectedIndex = 1;
                                }
                                this.cmbJumpRange_IM.SelectedIndex = 1;
                                break;

                            case SensorRange.Current_010_200:
                                if (this.cmbInputRange.Items.Count > 1)
                                {
                                    this.cmbInputRange.SelectedIndex = 1;
                                }
                                this.cmbJumpRange_IM.SelectedIndex = 2;
                                break;
                        }
                        break;

                    case SensorType.Atten:
                        // attenIndex is -1 unless the meter is in isZenOrZigbee. Atten_2dp selects
                        // the 0-100.00V entry, and any other range selects the 0-1000.0V entry.
                        this.cmbInputMode.SelectedIndex = this.attenIndex;
                        this.lblInputRange.Text = "Input Range";

                        // input range
                        if (this.cmbInputRange.Items.Count != 0)
                        {
                            this.cmbInputRange.Items.Clear();
                        }
                        this.cmbInputRange.Items.AddRange(new object[]{
                        "0-100.00V",
                        "0-1000.0V"});

                        this.cmbInputRange.SelectedIndex = (configToRead.sensorRange == SensorRange.Atten_2dp) ? 0 : 1;
                        break;

                    default:

                        break;
                } // end switch (configToRead.sensorType)

                if (configToRead.sensorRange == SensorRange.UNSUPPORTED)
                {
                }

                // enable "Scaling" and "Offsetting"?
                if (configToRead.linTableActive)
                {
                    // The linearisation switch is drawn as an on/off image. Its Tag records the
                    // same state as text: "1" for on, "0" for off.
                    this.pnlLinEnabled.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_On.png");
                }
                else
                {
                    this.pnlLinEnabled.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_Off.png");
                }
                this.pnlLinEnabled.Tag = (configToRead.linTableActive) ? "1" : "0";

                // temperature scale C/F
                this.cmbTemp.SelectedIndex = (configToRead.tempScaleIsCelcius) ? 1 : 0;

                // decimal points /////////////////////////////////////////////////////////////////////////
                try
                {
                    // On GF40 the decimal point is shown as an image named after the count, so 2
                    // loads disp_Decimal2.png. The up arrow is disabled at 3 and the down arrow at
                    // 0, which keeps the count between 0 and 3. Tag holds the count.
                    if (gMeterType == MeterType.GF40)
                    {
                        this.pbDP.Image = Image.FromFile(Statix.appDir + Statix.filePath_ToolBox + "disp_Decimal" + configToRead.decimalPlaces + ".png");
                        this.pbDP.Tag = configToRead.decimalPlaces;
                        if (configToRead.decimalPlaces == 3)
                        {
                            this.pbDPup.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowUp_Inactive.png");
                            this.pbDPup.Enabled = false;
                        }
                        else
                        {
                            this.pbDPup.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen +  "disp_ArrowUp.png");
                            this.pbDPup.Enabled = true;
                        }

                        if (configToRead.decimalPlaces == 0)
                        {
                            this.pbDPdown.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowDwn_Inactive.png");
                            this.pbDPdown.Enabled = false;
                        }
                        else
                        {
                            this.pbDPdown.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowDwn.png");
                            this.pbDPdown.Enabled = true;
                        }

                        //enable auto ranging?
                        if (configToRead.enableRounding_GF40)
                        {
                            // GF40 only: the auto-ranging switch follows enableRounding_GF40,
                            // using the same image and "1"/"0" Tag scheme as the linearisation
                            // switch.
                            this.pnlAutoRangingEnabled.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_On.png");
                        }
                        else
                        {
                            this.pnlAutoRangingEnabled.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_Off.png");
                        }
                        this.pnlAutoRangingEnabled.Tag = (configToRead.enableRounding_GF40) ? "1" : "0";
                    }
                    else if (isZenOrZigbee)
                    {
                        // On these meters the combo index equals the decimal-place count. A count
                        // past the end of the list throws, and the inner catch lets loading
                        // continue.
                        this.cmbDP_IM.SelectedIndex = configToRead.decimalPlaces;
                        this.cmbDP_IM.Tag = configToRead.decimalPlaces;
                    }
                }
                catch (Exception ex) { }

                // The offset trim is stored as an integer scaled by 10 to the power of the decimal
                // places. For example, 125 with 2 places is shown as 1.25. powTen is reused below
                // for the analog-output inputs.
                Helper.SetupNumControlForDP(this.numOffsetTrim, configToRead.decimalPlaces, -32768, 32767);
                decimal powTen = (decimal)Math.Pow(10, configToRead.decimalPlaces);
                this.numOffsetTrim.Value = configToRead.offsetTrim / powTen;
                ////////////////////////////////////////////////////////////////////////////////////////

                // LCD Backlight Brightness /////////////////////////////////////////////////
                this.tbarBrightness.Value = this.configDataAlt.configDataGen.brightness;
                ////////////////////////////////////////////////////////////////////////////
                try
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to
                    // Maximum. Here that shows a warning and loading continues.
                    this.numFilterTime.Value = configToRead.filterTime;
                }
                catch (Exception ex)
                {
                    MyMessageBox.Show("Filter time is out of range", MyMessageBox.Icons.EXCLAMATION);
                }

                // sensor error
                this.numSensorError.Value = configToRead.sensorError;

                // Limits at both ends of the 16-bit range, -32768 and 32767, mean output limiting
                // is off. The fields and their labels are then disabled and grayed out.
                if (configToRead.limitOutMin == -32768 && configToRead.limitOutMax == 32767)
                {
                    this.chkLimitOut.Checked = false;
                    this.numLimitOut_Min.Enabled = false;
                    this.numLimitOut_Max.Enabled = false;
                    this.lblLimitOut_Min.ForeColor = this.inactiveLabelColor;
                    this.lblLimitOut_Max.ForeColor = this.inactiveLabelColor;
                }
                else
                {
                    this.chkLimitOut.Checked = true;
                    this.numLimitOut_Min.Enabled = true;
                    this.numLimitOut_Max.Enabled = true;
                    this.lblLimitOut_Min.ForeColor = this.activeLabelColor;
                    this.lblLimitOut_Max.ForeColor = this.activeLabelColor;
                }

                // Sets up both limit fields for the channel's decimal places before their values
                // are assigned.
                SetupNumControlForDP(this.numLimitOut_Min, configToRead.decimalPlaces, -32768, 32767);
                SetupNumControlForDP(this.numLimitOut_Max, configToRead.decimalPlaces, -32768, 32767);

                // The raw limits are converted to display units as (raw × scalar + offset) /
                // 10^decimalPlaces. For example, 100 with scalar 1.5, offset 20 and 1 place gives
                // (150 + 20) / 10 = 17.0.
                decimal min = configToRead.limitOutMin;
                min *= (decimal)configToRead.scalar;
                min += configToRead.offset;

                min /= (decimal)Math.Pow(10, configToRead.decimalPlaces);

                decimal max = configToRead.limitOutMax;
                max *= (decimal)configToRead.scalar;
                max += configToRead.offset;

                max /= (decimal)Math.Pow(10, configToRead.decimalPlaces);

                // Clamped to each field's limits so that setting Value below cannot throw on a
                // scaled result that falls outside the field's range.
                if (max > this.numLimitOut_Max.Maximum)
                    max = this.numLimitOut_Max.Maximum;
                else if (max < this.numLimitOut_Max.Minimum)
                    max = this.numLimitOut_Max.Minimum;

                if (min > this.numLimitOut_Min.Maximum)
                    min = this.numLimitOut_Min.Maximum;
                else if (min < this.numLimitOut_Min.Minimum)
                    min = this.numLimitOut_Min.Minimum;

                this.numLimitOut_Min.Value = min;
                this.numLimitOut_Max.Value = max;

                // Selects the scaling mode only when the stored type matches and
                // FormatScalingPanel has offered that mode, meaning its index is not -1. Otherwise
                // the previous selection stays.
                if (configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.FACTORY && this.factoryScaleInd != -1)
                {
                    this.cmbScalingOffsetMode.SelectedIndex = this.factoryScaleInd;
                }
                else if ((configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.CUSTOM_INIT ||
                          configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.CUSTOM_SPAN ||
                          configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.CUSTOM_COUNTERGEN ||
                          configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.CUSTOM_FLOWCOUNT ||
                          configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.CUSTOM_FLOWRATE ||
                          configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.CUSTOM_RPM)
                          && this.customScaleInd != -1)
                {
                    this.cmbScalingOffsetMode.SelectedIndex = this.customScaleInd;
                }
                else if ((configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.TWOPOINT_INIT ||
                          configToRead.scaleOffsetType == DataClasses.ScaleOffsetType.TWOPOINT_CUSTOM)
                          && this.twoPointInd != -1)
                {
                    this.cmbScalingOffsetMode.SelectedIndex = this.twoPointInd;
                }

                // The scalar is shown as text cut to 8 characters, not rounded. For example,
                // "1.23456789" becomes "1.234567".
                string ScalingStr = configToRead.scalar.ToString();
                if (ScalingStr.Length > 8)
                    ScalingStr = ScalingStr.Substring(0, 8);
                this.lblScaling_IM.Text = ScalingStr;

                // The offset text is cut to 8 characters in the same way.
                string OffsetStr = configToRead.offset.ToString();
                if (OffsetStr.Length > 8)
                    OffsetStr = OffsetStr.Substring(0, 8);
                this.lblOffset_IM.Text = OffsetStr;

                if (gMeterType == MeterType.ZEN16)
                {
                    // Only ZEN16 shows the mains voltage.
                    this.numMainsV_IM.Value = configToRead.mainsV;
                }

                // alternative AO settings
                if (gMeterType == MeterType.GF40 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                {
                    // On P2P_INPUT and WG_REMOTE_ANALOG, each load writes fixed analog-output
                    // values into the edited data: input 0 to 100 and output 4000 to 20000. GF40
                    // keeps its stored values.
                    if (gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        this.configDataAlt.configDataGen.inputZeroAO = 0;
                        this.configDataAlt.configDataGen.inputFullAO = 100;
                        this.configDataAlt.configDataGen.outputZeroAO = 4000;
                        this.configDataAlt.configDataGen.outputFullAO = 20000;
                    }

                    Helper.SetupNumControlForDP(this.numInZero_AO, configToRead.decimalPlaces, -32768, 32767);
                    Helper.SetupNumControlForDP(this.numInFull_AO, configToRead.decimalPlaces, -32768, 32767);

                    // Input values are scaled by the channel's decimal places, so 100 with 1 place
                    // shows as 10.0. Output values are divided by 1000, so 4000 to 20000 shows as
                    // 4 to 20.
                    this.numInZero_AO.Value = this.configDataAlt.configDataGen.inputZeroAO / powTen;
                    this.numInFull_AO.Value = this.configDataAlt.configDataGen.inputFullAO / powTen;
                    this.numOutZero_AO.Value = ((decimal)this.configDataAlt.configDataGen.outputZeroAO) / 1000;
                    this.numOutFull_AO.Value = ((decimal)this.configDataAlt.configDataGen.outputFullAO) / 1000;
                }
                // alternative AO settings
            }
            catch (Exception ex) 
            {
            }

            // Restored only here, after the final catch, so it comes back on even when loading
            // stopped early.
            this.sensitiveApplyColor = true;
        }
    }
}
