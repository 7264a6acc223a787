/*
 * Builds a configuration certificate as an HTML page and returns it in pieces, as arrays of markup
 * lines that the caller joins in sequence. GetHTML_IntroAndCertDets opens the document, head, logo
 * and container div. The sales, meter configuration and wiring methods add tables and a wiring
 * diagram, and GetHTML_RetransAndSetpoints closes the last table, the container, body and html, so
 * the page is well formed only when the five public results are joined in that order. Device
 * values stored as scaled integers become decimals by dividing by 10 to the power of a
 * decimal-place count. The stylesheet, logo and wiring images are file paths under
 * Statix.appDataDir with backslashes turned into forward slashes, and the private helpers supply
 * row blocks and label text without sharing any state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WorkBench.DataClasses;
using WorkBench.HTML;

namespace WorkBench {
    /// <summary>
    /// All members are static and read only their arguments and Statix.appDataDir; every value is
    /// concatenated into the markup in its default string form, as given.
    /// </summary>
    class Config_Cert {
        /// <summary>
        /// The returned lines open html, body and the container div without closing them, and
        /// GetHTML_RetransAndSetpoints emits the matching closing tags. The certificate date is
        /// written with DateTime.ToString(), so its format follows the current culture.
        /// </summary>
        public static string[] GetHTML_IntroAndCertDets(string logo, DateTime dtDate, string model, string powerSup, string relayOut, string serial, string softVers) {
            string[] part1 = new string[] {
                "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">",
                "<html xmlns=\"http://www.w3.org/1999/xhtml\" >",
                "<head>",
                "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />",
                "<link href=\"" + Statix.appDataDir.Replace('\\', '/') + "config-cert/scripts/config-cert.css\" rel=\"stylesheet\" type=\"text/css\" />",
                "</head>",
                "<body>",
                "<div id=\"logo\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/branding/" + logo + "')\"></div>",
                "<div id=\"container\">",
                "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">",
                "<tr>",
                "<br/>",
                "<td colspan=\"2\" class=\"nopadding\"><h1>Configuration Certificate</h1></td>",
                "</tr>",
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h2>Certificate Details</h2></td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Certificate Date</th>",
                "<td>" + dtDate.ToString() + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Model</th>",
                "<td>" + model + "</td>",
                "</tr>",
                "<tr>",
                "<td>&nbsp;</td>",
                "<td>" + powerSup + "</td>",
                "</tr>"
            };

            // part2 goes between the power row and the serial number only when relayOut is not the
            // empty string. A null relayOut is not equal to "", so it still adds the row, with an
            // empty cell, because string concatenation treats null as empty.
            string[] part2 = new string[] {
                "<tr>",
                "<td>&nbsp;</td>",
                "<td>" + relayOut + "</td>",
                "</tr>"
            };

            // part3 closes the details table but not the container div, which stays open for the
            // sections that follow.
            string[] part3 = new string[] {
                "<tr>",
                "<th scope=\"row\">Serial Number</th>",
                "<td>" + serial + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Firmware Version</th>",
                "<td>" + softVers + "</td>",
                "</tr>",
                "</table>"
            };

            // The parts are gathered in order into a list and then copied into an array of exactly
            // the gathered length.
            List<string> arrngStrngs = new List<string>();

            foreach (string s in part1)
                arrngStrngs.Add(s);

            if (relayOut != "") {
                foreach (string s in part2)
                    arrngStrngs.Add(s);
            }

            foreach (string s in part3)
                arrngStrngs.Add(s);

            string[] final = new string[arrngStrngs.Count];
            for (int i = 0; i < arrngStrngs.Count; i++)
                final[i] = arrngStrngs[i];

            return final;
        }

        /// <summary>
        /// Returns a complete table with a row label column, a Distributor column and a Customer
        /// column. Each argument fills one cell and the table is closed before returning, so null
        /// or empty arguments simply give empty cells.
        /// </summary>
        public static string[] GetHTML_SalesDetails(string distName, string distNum, string salesPers, string distInv, string custName,
                                                    string custNum, string custContactPers, string custPO) {
            return new string[] {
                "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">",
                "<tr>",
                "<td colspan=\"4\" class=\"nopadding\"><h2>Sale Details</h2></td>",
                "</tr>",
                "<tr>",
                "<th>&nbsp;</th>",
                "<td class=\"subhead\">Distributor</td>",
                "<td class=\"col3 subhead\">Customer</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Company Name</th>",
                "<td>" + distName + "</td>",
                "<td class=\"col3\">" + custName + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Phone</th>",
                "<td>" + distNum + "</td>",
                "<td class=\"col3\">" + custNum + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Contact Person</th>",
                "<td>" + salesPers + "</td>",
                "<td class=\"col3\">" + custContactPers + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Purchase Ref</th>",
                "<td>" + distInv + "</td>",
                "<td class=\"col3\">" + custPO + "</td>",
                "</tr>",
                "</table>"
            };
        }

        /// <summary>
        /// Builds the Meter Configuration table for one input; each optional row appears only for
        /// the sensor types it applies to. The scaling rows and a Wiring heading follow, and the
        /// table closes there so that GetHTML_Wiring's diagram comes right after the heading.
        /// </summary>
        public static string[] GetHTML_MeterConfig(IMdataClass imData) {
            string inputTypeStr = GetInputTypeString(imData);

            List<string> arrngStrngs = new List<string>() {
                        "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">",
                        "<tr>",
                        "<td colspan=\"2\" class=\"nopadding\"><h2>Meter Configuration</h2></td>",
                        "</tr>",
                        "<tr>",
                        "<td colspan=\"2\" class=\"nopadding\"><h3>Inputs</h3></td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Input Type</th>",
                        "<td>" + inputTypeStr + "</td>",
                        "</tr>"
            };

            // The temperature scale row appears only for thermocouple, RTD and NTC inputs; it
            // shows the &deg; entity followed by C when tempScaleIsCelcius is true and F
            // otherwise.
            if (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.RTD || imData.sensorType == SensorType.NTC) {
                string tempScale = "&deg;";
                if (imData.tempScaleIsCelcius)
                    tempScale += "C";
                else
                    tempScale += "F";

                arrngStrngs.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Temperature Scale</th>",
                        "<td>" + tempScale + "</td>",
                        "</tr>"
                });
            }

            // offsetTrim is an integer in display units, and dividing by 10^decimalPlaces gives
            // the shown value: offsetTrim 15 with decimalPlaces 1 is 15 / 10 = 1.5. Current,
            // attenuator and pulse inputs get no offset row.
            if (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.RTD || imData.sensorType == SensorType.NTC ||
                imData.sensorType == SensorType.mA || imData.sensorType == SensorType.V || imData.sensorType == SensorType.POT) {

                decimal factor = (decimal)Math.Pow(10, imData.decimalPlaces);
                decimal offsetTrim = (decimal)imData.offsetTrim / factor;
                arrngStrngs.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Offset Trim</th>",
                        "<td>" + offsetTrim + "</td>",
                        "</tr>"
                });
            }

            // Filter Time applies to the offset-trim types plus PULSE.
            if (imData.sensorType == SensorType.TC || imData.sensorType == SensorType.RTD || imData.sensorType == SensorType.NTC ||
                imData.sensorType == SensorType.mA     || imData.sensorType == SensorType.V || imData.sensorType == SensorType.PULSE ||
                imData.sensorType == SensorType.POT) {

                    // Only exactly 1 takes the singular, so 0 or 2 reads "seconds".
                    string plural = imData.filterTime == 1 ? "second" : "seconds";
                    arrngStrngs.AddRange(new string[] {
                            "<tr>",
                            "<th scope=\"row\">Filter Time</th>",
                            "<td>" + imData.filterTime + " " + plural + "</td>",
                            "</tr>"
                    });
            }

            // The Linearization row appears for mA and V inputs except the mV_0to200 range, and
            // shows only whether linTableActive is set.
            if ((imData.sensorType == SensorType.mA || imData.sensorType == SensorType.V) && imData.sensorRange != SensorRange.mV_0to200) {
                string linTable = imData.linTableActive ? "Enabled" : "Disabled";
                arrngStrngs.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Linearization</th>",
                        "<td>" + linTable + "</td>",
                        "</tr>"
                });
            }

            // The jump range comes from the 100, 150 or 200 A variant of the range, whether the
            // sensor outputs 0-10 V or 4-20 mA; any other range leaves the cell empty.
            if (imData.sensorType == SensorType.Current) {
                string jumpRange = "";

                if (imData.sensorRange == SensorRange.Current_010_100 || imData.sensorRange == SensorRange.Current_420_100)
                    jumpRange = "None (0-100A)";
                else if (imData.sensorRange == SensorRange.Current_010_150 || imData.sensorRange == SensorRange.Current_420_150)
                    jumpRange = "Mid (0-150A)";
                else if (imData.sensorRange == SensorRange.Current_010_200 || imData.sensorRange == SensorRange.Current_420_200)
                    jumpRange = "High (0-200A)";

                arrngStrngs.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Jump Range</th>",
                        "<td>" + jumpRange + "</td>",
                        "</tr>"
                });
            }

            // GetDisplayScaling assigns an empty array before anything else, so when it returns
            // false, or the scale type is NULL, no scaling rows are added.
            string[] dispScaling = new string[] { };
            GetDisplayScaling(imData, out dispScaling);
            arrngStrngs.AddRange(dispScaling);

            // The Wiring heading is the last row of this table; the diagram markup from
            // GetHTML_Wiring follows it.
            arrngStrngs.AddRange(new string[] {
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h3>Wiring</h3></td>",
                "</tr>",
                "</table>"
            });

            // The list is copied into an array of its exact length for the return value.
            string[] final = new string[arrngStrngs.Count];
            for (int i = 0; i < arrngStrngs.Count; i++) {
                final[i] = arrngStrngs[i];
            }

            return final;
        }

        /// <summary>
        /// Returns the wiring diagram as nested divs whose background images are files under
        /// config-cert/wiring. The images are chosen from the power supply type, the fitted outputs
        /// and the input's sensorType and sensorRange; no other imData field is read.
        /// </summary>
        public static string[] GetHTML_Wiring(IMdataClass imData, WiringTypes wiringType, GF40_HardwareModules gf40_hwMods) {
            string topRowVis = "";
            string topFileName = "";

            // LV power supplies use pwr_lv.png, and every other PowSuppType uses pwr_hv.png.
            string powSuppWirImgFile = gf40_hwMods.powSuppType == PowSuppType.LV ? "pwr_lv.png" : "pwr_hv.png";

            // With no relays and no analog output, the top terminal row gets the class "hidden"
            // and the meter-top image without outputs is used. Otherwise the class is empty and
            // meter-top.png is shown. The sp and ao divs are emitted in both cases; only the class
            // differs.
            if (gf40_hwMods.relays == 0 && gf40_hwMods.aoType == AOTypes.NONE) {
                topRowVis = "hidden";
                topFileName = "meter-top_no-op.png";
            } else {
                topRowVis = "";
                topFileName = "meter-top.png";
            }

            string inputWirImgFile = "";
            // Only when the helper returns true may the name it wrote be replaced below, and only
            // then is ".png" appended. When it returns false, inputWirImgFile is used as it
            // stands.
            if (HTMLhelper.GetInputIdFromSensorInfo(imData.sensorType, imData.sensorRange, wiringType, ref inputWirImgFile)) {
                // Frequency, flow rate and RPM pulse inputs build their own name from the range
                // and the wiring type. For example, FlowRate with WiringTypes.PNP gives
                // input_FlowRate_PNP.png.
                if (imData.sensorType == SensorType.PULSE &&
                   (imData.sensorRange == SensorRange.FreqGen || imData.sensorRange == SensorRange.FlowRate || imData.sensorRange == SensorRange.RPM)) {
                    inputWirImgFile = "input_";
                    if (imData.sensorRange == SensorRange.FreqGen)
                        inputWirImgFile += "FreqGen";
                    else if (imData.sensorRange == SensorRange.FlowRate)
                        inputWirImgFile += "FlowRate";
                    else if (imData.sensorRange == SensorRange.RPM)
                        inputWirImgFile += "RPM";

                    switch (wiringType) {
                        case WiringTypes.NPN:
                            inputWirImgFile += "_NPN";
                            break;
                        case WiringTypes.PNP:
                            inputWirImgFile += "_PNP";
                            break;
                        case WiringTypes.NPN_EXC:
                            inputWirImgFile += "_NPNwithEXC";
                            break;
                        // Any wiring type other than the three listed falls back to the NPN image
                        // name.
                        default:
                            inputWirImgFile += "_NPN";
                            break;
                    }
                } else if (imData.sensorRange == SensorRange.POT_MODE_1)
                    inputWirImgFile = "input_Pot_4-20kohm";
                else if (imData.sensorRange == SensorRange.POT_MODE_2)
                    inputWirImgFile = "input_Pot_1-4kohm";
                else if (imData.sensorRange == SensorRange.POT_MODE_3)
                    inputWirImgFile = "input_Pot_0-1kohm";

                // The extension is added here on the success path, including to a name the helper
                // produced unchanged.
                inputWirImgFile += ".png";
            }

            // The setpoint and analog output images are fixed files, so sp_2_reset.png is shown
            // whatever the relay count. The comments on the closing tags mark which opener each
            // one matches.
            return new string[] {
                        "<div id=\"outline-wrng\">",
                        "<div id=\"gf40\" class=\"\">",

                        "<div id=\"wrng-top\" class=\"" + topRowVis + "\">",
                        "<div id=\"sp\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/sp_2_reset.png')\"></div>",
                        "<div id=\"ao\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/ao.png')\"></div>",
                        "</div>",

                        "<div id=\"meter-top\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/" + topFileName + "')\"></div>",

                        "<div id=\"wrng-btm\">",
                        "<div id=\"input\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/" + inputWirImgFile + "')\"></div>",
                        "<div id=\"pwr\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/" + powSuppWirImgFile + "')\"></div>",

                        "<div id=\"meter-btm\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/meter-btm.png')\"></div>",
                        "</div>", // end id=wrng-btm

                        "</div>", // end id=gf40

                        "</div>", // end id=outline-wrng
            };
        }

        /// <summary>
        /// Emits the retransmission and setpoint rows in one table, then closes the table, the
        /// container div, body and html opened by GetHTML_IntroAndCertDets. listIMdata must hold at
        /// least one entry, and listSPdata must too when relays are fitted. The first input's
        /// decimal places scale every value here.
        /// </summary>
        public static string[] GetHTML_RetransAndSetpoints(ConfigDataContainer configData) {

            // factor and valString both follow the first input's decimal places. For 2 places,
            // factor is 100 and valString is "0.00", so inputZeroAO 12345 prints as 123.45.
            decimal factor = (decimal)Math.Pow(10, configData.listIMdata[0].decimalPlaces);

            // The format is "0" for zero places, otherwise "0." followed by one zero per place.
            // Scaling values therefore always show exactly that many decimals, whereas the plain
            // decimal divisions elsewhere print whatever scale the division yields.
            string valString = "0";
            if (configData.listIMdata[0].decimalPlaces > 0)
                valString += ".";
            for (int i = 0; i < configData.listIMdata[0].decimalPlaces; i++)
                valString += "0";

            // The output ends are divided by 1000 for the mA figure, so 4000 prints as "4mA
            // output". Both strings are built even when no 4-20 mA output is fitted, but they are
            // used only in the block below.
            string retransScaleLow = "Display value of " + ((decimal)configData.configDataGen.inputZeroAO / factor).ToString(valString) + " = " + (decimal)configData.configDataGen.outputZeroAO / 1000 + "mA output";
            string retransScaleHigh = "Display value of " + ((decimal)configData.configDataGen.inputFullAO / factor).ToString(valString) + " = " + (decimal)configData.configDataGen.outputFullAO / 1000 + "mA output";

            List<string> arrngStrngs = new List<string>() { "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">" };

            // Retransmission rows appear only for the 4-20 mA analog output type; any other AO
            // type adds nothing.
            if (configData.gf40hwMods.aoType == AOTypes.FOUR_TO_20_mA) {

                arrngStrngs.AddRange(new string[] {
                        "<tr>",
                        "<td colspan=\"2\" class=\"nopadding\"><h3>Retransmission</h3></td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Retransmission Scaling Low</th>",
                        "<td>" + retransScaleLow + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Retransmission Scaling High</th>",
                        "<td>" + retransScaleHigh + "</td>",
                        "</tr>"
                });
            }

            // Setpoint rows need at least one relay, and the first setpoint alone decides which
            // layout is used.
            if (configData.gf40hwMods.relays > 0) {

                SPdataClass spData = configData.listSPdata[0];

                // When the first setpoint is a control setpoint with a pump alternation or
                // heat/cool function, setpoints 1 and 2 are rendered as one combined block.
                // listSPdata must then hold at least two entries, and entries after the second are
                // not rendered on this path.
                if (spData.spMode == SPmode.CONTROL &&
                    (spData.spControlFunc == SPcontrolFunction.PUMP_ALT_FILL || spData.spControlFunc == SPcontrolFunction.PUMP_ALT_DRAIN ||
                     spData.spControlFunc == SPcontrolFunction.PUMP_ALT_BACKUP_FILL || spData.spControlFunc == SPcontrolFunction.PUMP_ALT_BACKUP_DRAIN ||
                     spData.spControlFunc == SPcontrolFunction.HEAT_COOL)) {

                    arrngStrngs.AddRange(GetHTMLforSetpoint_DualModes(configData.listSPdata, configData.listIMdata[0].decimalPlaces));
                } else {
                    // Otherwise each setpoint gets its own block in list order, however many
                    // relays are fitted.
                    for (int i = 0; i < configData.listSPdata.Count; i++)
                        arrngStrngs.AddRange(GetHTMLforSetpoint(configData.listSPdata[i], configData.listIMdata[0].decimalPlaces));
                } // end else
            } // end if relays

            // These are the closing tags for the table opened above and for the container, body
            // and html opened by GetHTML_IntroAndCertDets.
            arrngStrngs.AddRange(new string[] {
                "</table>",
            "</div>",
            "</body>",
            "</html>"});

            string[] final = new string[arrngStrngs.Count];
            for (int i = 0; i < arrngStrngs.Count; i++)
                final[i] = arrngStrngs[i];

            return final;
        }

        /// <summary>
        /// Maps sensor type and range to a readable input description. Types with a prefix keep it
        /// even when the range matches no case, so an unlisted RTD range yields "RTD, ". The mA, V,
        /// PULSE and Current types return "" for an unlisted range, and so does an unlisted sensor
        /// type.
        /// </summary>
        private static string GetInputTypeString(WorkBench.DataClasses.IMdataClass imData) {
            string inputTypeStr = "";

            switch (imData.sensorType) {
                case SensorType.TC:

                    // Thermocouple ranges print their enum member name between the prefix and "
                    // type".
                    inputTypeStr = "Thermocouple, " + imData.sensorRange.ToString() + " type";
                    break;

                case SensorType.RTD:

                    inputTypeStr = "RTD, ";

                    switch (imData.sensorRange) {
                        // The 1dp and 2dp variants differ only in the resolution text.
                        case SensorRange.PT100_1dp:
                            inputTypeStr += "PT100 (0.1 resolution)";
                            break;
                        case SensorRange.PT100_2dp:
                            inputTypeStr += "PT100 (0.01 resolution)";
                            break;
                        case SensorRange.PT1000_1dp:
                            inputTypeStr += "PT1000 (0.1 resolution)";
                            break;
                        case SensorRange.PT1000_2dp:
                            inputTypeStr += "PT1000 (0.01 resolution)";
                            break;
                    }

                    break;

                case SensorType.NTC:

                    inputTypeStr = "NTC, ";

                    switch (imData.sensorRange) {
                        case SensorRange.NTC_1:
                            inputTypeStr += "10K (Beta 3984)";
                            break;
                        case SensorRange.NTC_2:
                            inputTypeStr += "10K (Beta 3435)";
                            break;
                    }

                    break;

                case SensorType.mA:

                    switch (imData.sensorRange) {

                        case SensorRange.mA_0to20:
                            inputTypeStr = "0-20 mA";
                            break;
                        case SensorRange.mA_4to20:
                            inputTypeStr = "4-20 mA";
                            break;
                        case SensorRange.mA_0to20_flowRate:
                            inputTypeStr = "0-20 mA (Flow Rate)";
                            break;
                        case SensorRange.mA_4to20_flowRate:
                            inputTypeStr = "4-20 mA (Flow Rate)";
                            break;
                    }

                    break;

                case SensorType.V:

                    switch (imData.sensorRange) {

                        // mV_0to200 is also the range that GetHTML_MeterConfig leaves out of the
                        // Linearization row.
                        case SensorRange.mV_0to200:
                            inputTypeStr = "+/- 200mV DC";
                            break;
                        case SensorRange.V_0to1:
                            inputTypeStr = "-200mV DC to 1V DC";
                            break;
                        case SensorRange.V_0to10:
                            inputTypeStr = "0-10V DC";
                            break;
                        case SensorRange.V_0to10_flowRate:
                            inputTypeStr = "0-10V DC (Flow Rate)";
                            break;
                        case SensorRange.V_0to18:
                            inputTypeStr = "0-18V DC";
                            break;
                        case SensorRange.V_300_AC:
                            inputTypeStr = "0-300V AC";
                            break;
                        case SensorRange.V_300_DC:
                            inputTypeStr = "0-300V DC";
                            break;
                        case SensorRange.V_neg10to10_DC:
                            inputTypeStr = "+/- 10V DC";
                            break;
                        case SensorRange.V_neg10to30_DC:
                            inputTypeStr = "-10 to 30V DC";
                            break;
                    }

                    break;

                case SensorType.PULSE:

                    switch (imData.sensorRange) {

                        // FreqGen, FlowRate and RPM are also the pulse ranges whose wiring image
                        // name GetHTML_Wiring builds itself.
                        case SensorRange.CountDebounced:
                            inputTypeStr = "Debounced Counter";
                            break;
                        case SensorRange.CountFast:
                            inputTypeStr = "Fast Counter";
                            break;
                        case SensorRange.FreqGen:
                            inputTypeStr = "General Frequency";
                            break;
                        case SensorRange.FlowCount:
                            inputTypeStr = "Flow Count";
                            break;
                        case SensorRange.FlowRate:
                            inputTypeStr = "Flow Rate";
                            break;
                        case SensorRange.RPM:
                            inputTypeStr = "RPM";
                            break;
                    }

                    break;

                case SensorType.Current:

                    switch (imData.sensorRange) {

                        // All three 0-10 V current ranges share one label; the 100/150/200
                        // distinction appears separately as the Jump Range row.
                        case SensorRange.Current_010_100:
                        case SensorRange.Current_010_150:
                        case SensorRange.Current_010_200:
                            inputTypeStr = "Current Sensor, 0-10 V Output";
                            break;

                        case SensorRange.Current_420_100:
                        case SensorRange.Current_420_150:
                        case SensorRange.Current_420_200:
                            inputTypeStr = "Current Sensor, 4-20 mA Output";
                            break;
                    }

                    break;

                case SensorType.Atten:

                    inputTypeStr = "Attenuator";
                    break;

                case SensorType.POT:

                    inputTypeStr = "Potentiometer, ";

                    switch (imData.sensorRange) {

                        // POT_0to1 and POT_0to18 add nothing, leaving "Potentiometer, " with its
                        // trailing comma.
                        case SensorRange.POT_0to1:
                            break;

                        case SensorRange.POT_0to18:
                            break;

                        case SensorRange.POT_MODE_1:
                            inputTypeStr += "4-20kOhms";
                            break;

                        case SensorRange.POT_MODE_2:
                            inputTypeStr += "1-4kOhm";
                            break;

                        case SensorRange.POT_MODE_3:
                            inputTypeStr += "<1kOhm";
                            break;
                    }

                    break;
            }

            return inputTypeStr;
        }

        /// <summary>
        /// Produces the Input Scaling rows for GetHTML_MeterConfig through the out array, which
        /// starts empty. A NULL scale type therefore yields no rows. It returns false only in the
        /// two-point case, when the input decimal places cannot be obtained.
        /// </summary>
        private static bool GetDisplayScaling(IMdataClass imData, out string[] dispScal) {

            ScaleOffsetType scaleOffsType = imData.scaleOffsetType;
            dispScal = new string[0];

            // DEFAULT and CUSTOM_INIT are both reported as the unscaled 1:1 mapping.
            if (scaleOffsType == ScaleOffsetType.DEFAULT || scaleOffsType == ScaleOffsetType.CUSTOM_INIT) {
                dispScal = new string[] {
                        "<tr>",
                        "<th scope=\"row\">Input Scaling</th>",
                        "<td>Default (1:1)</td>",
                        "</tr>"
                };

            } else if (scaleOffsType != ScaleOffsetType.NULL) {

                // Counter ranges print scalar and offset as stored, with no decimal-place scaling.
                if (imData.sensorRange == SensorRange.CountFast || imData.sensorRange == SensorRange.CountDebounced) {
                    dispScal = new string[] {
                            "<tr>",
                            "<th scope=\"row\">Input Scaling</th>",
                            "<td>" + "Scalar: " + imData.scalar + ", Offset: " + imData.offset + "</td>",
                            "</tr>"
                    };

                } else if (imData.sensorRange == SensorRange.FlowCount) {
                    // FlowCount, FlowRate and RPM all print the same field,
                    // flowCountRate_Kfactor_RPM, under different labels.
                    dispScal = new string[] {
                            "<tr>",
                            "<th scope=\"row\">Input Scaling</th>",
                            "<td>K-Factor: " + imData.flowCountRate_Kfactor_RPM + "</td>",
                            "</tr>"
                    };

                } else if (imData.sensorRange == SensorRange.FlowRate) {
                    string flowRateStr = "";
                    // The units text is filled by ref starting from an empty string, and whatever
                    // the call leaves in flowRateStr is printed.
                    imData.GetFlowRate_outputUnitsString(ref flowRateStr);

                    dispScal = new string[] {
                            "<tr>",
                            "<th scope=\"row\">Input Scaling</th>",
                            "<td>K-Factor: " + imData.flowCountRate_Kfactor_RPM + ", Output Units: " + flowRateStr + "</td>",
                            "</tr>"
                    };
                } else if (imData.sensorRange == SensorRange.RPM) {
                    dispScal = new string[] {
                            "<tr>",
                            "<th scope=\"row\">Input Scaling</th>",
                            "<td>Pulses Per Revolution: " + imData.flowCountRate_Kfactor_RPM + "</td>",
                            "</tr>"
                    };

                } else {

                    // For two-point scaling, input points use the decimal places from
                    // GetScalingDPinputFromSensorConfig and output points use the display decimal
                    // places. For example, dpIn 3 with zeroPt1_In 4000 gives 4, and decimalPlaces
                    // 1 with spanPt2_Out 1000 gives 100.
                    int dpIn = 0;
                    if (!imData.GetScalingDPinputFromSensorConfig(ref dpIn))
                        return false;

                    decimal factorIn = (decimal)Math.Pow(10, dpIn);
                    decimal factorOut = (decimal)Math.Pow(10, imData.decimalPlaces);

                    decimal zeroPtIn = (decimal)imData.zeroPt1_In / factorIn;
                    decimal spanPtIn = (decimal)imData.spanPt2_In / factorIn;
                    decimal zeroPtOut = (decimal)imData.zeroPt1_Out / factorOut;
                    decimal spanPtOut = (decimal)imData.spanPt2_Out / factorOut;

                    dispScal = new string[] {
                            "<tr>",
                            "<th scope=\"row\">Input Scaling Low</th>",
                            "<td>Input value of " + zeroPtIn + " = display value of " + zeroPtOut + "</td>",
                            "</tr>",
                            "<tr>",
                            "<th scope=\"row\">Input Scaling High</th>",
                            "<td>Input value of " + spanPtIn + " = display value of " + spanPtOut + "</td>",
                            "</tr>"
                    };
                } // end else
            } // end else

            return true;
        }

        /// <summary>
        /// Builds one setpoint's block: a header with the channel number, a mode row, then value
        /// rows chosen by mode. A setpoint in OFF mode, or in any mode other than CONTROL or ALARM,
        /// gets only the header and mode rows.
        /// </summary>
        private static List<string> GetHTMLforSetpoint(SPdataClass spData, int inputDP) {

            string modeStr = GetModeString(spData);
            // onValue and offValue share the input's decimal places, so with inputDP 2 an onValue
            // of 2550 shows as 25.5.
            decimal factor = (decimal)Math.Pow(10, inputDP);

            decimal onValue = (decimal)spData.onValue / factor;
            decimal offValue = (decimal)spData.offValue / factor;
            // Delays are divided by 10, so a makeDelay of 25 shows as 2.5.
            decimal delayMake = (decimal)spData.makeDelay / 10;
            decimal delayBreak = (decimal)spData.breakDelay / 10;

            List<string> final = new List<string>() {
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h3>Setpoint " + spData.chNum + "</h3></td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Mode</th>",
                "<td>" + modeStr + "</td>",
                "</tr>"
            };

            // Control setpoints show only the on and off points; the delay, inhibit and reset rows
            // appear only for alarms.
            if (spData.spMode == SPmode.CONTROL) {
                    final.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">On</th>",
                        "<td>" + onValue + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Off</th>",
                        "<td>" + offValue + "</td>",
                        "</tr>"
                    });
            } else if (spData.spMode == SPmode.ALARM) {

                // ABOVE and BELOW show a single trip value from onValue, and the hysteresis
                // variants reuse offValue as the hysteresis amount.
                if (spData.spAlarmFunc == SPalarmFunction.ABOVE || spData.spAlarmFunc == SPalarmFunction.BELOW) {
                    final.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Trip Value</th>",
                        "<td>" + onValue + "</td>",
                        "</tr>"});

                } else if (spData.spAlarmFunc == SPalarmFunction.ABOVE_HYST || spData.spAlarmFunc == SPalarmFunction.BELOW_HYST) {
                    final.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Trip Value</th>",
                        "<td>" + onValue + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Hysteresis</th>",
                        "<td>" + offValue + "</td>",
                        "</tr>"});
                } else {
                    // BETWEEN, OUTSIDE and any other alarm function show onValue and offValue as
                    // two points.
                    final.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Point 1</th>",
                        "<td>" + onValue + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Point 2</th>",
                        "<td>" + offValue + "</td>",
                        "</tr>"});
                }

                // Every alarm setpoint gets delay, startup inhibit and manual reset rows after its
                // value rows.
                string startupInhibit = spData.startupInhibit ? "Enabled" : "Disabled";
                string manualReset = spData.manualReset ? "Enabled" : "Disabled";

                    final.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Make Delay</th>",
                        "<td>" + delayMake + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Break Delay</th>",
                        "<td>" + delayBreak + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Startup Inhibit</th>",
                        "<td>" + startupInhibit + "</td>",
                        "</tr>",
                        "<tr>",
                        "<th scope=\"row\">Manual Reset</th>",
                        "<td>" + manualReset + "</td>",
                        "</tr>"
                    });

                // The Latching row appears only for plain ABOVE and BELOW alarms.
                if (spData.spAlarmFunc == SPalarmFunction.ABOVE || spData.spAlarmFunc == SPalarmFunction.BELOW) {
                    string latching = spData.latching ? "Enabled" : "Disabled";

                    final.AddRange(new string[] {
                        "<tr>",
                        "<th scope=\"row\">Latching</th>",
                        "<td>" + latching + "</td>",
                        "</tr>"});
                }
            } // end else if alarm

            return final;
        }

        /// <summary>
        /// Renders setpoints 1 and 2 as one block under the first setpoint's mode, so listSPdata
        /// needs at least two entries. All four values use inputDP scaling, so an onValue of 1500
        /// with inputDP 1 reads 150.
        /// </summary>
        private static List<string> GetHTMLforSetpoint_DualModes(List<SPdataClass> listSPdata, int inputDP) {

            string modeStr = GetModeString(listSPdata[0]);
            decimal factor = (decimal)Math.Pow(10, inputDP);

            decimal spOne_OnValue = (decimal)listSPdata[0].onValue / factor;
            decimal spOne_OffValue = (decimal)listSPdata[0].offValue / factor;
            decimal spTwo_OnValue = (decimal)listSPdata[1].onValue / factor;
            decimal spTwo_OffValue = (decimal)listSPdata[1].offValue / factor;

            string setpointStr1 = "";
            string setpointStr2 = "";
            string setpointStr3 = "";
            string setpointStr4 = "";

            // Heat/cool labels the values SP1 and SP2; every other function routed here, which
            // means the pump alternation modes, uses main and backup labels.
            if (listSPdata[0].spControlFunc == SPcontrolFunction.HEAT_COOL) {
                setpointStr1 = "SP1 On";
                setpointStr2 = "SP1 Off";
                setpointStr3 = "SP2 On";
                setpointStr4 = "SP2 Off";

            } else { // Pump alt
                setpointStr1 = "Main On Value";
                setpointStr2 = "Main Off Value";
                setpointStr3 = "Backup On Value";
                setpointStr4 = "Backup Off Value";
            } // end else

            // The four value rows come in fixed order: first setpoint on and off, then second
            // setpoint on and off.
            return new List<string>() {
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h3>Setpoints 1 & 2</h3></td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Mode</th>",
                "<td>" + modeStr + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">" + setpointStr1 +"</th>",
                "<td>" + spOne_OnValue + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">" + setpointStr2 + "</th>",
                "<td>" + spOne_OffValue + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">" + setpointStr3 +"</th>",
                "<td>" + spTwo_OnValue + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">" + setpointStr4 +"</th>",
                "<td>" + spTwo_OffValue + "</td>",
                "</tr>"
            };
        }

        /// <summary>
        /// Builds the Mode text as "Off", or as "Control, " or "Alarm, " followed by the function
        /// name. A function with no matching case leaves the trailing ", ", and a mode other than
        /// these three gives "".
        /// </summary>
        private static string GetModeString(SPdataClass spData) {
            string modeStr = "";

            if (spData.spMode == SPmode.OFF)
                modeStr += "Off";
            else if (spData.spMode == SPmode.CONTROL) {
                modeStr += "Control, ";

                switch (spData.spControlFunc) {
                    case SPcontrolFunction.ON_OFF_ABOVE:
                        modeStr += "On/Off - Energised Above";
                        break;
                    case SPcontrolFunction.ON_OFF_BELOW:
                        modeStr += "On/Off - Energised Below";
                        break;
                    case SPcontrolFunction.PUMP_ALT_FILL:
                        modeStr += "Pump Alternation Fill Mode";
                        break;
                    case SPcontrolFunction.PUMP_ALT_DRAIN:
                        modeStr += "Pump Alternation Drain Mode";
                        break;
                    case SPcontrolFunction.PUMP_ALT_BACKUP_FILL:
                        modeStr += "Pump Alternation with Backup Fill Mode";
                        break;
                    case SPcontrolFunction.PUMP_ALT_BACKUP_DRAIN:
                        modeStr += "Pump Alternation with Backup Drain Mode";
                        break;
                    case SPcontrolFunction.HEAT_COOL:
                        modeStr += "Heat/Cool";
                        break;
                }
            }
            else if (spData.spMode == SPmode.ALARM) {
                // The alarm names match the SPalarmFunction cases that GetHTMLforSetpoint uses to
                // choose its value rows.
                modeStr += "Alarm, ";

                switch (spData.spAlarmFunc) {
                    case SPalarmFunction.ABOVE:
                        modeStr += "Above Alarm Value";
                        break;
                    case SPalarmFunction.BELOW:
                        modeStr += "Below Alarm Value";
                        break;
                    case SPalarmFunction.ABOVE_HYST:
                        modeStr += "Above With Hysteresis";
                        break;
                    case SPalarmFunction.BELOW_HYST:
                        modeStr += "Below With Hysteresis";
                        break;
                    case SPalarmFunction.BETWEEN:
                        modeStr += "Between";
                        break;
                    case SPalarmFunction.OUTSIDE:
                        modeStr += "Outside";
                        break;
                }
            } // end else if Alarm

            return modeStr;
        }
    }
}
