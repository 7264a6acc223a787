using System;
using System.Windows.Forms;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The scaling editor the Channels page opens under its scaling panel. Custom and two-point
    /// scaling map two input points to the values shown for them; flow count and flow rate take a
    /// K-factor (pulses per unit), RPM the pulses per revolution. Done raises DoneClicked and the
    /// page takes the result with GetScaleOffset. Shown values are counts: value x 10^dp.
    /// </summary>
    public partial class ScalingOffsetUC : UserControl
    {
        public event EventHandler DoneClicked;

        public ScaleOffsetType gScaleOffsetType = ScaleOffsetType.NULL;
        public int g_zeroPt1_In, g_spanPt2_In, g_zeroPt1_Out, g_spanPt2_Out;
        public float kFactorRPM = 1f;
        /// <summary>
        /// Volume index x 3 + time index, as IMdataClass.GetFlowRate_outputUnitsString reads it.
        /// </summary>
        public ushort flowRate_outputUnits;

        // Decimal places of the input points (the range's factory places) and of the shown values.
        private int dpIn, dpOut;

        public ScalingOffsetUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The factory span of a range in input counts; factory scaling is 1:1, so the output
        /// points equal the input points.
        /// </summary>
        public static void GetDefaultValues_Span(MeterType meterType, SensorType sensorType, SensorRange sensorRange, ref int zeroIn, ref int spanIn, ref int zeroOut, ref int spanOut)
        {
            int dp = 0;
            GetFactorySpan(meterType, sensorRange, ref zeroIn, ref spanIn, ref dp);
            zeroOut = zeroIn;
            spanOut = spanIn;
        }

        /// <summary>
        /// Ends of a range in counts at its factory decimal places (the places the Channels page
        /// gives the range in factory scaling). Counters and potentiometers get 0 to 1000.
        /// </summary>
        private static void GetFactorySpan(MeterType meterType, SensorRange sensorRange, ref int zero, ref int span, ref int dp)
        {
            zero = 0;
            span = 1000;
            dp = 0;
            switch (sensorRange)
            {
                case SensorRange.mA_0to20:
                case SensorRange.mA_0to20_flowRate:
                    span = 20000; dp = 3;
                    break;
                case SensorRange.mA_4to20:
                case SensorRange.mA_4to20_flowRate:
                    zero = 4000; span = 20000; dp = 3;
                    break;
                case SensorRange.mV_0to200:
                    zero = -20000; span = 20000; dp = 2;
                    break;
                case SensorRange.V_0to1:
                    // -0.2 to 1 V: 3 places on the GF40, 4 on the other meters.
                    if (meterType == MeterType.GF40) { zero = -200; span = 1000; dp = 3; }
                    else { zero = -2000; span = 10000; dp = 4; }
                    break;
                case SensorRange.V_0to10:
                case SensorRange.V_0to10_flowRate:
                    span = 10000; dp = 3;
                    break;
                case SensorRange.V_0to18:
                    span = 18000; dp = 3;
                    break;
                case SensorRange.V_neg10to10_DC:
                    zero = -10000; span = 10000; dp = 3;
                    break;
                case SensorRange.V_neg10to30_DC:
                    zero = -10000; span = 30000; dp = 3;
                    break;
                case SensorRange.V_300_DC:
                    span = 3000; dp = 1;
                    break;
                case SensorRange.FreqGen:
                case SensorRange.FlowRate:
                case SensorRange.RPM:
                    span = 20000; dp = 1;
                    break;
                case SensorRange.Atten_1dp:
                    span = 10000; dp = 1;
                    break;
                case SensorRange.Atten_2dp:
                    span = 10000; dp = 2;
                    break;
            }
        }

        /// <summary>
        /// Shows the channel's scaling for editing. False for factory scaling, which has nothing
        /// to edit.
        /// </summary>
        public bool LoadUI(MeterType meterType, IMdataClass imData)
        {
            if (imData == null || imData.scaleOffsetType == ScaleOffsetType.FACTORY)
                return false;

            int zero = 0, span = 0;
            GetFactorySpan(meterType, imData.sensorRange, ref zero, ref span, ref dpIn);
            dpOut = imData.decimalPlaces;

            if (imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_INIT || imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
                gScaleOffsetType = ScaleOffsetType.TWOPOINT_CUSTOM;
            else if (imData.sensorRange == SensorRange.FlowCount)
                gScaleOffsetType = ScaleOffsetType.CUSTOM_FLOWCOUNT;
            else if (imData.sensorRange == SensorRange.FlowRate)
                gScaleOffsetType = ScaleOffsetType.CUSTOM_FLOWRATE;
            else if (imData.sensorRange == SensorRange.RPM)
                gScaleOffsetType = ScaleOffsetType.CUSTOM_RPM;
            else if (imData.sensorRange == SensorRange.CountFast || imData.sensorRange == SensorRange.CountDebounced)
                gScaleOffsetType = ScaleOffsetType.CUSTOM_COUNTERGEN;
            else
                gScaleOffsetType = ScaleOffsetType.CUSTOM_SPAN;

            bool kFactor = gScaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT || gScaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE || gScaleOffsetType == ScaleOffsetType.CUSTOM_RPM;
            pnlSpan.Visible = !kFactor;
            pnlKfactor.Visible = kFactor;
            if (kFactor)
            {
                lblKfactor.Text = gScaleOffsetType == ScaleOffsetType.CUSTOM_RPM ? "Pulses per revolution" : "K-factor (pulses per unit)";
                numKfactor.Value = Math.Max(numKfactor.Minimum, Math.Min(numKfactor.Maximum, (decimal)imData.flowCountRate_Kfactor_RPM));
                bool flowRate = gScaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE;
                cmbVolume.Visible = lblPer.Visible = cmbTime.Visible = flowRate;
                cmbVolume.SelectedIndex = Math.Min(imData.flowRate_outputUnits / 3, 3);
                cmbTime.SelectedIndex = imData.flowRate_outputUnits % 3;
            }
            else
            {
                int zeroIn = imData.zeroPt1_In, spanIn = imData.spanPt2_In, zeroOut = imData.zeroPt1_Out, spanOut = imData.spanPt2_Out;
                // Without stored points the editor starts from the range's ends and shows what the
                // current scaling makes of them.
                if (imData.scaleOffsetType != ScaleOffsetType.CUSTOM_SPAN && imData.scaleOffsetType != ScaleOffsetType.TWOPOINT_CUSTOM)
                {
                    zeroIn = zero;
                    spanIn = span;
                    zeroOut = (int)Math.Round(zero * (decimal)imData.scalar + imData.offset);
                    spanOut = (int)Math.Round(span * (decimal)imData.scalar + imData.offset);
                }
                ShowCounts(numZeroIn, zeroIn, dpIn);
                ShowCounts(numSpanIn, spanIn, dpIn);
                ShowCounts(numZeroOut, zeroOut, dpOut);
                ShowCounts(numSpanOut, spanOut, dpOut);
            }
            return true;
        }

        private static void ShowCounts(NumericUpDown num, int counts, int dp)
        {
            Helper.SetupNumControlForDP(num, dp, int.MinValue, int.MaxValue);
            num.Value = counts / (decimal)Math.Pow(10, dp);
        }

        private static int Counts(NumericUpDown num)
        {
            return (int)Math.Round(num.Value * (decimal)Math.Pow(10, num.DecimalPlaces));
        }

        /// <summary>
        /// The scalar and offset the device applies (shown counts = input counts x scalar +
        /// offset) for the edited values. False, with a message, when the values give none.
        /// </summary>
        public bool GetScaleOffset(ref float scalar, ref int offset)
        {
            decimal shown = (decimal)Math.Pow(10, dpOut);
            decimal k = numKfactor.Value;
            switch (gScaleOffsetType)
            {
                case ScaleOffsetType.CUSTOM_FLOWCOUNT:
                    // One count per pulse; the total is pulses / K units.
                    scalar = (float)(shown / k);
                    break;
                case ScaleOffsetType.CUSTOM_RPM:
                    // The input counts 0.1 Hz: RPM = counts / 10 x 60 / pulses per revolution.
                    scalar = (float)(6 * shown / k);
                    break;
                case ScaleOffsetType.CUSTOM_FLOWRATE:
                    // The input counts 0.1 Hz: units per second = counts / 10 / K, times the
                    // seconds in the chosen time base.
                    decimal seconds = new decimal[] { 1, 60, 3600 }[cmbTime.SelectedIndex];
                    scalar = (float)(seconds * shown / 10 / k);
                    flowRate_outputUnits = (ushort)(cmbVolume.SelectedIndex * 3 + cmbTime.SelectedIndex);
                    break;
                default:
                    int zeroIn = Counts(numZeroIn), spanIn = Counts(numSpanIn), zeroOut = Counts(numZeroOut), spanOut = Counts(numSpanOut);
                    if (zeroIn == spanIn)
                    {
                        MyMessageBox.Show("The two input values must differ", MyMessageBox.Icons.EXCLAMATION);
                        return false;
                    }
                    g_zeroPt1_In = zeroIn;
                    g_spanPt2_In = spanIn;
                    g_zeroPt1_Out = zeroOut;
                    g_spanPt2_Out = spanOut;
                    decimal slope = (decimal)(spanOut - zeroOut) / (spanIn - zeroIn);
                    scalar = (float)slope;
                    offset = (int)Math.Round(zeroOut - zeroIn * slope);
                    return true;
            }
            kFactorRPM = (float)k;
            offset = 0;
            return true;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            DoneClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
