namespace WorkBench.RegMaps
{
    /// <summary>
    /// Register numbers for the ZEN16 controller. Text settings take a slot of 32 registers each,
    /// one-register settings follow them; the macro names sit in 15-register slots.
    /// </summary>
    class RegMap_Zen16
    {
        /// <summary>
        /// Written in decimal, unlike the hex addresses below; customMacro starts 15 registers
        /// after baseMacro, one macro slot each.
        /// </summary>
        public static int baseMacro = 16567;
        public static int customMacro = 16582;

        /// <summary>
        /// Each text slot starts 0x20 (32) registers after the previous one, e.g. siteName 0x5020 =
        /// companyName 0x5000 + 32. A new text setting after dynDnsAuthorisationString would start
        /// at 0x54C0.
        /// </summary>
        public static int companyName = 0x5000;
        public static int siteName = 0x5020;
        public static int modemPhNum = 0x5040;
        public static int maintenancePhNum = 0x5060;
        public static int apn = 0x5080;
        public static int domain = 0x50A0;
        public static int maintenanceAPN = 0x50C0;
        public static int smtpServer = 0x50E0;
        public static int myIP = 0x5100;
        public static int maintEmail = 0x5120;
        public static int smsNum1 = 0x5140;
        public static int smsNum2 = 0x5160;
        public static int smsNum3 = 0x5180;
        public static int smsNum4 = 0x51A0;
        public static int smsNum5 = 0x51C0;
        public static int smsNum6 = 0x51E0;
        public static int smsNum7 = 0x5200;
        public static int smsNum8 = 0x5220;
        public static int email1 = 0x5240;
        public static int email2 = 0x5260;
        public static int email3 = 0x5280;
        public static int email4 = 0x52A0;
        public static int email5 = 0x52C0;
        public static int email6 = 0x52E0;
        public static int email7 = 0x5300;
        public static int email8 = 0x5320;
        public static int smsText1 = 0x5340;
        public static int smsText2 = 0x5360;
        public static int smsText3 = 0x5380;
        public static int smsText4 = 0x53A0;
        public static int emailSendToAdd = 0x53C0;
        public static int emailSentFromAdd = 0x53E0;
        public static int key = 0x5400;
        public static int serverIP = 0x5420;
        public static int peerPhNum = 0x5440;
        public static int dynDnsServiceProv = 0x5460;
        public static int dynDnsHostName = 0x5480;
        /// <summary>
        /// These fields are static and not readonly, so an assignment anywhere changes the address
        /// for every reader.
        /// </summary>
        public static int dynDnsAuthorisationString = 0x54A0;

        /// <summary>
        /// One-register settings run without gaps from 0x5600 to 0x5616, 23 registers; each address
        /// is set on its own, so inserting a setting does not shift the others.
        /// </summary>
        public static int macroAux_16bit = 0x5600;
        public static int unitID = 0x5601;
        public static int shutdownIntv = 0x5602;
        public static int smtpPort = 0x5603;
        public static int smsAlarmEnable = 0x5604;
        public static int emailAlarmEnable = 0x5605;
        public static int startOfDay = 0x5606;
        public static int endOfDay = 0x5607;
        public static int smsInterval = 0x5608;
        public static int smsAttempts = 0x5609;
        public static int emailUpdateIntv = 0x560A;
        public static int emailUpdateSampleLimit = 0x560B;
        public static int serverPort = 0x560C;
        public static int serverUpdateIntv = 0x560D;
        public static int serverUpdateSampleLimit = 0x560E;
        public static int peerUpdateInterval = 0x560F;
        public static int dynDnsPort = 0x5610;
        public static int dynDnsModeStatus = 0x5611;
        public static int alarmMask1 = 0x5612;
        public static int alarmMask2 = 0x5613;
        public static int alarmMask3 = 0x5614;
        public static int alarmMask4 = 0x5615;
        public static int signalStrength = 0x5616;
    }
}
