/*
 * Lays out the channel input panel for the selected channel, rebuilds the scaling-mode choices,
 * and copies the edited controls back into the altered configuration. SetupModuleUIforMode reads
 * the most recent settings for selChNum from configDataInit and configDataAlt and sorts the sensor
 * into an input category. It then calls FormatScalingPanel to fill the scaling combo, stacks the
 * chosen panels from the top and hides the rest. SaveUItoDataClass goes the other way: it finds or
 * adds the channel's entry in configDataAlt and writes names, units, decimal places, trims,
 * limits, current-sensor scaling and analog-output values from the controls. Both methods read
 * shared fields such as selChNum and gMeterType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    public partial class ChannelsUC : BaseChannelClass
    {
        #region <<< UI interaction methods >>>

        #region <<< input setup management >>>
        /// <summary>
        /// Builds the input and output layout for the selected channel. The sensor type picks an
        /// input category from 0 to 4, and for pulse inputs the range and meter type also count.
        /// The category decides which panels are stacked from the top, in list order. GF40 display
        /// panels and the output panel follow. Panels that are not chosen are hidden, and the
        /// control height is set from where the last panel ended.
        /// </summary>
        private void SetupModuleUIforMode()
        {
            // Settings come from the helper that chooses between configDataInit and configDataAlt,
            // so the layout follows the channel's most recent settings rather than only the loaded
            // ones.
            IMdataClass tempIMdata = DataClassHelper.GetMostRecentIMdata(selChNum, configDataInit, configDataAlt);
            SensorType tempSensorType = tempIMdata.sensorType;
            SensorRange tempSensorRange = tempIMdata.sensorRange;

            // -1 stays when no branch matches, e.g. a PULSE channel on a meter that is neither
            // isZenOrZigbee nor GF40; then no category panels are added and the scaling group
            // stays hidden.
            int chosenInput = -1;
            // 0 = thermistor/RTD, 1 = mA/V, 2 = CountDebounce, 3=Freq/Count, 4 Current
            if (tempSensorType == SensorType.TC || tempSensorType == SensorType.RTD || tempSensorType == SensorType.NTC) chosenInput = 0;
            else if (tempSensorType == SensorType.mA) chosenInput = 1;
            else if (tempSensorType == SensorType.V) chosenInput = 1;
            else if (tempSensorType == SensorType.PULSE)
            {
                if (isZenOrZigbee)
                {
                    // When isZenOrZigbee is set, the counting ranges form category 2, and every
                    // other pulse range, such as FreqGen, FlowRate or RPM, falls into category 3.
                    if (tempSensorRange == SensorRange.CountFast || tempSensorRange == SensorRange.CountDebounced || tempSensorRange == SensorRange.FlowCount) chosenInput = 2;
                    else chosenInput = 3;
                }
                else if (gMeterType == MeterType.GF40)
                {
                    chosenInput = 3;
                }
            }
            else if (tempSensorRange == SensorRange.MAINS_FREQ_GF40) chosenInput = 3;
            else if (tempSensorType == SensorType.POT) chosenInput = 1;
            else if (tempSensorType == SensorType.Current) chosenInput = 4;
            else if (tempSensorType == SensorType.Atten) chosenInput = 1;

            // mA and V inputs, plus FreqGen and Atten on isZenOrZigbee meters, get all three
            // scaling choices; POT gets only live 2-point calibration; everything else gets
            // default and custom but no 2-point.
            if ((tempIMdata.sensorType == SensorType.mA || tempIMdata.sensorType == SensorType.V) || (isZenOrZigbee && tempIMdata.sensorRange == SensorRange.FreqGen) || (isZenOrZigbee && tempIMdata.sensorType == SensorType.Atten))
            {
                FormatScalingPanel(true, true, true, tempIMdata.scaleOffsetType);
            }
            else if (tempIMdata.sensorType == SensorType.POT)
            {
                FormatScalingPanel(false, false, true, tempIMdata.scaleOffsetType);
            }
            else
            {
                FormatScalingPanel(true, true, false, tempIMdata.scaleOffsetType);
            }

            // Every panel this method may place; a panel missing from this list is never hidden by
            // the loop at the end, so a new layout panel must be added here or it can stay visible
            // from an earlier layout.
            List<Panel> allControlPanels = new List<Panel>(new Panel[] { pnlCurrentValue, pnlInputTitle, pnlDisplayTitle, pnlResetVal_IM, pnlFlowRateInput, pnlChanName_IM, pnlInputMode, pnlInputType, pnlSensorType, pnlTempScale, pnlOffsetTrim_IM, pnlFilterTime_IM, pnlLin, pnlAdvanced_IM, pnlScalingOffset, pnlScalingOffset_Content, pnlEngUnits_IM, pnlEngUnits_FlowRate, pnlEngUnits_Current_IM, pnlMainsV_IM, pnlDP_IMs, pnlDP, pnlAutoRanging, pnlBrightness, pnlJumpRange_IM, pnlOutput });
            // Insertion order into these lists is the top-to-bottom order on screen.
            List<Panel> inputPanels = new List<Panel>();
            List<Panel> outputPanels = new List<Panel>();

            bool showScalingGroup = false;

            // inputs 
            inputPanels.Add(pnlInputTitle);
            if (isZenOrZigbee)
            {
                inputPanels.Add(pnlCurrentValue);
            }
            if (gMeterType == MeterType.ZEN16)
            {
                inputPanels.Add(pnlChanName_IM);

                // The reset-value panel checks the range stored in configDataInit, not the most
                // recent range read above, and is skipped when the lookup returns -1.
                int IMdataIndex = configDataInit.GetIMdataIndexUsingChanNum(selChNum);
                if (IMdataIndex != -1)
                {
                    IMdataClass opID = configDataInit.listIMdata[IMdataIndex];
                    if (opID.sensorRange == SensorRange.CountDebounced || opID.sensorRange == SensorRange.CountFast || opID.sensorRange == SensorRange.FlowCount)
                    {
                        inputPanels.Add(pnlResetVal_IM);
                        // Configures numResetValIMs from the channel's decimal places, with the
                        // full Int32 range as its bounds.
                        SetupNumControlForDP(numResetValIMs, opID.decimalPlaces, Int32.MinValue, Int32.MaxValue);
                    }
                }

            }
            inputPanels.Add(pnlInputMode);
            // Only temperature-category inputs get the input-type panel.
            if (chosenInput == 0)
            {
                inputPanels.Add(pnlInputType);
            }
            inputPanels.Add(pnlSensorType);

            // Only ZEN16 mA inputs or its 0-10 V range, plain or flow rate, offer the flow-rate
            // checkbox; the checkbox text names which input is shown.
            bool isFlowMeter = false;
            if (gMeterType == MeterType.ZEN16)
            {
                if (tempSensorType == SensorType.mA)
                {
                    isFlowMeter = true;
                    chkFlowRateInput.Text = "mA Input is Representing Flow Rate";
                    inputPanels.Add(pnlFlowRateInput);
                }
                else if (tempSensorRange == SensorRange.V_0to10 || tempSensorRange == SensorRange.V_0to10_flowRate)
                {
                    isFlowMeter = true;
                    chkFlowRateInput.Text = "V Input is Representing Flow Rate";
                    inputPanels.Add(pnlFlowRateInput);
                }
            }

            // Category 0 adds temperature panels; categories 1 to 3 also turn on the scaling
            // group; category 4 adds current panels without scaling.
            if (chosenInput == 0)
            {
                inputPanels.Add(pnlTempScale);
                inputPanels.Add(pnlOffsetTrim_IM);
                inputPanels.Add(pnlFilterTime_IM);
            }
            else if (chosenInput == 1)
            {
                if (gMeterType == MeterType.ZEN16)
                {
                    // Either a stored flow-rate range or a ticked checkbox brings up the flow-rate
                    // units panel, so the checkbox alone can switch the units panel before any
                    // range change is saved.
                    if (isFlowMeter && (tempSensorRange == SensorRange.mA_0to20_flowRate || tempSensorRange == SensorRange.mA_4to20_flowRate || tempSensorRange == SensorRange.V_0to10_flowRate || chkFlowRateInput.Checked))
                    {
                        inputPanels.Add(pnlEngUnits_FlowRate);
                    }
                    else inputPanels.Add(pnlEngUnits_IM);
                }

                if (isZenOrZigbee)
                {
                    // Decimal places are editable only away from factory scaling, because on save
                    // factory scaling takes its decimal places from the sensor defaults.
                    if (tempIMdata.scaleOffsetType != ScaleOffsetType.FACTORY)
                    {
                        inputPanels.Add(pnlDP_IMs);
                    }
                }
                inputPanels.Add(pnlOffsetTrim_IM);
                inputPanels.Add(pnlFilterTime_IM);
                // POT and the 0–200 mV range get no linearisation panel; the save path also forces
                // linTableActive off for them.
                if (tempSensorType != SensorType.POT && tempSensorRange != SensorRange.mV_0to200)
                {
                    inputPanels.Add(pnlLin);
                }

                showScalingGroup = true;
            }
            else if (chosenInput == 2)
            {
                if (gMeterType == MeterType.ZEN16)
                {
                    inputPanels.Add(pnlEngUnits_IM);
                    if (tempIMdata.scaleOffsetType != ScaleOffsetType.FACTORY)
                    {
                        inputPanels.Add(pnlDP_IMs);
                    }
                }
                inputPanels.Add(pnlLin);

                showScalingGroup = true;
            }
            else if (chosenInput == 3)
            {
                if (gMeterType == MeterType.ZEN16)
                {
                    if (tempSensorRange == SensorRange.FlowRate) inputPanels.Add(pnlEngUnits_FlowRate);
                    else inputPanels.Add(pnlEngUnits_IM);
                }
                // Decimal-place and linearisation panels in this category appear only on
                // isZenOrZigbee meters; GF40 shows its decimal places among the display panels
                // added below.
                if (isZenOrZigbee)
                {
                    if (tempIMdata.scaleOffsetType != ScaleOffsetType.FACTORY)
                    {
                        inputPanels.Add(pnlDP_IMs);
                    }
                }
                inputPanels.Add(pnlFilterTime_IM);
                if (isZenOrZigbee)
                {
                    inputPanels.Add(pnlLin);
                }
                showScalingGroup = true;
            }
            else if (chosenInput == 4)
            {
                if (gMeterType == MeterType.ZEN16)
                {
                    inputPanels.Add(pnlEngUnits_Current_IM);
                    // Index 0 hides the mains-voltage panel; any other index, including -1 with
                    // nothing selected, shows it. Saving scales current by mains voltage only for
                    // indices above 0.
                    if (cmbEngUnits_Current_IM.SelectedIndex != 0)
                    {
                        inputPanels.Add(pnlMainsV_IM);
                    }
                }
                inputPanels.Add(pnlJumpRange_IM);
            }

            if (gMeterType == MeterType.GF40)
            {
                outputPanels.Add(pnlDisplayTitle);
                outputPanels.Add(pnlBrightness);
                // On GF40 the display decimal-place and autoranging panels appear only for
                // non-factory, non-temperature inputs other than POT and Current; the save path
                // reads pbDP and the autoranging Tag back only in the non-factory case.
                if (chosenInput != 0 && tempIMdata.scaleOffsetType != ScaleOffsetType.FACTORY && tempIMdata.sensorType != SensorType.POT && tempIMdata.sensorType != SensorType.Current)
                {
                    outputPanels.Add(pnlDP);
                    outputPanels.Add(pnlAutoRanging);
                }
            }

            int hgtAdjust = 0;
            int xpos = 0;
            int xLoc = gMeterType == MeterType.GF40 ? 20 : 59;
            int yLoc = 15;
            // yLoc is passed by ref, so each placement receives and can advance the running
            // position, and panels land in list order; the extra 8 px after the title separates
            // the heading from its fields.
            for (int ind = 0; ind < inputPanels.Count; ind++)
            {
                UIhelper.AddPanelToUI(inputPanels[ind], xLoc, xpos, ref yLoc);
                if (inputPanels[ind] == pnlInputTitle)
                {
                    yLoc += 8;
                }
            }

            // Gap between the input block and whatever follows it.
            yLoc += 15;

            // pnlScalingOffset and pnlOutput are shown or hidden directly here, which is why the
            // hide loop below skips both.
            if (showScalingGroup)
            {
                UIhelper.AddPanelToUI(pnlScalingOffset, xLoc, xpos, ref yLoc);
                yLoc += 5;
            }
            else
            {
                pnlScalingOffset.Visible = false;
            }

            for (int ind = 0; ind < outputPanels.Count; ind++)
            {
                UIhelper.AddPanelToUI(outputPanels[ind], xLoc, xpos, ref yLoc);
                if (outputPanels[ind] == pnlDisplayTitle)
                {
                    yLoc += 8;
                }
            }

            yLoc += 5;
            // The analog output panel appears only on GF40 meters whose hardware reports a 4–20 mA
            // output type, or on P2P_INPUT meters.
            if ((gMeterType == MeterType.GF40 && configDataInit.gf40hwMods.aoType == AOTypes.FOUR_TO_20_mA) || gMeterType == MeterType.P2P_INPUT)
            {
                UIhelper.AddPanelToUI(pnlOutput, xLoc, xpos, ref yLoc);
            }
            else
            {
                pnlOutput.Visible = false;
            }

            bool isPanelIn;
            // Hides each listed panel that is in neither the input nor the output list; membership
            // is tested by reference equality.
            for (int indAll = 0; indAll < allControlPanels.Count; indAll++)
            {
                isPanelIn = false;
                for (int inInd = 0; inInd < inputPanels.Count; inInd++)
                {
                    if (allControlPanels[indAll] == inputPanels[inInd]) { isPanelIn = true; break; }
                }
                if (!isPanelIn)
                {
                    for (int outInd = 0; outInd < outputPanels.Count; outInd++)
                    {
                        if (allControlPanels[indAll] == outputPanels[outInd]) { isPanelIn = true; break; }
                    }
                }

                if (allControlPanels[indAll] != pnlScalingOffset && allControlPanels[indAll] != pnlOutput && isPanelIn == false) allControlPanels[indAll].Visible = false;
            }

            int yTotal = yLoc + hgtAdjust;
            // Height never drops below 600 px, e.g. a layout ending at yLoc 420 still gives 600;
            // the width stays thisWidth.
            yTotal = yTotal < 600 ? 600 : yTotal;

            this.Size = new System.Drawing.Size(thisWidth, yTotal);
            CustomiseDepOnURL();
        }
        /// <summary>
        /// Puts pnlHelp against the right edge, 1 px in from it, with its top overlapping the
        /// bottom of pnlTitle by 1 px, e.g. Width 700 and a help width of 200 give x = 499. A
        /// hidden title hides its help too, so call this after the title's visibility is settled.
        /// </summary>
        public void AddHelpPanel(Panel pnlTitle, Panel pnlHelp)
        {
            if (pnlTitle.Visible)
            {
                pnlHelp.Visible = true;
                pnlHelp.Location = new System.Drawing.Point(this.Width - pnlHelp.Width - 1, pnlTitle.Location.Y + pnlTitle.Height - 1);
            }
            else pnlHelp.Visible = false;
        }
        /// <summary>
        /// Rebuilds cmbScalingOffsetMode from the three flags and selects the entry that matches
        /// scaleOffsetType. The default entry's label names the sensor's native range for the
        /// current meter. factoryScaleInd, customScaleInd and twoPointInd record where each choice
        /// sits, or -1 when it is absent, and keep those values after return.
        /// </summary>
        public void FormatScalingPanel(bool showFactory, bool showCustom, bool show2pt, ScaleOffsetType scaleOffsetType)
        {
            // The SelectedIndex assignments below raise SelectedIndexChanged while this flag is
            // false; it becomes true again only after the selection is set.
            sensitiveApplyColor = false;

            // Fallback labels; the default label is replaced below only when the sensor type and
            // range match a known native range.
            string defaultScale = "Default (1:1)";
            string customScale = "Custom Scaling/Offset";
            string liveScale = "Live 2-Point Calibration";

            IMdataClass tempIMdata = DataClassHelper.GetMostRecentIMdata(selChNum, configDataInit, configDataAlt);
            SensorType tempSensorType = tempIMdata.sensorType;
            SensorRange tempSensorRange = tempIMdata.sensorRange;
            #region <<< updates the scale offset options >>>
            // GF40 and isZenOrZigbee labels show different precision for the same range, e.g.
            // mA_0to20 reads 0.00 to 20.00 on GF40 and 0.000 to 20.000 otherwise.
            switch (tempSensorType)
            {
                case SensorType.mA:
                    if (tempSensorRange == SensorRange.mA_0to20 || tempSensorRange == SensorRange.mA_0to20_flowRate)
                    {
                        if (gMeterType == MeterType.GF40)
                        {
                            defaultScale = "mA (0.00 to 20.00)";
                        }
                        else if (isZenOrZigbee)
                        {
                            defaultScale = "mA (0.000 to 20.000)";
                        }
                    }
                    else if (tempSensorRange == SensorRange.mA_4to20 || tempSensorRange == SensorRange.mA_4to20_flowRate)
                    {
                        if (gMeterType == MeterType.GF40)
                        {
                            defaultScale = "mA (4.00 to 20.00)";
                        }
                        else if (isZenOrZigbee)
                        {
                            defaultScale = "mA (4.000 to 20.000)";
                        }
                    }
                    break;
                case SensorType.V:

                    if (isZenOrZigbee && (tempSensorRange == SensorRange.V_0to1 || tempSensorRange == SensorRange.V_0to10 || tempSensorRange == SensorRange.V_0to10_flowRate || tempSensorRange == SensorRange.V_0to18 || tempSensorRange == SensorRange.mV_0to200))
                    {
                        if (tempSensorRange == SensorRange.mV_0to200)
                        {
                            defaultScale = "mV (-200.00 to 200.00)";
                        }
                        else if (tempSensorRange == SensorRange.V_0to1)
                        {
                            defaultScale = "V (-0.2000 to 1.0000)";
                        }
                        else if (tempSensorRange == SensorRange.V_0to10 || tempSensorRange == SensorRange.V_0to10_flowRate)
                        {
                            defaultScale = "V (0.000 to 10.000)";
                        }
                        else if (tempSensorRange == SensorRange.V_0to18)
                        {
                            defaultScale = "V (0.000 to 18.000)";
                        }
                    }
                    else if (gMeterType == MeterType.GF40 && (tempSensorRange == SensorRange.mV_0to200 || tempSensorRange == SensorRange.V_0to1 || tempSensorRange == SensorRange.V_0to10 || tempSensorRange == SensorRange.V_neg10to10_DC || tempSensorRange == SensorRange.V_neg10to30_DC || tempSensorRange == SensorRange.V_300_DC))
                    {
                        if (tempSensorRange == SensorRange.mV_0to200)
                        {
                            defaultScale = "mV (-200.0 to 200.0)";
                        }
                        else if (tempSensorRange == SensorRange.V_0to1)
                        {
                            defaultScale = "V (-0.200 to 1.000)";
                        }
                        else if (tempSensorRange == SensorRange.V_0to10)
                        {
                            defaultScale = "V (0.00 to 10.00)";
                        }
                        else if (tempSensorRange == SensorRange.V_neg10to10_DC)
                        {
                            defaultScale = "V (-10.00 to 10.00)";
                        }
                        else if (tempSensorRange == SensorRange.V_neg10to30_DC)
                        {
                            defaultScale = "V (-10.00 to 30.00)";
                        }
                        else if (tempSensorRange == SensorRange.V_300_DC)
                        {
                            defaultScale = "V (0.0 to 300.0)";
                        }
                    }
                    break;
                case SensorType.PULSE:
                    // count
                    if (isZenOrZigbee)
                    {
                        // Counting ranges are labelled Counts, and FreqGen, FlowRate and RPM share
                        // the Hz label.
                        switch (tempSensorRange)
                        {
                            case SensorRange.CountFast:
                                defaultScale = "Counts";
                                break;
                            case SensorRange.CountDebounced:
                                defaultScale = "Counts";
                                break;
                            case SensorRange.FreqGen:
                                defaultScale = "Hz (0.0 to 2000.0)";
                                break;
                            case SensorRange.FlowCount:
                                defaultScale = "Counts";
                                break;
                            case SensorRange.FlowRate:
                                defaultScale = "Hz (0.0 to 2000.0)";
                                break;
                            case SensorRange.RPM:
                                defaultScale = "Hz (0.0 to 2000.0)";
                                break;
                        }
                    }
                    else if (gMeterType == MeterType.GF40)
                    {
                        if (tempSensorRange == SensorRange.MAINS_FREQ_GF40)
                        {
                            defaultScale = "Hz (0.0 to 999.9)";
                        }
                        else
                        {
                            switch (tempSensorRange)
                            {
                                case SensorRange.FreqGen:
                                    defaultScale = "Hz (0 to 2000)";
                                    break;
                                case SensorRange.FlowRate:
                                    defaultScale = "Hz (0 to 2000)";
                                    break;
                                case SensorRange.RPM:
                                    defaultScale = "Hz (0 to 2000)";
                                    break;
                            }
                        }
                    }
                    break;
                // POT and Current ranges set no label here, so they keep the fallback default
                // text.
                case SensorType.POT:
                    if (isZenOrZigbee)
                    {
                        if (tempSensorRange == SensorRange.POT_0to1)
                        {
                        }
                        else if (tempSensorRange == SensorRange.POT_0to18)
                        {
                        }
                    }
                    else if (gMeterType == MeterType.GF40)
                    {
                        if (tempSensorRange == SensorRange.POT_MODE_1)
                        {
                        }
                        else if (tempSensorRange == SensorRange.POT_MODE_2 || tempSensorRange == SensorRange.POT_MODE_3)
                        {
                        }
                    }
                    break;
                case SensorType.Current:
                    switch (tempSensorRange)
                    {
                        case SensorRange.Current_010_100:
                            break;
                        case SensorRange.Current_010_150:
                            break;
                        case SensorRange.Current_010_200:
                            break;
                        case SensorRange.Current_420_100:
                            break;
                        case SensorRange.Current_420_150:
                            break;
                        case SensorRange.Current_420_200:
                            break;
                    }
                    break;
                case SensorType.Atten:
                    if (tempSensorRange == SensorRange.Atten_1dp)
                    {
                        defaultScale = "V (0.0 to 1000.0)";
                    }
                    else if (tempSensorRange == SensorRange.Atten_2dp)
                    {
                        defaultScale = "V (0.00 to 100.00)";
                    }
                    break;
            }
            #endregion

            // The index fields are reset to -1 before filling, so a choice that is not offered
            // keeps -1.
            cmbScalingOffsetMode.Items.Clear();
            factoryScaleInd = -1;
            customScaleInd = -1;
            twoPointInd = -1;
            object[] scaleOptions = null;
            // Only four flag combinations are handled; any other combination leaves scaleOptions
            // null, and AddRange then throws ArgumentNullException, so callers must pass one of
            // these four.
            if (showFactory && showCustom && show2pt)
            {
                scaleOptions = new object[] { defaultScale, customScale, liveScale };
                factoryScaleInd = 0;
                customScaleInd = 1;
                twoPointInd = 2;
            }
            else if (showFactory && showCustom && !show2pt)
            {
                scaleOptions = new object[] { defaultScale, customScale };
                factoryScaleInd = 0;
                customScaleInd = 1;
            }
            else if (showFactory && !showCustom && show2pt)
            {
                scaleOptions = new object[] { defaultScale, liveScale };
                factoryScaleInd = 0;
                twoPointInd = 1;
            }
            else if (!showFactory && !showCustom && show2pt)
            {
                scaleOptions = new object[] { liveScale };
                twoPointInd = 0;
            }

            cmbScalingOffsetMode.Items.AddRange(scaleOptions);

            // POT has no default entry, so a POT with factory type selects the 2-point entry,
            // which matches the save path that turns POT factory scaling into TWOPOINT_INIT. An
            // index of -1, when the matching choice is not offered, leaves nothing selected.
            if (scaleOffsetType == ScaleOffsetType.FACTORY)
            {
                // factory scaling
                if (tempSensorType == SensorType.POT)
                {
                    cmbScalingOffsetMode.SelectedIndex = twoPointInd;
                }
                else
                {
                    cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;
                }
            }
            else if (scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT || scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
            {
                cmbScalingOffsetMode.SelectedIndex = twoPointInd;
            }
            else
            {
                // Any other type, e.g. CURRENT_SENSOR set by the save path, selects the custom
                // entry.
                cmbScalingOffsetMode.SelectedIndex = customScaleInd;
            }
            sensitiveApplyColor = true;
        }
        #endregion
        /// <summary>
        /// Copies the channel controls into configDataAlt's entry for selChNum, adding the entry if
        /// missing, and also saves meter-wide brightness and analog-output values. The steps run in
        /// a fixed order. Sensor type and range come first, because every later branch tests them.
        /// Decimal places come before the offset trim that is scaled by them. The current-sensor
        /// scalar and offset come before the output limits that are divided by them.
        /// </summary>
        public void SaveUItoDataClass()
        {
            // Any exception stops saving partway and is reported: fields already written stay in
            // configDataAlt and currentUIaltered stays true.
            try
            {
                // Index of the channel's entry in configDataAlt.listIMdata, which is created if
                // the channel has none yet.
                int IMind = GetAltIndex_AddIfItDoesntExist(selChNum);
                IMdataClass iMdataClass = configDataAlt.listIMdata[IMind];
                MeterType meterType = configDataInit.configDataGen.meterType;

                if (meterType == MeterType.ZEN16) iMdataClass.name = txtChanName.Text;
                // Sensor type and range are read from the controls into the entry by ref, so the
                // branches below act on the user's new choice.
                GetSensorTypeAndRangeFromCurrentUI(gMeterType, ref iMdataClass.sensorType, ref iMdataClass.sensorRange);

                #region <<< ordinary input setup >>>
                // POT has no factory choice in the combo, so factory scaling becomes 2-point with
                // an identity scalar of 1 and offset 0.
                if (iMdataClass.sensorType == SensorType.POT && iMdataClass.scaleOffsetType == ScaleOffsetType.FACTORY)
                {
                    iMdataClass.scaleOffsetType = ScaleOffsetType.TWOPOINT_INIT;
                    iMdataClass.scalar = 1f;
                    iMdataClass.offset = 0;
                }

                if (iMdataClass.sensorType == SensorType.TC || iMdataClass.sensorType == SensorType.RTD || iMdataClass.sensorType == SensorType.NTC)
                {
                    // Index 0 means Fahrenheit and any other index Celsius, stored both as the
                    // flag and as the unit text.
                    iMdataClass.tempScaleIsCelcius = (cmbTemp.SelectedIndex == 0 ? false : true);
                    iMdataClass.engUnits = cmbTemp.SelectedIndex == 0 ? "degF" : "degC";
                }
                else
                {
                    if (iMdataClass.sensorRange == SensorRange.FlowRate || iMdataClass.sensorRange == SensorRange.mA_0to20_flowRate || iMdataClass.sensorRange == SensorRange.mA_4to20_flowRate || iMdataClass.sensorRange == SensorRange.V_0to10_flowRate)
                    {
                        // Units are written only when both combos have a selection, otherwise the
                        // previous text stays; unit index 2 is stored as "cubics", e.g. with a
                        // rate item "min" the result is "cubics/min".
                        if (cmbEngUnits_Rate.SelectedIndex > -1 && cmbEngUnits_Unit.SelectedIndex > -1)
                        {
                            string unit = cmbEngUnits_Unit.SelectedIndex == 2 ? "cubics" : cmbEngUnits_Unit.SelectedItem.ToString();
                            iMdataClass.engUnits = unit + "/" + cmbEngUnits_Rate.SelectedItem.ToString();
                        }
                    }
                    else if (iMdataClass.sensorType == SensorType.Current)
                    {
                        // No selection stores an empty unit string.
                        iMdataClass.engUnits = cmbEngUnits_Current_IM.SelectedItem == null ? "" : cmbEngUnits_Current_IM.SelectedItem.ToString();
                    }
                    else iMdataClass.engUnits = txtEngUnits_IM.Text;
                }

                // Brightness is meter-wide and saved for every meter type; the byte cast throws
                // for a track-bar value outside 0 to 255.
                configDataAlt.configDataGen.brightness = (byte)tbarBrightness.Value;

                // Temperature and current sensors get fixed decimal places; other types take them
                // from factory defaults or from the meter's own control.
                if (iMdataClass.sensorType == SensorType.TC || iMdataClass.sensorType == SensorType.NTC)
                {
                    iMdataClass.decimalPlaces = 1;
                    iMdataClass.enableRounding_GF40 = true;
                }
                else if (iMdataClass.sensorType == SensorType.RTD)
                {
                    // RTD ranges other than these four keep their previous decimal places.
                    if (iMdataClass.sensorRange == SensorRange.PT100_1dp || iMdataClass.sensorRange == SensorRange.PT1000_1dp)
                    {
                        iMdataClass.decimalPlaces = 1;
                    }
                    else if (iMdataClass.sensorRange == SensorRange.PT100_2dp || iMdataClass.sensorRange == SensorRange.PT1000_2dp)
                    {
                        iMdataClass.decimalPlaces = 2;
                    }
                    iMdataClass.enableRounding_GF40 = true;
                }
                else if (iMdataClass.sensorType == SensorType.Current)
                {
                    iMdataClass.decimalPlaces = 1;
                    iMdataClass.enableRounding_GF40 = false; // because that's not really necessary because the it uses mA to calculate it.
                }
                else
                {
                    if (iMdataClass.scaleOffsetType == ScaleOffsetType.FACTORY)
                    {
                        if (meterType == MeterType.GF40)
                        {
                            iMdataClass.enableRounding_GF40 = true;
                        }
                        // Set to 0 before the by-ref helper call; whatever value the helper leaves
                        // is stored.
                        iMdataClass.decimalPlaces = 0;
                        GetDefaultDPFromSensorTypeAndRange(gMeterType, iMdataClass.sensorType, iMdataClass.sensorRange, ref iMdataClass.decimalPlaces);
                    }
                    else
                    {
                        if (meterType == MeterType.GF40)
                        {
                            if (iMdataClass.sensorType == SensorType.POT)
                            {
                                iMdataClass.decimalPlaces = 0;
                            }
                            else
                            {
                                // The decimal-place count is read from pbDP's Tag; a null Tag
                                // converts to 0, and a non-numeric one throws and ends the save.
                                iMdataClass.decimalPlaces = System.Convert.ToInt32(pbDP.Tag);
                            }

                            if (iMdataClass.sensorType == SensorType.TC)
                            {
                                iMdataClass.enableRounding_GF40 = true;
                            }
                            else if (pnlAutoRangingEnabled.Tag.ToString() == "1")
                            {
                                iMdataClass.enableRounding_GF40 = true;
                            }
                            else iMdataClass.enableRounding_GF40 = false;
                        }
                        else if (meterType == MeterType.ZEN16)
                        {
                            // The selected index is the decimal-place count, e.g. index 2 stores
                            // 2; meters other than GF40 and ZEN16 keep their previous value.
                            iMdataClass.decimalPlaces = cmbDP_IM.SelectedIndex;
                        }
                    }
                }
                // Current and pulse inputs get no trim. For the others, the decimal-to-short cast
                // below throws OverflowException when the scaled trim falls outside -32768 to
                // 32767, and the save then ends in the catch.
                if (iMdataClass.sensorType == SensorType.Current || iMdataClass.sensorType == SensorType.PULSE)
                {
                    iMdataClass.offsetTrim = 0;
                }
                else
                {
                    // Stored as a scaled whole number at the channel's decimal places set above, e.g.
                    // 1.5 with one decimal place becomes 15; the result must fit a short.
                    iMdataClass.offsetTrim = (short)(numOffsetTrim.Value * (decimal)Math.Pow(10, iMdataClass.decimalPlaces));
                }
                // Filter time is zero for current inputs and pulse counting ranges; pulse
                // frequency ranges keep the control's value.
                if (iMdataClass.sensorType == SensorType.Current || (iMdataClass.sensorType == SensorType.PULSE && (iMdataClass.sensorRange == SensorRange.CountDebounced || iMdataClass.sensorRange == SensorRange.CountFast || iMdataClass.sensorRange == SensorRange.FlowCount)))
                {
                    iMdataClass.filterTime = 0;
                }
                else iMdataClass.filterTime = (byte)numFilterTime.Value;
                // Sensor error is stored as the control's value with no decimal scaling.
                iMdataClass.sensorError = (short)numSensorError.Value;

                // Linearisation is forced off for TC, RTD, GF40 pulse, POT, mV_0to200 and current
                // inputs; the others follow pnlLinEnabled's Tag, where "1" means on.
                if (iMdataClass.sensorType == SensorType.TC || iMdataClass.sensorType == SensorType.RTD || (meterType == MeterType.GF40 && iMdataClass.sensorType == SensorType.PULSE) || iMdataClass.sensorType == SensorType.POT || iMdataClass.sensorRange == SensorRange.mV_0to200 || iMdataClass.sensorType == SensorType.Current)
                {
                    iMdataClass.linTableActive = false;
                }
                else iMdataClass.linTableActive = pnlLinEnabled.Tag.ToString() == "1" ? true : false;
                #endregion

                #region <<< current input setup >>>
                if (iMdataClass.sensorType == SensorType.Current)
                {
                    // The ushort cast drops any fraction of the mains voltage.
                    iMdataClass.mainsV = (ushort)numMainsV_IM.Value;

                    // Ranges not listed below keep -1.0 and -1. new decimal(lo, mid, hi, negative,
                    // scale) builds lo × 10^-scale with the given sign, e.g. (625, 0, 0, false, 4)
                    // is 0.0625.
                    decimal tempScalar = new decimal(10, 0, 0, true, 1);
                    int tempOffset = -1;
                    switch (iMdataClass.sensorRange)
                    {
                        // Current_010_* ranges get scalars 0.1, 0.15 and 0.20 with offset 0;
                        // Current_420_* ranges get 0.0625, 0.09375 and 0.125 with offsets -250,
                        // -375 and -500.
                        case SensorRange.Current_010_100:
                            tempScalar = new decimal(1, 0, 0, false, 1);
                            tempOffset = 0;
                            break;
                        case SensorRange.Current_010_150:
                            tempScalar = new decimal(15, 0, 0, false, 2);
                            tempOffset = 0;
                            break;
                        case SensorRange.Current_010_200:
                            tempScalar = new decimal(20, 0, 0, false, 2);
                            tempOffset = 0;
                            break;
                        case SensorRange.Current_420_100:
                            tempScalar = new decimal(625, 0, 0, false, 4);
                            tempOffset = -250;
                            break;
                        case SensorRange.Current_420_150:
                            tempScalar = new decimal(9375, 0, 0, false, 5);
                            tempOffset = -375;
                            break;
                        case SensorRange.Current_420_200:
                            tempScalar = new decimal(125, 0, 0, false, 3);
                            tempOffset = -500;
                            break;
                    }
                    // A unit choice above index 0 scales both values by mains voltage divided by
                    // 1000, e.g. 230 turns 0.0625 into 0.014375 and -250 into -57, because the int
                    // cast truncates -57.5 toward zero.
                    if (cmbEngUnits_Current_IM.SelectedIndex > 0)
                    {
                        tempScalar *= (numMainsV_IM.Value / 1000);
                        tempOffset = (int)(tempOffset * (numMainsV_IM.Value / 1000));
                    }

                    // Marks the entry as current-sensor scaled; FormatScalingPanel shows this type
                    // as the custom entry.
                    iMdataClass.scaleOffsetType = ScaleOffsetType.CURRENT_SENSOR;
                    iMdataClass.scaleOffsetConfigAltered = true;
                    iMdataClass.scalar = (float)tempScalar;
                    iMdataClass.offset = tempOffset;
                }
                #endregion

                #region <<< advanced setup >>>
                // Limits are turned back into raw units by undoing the offset and then the scalar,
                // e.g. 12.5 with one decimal place gives 125, removing offset -250 gives 375, and
                // dividing by 0.0625 gives 6000. Results are clamped to the short range. A scalar
                // of 0 throws DivideByZeroException, and the save ends in the catch.
                iMdataClass.limitOutChecked = chkLimitOut.Checked;
                if (chkLimitOut.Checked)
                {
                    // first converting to whole number
                    int temp = (int)(numLimitOut_Min.Value * (decimal)Math.Pow(10, numLimitOut_Min.DecimalPlaces));
                    // then removing offset
                    temp -= iMdataClass.offset;
                    // then removing scalar
                    temp = (int)(temp / (decimal)iMdataClass.scalar);
                    if (temp > 32767) temp = 32767;
                    if (temp < -32768) temp = -32768;
                    iMdataClass.limitOutMin = (short)temp;

                    // do the same for max
                    temp = (int)(numLimitOut_Max.Value * (decimal)Math.Pow(10, numLimitOut_Max.DecimalPlaces));
                    temp -= iMdataClass.offset;
                    temp = (int)(temp / (decimal)iMdataClass.scalar);
                    if (temp > 32767) temp = 32767;
                    if (temp < -32768) temp = -32768;
                    iMdataClass.limitOutMax = (short)temp;
                }
                else
                {
                    // Unchecked limits store the full short range.
                    iMdataClass.limitOutMin = Int16.MinValue;
                    iMdataClass.limitOutMax = Int16.MaxValue;
                }
                #endregion

                #region <<< analog output setup >>>

                // Analog-output values are saved only for these three meter types; other meters
                // keep their previous values. Each value is scaled to a whole number by its
                // control's decimal places, e.g. 4.00 with two places becomes 400. A result
                // outside Int16 or UInt16 throws and ends the save.
                switch (meterType)
                {
                    case MeterType.GF40:
                    case MeterType.P2P_INPUT:
                    case MeterType.WG_REMOTE_ANALOG:
                        Int16 temp_inZero_AO = (Int16)(numInZero_AO.Value * (decimal)Math.Pow(10, numInZero_AO.DecimalPlaces));
                        Int16 temp_inFull_AO = (Int16)(numInFull_AO.Value * (decimal)Math.Pow(10, numInFull_AO.DecimalPlaces));
                        UInt16 temp_outZero_AO = (UInt16)(numOutZero_AO.Value * (decimal)Math.Pow(10, numOutZero_AO.DecimalPlaces));
                        UInt16 temp_outFull_AO = (UInt16)(numOutFull_AO.Value * (decimal)Math.Pow(10, numOutFull_AO.DecimalPlaces));
                        configDataAlt.configDataGen.inputZeroAO = temp_inZero_AO;
                        configDataAlt.configDataGen.inputFullAO = temp_inFull_AO;
                        configDataAlt.configDataGen.outputZeroAO = temp_outZero_AO;
                        configDataAlt.configDataGen.outputFullAO = temp_outFull_AO;
                        break;
                }

                #endregion
                // Reached only when every step above has succeeded.
                currentUIaltered = false;
            }
            catch (Exception) { MyMessageBox.Show("Error saving channel settings", MyMessageBox.Icons.CROSS); }
        }
        #endregion
    }
}
