/*
 * Handles the input-side controls of the channel configurator. It turns the selected input mode,
 * type and range combo boxes into SensorType and SensorRange values and picks default decimal
 * places. When a selection changes, it refills the dependent combo lists. Selection handlers reset
 * scaling to factory, call SaveUItoDataClass, and write the scale/offset choice into the channel's
 * entry in configDataAlt; GetAltIndex_AddIfItDoesntExist creates that entry as a copy from
 * configDataInit the first time. Handlers that rebuild lists act only while sensitiveApplyColor is
 * true, and the plain value handlers just call ValueChanged. The scaling editor opens in a pop-up
 * panel, and its results are written back to configDataAlt when it reports done.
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

        /// <summary>
        /// Reads cmbInputMode, cmbInputType, cmbInputRange, chkFlowRateInput and cmbJumpRange_IM,
        /// and sets sensorType and sensorRange by each entry's position in the lists that the
        /// selection handlers below fill, so the list order there and the case numbers here must
        /// stay in step. Only matched branches assign anything; when no mode, type or case matches,
        /// the ref arguments keep what the caller passed, which is why InputRange_Click starts both
        /// at NULL. Example: GF40 in voltage mode with range index 3 ("+/-10V DC") gives V and
        /// V_neg10to10_DC.
        /// </summary>
        private void GetSensorTypeAndRangeFromCurrentUI(MeterType meterType, ref SensorType sensorType, ref SensorRange sensorRange)
        {
            int _inputModeIndex = cmbInputMode.SelectedIndex;
            int _inputRangeIndex = cmbInputRange.SelectedIndex;

            if (_inputModeIndex == tempIndex)
            {
                if (cmbInputType.SelectedIndex == _tcIndex)
                {
                    sensorType = SensorType.TC;
                    // The thermocouple list is J, K, R, S, T, B, N, E in that order, matching
                    // cases 0 to 7.
                    switch (_inputRangeIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.J;
                            break;
                        case 1:
                            sensorRange = SensorRange.K;
                            break;
                        case 2:
                            sensorRange = SensorRange.R;
                            break;
                        case 3:
                            sensorRange = SensorRange.S;
                            break;
                        case 4:
                            sensorRange = SensorRange.T;
                            break;
                        case 5:
                            sensorRange = SensorRange.B;
                            break;
                        case 6:
                            sensorRange = SensorRange.N;
                            break;
                        case 7:
                            sensorRange = SensorRange.E;
                            break;
                    }
                }
                else if (cmbInputType.SelectedIndex == _rtdIndex)
                {
                    sensorType = SensorType.RTD;
                    // A non-isolated ZEN16 input lists only the two 0.01 resolution entries.
                    if (isZenOrZigbee && cmbInputRange.Items.Count == 2)
                        _inputRangeIndex += 2;
                    // With the two-entry list, the shift turns index 0 into case 2 (PT100_2dp) and
                    // index 1 into case 3 (PT1000_2dp); a four-entry list is used unshifted.
                    switch (_inputRangeIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.PT100_1dp;
                            break;
                        case 1:
                            sensorRange = SensorRange.PT1000_1dp;
                            break;
                        case 2:
                            sensorRange = SensorRange.PT100_2dp;
                            break;
                        case 3:
                            sensorRange = SensorRange.PT1000_2dp;
                            break;
                    }
                }
                else if (meterType == MeterType.GF40 && cmbInputType.SelectedIndex == _ntcIndex)
                {
                    sensorType = SensorType.NTC;
                    // Index 0 is the "10K (Beta 3984)" entry; any other index, including -1, gives
                    // the 3435 range.
                    sensorRange = (_inputRangeIndex == 0) ? SensorRange.NTC_10k_3984 : SensorRange.NTC_10k_3435;
                }
            }
            else if (_inputModeIndex == mAindex)
            {
                sensorType = SensorType.mA;
                // This switch reads the range combo directly, which is the same value as
                // _inputRangeIndex. GF40 ignores the flow-rate checkbox, while ZEN or Zigbee picks
                // the _flowRate variant when it is checked. Any other meter type leaves
                // sensorRange unchanged.
                switch (cmbInputRange.SelectedIndex)
                {
                    case 0:
                        if (meterType == MeterType.GF40)
                            sensorRange = SensorRange.mA_0to20;
                        else if (isZenOrZigbee)
                            sensorRange = (chkFlowRateInput.Checked == true) ? SensorRange.mA_0to20_flowRate : SensorRange.mA_0to20;
                        break;
                    case 1:
                        if (meterType == MeterType.GF40)
                            sensorRange = SensorRange.mA_4to20;
                        else if (isZenOrZigbee)
                            sensorRange = (chkFlowRateInput.Checked == true) ? SensorRange.mA_4to20_flowRate : SensorRange.mA_4to20;
                        break;
                }
            }
            else if (_inputModeIndex == VDCindex)
            {
                sensorType = SensorType.V;
                if (meterType == MeterType.GF40)
                {
                    switch (_inputRangeIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.mV_0to200;
                            break;
                        case 1:
                            sensorRange = SensorRange.V_0to1;
                            break;
                        case 2:
                            sensorRange = SensorRange.V_0to10;
                            break;
                        case 3:
                            sensorRange = SensorRange.V_neg10to10_DC;
                            break;
                        case 4:
                            sensorRange = SensorRange.V_neg10to30_DC;
                            break;
                        case 5:
                            sensorRange = SensorRange.V_300_DC;
                            break;
                    }
                }
                else if (isZenOrZigbee)
                {
                    // Four entries, as listed for ZEN16, P2P_INPUT and WG_REMOTE_ANALOG; only
                    // index 2 (0-10V) has a flow-rate variant.
                    switch (_inputRangeIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.mV_0to200;
                            break;
                        case 1:
                            sensorRange = SensorRange.V_0to1;
                            break;
                        case 2:
                            sensorRange = (chkFlowRateInput.Checked == true) ? SensorRange.V_0to10_flowRate : SensorRange.V_0to10;
                            break;
                        case 3:
                            sensorRange = SensorRange.V_0to18;
                            break;
                    }
                }
            }
            else if (_inputModeIndex == pulseIndex)
            {
                sensorType = SensorType.PULSE;

                // These three meter types share the three-entry pulse list. ZEN16 has six entries,
                // so the same index means a different range: index 1 is FlowRate here but
                // CountDebounced on ZEN16.
                if (meterType == MeterType.GF40 || meterType == MeterType.P2P_INPUT || meterType == MeterType.WG_REMOTE_ANALOG)
                {
                    switch (_inputRangeIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.FreqGen;
                            break;
                        case 1:
                            sensorRange = SensorRange.FlowRate;
                            break;
                        case 2:
                            sensorRange = SensorRange.RPM;
                            break;
                    }
                }
                else if (meterType == MeterType.ZEN16)
                {
                    switch (_inputRangeIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.CountFast;
                            break;
                        case 1:
                            sensorRange = SensorRange.CountDebounced;
                            break;
                        case 2:
                            sensorRange = SensorRange.FreqGen;
                            break;
                        case 3:
                            sensorRange = SensorRange.FlowCount;
                            break;
                        case 4:
                            sensorRange = SensorRange.FlowRate;
                            break;
                        case 5:
                            sensorRange = SensorRange.RPM;
                            break;
                    }
                }
            }
            else if (meterType == MeterType.GF40 && _inputModeIndex == mainsGF40Index)
            {
                // The GF40 mains-frequency mode is stored as a pulse input with its own range.
                sensorType = SensorType.PULSE;
                sensorRange = SensorRange.MAINS_FREQ_GF40;
            }
            else if (_inputModeIndex == potIndex)
            {
                sensorType = SensorType.POT;
                // The GF40 list "4kΩ to 20kΩ", "1kΩ to 4kΩ", "<1kΩ" maps to POT_MODE_1 to
                // POT_MODE_3. ZEN or Zigbee treats index 0 as the low range and any other index as
                // the high range.
                if (meterType == MeterType.GF40)
                {
                    if (_inputRangeIndex == 0)
                        sensorRange = SensorRange.POT_MODE_1;
                    else if (_inputRangeIndex == 1)
                        sensorRange = SensorRange.POT_MODE_2;
                    else if (_inputRangeIndex == 2)
                        sensorRange = SensorRange.POT_MODE_3;
                }
                else if (isZenOrZigbee)
                    sensorRange = (_inputRangeIndex == 0) ? SensorRange.POT_lt_2kOhms : SensorRange.POT_gt_2kOhms;
            }
            else if (_inputModeIndex == currIndex)
            {
                sensorType = SensorType.Current;
                // Range index 0 selects the 4-20 family and any other index the 0-10 family; the
                // jump-range combo then picks the 100, 150 or 200 variant. With the single-entry
                // current list only index 0 exists, so the 4-20 family is always chosen there.
                if (_inputRangeIndex == 0)
                {
                    switch (cmbJumpRange_IM.SelectedIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.Current_420_100;
                            break;
                        case 1:
                            sensorRange = SensorRange.Current_420_150;
                            break;
                        case 2:
                            sensorRange = SensorRange.Current_420_200;
                            break;
                    }
                }
                else
                {
                    switch (cmbJumpRange_IM.SelectedIndex)
                    {
                        case 0:
                            sensorRange = SensorRange.Current_010_100;
                            break;
                        case 1:
                            sensorRange = SensorRange.Current_010_150;
                            break;
                        case 2:
                            sensorRange = SensorRange.Current_010_200;
                            break;
                    }
                }
            }
            else if (isZenOrZigbee && _inputModeIndex == attenIndex)
            {
                sensorType = SensorType.Atten;
                // Index 0 is "0-100.00V" and maps to Atten_2dp; index 1, "0-1000.0V", maps to
                // Atten_1dp, matching the decimals shown in each label.
                sensorRange = (cmbInputRange.SelectedIndex == 0) ? SensorRange.Atten_2dp : SensorRange.Atten_1dp;
            }
        }

        /// <summary>
        /// Sets dp to the default number of decimal places for a type and range. TC, RTD, NTC and
        /// any range not matched below leave dp as passed, so the caller's starting value is the
        /// fallback. Example: V_0to1 gives 3 on GF40 and 4 on every other meter type, while
        /// mV_0to200 gives 2 on all of them.
        /// </summary>
        private void GetDefaultDPFromSensorTypeAndRange(MeterType meterType, SensorType sensorType, SensorRange sensorRange, ref int dp)
        {
            switch (sensorType)
            {
                case SensorType.mA:
                    dp = 3;
                    break;

                case SensorType.V:
                    if (sensorRange == SensorRange.mV_0to200)
                    {
                        dp = 2;
                    }
                    else if (sensorRange == SensorRange.V_0to1)
                    {
                        if (meterType == MeterType.GF40)
                        {
                            dp = 3;
                        }
                        else
                        {
                            dp = 4;
                        }
                    }
                    else if (sensorRange == SensorRange.V_0to10 || sensorRange == SensorRange.V_0to10_flowRate)
                    {
                        dp = 3;
                    }
                    else if (sensorRange == SensorRange.V_0to18)
                    {
                        dp = 3;
                    }
                    else if (sensorRange == SensorRange.V_neg10to10_DC)
                    {
                        dp = 3;
                    }
                    else if (sensorRange == SensorRange.V_neg10to30_DC)
                    {
                        dp = 3;
                    }
                    else if (sensorRange == SensorRange.V_300_DC)
                    {
                        dp = 1;
                    }
                    break;

                case SensorType.PULSE:
                    // Counters report whole counts and get 0 decimals; frequency, flow rate, RPM
                    // and mains frequency get 1.
                    switch (sensorRange)
                    {
                        case SensorRange.MAINS_FREQ_GF40:
                            dp = 1;
                            break;
                        case SensorRange.CountFast:
                            dp = 0;
                            break;
                        case SensorRange.CountDebounced:
                            dp = 0;
                            break;
                        case SensorRange.FreqGen:
                            dp = 1;
                            break;
                        case SensorRange.FlowCount:
                            dp = 0;
                            break;
                        case SensorRange.FlowRate:
                            dp = 1;
                            break;
                        case SensorRange.RPM:
                            dp = 1;
                            break;
                    }
                    break;

                case SensorType.POT:
                    dp = 0;
                    break;

                case SensorType.Current:
                    dp = 1;
                    break;

                case SensorType.Atten:
                    // Matches the attenuator labels: the 1000.0V range shows one decimal and the
                    // 100.00V range two.
                    if (sensorRange == SensorRange.Atten_1dp)
                    {
                        dp = 1;
                    }
                    else if (sensorRange == SensorRange.Atten_2dp)
                    {
                        dp = 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets up a NumericUpDown for a value held as a scaled integer: the raw limits are divided
        /// by 10^dp and the step becomes one unit of the last decimal. Example: dp 2, minRaw -500
        /// and maxRaw 12345 give Minimum -5.00, Maximum 123.45 and Increment 0.01; dp 0 leaves the
        /// limits as they are with a step of 1.
        /// </summary>
        private void SetupNumControlForDP(NumericUpDown numUpDown, int dp, long minRaw, long maxRaw)
        {
            numUpDown.DecimalPlaces = dp;
            decimal powerOfTen = (decimal)Math.Pow(10, dp);
            decimal minDec = minRaw / powerOfTen;
            decimal maxDec = maxRaw / powerOfTen;
            // Minimum is set before Maximum. NumericUpDown raises Maximum to match if the new
            // Minimum exceeds it, and it moves Value back into range when either limit changes.
            numUpDown.Minimum = minDec;
            numUpDown.Maximum = maxDec;
            numUpDown.Increment = 1 / powerOfTen;
        }

        /// <summary>
        /// Returns the index of channel chanNum in configDataAlt.listIMdata. On the first change to
        /// a channel, a copy of its configDataInit entry is appended through the copy constructor;
        /// later calls find that copy instead of adding another. The init lookup is indexed without
        /// a check, so the channel must exist in configDataInit.
        /// </summary>
        private int GetAltIndex_AddIfItDoesntExist(int chanNum)
        {
            int chanIndexAlt = configDataAlt.GetIMdataIndexUsingChanNum(chanNum);
            if (chanIndexAlt == -1)
            {
                // Copy over one snapshot immediately
                int chanIndexInit = configDataInit.GetIMdataIndexUsingChanNum(chanNum);
                WorkBench.DataClasses.IMdataClass _IMdata_init = configDataInit.listIMdata[chanIndexInit];
                configDataAlt.listIMdata.Add(new WorkBench.DataClasses.IMdataClass(_IMdata_init));
                // The appended copy is the last element, so its index is Count - 1.
                chanIndexAlt = configDataAlt.listIMdata.Count - 1;
            }
            return chanIndexAlt;
        }

        /// <summary>
        /// Notifies the listener through enableApply; nothing happens when no callback is set.
        /// </summary>
        private void Gen_EnableApply()
        {
            if (enableApply != null)
                enableApply(this, EventArgs.Empty);
        }

        #region Points

        /// <summary>
        /// Both KeyDown and TextChanged call ValueChanged, so one typed character can call it
        /// twice.
        /// </summary>
        private void txtChanName_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void txtChanName_TextChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        #endregion

        #region Input FF Points

        /// <summary>
        /// Refills the range list for the newly chosen input mode and meter type, then resets the
        /// channel's scaling in configDataAlt: two-point for POT, factory for every other mode.
        /// Nothing happens while sensitiveApplyColor is false. Setting SelectedIndex on other
        /// combos here raises their SelectedIndexChanged handlers before this method continues.
        /// </summary>
        private void cmbInputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                cmbInputRange.Items.Clear();

                if (cmbInputMode.SelectedIndex == tempIndex)
                {
                    // If this changes the type index, cmbInputType_SelectedIndexChanged runs now
                    // and may fill cmbInputRange with its own list. That is why the list is
                    // cleared again just below before the thermocouple names are added.
                    cmbInputType.SelectedIndex = 0;
                    lblInputRange.Text = "Sensor Type";
                    if (cmbInputRange.Items.Count != 0)
                    {
                        cmbInputRange.Items.Clear();
                    }
                    // This order must match the TC cases in GetSensorTypeAndRangeFromCurrentUI.
                    cmbInputRange.Items.AddRange(new object[] {
                        "J type",
                        "K type",
                        "R type",
                        "S type",
                        "T type",
                        "B type",
                        "N type",
                        "E type"});
                }
                else if (cmbInputMode.SelectedIndex == mAindex)
                {
                    lblInputRange.Text = "Input Range";
                    cmbInputRange.Items.AddRange(new object[] {
                        "0-20mA",
                        "4-20mA"});
                }
                else if (cmbInputMode.SelectedIndex == VDCindex)
                {
                    lblInputRange.Text = "Input Range";
                    // A meter type not named in a branch gets an empty list, and the reset to
                    // index 0 further down is then skipped.
                    if (gMeterType == MeterType.ZEN16 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "+/-200mV DC",
                            "-200mV to 1V DC",
                            "0-10V DC",
                            "0-18V DC"});
                    }
                    else if (gMeterType == MeterType.GF40)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "+/-200mV DC",
                            "-200mV to 1V DC",
                            "0-10V DC",
                            "+/-10V DC",
                            "-10 to 30V DC",
                            "0-300V DC"});
                    }
                }
                else if (cmbInputMode.SelectedIndex == pulseIndex)
                {
                    lblInputRange.Text = "Input Type";
                    if (gMeterType == MeterType.ZEN16)
                    {
                        // The six entries map to CountFast, CountDebounced, FreqGen, FlowCount,
                        // FlowRate and RPM. Index 4 is also the flow-rate entry tested in
                        // cmbInputRange_SelectedIndexChanged.
                        cmbInputRange.Items.AddRange(new object[] {
                            "General Fast Counter",
                            "General Debounced Counter",
                            "General Frequency",
                            "Flow Count", 
                            "Flow Rate  (0-2000.0Hz)", 
                            "RPM  (0-2000.0Hz)"});
                    }
                    else if (gMeterType == MeterType.GF40 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "General Frequency",
                            "Flow Rate", 
                            "RPM"});
                    }
                }
                else if (gMeterType == MeterType.GF40 && cmbInputMode.SelectedIndex == mainsGF40Index)
                {
                    lblInputRange.Text = "Input Range";
                    cmbInputRange.Items.Add("0-999.9Hz");
                }
                else if (cmbInputMode.SelectedIndex == potIndex)
                {
                    lblInputRange.Text = "Input Range";
                    if (gMeterType == MeterType.ZEN16 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "Low Range (<2kΩ)",
                            "High Range (>2kΩ)"});
                    }
                    else if (gMeterType == MeterType.GF40)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "4kΩ to 20kΩ",
                            "1kΩ to 4kΩ",
                            "<1kΩ"});
                    }
                }
                else if (cmbInputMode.SelectedIndex == currIndex)
                {
                    lblInputRange.Text = "Sensor Type";
                    // Statix.oemComp chooses which current-sensor list is shown. The single-entry
                    // list is read as index 0 by GetSensorTypeAndRangeFromCurrentUI.
                    if (Statix.oemComp == OEMcomp.GALNETIX)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "INCCT-2151"});
                    }
                    else
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "ACCS-420",
                            "ACCS-010"});
                    }
                    // Both current combos go back to their first entry. If the units index
                    // changes, cmbEngUnits_Current_IM_SelectedIndexChanged runs and calls
                    // SetupModuleUIforMode.
                    cmbJumpRange_IM.SelectedIndex = 0;
                    cmbEngUnits_Current_IM.SelectedIndex = 0;
                }
                else if ((gMeterType == MeterType.ZEN16 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG) && cmbInputMode.SelectedIndex == attenIndex)
                {
                    lblInputRange.Text = "Input Range";
                    cmbInputRange.Items.AddRange(new object[] {
                        "0-100.00V",
                        "0-1000.0V"});
                }

                // The clear above left the selection at -1, so setting index 0 raises
                // cmbInputRange_SelectedIndexChanged now, which itself calls SaveUItoDataClass and
                // writes FACTORY to configDataAlt.
                if (cmbInputRange.Items.Count > 0)
                {
                    cmbInputRange.SelectedIndex = 0;
                }// Set this to zero so that the rest of the UI gets configured.

                // Clearing the checkbox raises chkFlowRateInput_CheckedChanged only if it was
                // checked, and that handler resets the unit and rate combos.
                chkFlowRateInput.Checked = false;
                cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;

                // The scale type is written after the nested range handler has run, so the POT or
                // FACTORY choice below is the last value stored by this handler.
                SaveUItoDataClass();
                int chanIndexAlt = GetAltIndex_AddIfItDoesntExist(selChNum);

                // Potentiometer inputs start in two-point mode; every other mode starts at factory
                // scaling. Either way the entry is flagged with scaleOffsetConfigAltered.
                if (configDataAlt.listIMdata[chanIndexAlt].sensorType == SensorType.POT)
                {
                    configDataAlt.listIMdata[chanIndexAlt].scaleOffsetType = ScaleOffsetType.TWOPOINT_INIT;
                }
                else
                {
                    configDataAlt.listIMdata[chanIndexAlt].scaleOffsetType = ScaleOffsetType.FACTORY;
                }
                configDataAlt.listIMdata[chanIndexAlt].scaleOffsetConfigAltered = true;

                SetupModuleUIforMode();
                ValueChanged();
            }
        }

        /// <summary>
        /// Refills the range list for thermocouple, RTD or (GF40 only) NTC and selects its first
        /// entry. This handler does not write to configDataAlt itself. Selecting index 0 raises
        /// cmbInputRange_SelectedIndexChanged, which resets scaling to factory.
        /// </summary>
        private void cmbInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                cmbInputRange.Items.Clear();
                // This GF40 test reads configDataInit's meter type rather than gMeterType.
                if (cmbInputType.SelectedIndex == _tcIndex || cmbInputType.SelectedIndex == _rtdIndex
                    || (configDataInit.configDataGen.meterType == MeterType.GF40 && cmbInputType.SelectedIndex == _ntcIndex))
                {
                    lblInputRange.Text = "Sensor Type";
                    if (cmbInputRange.Items.Count != 0)
                    {
                        cmbInputRange.Items.Clear();
                    }
                }
                if (cmbInputType.SelectedIndex == _tcIndex)
                {
                    cmbInputRange.Items.AddRange(new object[] {
                        "J type",
                        "K type",
                        "R type",
                        "S type",
                        "T type",
                        "B type",
                        "N type",
                        "E type"});
                }
                else if (cmbInputType.SelectedIndex == _rtdIndex)
                {
                    // GF40 offers only the 0.1 resolution pair. ZEN16, P2P_INPUT and
                    // WG_REMOTE_ANALOG add the 0.01 pair, giving indices 0 to 3 in the order the
                    // RTD switch expects.
                    if (gMeterType == MeterType.GF40)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "Pt100 - 0.1 resolution",
                            "Pt1000 - 0.1 resolution"});
                    }
                    else if (gMeterType == MeterType.ZEN16 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        cmbInputRange.Items.AddRange(new object[] {
                            "Pt100 - 0.1 resolution",
                            "Pt1000 - 0.1 resolution",
                            "Pt100 - 0.01 resolution",
                            "Pt1000 - 0.01 resolution"});
                    }
                }
                else if (configDataInit.configDataGen.meterType == MeterType.GF40 && cmbInputType.SelectedIndex == _ntcIndex)
                {
                    cmbInputRange.Items.AddRange(new object[] {
                        "10K (Beta 3984)",
                        "10K (Beta 3435)"});
                }

                if (cmbInputRange.Items.Count > 0)
                    cmbInputRange.SelectedIndex = 0;

                ValueChanged();
            }
        }

        /// <summary>
        /// Runs whenever the range changes, including the reset to index 0 done by the handlers
        /// above. It resets the channel to factory scaling in both the combo and configDataAlt,
        /// then calls SetupModuleUIforMode and ValueChanged.
        /// </summary>
        private void cmbInputRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                if (configDataInit.configDataGen.meterType == MeterType.ZEN16)
                {
                    // In pulse mode, index 4 is the ZEN16 "Flow Rate" entry; choosing it puts the
                    // unit and rate combos back to their first entry.
                    if (cmbInputMode.SelectedIndex == pulseIndex && cmbInputRange.SelectedIndex == 4)
                    {
                        cmbEngUnits_Unit.SelectedIndex = 0;
                        cmbEngUnits_Rate.SelectedIndex = 0;
                    }
                    // Only ZEN16 clears the flow-rate checkbox on a range change.
                    chkFlowRateInput.Checked = false;
                }
                // If the scaling combo's index changes, its handler runs now and also writes
                // FACTORY to configDataAlt before the write below.
                cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;

                SaveUItoDataClass();
                int chanIndexAlt = GetAltIndex_AddIfItDoesntExist(selChNum);
                configDataAlt.listIMdata[chanIndexAlt].scaleOffsetType = ScaleOffsetType.FACTORY;
                configDataAlt.listIMdata[chanIndexAlt].scaleOffsetConfigAltered = true;

                SetupModuleUIforMode();
                ValueChanged();
            }
        }

        /// <summary>
        /// Opens the help section for the current sensor. TC, RTD and NTC each have a section key;
        /// any other type, including NULL when no UI combination matched, goes to "top".
        /// </summary>
        private void InputRange_Click(object sender, EventArgs e)
        {
            SensorType sensorType = SensorType.NULL;
            SensorRange sensorRange = SensorRange.NULL;
            GetSensorTypeAndRangeFromCurrentUI(gMeterType, ref sensorType, ref sensorRange);

            string section = "";

            if (sensorType == SensorType.TC)
            {
                section = "sensor-type-tc";
            }
            else if (sensorType == SensorType.RTD)
            {
                section = "sensor-type-rtd";
            }
            else if (sensorType == SensorType.NTC)
            {
                section = "sensor-type-ntc";
            }
            else
                section = "top";

            SectionClick(SectionDiv.INPUT, section);
        }

        #endregion

        #region Input Temp Points

        private void cmbTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numOffsetTrim_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numOffsetTrim_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        #endregion

        #region Input Filter Points

        private void numFilterTime_ValueChanged(object sender, EventArgs e)
        {
            // Exactly 1 uses the singular label; 0 or a value such as 1.5 reads "seconds".
            lblFilterTimeSec.Text = (numFilterTime.Value == 1) ? "second" : "seconds";
            ValueChanged();
        }

        private void numFilterTime_KeyUp(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void numSensorError_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numSensorError_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        #endregion

        #region Input Limit Points
        private void chkLimitOut_CheckedChanged(object sender, EventArgs e)
        {
            // Both limit fields are enabled, and their labels use the active color, only while the
            // checkbox is checked.
            if (chkLimitOut.Checked)
            {
                numLimitOut_Min.Enabled = true;
                numLimitOut_Max.Enabled = true;

                lblLimitOut_Min.ForeColor = activeLabelColor;
                lblLimitOut_Max.ForeColor = activeLabelColor;
            }
            else
            {
                numLimitOut_Min.Enabled = false;
                numLimitOut_Max.Enabled = false;

                lblLimitOut_Min.ForeColor = inactiveLabelColor;
                lblLimitOut_Max.ForeColor = inactiveLabelColor;
            }
            ValueChanged();
        }

        private void lblLimitOut_Click(object sender, EventArgs e)
        {
            // Toggling the checkbox raises chkLimitOut_CheckedChanged, which already calls
            // ValueChanged, so this path calls it twice.
            chkLimitOut.Checked = !chkLimitOut.Checked;
            ValueChanged();
        }

        private void numLimitOut_Min_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numLimitOut_Min_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void numLimitOut_Max_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numLimitOut_Max_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        #endregion

        #region Input Analog Points

        private void txtEngUnits_IM_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void txtEngUnits_IM_TextChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cmbEngUnits_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cmbEngUnits_Rate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cmbJumpRange_IM_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cmbEngUnits_Current_IM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the current units reruns SetupModuleUIforMode, but only while
            // sensitiveApplyColor is true.
            if (sensitiveApplyColor)
            {
                SetupModuleUIforMode();
                ValueChanged();
            }
        }

        private void numMainsV_IM_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void chkFlowRateInput_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle puts the unit and rate combos back to their first entry before the
            // module UI is rebuilt. GetSensorTypeAndRangeFromCurrentUI reads this checkbox to pick
            // the flow-rate variants of the mA and 0-10V ranges.
            if (sensitiveApplyColor)
            {
                cmbEngUnits_Unit.SelectedIndex = 0;
                cmbEngUnits_Rate.SelectedIndex = 0;

                SetupModuleUIforMode();
                ValueChanged();
            }
        }

        #endregion

        #region Input Pres Heater Points

        private void tbarBrightness_Scroll(object sender, EventArgs e)
        {
            ValueChanged();
        }

        #endregion

        #region Scaling & Offset

        private void cmbScalingOffsetMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edit panel is shown for any mode other than factory, and its button image is
            // reset to the unpressed one every time, even when sensitiveApplyColor is false.
            pnlEditScaling.Visible = (cmbScalingOffsetMode.SelectedIndex == factoryScaleInd) ? false : true;
            pnlEditScaling.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "btn23_Edit.png");
            Helper.InvalidateAndRefreshControl(pnlEditScaling);

            if (sensitiveApplyColor)
            {
                int chanIndexAlt = GetAltIndex_AddIfItDoesntExist(selChNum);

                ScaleOffsetType scaleOffsetType = ScaleOffsetType.NULL;
                // The factory, custom and two-point indices map to FACTORY, CUSTOM_INIT and
                // TWOPOINT_INIT; any other index stores NULL.
                if (cmbScalingOffsetMode.SelectedIndex == factoryScaleInd)
                {
                    scaleOffsetType = ScaleOffsetType.FACTORY;
                }
                else if (cmbScalingOffsetMode.SelectedIndex == customScaleInd)
                {
                    scaleOffsetType = ScaleOffsetType.CUSTOM_INIT;
                }
                else if (cmbScalingOffsetMode.SelectedIndex == twoPointInd)
                {
                    scaleOffsetType = ScaleOffsetType.TWOPOINT_INIT;
                }

                configDataAlt.listIMdata[chanIndexAlt].scaleOffsetType = scaleOffsetType;
                configDataAlt.listIMdata[chanIndexAlt].scaleOffsetConfigAltered = true;
                SetupModuleUIforMode();
                ValueChanged();
            }
        }

        /// <summary>
        /// Shows the scaling editor for the selected channel in pnlScalingOffset_Content. When
        /// currentUIaltered is set, UI edits are saved first, so the IMdata taken from
        /// GetMostRecentIMdata is read after that save. The pop-up opens, and the button switches
        /// to its pressed image, only when LoadUI returns true.
        /// </summary>
        private void pnlEditScaling_Click(object sender, EventArgs e)
        {
            ScalingOffset_Gen_Click(sender, e);
            MainUI gParent = (MainUI)this.Parent.Parent;

            if (currentUIaltered)
                SaveUItoDataClass();
            WorkBench.DataClasses.IMdataClass IMdata
                = WorkBench.DataClasses.DataClassHelper.GetMostRecentIMdata(selChNum, configDataInit, configDataAlt);

            if (scalingOffsetUC.LoadUI(gMeterType, IMdata))
            {
                pnlScalingOffset_Content.Visible = true;
                pnlScalingOffset_Content.Size = scalingOffsetUC.Size;
                UIhelper.ShowUCinPanel(pnlScalingOffset_Content, scalingOffsetUC);
                scalingOffsetUC.Location = new Point(0, 0);
                pnlScalingOffset_Content.BringToFront();
                // The pop-up sits at x 50, 22 pixels below the top of the edit button, measured as
                // pnlScalingOffset's Y plus the button's Y inside it.
                pnlScalingOffset_Content.Location = new Point(50, pnlScalingOffset.Location.Y + pnlEditScaling.Location.Y + 22);
                pnlEditScaling.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "btn23_Edit_Dwn.png");
                Helper.InvalidateAndRefreshControl(pnlEditScaling);
            }
        }

        /// <summary>
        /// Takes the editor's result when it reports done. It returns at once unless the parent
        /// MainUI is on the CHANNELS tab. It then re-reads the init and alternate configurations,
        /// local or remote according to isFieldDevice, so the write goes to the parent's current
        /// data.
        /// </summary>
        private void ScalingOffsetUC_DoneClicked(object sender, EventArgs e)
        {
            MainUI gParent = (MainUI)this.Parent.Parent;
            if (gParent.currTab != MainUI.Tab.CHANNELS)// Checking for a sanity check
            {
                return;
            }
            configDataInit = (isFieldDevice == false) ? gParent.gConfigData_Init : gParent.gConfigDataRemote_Init;
            configDataAlt = (isFieldDevice == false) ? gParent.gConfigData_Alt : gParent.gConfigDataRemote_Alt;
            gMeterType = configDataInit.configDataGen.meterType;

            int chanIndexAlt = GetAltIndex_AddIfItDoesntExist(selChNum);
            WorkBench.DataClasses.IMdataClass IMdata = configDataAlt.listIMdata[chanIndexAlt];
            // The type is stored before GetScaleOffset is checked, so it stays set even when the
            // method returns early below. In that case the pop-up stays open and Apply is not
            // enabled.
            IMdata.scaleOffsetType = scalingOffsetUC.gScaleOffsetType;

            // GetScaleOffset fills scalar and offset through ref parameters and returns false to
            // stop the commit.
            if (scalingOffsetUC.GetScaleOffset(ref IMdata.scalar, ref IMdata.offset) == false)
            {
                return;
            }
            IMdata.scaleOffsetConfigAltered = true;

            // Extra fields depend on the type. Both span types copy the two input/output point
            // pairs, flow count and RPM copy the K factor, and flow rate copies the K factor and
            // the output units. Other types copy nothing more.
            if (IMdata.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN || IMdata.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
            {
                IMdata.zeroPt1_In = scalingOffsetUC.g_zeroPt1_In;
                IMdata.spanPt2_In = scalingOffsetUC.g_spanPt2_In;
                IMdata.zeroPt1_Out = scalingOffsetUC.g_zeroPt1_Out;
                IMdata.spanPt2_Out = scalingOffsetUC.g_spanPt2_Out;
            }
            else if (IMdata.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT || IMdata.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
            {
                IMdata.flowCountRate_Kfactor_RPM = scalingOffsetUC.kFactorRPM;
            }
            else if (IMdata.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE)
            {
                IMdata.flowCountRate_Kfactor_RPM = scalingOffsetUC.kFactorRPM;
                IMdata.flowRate_outputUnits = scalingOffsetUC.flowRate_outputUnits;
            }

            // Apply is enabled only after a successful commit; the pop-up is then hidden and the
            // button image reset to unpressed.
            Gen_EnableApply();

            pnlScalingOffset_Content.Visible = false;
            pnlEditScaling.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "btn23_Edit.png");
            Helper.InvalidateAndRefreshControl(pnlEditScaling);
        }

        #endregion
    }
}
