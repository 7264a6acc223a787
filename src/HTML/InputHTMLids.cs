/*
 * Holds fixed string identifiers for the input controls of an HTML configuration page, grouped by
 * kind of input: temperature, current, voltage, counters, frequency, flow rate, RPM,
 * potentiometer, current source and attenuator, then settings shared by several kinds. Because
 * every member is const, each value is copied into the code that reads it at compile time, so a
 * changed value only reaches code compiled against it.
 */
using System.Windows.Forms;
using System.IO.Ports;
using Modbus.Device;
using ZedGraph;
using System.Data.SQLite;
using Microsoft.Win32;
using System.Management;

namespace WorkBench.HTML
{
    /// <summary>
    /// Having no access modifier, the class is internal to its assembly, and it declares nothing
    /// but constants.
    /// </summary>
    class InputHTMLids
    {
        //thermocouples
        public const string tc = "input_Temp_TC";
        public const string rtd = "input_Temp_RTD";
        public const string ntc = "input_Temp_NTC";

        //mA
        public const string mA = "input_mA_0or4to20";
        /// <summary>
        /// The Trans2, Trans3 and Trans4 ids repeat the base mA id with the tag inserted after the
        /// unit, so inputs of the same range still get distinct ids.
        /// </summary>
        public const string mA_2 = "input_mA_Trans2_0or4to20";
        public const string mA_3 = "input_mA_Trans3_0or4to20";
        public const string mA_4 = "input_mA_Trans4_0or4to20";

        //Volts
        public const string _200mV = "input_mV_neg200to200_DC";
        public const string _1V = "input_V_neg200mVto1V_DC";
        public const string _0to10V = "input_V_0to10_DC";
        public const string _0to10V_3 = "input_V_Trans3_0to10_DC";
        public const string _0to10V_4 = "input_V_Trans4_0to10_DC";
        public const string neg10to10V = "input_V_neg10to10_DC";
        public const string neg10to10V_3 = "input_V_Trans3_neg10to10_DC";
        public const string neg10to10V_4 = "input_V_Trans4_neg10to10_DC";
        public const string neg10to30V = "input_V_neg10to30_DC";
        public const string _0to18V = "input_V_0to18_DC";
        public const string _300VDC = "input_V_0to300_DC";
        
        //fastCounter/debounceCounter
        public const string fastCtr = "input_FastCtr";
        public const string debouncedCtr = "input_DebouncedCtr";
        public const string flowCount = "input_FlowCount";

        //Freqgen
        public const string freqGen = "input_FreqGen";
        /// <summary>
        /// Frequency, flow rate and RPM each have a second id with the _withEXC suffix, kept
        /// separate from the plain one.
        /// </summary>
        public const string freqGen_EXC = "input_FreqGen_withEXC";

        //flowRate
        public const string flowRate = "input_FlowRate";
        public const string flowRate_EXC = "input_FlowRate_withEXC";

        //rpm
        public const string rpm = "input_RPM";
        public const string rpm_exc = "input_RPM_withEXC";

        //pot
        public const string pot_ID = "input_Potentiometer";
        /// <summary>
        /// pot_ID is the general potentiometer id, and the three that follow name individual
        /// resistance bands in their text.
        /// </summary>
        public const string pot_less1 = "input_Pot_0-1kohm";
        public const string pot_1to4 = "input_Pot_1-4kohm";
        public const string pot_4to20 = "input_Pot_4-20kohm";

        //constant CurrentSource
        public const string current_010 = "input_ACCS_V_0to10";
        public const string current_420 = "input_ACCS_mA_4to20";

        //attenuator
        public const string atten = "input_define-attenuator";

        //common inputs with differing IDs - these also have differing values, which is confusing
        public const string chanName = "channel-name";
        /// <summary>
        /// Engineering units use three different ids: the plain one plus separate ACCS and Flow
        /// variants.
        /// </summary>
        public const string engUnits = "engineering-units";
        public const string engUnits_ACCS = "engineering-units-accs";
        public const string engUnits_Flow = "engineering-units-flow";
        public const string offsetTrim = "offset-trim";
        public const string filterTime = "filter-time-constant";
        public const string jumpRange = "jumpRange";
        public const string lin = "linearization";
        public const string kFactor = "input_K-factor";
        public const string ppr = "input_PPR";
        public const string tempScale = "temp-scale";
        public const string sensorTypeTC = "sensor-type-tc";
        public const string sensorTypeRTD = "sensor-type-rtd";
        public const string sensorTypeNTC = "sensor-type-ntc";
        public const string mAFlowRate = "ma-flow-rate";
        public const string VFlowRate = "v-flow-rate";
        public const string decimalPlaces = "decimal-places";
        public const string bright = "brightness";
        /// <summary>
        /// dp holds the same text as decimalPlaces, so both refer to one element id and a lookup by
        /// value cannot tell them apart.
        /// </summary>
        public const string dp = "decimal-places";
        public const string autoRanging = "auto-ranging";
    }
}
