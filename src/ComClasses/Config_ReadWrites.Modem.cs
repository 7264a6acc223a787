using System;
using System.Text;
using WorkBench.DataClasses;
using WorkBench.RegMaps;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        /// <summary>
        /// Reads into configData, in place, every modem, alarm, e-mail, server, peer and dynamic
        /// DNS setting that WriteAlteredModem compares, so that only what the user edits is
        /// written back. Texts take one 32-register slot each.
        /// </summary>
        public static bool ReadModemConfig_Zen16(ref ConfigDataContainer configData)
        {
            ConfigDataGen gen = configData.configDataGen;
            // The order of this list fixes the index into w used below; an added register must
            // keep the list and those indices in step.
            int[] wordRegs = {
                RegMap_Zen16.macroAux_16bit, RegMap_Zen16.unitID, RegMap_Zen16.shutdownIntv, RegMap_Zen16.smtpPort,
                RegMap_Zen16.smsAlarmEnable, RegMap_Zen16.emailAlarmEnable, RegMap_Zen16.startOfDay, RegMap_Zen16.endOfDay,
                RegMap_Zen16.smsInterval, RegMap_Zen16.smsAttempts, RegMap_Zen16.emailUpdateIntv, RegMap_Zen16.emailUpdateSampleLimit,
                RegMap_Zen16.serverPort, RegMap_Zen16.serverUpdateIntv, RegMap_Zen16.serverUpdateSampleLimit, RegMap_Zen16.peerUpdateInterval,
                RegMap_Zen16.dynDnsModeStatus, RegMap_Zen16.alarmMask1, RegMap_Zen16.alarmMask2, RegMap_Zen16.alarmMask3,
                RegMap_Zen16.alarmMask4 };
            ushort[] w = new ushort[wordRegs.Length];
            for (int i = 0; i < wordRegs.Length; i++)
            {
                ushort[] buf = null;
                // Each register is read on its own request. A failure here returns before gen is
                // touched, since the words are stored only after all texts are read.
                if (!TcpRtuWrap.ReadRegisterBlock(ref buf, wordRegs[i], 1))
                    return false;
                w[i] = buf[0];
            }

            // Texts are read straight into gen, so a failure part way leaves the earlier texts
            // replaced while the word fields and flags stay unchanged.
            string auth = "";
            // The maintenance IP sits at the address the writer uses, in a 30-character slot.
            if (!ReadModemText(RegMap_Zen16.companyName, ref gen.compName_GSM)
                || !ReadModemText(RegMap_Zen16.siteName, ref gen.siteName_GSM)
                || !ReadModemText(RegMap_Zen16.modemPhNum, ref gen.modemPhNum_GSM)
                || !ReadModemText(RegMap_Zen16.maintenancePhNum, ref gen.maintPhNum_GSM)
                || !TcpRtuWrap.ReadTextRegisters(16684, 16, ref gen.maintIP_GSM)
                || !ReadModemText(RegMap_Zen16.apn, ref gen.APN_GSM)
                || !ReadModemText(RegMap_Zen16.domain, ref gen.domain_GSM)
                || !ReadModemText(RegMap_Zen16.maintenanceAPN, ref gen.maintAPN_GSM)
                || !ReadModemText(RegMap_Zen16.smtpServer, ref gen.SMTPserv_GSM)
                || !ReadModemText(RegMap_Zen16.myIP, ref gen.myIP_GSM)
                || !ReadModemText(RegMap_Zen16.maintEmail, ref gen.maintEmail_GSM)
                || !ReadModemText(RegMap_Zen16.smsText1, ref gen.smsAlarmText1)
                || !ReadModemText(RegMap_Zen16.smsText2, ref gen.smsAlarmText2)
                || !ReadModemText(RegMap_Zen16.smsText3, ref gen.smsAlarmText3)
                || !ReadModemText(RegMap_Zen16.smsText4, ref gen.smsAlarmText4)
                || !ReadModemText(RegMap_Zen16.emailSendToAdd, ref gen.emailSendToAdd)
                || !ReadModemText(RegMap_Zen16.emailSentFromAdd, ref gen.emailSentFromAdd)
                || !ReadModemText(RegMap_Zen16.key, ref gen.key_GSM)
                || !ReadModemText(RegMap_Zen16.serverIP, ref gen.serverIP_GSM)
                || !ReadModemText(RegMap_Zen16.peerPhNum, ref gen.peerPhNum_GSM)
                || !ReadModemText(RegMap_Zen16.dynDnsServiceProv, ref gen.dynDNSServiceProv)
                || !ReadModemText(RegMap_Zen16.dynDnsHostName, ref gen.dynDNSHostName)
                || !ReadModemText(RegMap_Zen16.dynDnsAuthorisationString, ref auth))
                return false;
            int[] smsRegs = { RegMap_Zen16.smsNum1, RegMap_Zen16.smsNum2, RegMap_Zen16.smsNum3, RegMap_Zen16.smsNum4,
                RegMap_Zen16.smsNum5, RegMap_Zen16.smsNum6, RegMap_Zen16.smsNum7, RegMap_Zen16.smsNum8 };
            int[] emailRegs = { RegMap_Zen16.email1, RegMap_Zen16.email2, RegMap_Zen16.email3, RegMap_Zen16.email4,
                RegMap_Zen16.email5, RegMap_Zen16.email6, RegMap_Zen16.email7, RegMap_Zen16.email8 };
            for (int i = 0; i < 8; i++)
            {
                // SMS number and e-mail address n are read as a pair; the first failure stops both
                // lists.
                if (!ReadModemText(smsRegs[i], ref gen.SMS_Modem[i]) || !ReadModemText(emailRegs[i], ref gen.email_Modem[i]))
                    return false;
            }

            // w[i] holds the register at wordRegs[i].
            gen.modemApp = w[0];
            gen.devID_GSM = MyConvert.U16_to_S16(w[1]);
            gen.shutdownInt_GSM = MyConvert.U16_to_S16(w[2]);
            // Text, as the provider files give it, so the two compare.
            gen.SMTPport_GSM = w[3].ToString();
            // Byte fields keep only the low 8 bits of their register.
            gen.smsAlarmEnable = (byte)w[4];
            gen.emailAlarmEnable = (byte)w[5];
            gen.startOfDay = w[6];
            gen.endOfDay = w[7];
            gen.smsInterval = (byte)w[8];
            gen.smsAttempts = (byte)w[9];
            gen.emailUpdateIntv = MyConvert.U16_to_S16(w[10]);
            gen.emailUpdateSampleLimit = w[11];
            gen.serverPort_GSM = MyConvert.U16_to_S16(w[12]);
            gen.serverUpdateInt = MyConvert.U16_to_S16(w[13]);
            gen.serverUpdateSampleLimit = w[14];
            gen.peerUpdateInterval = MyConvert.U16_to_S16(w[15]);
            // The writer sets 1 to enable and 0 to disable; the device then reports its state
            // there, 0 when not running.
            gen.dynDNSEnabled = w[16] != 0;
            gen.alarmMask1 = w[17];
            gen.alarmMask2 = w[18];
            gen.alarmMask3 = w[19];
            gen.alarmMask4 = w[20];

            // The credentials are kept as Base64 of UTF-8 "user:password", as the writer sends them.
            string credentials = "";
            try
            {
                // Text that is not valid Base64 leaves credentials empty, so the user name and
                // password both come back empty.
                credentials = Encoding.UTF8.GetString(Convert.FromBase64String(auth));
            }
            catch (FormatException)
            {
            }
            // Split at the first colon only, so "a:b:c" gives user "a" and password "b:c"; without
            // a colon the whole text is the user name.
            int colon = credentials.IndexOf(':');
            gen.dynDNSUserName = colon < 0 ? credentials : credentials.Substring(0, colon);
            gen.dynDNSPassword = colon < 0 ? "" : credentials.Substring(colon + 1);

            // These flags are set only when every read above has succeeded.
            gen.alarmMasksAndTextHaveBeenRead = true;
            gen.modemHasBeenRead = true;
            return true;
        }

        private static bool ReadModemText(int regAdd, ref string text)
        {
            // Every modem text uses the full 32-register slot.
            return TcpRtuWrap.ReadTextRegisters(regAdd, 32, ref text);
        }
    }
}
