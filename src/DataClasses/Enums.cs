namespace WorkBench.DataClasses
{
    public enum SensorType { NULL, NONE, TC, RTD, NTC, mA, V, PULSE, POT, Current, Atten }

    /// <summary>
    /// The value is the code the device keeps in its SU2 register. The long thermistor and
    /// potentiometer names stand for the same codes as their short names.
    /// </summary>
    public enum SensorRange
    {
        NULL, UNSUPPORTED,
        J, K, R, S, T, B, N, E,
        PT100_1dp, PT1000_1dp, PT100_2dp, PT1000_2dp,
        NTC_1, NTC_2,
        mA_0to20, mA_4to20, mA_0to20_flowRate, mA_4to20_flowRate,
        mV_0to200, V_0to1, V_0to10, V_0to10_flowRate, V_0to18, V_neg10to10_DC, V_neg10to30_DC, V_300_DC, V_300_AC,
        CountFast, CountDebounced, FreqGen, FlowCount, FlowRate, RPM, MAINS_FREQ_GF40,
        POT_0to1, POT_0to18, POT_MODE_1, POT_MODE_2, POT_MODE_3,
        Current_010_100, Current_010_150, Current_010_200, Current_420_100, Current_420_150, Current_420_200,
        Atten_1dp, Atten_2dp,
        NTC_10k_3984 = NTC_1, NTC_10k_3435 = NTC_2,
        POT_lt_2kOhms = POT_0to1, POT_gt_2kOhms = POT_0to18
    }

    public enum SensorTypeDI { STATUS, FLOW_RATE }

    /// <summary>
    /// The value is the code the device keeps in its auxiliary scale-type register.
    /// </summary>
    public enum ScaleOffsetType
    {
        NULL, DEFAULT, FACTORY, SCALE_OFF_NONE, CUSTOM_INIT, CUSTOM_SPAN, TWOPOINT_INIT, TWOPOINT_CUSTOM,
        CUSTOM_COUNTERGEN, CUSTOM_FLOWCOUNT, CUSTOM_FLOWRATE, CUSTOM_RPM, CURRENT_SENSOR
    }

    public enum WiringTypes { NULL, _4mA, _2wire, _3wire, _4wire, _0to10V, _neg10to10V, NPN, PNP, NPN_EXC }

    public enum IMtype { IN_ISO, IN_NONISO, OUT_ISO }

    public enum AOTypes { NONE, FOUR_TO_20_mA, ZERO_TO_10_V }

    public enum PowSuppType { UNKNOWN, HV, LV }

    public enum SPTypes { UNKNOWN, USB_ONLY, RS485 }

    public enum SPmode { OFF, CONTROL, ALARM }

    /// <summary>
    /// The value is the 3-bit function code of the set point's mode word.
    /// </summary>
    public enum SPcontrolFunction { ON_OFF_ABOVE, ON_OFF_BELOW, PUMP_ALT_FILL, PUMP_ALT_DRAIN, PUMP_ALT_BACKUP_FILL, PUMP_ALT_BACKUP_DRAIN, HEAT_COOL }

    /// <summary>
    /// The value is the 3-bit function code of the set point's mode word.
    /// </summary>
    public enum SPalarmFunction { ABOVE, BELOW, ABOVE_HYST, BELOW_HYST, BETWEEN, OUTSIDE }
}
