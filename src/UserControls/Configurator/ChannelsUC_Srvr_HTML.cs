/*
 * Links the channel configuration control's WinForms settings to an HTML help page shown in the
 * main window's browser. Click handlers on labels and panels call SectionClick with a section and
 * a div name. SectionClick picks the help page for that section and either loads it or scrolls
 * within it, handing pending scroll targets to MainUI. The CustomiseHTML methods show or hide divs
 * in the loaded page through its ToggleDivVis script, so the help matches the meter type, scaling
 * mode, sensor range and visible panels. The methods that touch the browser reach MainUI as this
 * control's grandparent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Modbus.Device;
using WorkBench.Forms;
using WorkBench.DataClasses;
using WorkBench.HTML;

namespace WorkBench.UserControls.Configurator
{
    partial class ChannelsUC : BaseChannelClass
    {
        public void CustomiseHTML_Scaling()
        {
            // The hard cast throws InvalidCastException unless this control sits exactly two
            // levels below a MainUI.
            MainUI mainUI = (MainUI)this.Parent.Parent;
            HtmlDocument doc = mainUI.browser.Document;

            // Each ToggleDivVis call passes a div id and a bool. The two breadcrumb conditions are
            // complementary, so exactly one breadcrumb shows.
            doc.InvokeScript("ToggleDivVis", new object[] { "breadcrumb-gf40", gMeterType == MeterType.GF40 });
            doc.InvokeScript("ToggleDivVis", new object[] { "breadcrumb-zen", gMeterType != MeterType.GF40 });
                        
            // The three scaling divs follow the combo's selected index; if it matches none of
            // factoryScaleInd, customScaleInd or twoPointInd, all three stay hidden.
            doc.InvokeScript("ToggleDivVis", new object[] { "factory-default", cmbScalingOffsetMode.SelectedIndex == factoryScaleInd });
            doc.InvokeScript("ToggleDivVis", new object[] { "custom-scaling", cmbScalingOffsetMode.SelectedIndex == customScaleInd });
            doc.InvokeScript("ToggleDivVis", new object[] { "two-point", cmbScalingOffsetMode.SelectedIndex == twoPointInd });

            SensorType enumSensorType = SensorType.NULL;
            SensorRange enumSensorRange = SensorRange.NULL;
            // Only the FlowRate range shows the K-factor help and only RPM shows PPR, so any other
            // range hides both.
            GetSensorTypeAndRangeFromCurrentUI(gMeterType, ref enumSensorType, ref enumSensorRange);
            doc.InvokeScript("ToggleDivVis", new object[] { "K-factor", enumSensorRange == SensorRange.FlowRate });
            doc.InvokeScript("ToggleDivVis", new object[] { "PPR", enumSensorRange == SensorRange.RPM });
            // Decimal-place help shows only for GF40 meters and only while pnlDP_IMs is visible.
            doc.InvokeScript("ToggleDivVis", new object[] { "decimal-places", gMeterType == MeterType.GF40 && pnlDP_IMs.Visible });
        }

        /// <summary>
        /// Mirrors the current visibility of the brightness, decimal-place and auto-ranging panels
        /// into the display help page, so a hidden setting also has hidden help.
        /// </summary>
        public void CustomiseHTML_Display()
        {
            MainUI mainUI = (MainUI)this.Parent.Parent;
            HtmlDocument doc = mainUI.browser.Document;

            doc.InvokeScript("ToggleDivVis", new object[] { "brightness", pnlBrightness.Visible });
            doc.InvokeScript("ToggleDivVis", new object[] { "decimal-places", pnlDP.Visible });
            doc.InvokeScript("ToggleDivVis", new object[] { "auto-ranging", pnlAutoRanging.Visible });
        }

        /// <summary>
        /// scrollToDiv is "top" for the page start, "" for no scroll, or a div id in the help page.
        /// Example: an offset-trim click while another page is shown loads the input page and
        /// stores "offset-trim" for MainUI. The same click while already on that page calls
        /// ScrollToDivAndSelect("offset-trim") directly.
        /// </summary>
        public void SectionClick(SectionDiv sectionDiv, string scrollToDiv)
        {
            MainUI mainUI = (MainUI)this.Parent.Parent;

            string sectionUrl = "";

            switch (sectionDiv)
            {
                case SectionDiv.INPUT:
                    // Only P2P_INPUT and WG_REMOTE_ANALOG use the P2P input page; every other
                    // meter type gets the GF40 page.
                    if (gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        sectionUrl = HTMLhelper.urlInput_P2P;
                    }
                    else
                    {
                        sectionUrl = HTMLhelper.urlInput_GF40;
                    }
                    break;

                case SectionDiv.DISPLAY:
                    sectionUrl = HTMLhelper.urlDisplay;
                    break;

                case SectionDiv.SCALING_OFFSET:
                    sectionUrl = HTMLhelper.urlScaling;
                    break;

                case SectionDiv.OUTPUT:
                    sectionUrl = HTMLhelper.urlOutput;
                    break;
            }

            // Compares the browser's current address with the full target URL (directory plus
            // page). On the same page, "top" reloads the page only when it is scrolled away from
            // 0, "" does nothing, and any other name scrolls to that div.
            if (mainUI.browser.Url != new Uri(HTMLhelper.urlDir + sectionUrl))
            {
                //new section
                if (scrollToDiv != "top")
                    mainUI.postRefreshDivScroll = scrollToDiv;

                // A new page cannot be scrolled before it loads, so the target is stored in
                // postRefreshDivScroll first. "top" is not stored, and an empty target is stored
                // as "".
                mainUI.browser.Navigate(HTMLhelper.urlDir + sectionUrl);
            }
            else
            {
                //on same section
                if (scrollToDiv == "top" && mainUI.GetBrowserScrollYpos() != 0)
                    mainUI.browser.Navigate(HTMLhelper.urlDir + sectionUrl);
                else if (scrollToDiv != "")
                    ScrollToDivAndSelect(scrollToDiv);
            }

            // Repaints the control after every section click, whether or not the browser changed.
            Helper.InvalidateAndRefreshControl(this);
        }

        private void pnlDisplayHelp_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "top");
        }

        private void pnlScalingHelp_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.SCALING_OFFSET, "top");
        }

        private void pnlOutputHelp_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.OUTPUT, "top");
        }              

        #region input_clickEvents

        private void Input_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "top");
        }

        private void OffsetTrim_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "offset-trim");
        }

        private void FilterTime_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "filter-time-constant");
        }

        private void JumpRange_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "jumpRange");
        }
        #endregion

        #region scaling&offset_clickEvents

        public enum SectionDiv { INPUT, DISPLAY, SCALING_OFFSET, OUTPUT }

        private void ScalingOffset_Gen_Click(object sender, EventArgs e)
        {
            // Passes an empty div: this loads the scaling page when another page is shown, and
            // otherwise leaves the view as it is.
            SectionClick(SectionDiv.SCALING_OFFSET, "");
        }

        #endregion

        #region display_clickEvents

        private void Display_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "top");
        }

        private void DP_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "decimal-places");
        }

        private void Brightness_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "brightness");
        }

        private void pnlAutoRangingEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            // Does nothing while sensitiveApplyColor is false.
            if (sensitiveApplyColor)
            {
                SectionClick(SectionDiv.DISPLAY, "auto-ranging");
            
                // ValueChanged runs before the Tag below is flipped, so it sees the previous
                // switch state.
                ValueChanged();

                // Tag holds the switch state, with "1" shown as on. The image is chosen from the
                // old Tag before the flip: "1" loads switch_Off and becomes "0", while any other
                // value loads switch_On and becomes "1". Each toggle reads the image file from
                // disk.
                pnlAutoRangingEnabled.BackgroundImage = (pnlAutoRangingEnabled.Tag.ToString() == "1") ? Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_Off.png") : Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_On.png");
                pnlAutoRangingEnabled.Tag = (pnlAutoRangingEnabled.Tag.ToString() == "1") ? "0" : "1";
            }
        }

        private void lblAutoRangingDesc_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "auto-ranging");
        }

        #endregion

        #region output_clickEvents

        private void Output_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.OUTPUT, "top");
        }

        #endregion
        
        private void pnlLinEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            if (sensitiveApplyColor)
            {
                pnlLinEnabled.BackgroundImage = (pnlLinEnabled.Tag.ToString() == "1") ? Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_Off.png") : Image.FromFile(Statix.appDir + Statix.filePath_Gen + "switch_On.png");
                // The Tag is flipped before ValueChanged runs, so ValueChanged sees the new state.
                pnlLinEnabled.Tag = (pnlLinEnabled.Tag.ToString() == "1") ? "0" : "1";

                ValueChanged();
                SectionClick(SectionDiv.INPUT, "linearization");
            }
        }

        private void lblLinDesc_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "linearization");
        }

        private void numResetValIMs_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numResetValIMs_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnResetVal_Click(object sender, EventArgs e)
        {
            MainUI mainUI = (MainUI)this.Parent.Parent;

            string decPlaceFormat = "";
            // Builds a format with one zero per decimal place. For example, 0 places gives "0" and
            // 2 places gives "0.00", so a value of 12.5 shows as "12.50" in the prompt.
            if (numResetValIMs.DecimalPlaces == 0)
                decPlaceFormat = "0";
            else
            {
                decPlaceFormat = "0.";
                for (int x = 0; x < numResetValIMs.DecimalPlaces; x++)
                    decPlaceFormat += "0";
            }

            // Confirming only sets mainUI.resetPending_IM and writes nothing itself. Answering No
            // leaves the flag unchanged.
            if (MyMessageBox.Show("Are you sure you wish to reset the counter value to " + numResetValIMs.Value.ToString(decPlaceFormat) + "?",
                MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO) == System.Windows.Forms.DialogResult.Yes)
                mainUI.resetPending_IM = true;
        }

        #region input_clickEvents

        private void ChanName_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "channel-name");
        }

        private void EngUnitsDropdown_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "engineering-units-accs");
        }

        private void EngUnitsFlow_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "engineering-units-flow");
        }

        private void EngUnitsText_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "engineering-units");
        }

        private void DecPlace_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "decimal-places");
        }

        private void Temp_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "temp-scale");
        }

        private void chkFlowRateInput_Click(object sender, EventArgs e)
        {
            SensorType enumSensorType = SensorType.NULL;
            SensorRange enumSensorRange = SensorRange.NULL;

            GetSensorTypeAndRangeFromCurrentUI(gMeterType, ref enumSensorType, ref enumSensorRange);

            string divScrollName = "";

            // Only mA and V sensors have flow-rate help divs; other sensor types leave
            // divScrollName empty, and the click does nothing.
            if (enumSensorType == SensorType.mA)
            {
                divScrollName = "ma-flow-rate";
            }
            else if (enumSensorType == SensorType.V)
            {
                divScrollName = "v-flow-rate";
            }

            if (divScrollName != "")
            {
                SectionClick(SectionDiv.INPUT, divScrollName);
            }
        }
        #endregion

        #region dummyFunc

        private void cmbEngUnits_Current_IM_Click(object sender, EventArgs e)
        {
        }

        private void cmbEngUnits_Unit_Click(object sender, EventArgs e)
        {
        }

        private void cmbEngUnits_Rate_Click(object sender, EventArgs e)
        {
        }

        private void txtEngUnits_IM_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void cmbInputRange_Click(object sender, EventArgs e)
        {
        }              

    }
}
