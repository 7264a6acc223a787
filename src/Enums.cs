namespace WorkBench
{
    /// <summary>
    /// Meter models the program can talk to; set from the device by ComFunctions.GetMeterType.
    /// </summary>
    public enum MeterType { NULL, GF40, ZEN16, P2P_INPUT, P2P_OUTPUT, P2P_REPEATER, WG_REMOTE_ANALOG }

    public enum SoftwareType { TOOLBOX, WORKBENCH }

    public enum OEMcomp { DEFINE, GALNETIX, IXTAVIA }

    /// <summary>
    /// Register data types, as used by the log channel formats and the register files.
    /// </summary>
    public enum regType { NULL, U8, S8, U16, S16, U32, S32, ASCII, F32, U24, S24 }

    /// <summary>
    /// Link to the device; the value is stored in tbConSett.ConnectIndex, so the order is kept.
    /// </summary>
    public enum ConType { RTU, PROG_PORT, TCP, MODEM }

    /// <summary>
    /// Log pointers: read pointer, write pointer and reverse read pointer.
    /// </summary>
    public enum LogPollType { RP, WP, RRP }

    public enum RetroMethod { NULL, TIME, SAMPLES, REALTIME, WRAPPED }

    public enum IPState { STATIC, DYNAMIC }

    /// <summary>
    /// Tasks run by the ReadWriteStatus form.
    /// </summary>
    public enum ConTask { CONFIG_READ }
}
