/*
 * Edits a channel's linearization table, analog-output zero/full values and decimal places, and
 * mirrors the current input setup into an embedded HTML page. A decimal-point change flows through
 * DPchanged, which rescales the channel's entry in configDataAlt.listIMdata, its scale/offset and
 * zero/span points, the analog-output values and the offset trim. The shared flag
 * sensitiveApplyColor is cleared while values are rewritten in code, so the ValueChanged/KeyUp
 * handlers that call AOaltered do not flag those writes as user edits. CustomiseDepOnURL reads the
 * browser's current page name and picks which HTML customiser to run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.HTML;

namespace WorkBench.UserControls.Configurator
{
    public partial class ChannelsUC : BaseChannelClass
    {
        private void pnlEditLin_Click(object sender, EventArgs e)
        {            
            // Communications stay paused for the whole modal dialog and are resumed after it
            // closes, whether the user pressed OK or cancelled.
            ToggleCommunication(false);

            SectionClick(SectionDiv.INPUT, "linearization");
            LinTable dlgLinTable = null;
            // A result of -1 means configDataAlt holds no entry for this channel yet, so the
            // dialog is seeded from the channel number in configDataInit instead.
            int imIndex = configDataAlt.GetIMdataIndexUsingChanNum(selChNum);
            if (imIndex == -1)
            {
                int imIndex2 = configDataInit.GetIMdataIndexUsingChanNum(selChNum);
                dlgLinTable = new LinTable(configDataInit.listIMdata[imIndex2].chNum, configDataInit.configDataGen.meterType);
            }
            else
            {
                // An existing altered entry with an empty table is treated like a new channel, so
                // the dialog starts from the channel number rather than from an empty list.
                if (configDataAlt.listIMdata[imIndex].listLinTable.Count > 0)
                    dlgLinTable = new LinTable(configDataAlt.listIMdata[imIndex].listLinTable, configDataInit.configDataGen.meterType);
                else
                    dlgLinTable = new LinTable(configDataAlt.listIMdata[imIndex].chNum, configDataInit.configDataGen.meterType);
            }

            if (dlgLinTable.ShowDialog() == DialogResult.OK)
            {
                // The index returned here is used directly to pick the channel entry in
                // configDataAlt.listIMdata, so the table is written to the altered copy, never to
                // configDataInit.
                IMdataClass IM = configDataAlt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChNum)];
                IM.listLinTable.Clear();
                // The stored table is replaced rather than merged: it is cleared, then filled with
                // the first 64 entries of the dialog's linData.
                for (int i = 0; i < 64; i++)
                {
                    IM.listLinTable.Add(dlgLinTable.linData[i]);
                }
                ValueChanged();
            }
            SectionClick(SectionDiv.INPUT, "linearization");

            ToggleCommunication(true);
        }

        /// <summary>
        /// pauseComms and resumeComms are raised only when a handler is attached; with none
        /// attached, the toggle does nothing.
        /// </summary>
        private void ToggleCommunication(bool toggleOn)
        {
            if (toggleOn)
            { if (resumeComms != null) resumeComms(this, EventArgs.Empty); }
            else { if (pauseComms != null) pauseComms(this, EventArgs.Empty); }
        }

        /// <summary>
        /// All eight zero/full handlers (ValueChanged and KeyUp on each box) route to AOaltered, so
        /// a typed digit flags the change as well as a committed value.
        /// </summary>
        private void numInZero_AO_ValueChanged(object sender, EventArgs e)
        {
            AOaltered();
        }

        private void numInZero_AO_KeyUp(object sender, KeyEventArgs e)
        {
            AOaltered();
        }

        private void numInFull_AO_ValueChanged(object sender, EventArgs e)
        {
            AOaltered();
        }

        private void numInFull_AO_KeyUp(object sender, KeyEventArgs e)
        {
            AOaltered();
        }

        private void numOutZero_AO_ValueChanged(object sender, EventArgs e)
        {
            AOaltered();
        }

        private void numOutZero_AO_KeyUp(object sender, KeyEventArgs e)
        {
            AOaltered();
        }

        private void numOutFull_AO_ValueChanged(object sender, EventArgs e)
        {
            AOaltered();
        }

        private void numOutFull_AO_KeyUp(object sender, KeyEventArgs e)
        {
            AOaltered();
        }

        private void AOaltered()
        {
            // sensitiveApplyColor is false while DPchanged writes these boxes in code; that keeps
            // programmatic updates from setting analogOutputAltered.
            if (sensitiveApplyColor)
            {
                currentUIaltered = true;
                configDataAlt.configDataGen.analogOutputAltered = true;
                Gen_EnableApply();
            }
        }

        private void pbDPup_Click(object sender, EventArgs e)
        {
            // pbDP.Tag holds the current decimal places. DPChanged_GF40 runs first so the Tag and
            // arrows already show the new value before DPchanged rescales the data.
            int oldDP = Convert.ToInt32(pbDP.Tag);
            int newDP = oldDP + 1;
            DPChanged_GF40(oldDP, newDP);
            DPchanged(oldDP, newDP);
            DP_Gen_Click(sender, e);
        }

        private void pbDPdown_Click(object sender, EventArgs e)
        {
            int oldDP = Convert.ToInt32(pbDP.Tag);
            // The arrows are disabled at 0 and 3 by DPChanged_GF40, so stepping down from 0 or up
            // from 3 cannot be clicked.
            int newDP = oldDP - 1;
            DPChanged_GF40(oldDP, newDP);
            DPchanged(oldDP, newDP);
            DP_Gen_Click(sender, e);
        }

        private void cmbDP_IM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cmbDP_IM.Tag keeps the previous selection, since SelectedIndexChanged gives only the
            // new item; the item text is parsed as the new decimal places.
            int oldDP = Convert.ToInt32(cmbDP_IM.Tag);
            int newDP = Convert.ToInt32((sender as ComboBox).SelectedItem.ToString());
            if (oldDP != newDP)
            {
                cmbDP_IM.Tag = newDP;
                DPchanged(oldDP, newDP);
            }
            // ValueChanged runs even when the selection did not change the value.
            ValueChanged();
        }

        /// <summary>
        /// Updates the GF40 decimal point picture and its up/down arrows.
        /// </summary>
        private void DPChanged_GF40(int oldDP, int newDP)
        {
            // Update DP controls
            pbDP.Tag = newDP;
            // The picture name is built from the count, e.g. newDP = 2 loads "disp_Decimal2.png"
            // from the toolbox folder.
            pbDP.Image = Image.FromFile(Statix.appDir + Statix.filePath_ToolBox + "disp_Decimal" + newDP + ".png");
            // 3 is the upper limit and 0 the lower; at each end the matching arrow is greyed and
            // disabled, which keeps the up/down buttons within 0 to 3.
            if(newDP == 3)
            {
                pbDPup.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowUp_Inactive.png");
                pbDPup.Enabled = false;
            }
            else
            {
                pbDPup.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowUp.png");
                pbDPup.Enabled = true;
            }
            if (newDP == 0)
            {
                pbDPdown.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowDwn_Inactive.png");
                pbDPdown.Enabled = false;
            }
            else
            {
                pbDPdown.Image = Image.FromFile(Statix.appDir + Statix.filePath_Gen + "disp_ArrowDwn.png");
                pbDPdown.Enabled = true;
            }
        }

        /// <summary>
        /// Changing the DP will change: {numScalar, numOffset, numInZero_AO, numInFull_AO, numOutZero_AO, numOutFull_AO, numOffsetTrim, zeroPt1_In, zeroPt1_Out, spanPt2_In, spanPt2_Out}
        /// However, zero/span scaling should only be carried out for non-Factory scale/offset types.
        /// </summary>
        private void DPchanged(int oldDP, int newDP)
        {
            // When sensitiveApplyColor is already false, the method is being reached from inside
            // its own control updates, so it returns at once.
            if (!sensitiveApplyColor)
                return;
            ValueChanged();

            // Cleared for the rest of the method so that setting the numeric boxes below does not
            // count as user edits in AOaltered.
            sensitiveApplyColor = false;
            
            // Used to turn stored integers into display values at the new decimal places, e.g.
            // newDP = 2 gives 100, so 125 shows as 1.25.
            decimal scale = (decimal)Math.Pow(10, newDP);

            // The altered copy of the channel is the one that gets changed.
            int imAltIndex = GetAltIndex_AddIfItDoesntExist(selChNum);
            IMdataClass currIM = configDataAlt.listIMdata[imAltIndex];

            //
            // Scale and offset boxes
            //
            if (currIM.scaleOffsetType != ScaleOffsetType.FACTORY)
            {
                // The change in decimal places sets the rescale factor, e.g. oldDP 1 to newDP 3
                // gives 2, so values are multiplied by 100; 3 to 1 gives -2, so they are divided
                // by 100.
                int scaleDP = newDP - oldDP;

                //
                // Input range ZS & FS [1st] ->
                //     For 101.0 -> 101.00, we have to multiply zeroPt1_In and spanPt2_In by 10
                //
                int _zs = currIM.zeroPt1_In,
                    _zsr = currIM.zeroPt1_Out,
                    _fs = currIM.spanPt2_In,
                    _fsr = currIM.spanPt2_Out;
                // Only these sensor types, and pulse inputs in FreqGen range, have their zero/span
                // points rescaled; other types have only scalar and offset adjusted.
                if (currIM.sensorType == SensorType.mA
                    || currIM.sensorType == SensorType.V
                    || currIM.sensorType == SensorType.POT
                    || currIM.sensorType == SensorType.Atten
                    || (currIM.sensorType == SensorType.PULSE && currIM.sensorRange == SensorRange.FreqGen))
                {
                    //
                    // (2015-07-27) In the Scaling page, we go from Two Point -> Factory -> Zero/Span, and back to Two Point, using the previous cache values for Zero/Span
                    //     In the Channels' Edit page, we calculate the default span and always lose the cache value because we explictly go from Two Point -> Zero/Span
                    //
                    if (currIM.scaleOffsetType == ScaleOffsetType.CUSTOM_INIT)
                    {
                        // The *_INIT types first take default zero/span values and then move to a
                        // non-INIT type, so a later DP change rescales the stored points instead
                        // of reloading defaults.
                        ScalingOffsetUC.GetDefaultValues_Span(gMeterType, currIM.sensorType, currIM.sensorRange, ref _zs, ref _fs, ref _zsr, ref _fsr);
                        currIM.scaleOffsetType = ScaleOffsetType.CUSTOM_SPAN;
                    }
                    else if (currIM.scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT)
                    {
                        ScalingOffsetUC.GetDefaultValues_Span(gMeterType, currIM.sensorType, currIM.sensorRange, ref _zs, ref _fs, ref _zsr, ref _fsr);
                        currIM.scaleOffsetType = ScaleOffsetType.TWOPOINT_CUSTOM;
                    }
                    
                    // Only the output points (_zsr, _fsr) are rescaled; the input points are
                    // written back as read or as defaulted. Division truncates toward zero, e.g.
                    // 1015 with scaleDP -1 becomes 101.
                    if (scaleDP > 0) { var scale10 = (decimal)Math.Pow(10, scaleDP); _zsr = (int)(_zsr * scale10); _fsr = (int)(_fsr * scale10); }
                    else if (scaleDP < 0) { int scaleDP10 = scaleDP * -1; var scale10 = (decimal)Math.Pow(10, scaleDP10); _zsr = (int)(_zsr / scale10); _fsr = (int)(_fsr / scale10); }
                    // Written back even when scaleDP is 0, so defaults fetched for an *_INIT type
                    // still reach the channel.
                    currIM.zeroPt1_In = _zs;
                    currIM.zeroPt1_Out = _zsr;
                    currIM.spanPt2_In = _fs;
                    currIM.spanPt2_Out = _fsr;
                }

                //
                // Scalar & Offset [2nd]
                //
                if (scaleDP > 0)
                {
                    var scale10 = (decimal)Math.Pow(10, scaleDP);
                    // The scalar goes through decimal and back to float, e.g. 1.5 with scaleDP -1
                    // becomes 0.15. The integer offset truncates, e.g. 105 becomes 10.
                    currIM.scalar = (float)((decimal)currIM.scalar * scale10);
                    currIM.offset = (int)(currIM.offset * scale10);
                }
                else if (scaleDP < 0)
                {
                    int scaleDP10 = scaleDP * -1;
                    var scale10 = (decimal)Math.Pow(10, scaleDP10);
                    currIM.scalar = (float)((decimal)currIM.scalar / scale10);
                    currIM.offset = (int)(currIM.offset / scale10);
                }
                // Set whenever the type is not FACTORY, even if the scale factor turned out to be
                // 1.
                currIM.scaleOffsetConfigAltered = true;
            }

            //
            // AO Zero/Full [3rd] (nb. P2P only)
            //
            configDataAlt.configDataGen.inputZeroAO = (Int16)(numInZero_AO.Value * (decimal)Math.Pow(10, numInZero_AO.DecimalPlaces));
            // Each raw integer is read using the box's old DecimalPlaces before the box is reset
            // to newDP. For example, 12.5 at 1 place is stored as 125 and then shown as 1.25 at 2
            // places. The raw value stays the same; only where the decimal point falls changes.
            configDataAlt.configDataGen.inputFullAO = (Int16)(numInFull_AO.Value * (decimal)Math.Pow(10, numInFull_AO.DecimalPlaces));
            // Output zero/full are stored in thousandths, e.g. 4.000 becomes 4000, and do not
            // depend on the channel's decimal places.
            configDataAlt.configDataGen.outputZeroAO = (UInt16)(numOutZero_AO.Value * 1000);
            configDataAlt.configDataGen.outputFullAO = (UInt16)(numOutFull_AO.Value * 1000);
            // Only GF40 has its analog-output boxes switched to the new decimal places; other
            // meter types just keep the raw values captured above.
            if (gMeterType == MeterType.GF40)
            {
                Helper.SetupNumControlForDP(numInZero_AO, newDP, Int16.MinValue, Int16.MaxValue);
                Helper.SetupNumControlForDP(numInFull_AO, newDP, Int16.MinValue, Int16.MaxValue);

                // Dividing by scale places the decimal point for the new count, e.g. 125 / 100 =
                // 1.25 with newDP 2.
                numInZero_AO.Value = configDataAlt.configDataGen.inputZeroAO / scale;
                numInFull_AO.Value = configDataAlt.configDataGen.inputFullAO / scale;

                // The cast to decimal before dividing keeps the fraction, e.g. 4000 gives 4.000
                // rather than an integer result.
                numOutZero_AO.Value = (decimal)configDataAlt.configDataGen.outputZeroAO / 1000;
                numOutFull_AO.Value = (decimal)configDataAlt.configDataGen.outputFullAO / 1000;

                Helper.InvalidateAndRefreshControl(numInZero_AO);
                Helper.InvalidateAndRefreshControl(numInFull_AO);
                Helper.InvalidateAndRefreshControl(numOutZero_AO);
                Helper.InvalidateAndRefreshControl(numOutFull_AO);
            }

            //
            // Offset trim [4th]
            //
            currIM.offsetTrim = (Int16)(numOffsetTrim.Value * (decimal)Math.Pow(10, numOffsetTrim.DecimalPlaces));
            // The trim was captured at the box's old decimal places just before this, so
            // reconfiguring the box afterwards keeps the raw integer and only moves the decimal
            // point.
            Helper.SetupNumControlForDP(numOffsetTrim, newDP, Int16.MinValue, Int16.MaxValue);
            numOffsetTrim.Value = currIM.offsetTrim / scale;
            
            // Restored last so that later user edits count as changes again.
            sensitiveApplyColor = true;
        }
        
        public void CustomiseDepOnURL()
        {
            // Requires this control to sit two levels below a MainUI; otherwise the cast throws.
            MainUI mainUI = (MainUI)Parent.Parent;
            #region HTML Bugfix
            // No page has loaded yet (or the pane has no engine): nothing to customise.
            if (mainUI.browser.Url == null) return;
            string url = mainUI.browser.Url.ToString();
            // The page is found from the last path segment with any '#' fragment removed, e.g.
            // "a/b/page.html#x" gives "page.html". A URL ending in '/' gives an empty segment and
            // nothing is customised.
            string[] urlSegments = url.Split('/');
            string urlSegments_Last = (urlSegments.Length > 0 ? urlSegments[urlSegments.Length - 1] : "");
            if (urlSegments_Last == "") return;
            string[] urlFileSep = urlSegments_Last.Split('#');
            string urlFile = urlFileSep[0];
            #endregion
            // The GF40 and P2P input pages share one customiser; pages that match none of the
            // names are left as they are.
            if (urlFile == HTMLhelper.urlInput_GF40 || urlFile == HTMLhelper.urlInput_P2P)
            {
                CustomiseHTML_Input();
            }
            else if (urlFile == HTMLhelper.urlScaling)
            {
                CustomiseHTML_Scaling();
            }
            else if (urlFile == HTMLhelper.urlDisplay)
            {
                CustomiseHTML_Display();
            }
        }

        public void CustomiseHTML_Input()
        {
            // All page changes go through InvokeScript calls to page functions such as UpdateImage
            // and ToggleDivVis, passing element ids with an image name or a visibility flag.
            MainUI mainUI = (MainUI)Parent.Parent;

            // Three meter types share the ZEN16 image set. The button toggles below test for ZEN16
            // alone, so P2P_INPUT and WG_REMOTE_ANALOG get ZEN images but no ZEN buttons.
            bool isZen16 = (gMeterType == MeterType.ZEN16 || gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG);
            if (gMeterType == MeterType.GF40)
            {
                // Relays & AIO
                bool showTopWrng = false;
                string imgTopName = "";
                // Hardware options come from configDataInit, not from the altered data. With no
                // relays and no analog output, the plain top image is used and the top warning
                // stays hidden.
                if (configDataInit.gf40hwMods.relays == 0 && configDataInit.gf40hwMods.aoType == AOTypes.NONE)
                {
                    showTopWrng = false;
                    imgTopName = "meter-top_no-op.png";
                }
                else
                {
                    showTopWrng = true;
                    imgTopName = "meter-top.png";
                }

                // Power supply
                bool pow_isLV = (configDataInit.gf40hwMods.powSuppType == PowSuppType.LV);
                // The power image follows the supply type: LV gives "pwr_lv.png", anything else
                // "pwr_hv.png".
                mainUI.browser.Document.InvokeScript("UpdateImage", new object[] { "pwr", pow_isLV ? "pwr_lv.png" : "pwr_hv.png" });
                
                mainUI.browser.Document.InvokeScript("UpdateImage", new object[] { "meter-top", imgTopName });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "wrng-top", showTopWrng });
            }

            SensorType sensorType = SensorType.NULL;
            SensorRange sensorRange = SensorRange.NULL;
            // Sensor type and range are read from the current UI controls, so the page matches
            // unapplied selections too.
            GetSensorTypeAndRangeFromCurrentUI(gMeterType, ref sensorType, ref sensorRange);

            string unsuppInputUI = "";
            // On success, unsuppInputUI is filled with an input id that is used below both as an
            // image name and as the panel id to show. On failure, only the GF40 hardware images
            // above are set.
            if (HTMLhelper.GetInputIdFromSensorInfo(sensorType, sensorRange, WiringTypes.NULL, ref unsuppInputUI))
            {
                //
                // ZEN16 NOTE: Contrast ratio on background picture is NOT accurate because background colors are semi-transparent (so low contrast and therefore NOT readable).
                //             In the ZEN16, they are IDENTICAL sensor types/ranges and so therefore unnecessary; hence, shows the panelWarng.
                //
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "zen-wrng", (gMeterType == MeterType.ZEN16) });
                #region UI setup: Input Top, input cemented image, buttons
                if (gMeterType == MeterType.GF40)
                {
                    string imageName = "";
                    // The three pot modes have their own images; every other range uses the input
                    // id as the file name.
                    if (sensorRange == SensorRange.POT_MODE_1) imageName = "input_Pot_4-20kohm";
                    else if (sensorRange == SensorRange.POT_MODE_2) imageName = "input_Pot_1-4kohm";
                    else if (sensorRange == SensorRange.POT_MODE_3) imageName = "input_Pot_0-1kohm";
                    else imageName = unsuppInputUI;

                    mainUI.browser.Document.InvokeScript("UpdateImage", new object[] { "input", imageName + ".png" } );
                }
                else if (isZen16)
                {
                    string imageName = "";
                    // Order matters: any PULSE type takes the NPN image before range checks.
                    // Unmatched ranges get a "zen-" prefix on the input id.
                    if (sensorType == SensorType.PULSE) imageName = "zen-input_NPN.png";
                    else if (sensorRange == SensorRange.POT_0to1) imageName = "zen-input_Pot_lessThan2kohm.png";
                    else if (sensorRange == SensorRange.POT_0to18) imageName = "zen-input_Pot_greaterThan2kohm.png";
                    else if (sensorRange == SensorRange.Current_010_100 ||
                             sensorRange == SensorRange.Current_010_150 ||
                             sensorRange == SensorRange.Current_010_200) imageName = "zen-input_ACCS_V_0to10.png";
                    else if (sensorRange == SensorRange.Current_420_100 ||
                             sensorRange == SensorRange.Current_420_150 ||
                             sensorRange == SensorRange.Current_420_200) imageName = "zen-input_ACCS_mA_4to20.png";
                    else imageName = "zen-"+unsuppInputUI+".png";

                    mainUI.browser.Document.InvokeScript("UpdateImage", new object[] { "input", imageName });
                }
                // Each toggle passes true or false, so buttons left over from an earlier sensor
                // choice are hidden, not just new ones shown.
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_mA_4-20_DC", (gMeterType == MeterType.GF40 && sensorType == SensorType.mA) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_V_0to10_DC", (gMeterType == MeterType.GF40 && sensorRange == SensorRange.V_0to10) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_V_neg10to10_DC", (gMeterType == MeterType.GF40 && sensorRange == SensorRange.V_neg10to10_DC) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_FreqGen", (gMeterType == MeterType.GF40 && sensorRange == SensorRange.FreqGen) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_FlowRate", (gMeterType == MeterType.GF40 && sensorRange == SensorRange.FlowRate) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_RPM", (gMeterType == MeterType.GF40 && sensorRange == SensorRange.RPM) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "channel-name", (gMeterType == MeterType.ZEN16) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_mA_4-20_DC_Zen", (gMeterType == MeterType.ZEN16 && sensorType == SensorType.mA) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_V_0to10_DC_Zen", (gMeterType == MeterType.ZEN16 && sensorRange == SensorRange.V_0to10) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_V_neg10to10_DC_Zen", (gMeterType == MeterType.ZEN16 && sensorRange == SensorRange.V_neg10to10_DC) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_DigiPulseGen_Zen", (gMeterType == MeterType.ZEN16 &&
                                                                                                            (sensorRange == SensorRange.CountFast ||
                                                                                                             sensorRange == SensorRange.CountDebounced ||
                                                                                                             sensorRange == SensorRange.FlowCount ||
                                                                                                             sensorRange == SensorRange.FreqGen)
                                                                                                            ) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_FlowRate_Zen", (gMeterType == MeterType.ZEN16 && sensorRange == SensorRange.FlowRate) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "btn_RPM_Zen", (gMeterType == MeterType.ZEN16 && sensorRange == SensorRange.RPM) });
                // At most one page handler runs, picked by the first matching case, with 0 and a
                // ZEN16 flag as its arguments; if no case matches, none runs.
                if (gMeterType == MeterType.GF40 || gMeterType == MeterType.ZEN16)
                {
                    if (sensorType == SensorType.mA)            mainUI.browser.Document.InvokeScript("mA_4to20_Click", new object[] { 0, (gMeterType == MeterType.ZEN16) });
                    else if (sensorRange == SensorRange.V_0to10)    mainUI.browser.Document.InvokeScript("V_0to10_Click", new object[] { 0, (gMeterType == MeterType.ZEN16) });
                    else if (sensorRange == SensorRange.V_neg10to10_DC)  mainUI.browser.Document.InvokeScript("V_neg10to10_Click", new object[] { 0, (gMeterType == MeterType.ZEN16) });
                    else if (sensorRange == SensorRange.FreqGen)    mainUI.browser.Document.InvokeScript("FreqGen_Click", new object[] { 0, (gMeterType == MeterType.ZEN16) });
                    else if (sensorRange == SensorRange.FlowRate)   mainUI.browser.Document.InvokeScript("FlowRate_Click", new object[] { 0, (gMeterType == MeterType.ZEN16) });
                    else if (sensorRange == SensorRange.RPM)        mainUI.browser.Document.InvokeScript("RPM_Click", new object[] { 0, (gMeterType == MeterType.ZEN16) });
                }
                #endregion

                #region UI setup: Turn on/off input panels'
                // Each known input panel is shown only when its id equals unsuppInputUI; all
                // others are hidden.
                for (int i = 0; i < inputIDs.Length; i++)
                    mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { inputIDs[i], (unsuppInputUI == inputIDs[i]) });
                // The HTML sections copy the WinForms panels' Visible state. For a WinForms
                // control this is false whenever any parent is hidden.
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "engineering-units", pnlEngUnits_IM.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "engineering-units-accs", pnlEngUnits_Current_IM.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "engineering-units-flow", pnlEngUnits_FlowRate.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "input_K-factor", (sensorRange == SensorRange.FlowRate) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "input_PPR", (sensorRange == SensorRange.RPM) });
                #endregion

                #region UI setup: Turn on/off options' panels
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "jumpRange", pnlJumpRange_IM.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "offset-trim", pnlOffsetTrim_IM.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "filter-time-constant", pnlFilterTime_IM.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "linearization", pnlLin.Visible });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "temp-scale", pnlTempScale.Visible });

                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "sensor-type-tc", (sensorType == SensorType.TC) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "sensor-type-rtd", (sensorType == SensorType.RTD) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "sensor-type-ntc", (sensorType == SensorType.NTC) });
                // One flow-rate panel is split into two HTML sections, picked by whether the
                // sensor is mA or V.
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "ma-flow-rate", pnlFlowRateInput.Visible && (sensorType == SensorType.mA) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "v-flow-rate", pnlFlowRateInput.Visible && (sensorType == SensorType.V) });
                mainUI.browser.Document.InvokeScript("ToggleDivVis", new object[] { "decimal-places", pnlDP_IMs.Visible });
                #endregion
            }
            
            t = ""; // Fixes stale presence of text in the text box
        }
    }
}
