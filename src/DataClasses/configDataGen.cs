/*
 * Holds a set of configuration values in public fields, covering logging, analog outputs, modem
 * and messaging, alarms, server, DynDNS, ports and remote IO. The class has no logic beyond two
 * bulk methods, and callers read and assign fields directly. Nothing here checks ranges or keeps
 * fields consistent with each other. Beside the values sit two families of booleans: the
 * HasBeenRead flags and seven Altered flags. SetAllWriteFlags and UnsetAllWriteFlags switch only
 * the seven Altered flags together, and every other field, including the read flags, stays as it
 * is.
 */
using System;

namespace WorkBench.DataClasses
{
    public class ConfigDataGen
    {
        public string logSetup;
        public int logInterval;
        public TimeSpan timeDiff;
        public string AOsetup;
        public short inputZeroAO;
        public short inputFullAO;
        public ushort outputZeroAO;
        public ushort outputFullAO;
        public byte brightness;

        /// <summary>
        /// These read flags start false, and neither bulk method below changes them, so they only
        /// change by direct assignment from outside the class.
        /// </summary>
        public bool AOhasBeenRead = false;
        public bool modemHasBeenRead = false;
        public bool remoteIOHasBeenRead = false;
        public bool alarmMasksAndTextHaveBeenRead = false;
        public bool allNamesHaveBeenRead = false;
        public bool allEngUnitsHaveBeenRead = false;
        /// <summary>
        /// The seven Altered flags from here down are the exact set assigned by SetAllWriteFlags
        /// and UnsetAllWriteFlags. A new Altered flag added here is left out of both methods until
        /// it is added to their chained assignments.
        /// </summary>
        public bool loggingAltered = false;
        public bool analogOutputAltered = false;
        public bool modemAltered = false;
        public bool setpointAlarmMasksAltered = false;
        public bool remoteIOSetupAltered = false;
        public bool genPortDataAltered = false;
        public bool xportDataAltered = false;
        
        
        public int serialPortNumInUse = 0;

        public MeterType meterType = MeterType.NULL;
        public string serial = "";
        public string inputFirmware = "";
        public string gf40displayFirmware = "";
        public enum RIOtype { NONE, STD_SETPOINTS, ADV_SETPOINTS };
        public RIOtype rioType = RIOtype.NONE;
        /// <summary>
        /// Starts as eight zero bytes, and nothing stops a caller from replacing it with an array
        /// of another length.
        /// </summary>
        public byte[] meshID = new byte[8];

        public string devName = "";
        public string baseMacro = "";
        public string customMacro = "";

        public bool port1isTCP = false;
        public byte port1sett = 0;
        public byte port2sett = 0;
        public byte port3sett = 0;
        public byte port1add = 0;
        public byte port2add = 0;
        public byte port3add = 0;

        /// <summary>
        /// Both arrays have 16 slots. Entries of initLiveVals start as null, not "" like the scalar
        /// string fields, so readers must allow for null, and every IMisPresent entry starts false.
        /// </summary>
        public string[] initLiveVals = new string[16];
        public bool[] IMisPresent = new bool[16];

        public bool hasDataLogging = false;
        public uint maxSamples = 0;

        public bool hasRTC = false;

        /// <summary>
        /// Each output group starts its four int fields at -1 and its source at 0, and the AO2
        /// group below repeats these defaults.
        /// </summary>
        public int zeroAO1 = -1;
        public int fullAO1 = -1;
        public int lowCalAO1 = -1;
        public int highCalAO1 = -1;
        public ushort sourceAO1 = 0;

        public int zeroAO2 = -1;
        public int fullAO2 = -1;
        public int lowCalAO2 = -1;
        public int highCalAO2 = -1;
        public ushort sourceAO2 = 0;

        public int modemApp = 1;
	
        public bool hasModem = false;        
        public string macroName_GSM  = "";
        public int devID_GSM = -1;
        public int shutdownInt_GSM = -1;
        public int signalStrength_GSM  = -1;
        public string modemPhNum_GSM = "";
        public string compName_GSM = "";
        public string siteName_GSM  = "";
        public string maintPhNum_GSM  = "";
        public string maintIP_GSM = "";
        public string APN_GSM = "";
        public string domain_GSM = "";
        public string maintAPN_GSM  = "";
      
        public string SMTPserv_GSM  = "";
        public string SMTPport_GSM = "";
        public string myIP_GSM  = "";

        public string maintEmail_GSM = "";
      

        // alarm settings
        public bool hasAlarms = false;
        public ushort alarmMask1 = 0;
        public ushort alarmMask2 = 0;
        public ushort alarmMask3 = 0;
        public ushort alarmMask4 = 0;
        public byte smsAlarmEnable = 0;
        public byte emailAlarmEnable = 0;

        public string smsAlarmText1 = "";
        public string smsAlarmText2 = "";
        public string smsAlarmText3 = "";
        public string smsAlarmText4 = "";

        /// <summary>
        /// These eight-slot arrays start with null entries, unlike the single smsAlarmText fields
        /// above, which start as "".
        /// </summary>
        public string[] SMS_Modem = new string[8];
        public string[] email_Modem = new string[8];

        public byte smsAttempts = 0;
        public byte smsInterval = 0;

        public ushort startOfDay = 0;
        public ushort endOfDay = 0;

        public string emailSendToAdd = "";
        public string emailSentFromAdd = "";
        public short emailUpdateIntv = 0;
        public ushort emailUpdateSampleLimit = 0;

        // server settings
        public string key_GSM = "";
        public string serverIP_GSM = "";
        /// <summary>
        /// A short holds only -32768 to 32767, so larger numbers cannot be stored here as they are;
        /// the field starts at -1.
        /// </summary>
        public short serverPort_GSM = -1;
        public short serverUpdateInt = 0;
        public ushort serverUpdateSampleLimit = 0;

        // peer settings
        public string peerPhNum_GSM = "";
        public short peerUpdateInterval = 0;

        // DynDNS settings
        public bool dynDNSEnabled = false;
        public string dynDNSServiceProv = "";
        public string dynDNSHostName = "";
        public string dynDNSUserName = "";
        public string dynDNSPassword = "";

        // remoteIO
        public int remoteIOApp = 1;
        public int remoteIOConnInd = 0;
        public ushort localAux = 0;
        public ushort local_R1toR2 = 0;
        public ushort local_R1toR16 = 0;
        public ushort remoteAux = 0;
        public ushort remote_R1toR2 = 0;
        public ushort remote_R1toR16 = 0;
        public ushort pollingRate = 0;
        public ushort slaveTimeout = 0;
        public ushort serialPort = 0;
        public ushort baud = 0;
        public ushort parity = 0;
        public ushort remoteStationID = 0;
        public string localIP = "";
        public string remoteIP = "";

        public void SetAllWriteFlags()
        {
            // The chained assignment is evaluated right to left, and each assignment yields true,
            // so all seven flags end up true.
            xportDataAltered = genPortDataAltered = remoteIOSetupAltered = setpointAlarmMasksAltered = modemAltered = analogOutputAltered = loggingAltered = true;
        } // End SetAllWriteFlags
        /// <summary>
        /// Clearing touches only the same seven flags, so the read flags and has-feature flags keep
        /// whatever values they had.
        /// </summary>
        public void UnsetAllWriteFlags()
        {
            xportDataAltered = genPortDataAltered = remoteIOSetupAltered = setpointAlarmMasksAltered = modemAltered = analogOutputAltered = loggingAltered = false;
        } // End UnsetAllWriteFlags
    }
}
