/*
 * Sends a user's edited configuration to the Zen16 unit over Modbus register writes through
 * TcpRtuWrap. Each public method takes a snapshot taken before editing and a snapshot after
 * editing. It writes only the fields that differ, in a fixed order, and returns false at the first
 * failed call. WriteAlteredModem handles the modem, GSM, email, server, peer and dynamic-DNS
 * settings, and calls WriteAlteredAlarmMasks partway through its sequence. WriteSetpoint_Zen16
 * works out per-channel register addresses from the setpoint's channel number. It writes any
 * changed name, start-up inhibit, delay and data-source fields, then always rebuilds and rewrites
 * the activation mode, sub-mode, on value and hysteresis.
 */
using System;
using System.Text;

namespace WorkBench.ComClasses
{
    /// <summary>Performs all communication between PC and the entire Zen hardware package</summary>
    internal partial class Config_ReadWrites
    {
        #region Modem IO

        /// <summary>
        /// Compares configDataInit.configDataGen with configDataAlt.configDataGen one field at a
        /// time and writes only the new values of fields that differ. It returns true when every
        /// attempted write succeeds, which includes the case where nothing changed. The first
        /// failure returns false at once, so later fields are never sent. Writes that already
        /// reached the unit are left in place, because this method does nothing to undo them.
        /// Numeric fields go through WriteRegisterBlock or WriteSingleRegister, and text fields
        /// through WriteTextRegisters at a start address.
        /// </summary>
        public static bool WriteAlteredModem(
            WorkBench.DataClasses.ConfigDataContainer configDataInit,
            WorkBench.DataClasses.ConfigDataContainer configDataAlt)
        {
            // A one-element buffer reused by every WriteRegisterBlock call below. Each branch
            // allocates a fresh array before filling it.
            ushort[] registers;
            ushort modbusValue;
            // Set to true when a dynamic-DNS provider, host name or credential write succeeds.
            // Together with a change in dynDNSEnabled, it decides whether the mode/status register
            // is rewritten at the end.
            bool dynDNSAltered;
            // Used only for the dynamic-DNS credentials: the plain "user:password" text, its UTF-8
            // bytes and its Base64 form.
            string authString;
            byte[] authBytes;
            string authString64;
            // Holds 1 or 0 for the dynamic-DNS mode/status register.
            int intVal;
            // The modem application value is cast straight to ushort. Unlike the GSM ID below, it
            // does not pass through MyConvert.S16_to_U16.
            if (configDataInit.configDataGen.modemApp != configDataAlt.configDataGen.modemApp)
            {
                registers = new ushort[1];
                registers[0] = (ushort)configDataAlt.configDataGen.modemApp;
                // modem app changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.macroAux_16bit,
                        1,
                        registers))
                    return false;
            }
            // The GSM device ID is cast to short first and then converted by MyConvert.S16_to_U16,
            // so the register receives that helper's 16-bit form of the signed value.
            if (configDataInit.configDataGen.devID_GSM != configDataAlt.configDataGen.devID_GSM)
            {
                registers = new ushort[1];
                registers[0] = MyConvert.S16_to_U16((short)configDataAlt.configDataGen.devID_GSM);
                // GSM ID changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.unitID,
                        1,
                        registers))
                    return false;
            }
            // Same short-then-S16_to_U16 path as the GSM ID, written as one register at the
            // shutdown-interval address.
            if (configDataInit.configDataGen.shutdownInt_GSM != configDataAlt.configDataGen.shutdownInt_GSM)
            {
                registers = new ushort[1];
                registers[0] = MyConvert.S16_to_U16((short)configDataAlt.configDataGen.shutdownInt_GSM);
                // GSM shutdown interval changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.shutdownIntv,
                        1,
                        registers))
                    return false;
            }
            // Text settings are compared with the string != operator, which compares by value. A
            // change from null to an empty string therefore also counts as a change and triggers a
            // write.
            if (configDataInit.configDataGen.compName_GSM != configDataAlt.configDataGen.compName_GSM)
            {
                // GSM company name changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.compName_GSM,
                        RegMaps.RegMap_Zen16.companyName))
                    return false;
            }
            if (configDataInit.configDataGen.siteName_GSM != configDataAlt.configDataGen.siteName_GSM)
            {
                // GSM site name changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.siteName_GSM,
                        RegMaps.RegMap_Zen16.siteName))
                    return false;
            }
            if (configDataInit.configDataGen.modemPhNum_GSM != configDataAlt.configDataGen.modemPhNum_GSM)
            {
                // GSM modem phone number changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.modemPhNum_GSM,
                        RegMaps.RegMap_Zen16.modemPhNum))
                    return false;
            }
            if (configDataInit.configDataGen.maintPhNum_GSM != configDataAlt.configDataGen.maintPhNum_GSM)
            {
                // GSM maintenance phone number changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.maintPhNum_GSM,
                        RegMaps.RegMap_Zen16.maintenancePhNum))
                    return false;
            }
            // Unlike the neighbouring text fields, this start address is a literal number rather
            // than a RegMap_Zen16 entry. It does not follow any change made to the register map.
            if (configDataInit.configDataGen.maintIP_GSM != configDataAlt.configDataGen.maintIP_GSM)
            {
                // GSM maintenance ip number changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.maintIP_GSM,
                        16684))
                    return false;
            }
            // The data APN, domain and maintenance APN use the same
            // compare-then-WriteTextRegisters pattern, each at its own named start address.
            if (configDataInit.configDataGen.APN_GSM != configDataAlt.configDataGen.APN_GSM)
            {
                // GSM DATA APN changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.APN_GSM,
                        RegMaps.RegMap_Zen16.apn))
                    return false;
            }
            if (configDataInit.configDataGen.domain_GSM != configDataAlt.configDataGen.domain_GSM)
            {
                // GSM DATA domain changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.domain_GSM,
                        RegMaps.RegMap_Zen16.domain))
                    return false;
            }
            if (configDataInit.configDataGen.maintAPN_GSM != configDataAlt.configDataGen.maintAPN_GSM)
            {
                // GSM DATA maintAPN changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.maintAPN_GSM,
                        RegMaps.RegMap_Zen16.maintenanceAPN))
                    return false;
            }
            if (configDataInit.configDataGen.SMTPserv_GSM != configDataAlt.configDataGen.SMTPserv_GSM)
            {
                // GSM SMTP server changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMTPserv_GSM,
                        RegMaps.RegMap_Zen16.smtpServer))
                    return false;
            }
            // The port is kept as text and compared as text. Going from "25" to "025" therefore
            // counts as a change, and after parsing the same number 25 is written again.
            if (configDataInit.configDataGen.SMTPport_GSM != configDataAlt.configDataGen.SMTPport_GSM)
            {
                // A port that is not a number in 0 to 65535 fails like a failed write.
                if (!ushort.TryParse(configDataAlt.configDataGen.SMTPport_GSM, out modbusValue))
                    return false;
                // GSM SMTP port changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.smtpPort,
                        modbusValue))
                    return false;
            }
            // Although it sits among the SMTP settings, this writes myIP_GSM to the myIP address
            // as a text block.
            if (configDataInit.configDataGen.myIP_GSM != configDataAlt.configDataGen.myIP_GSM)
            {
                // GSM SMTP IP changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.myIP_GSM,
                        RegMaps.RegMap_Zen16.myIP))
                    return false;
            }
            if (configDataInit.configDataGen.maintEmail_GSM != configDataAlt.configDataGen.maintEmail_GSM)
            {
                // GSM SMTP maint email changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.maintEmail_GSM,
                        RegMaps.RegMap_Zen16.maintEmail))
                    return false;
            }
            // Both alarm-enable flags are passed unchanged to WriteSingleRegister as the register
            // value.
            if (configDataInit.configDataGen.smsAlarmEnable != configDataAlt.configDataGen.smsAlarmEnable)
            {
                // GSM SMS alarm enable changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.smsAlarmEnable,
                        configDataAlt.configDataGen.smsAlarmEnable))
                    return false;
            }
            if (configDataInit.configDataGen.emailAlarmEnable != configDataAlt.configDataGen.emailAlarmEnable)
            {
                // GSM Email alarm enable changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.emailAlarmEnable,
                        configDataAlt.configDataGen.emailAlarmEnable))
                    return false;
            }
            // The eight SMS numbers are indexed 0 to 7, and each is mapped to its own named
            // register (smsNum1 to smsNum8). Both containers' SMS_Modem arrays must hold at least
            // eight entries, or indexing throws IndexOutOfRangeException before any write is made.
            if (configDataInit.configDataGen.SMS_Modem[0] != configDataAlt.configDataGen.SMS_Modem[0])
            {
                // GSM SMS number 1 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[0],
                        RegMaps.RegMap_Zen16.smsNum1))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[1] != configDataAlt.configDataGen.SMS_Modem[1])
            {
                // GSM SMS number 2 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[1],
                        RegMaps.RegMap_Zen16.smsNum2))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[2] != configDataAlt.configDataGen.SMS_Modem[2])
            {
                // GSM SMS number 3 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[2],
                        RegMaps.RegMap_Zen16.smsNum3))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[3] != configDataAlt.configDataGen.SMS_Modem[3])
            {
                // GSM SMS number 4 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[3],
                        RegMaps.RegMap_Zen16.smsNum4))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[4] != configDataAlt.configDataGen.SMS_Modem[4])
            {
                // GSM SMS number 5 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[4],
                        RegMaps.RegMap_Zen16.smsNum5))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[5] != configDataAlt.configDataGen.SMS_Modem[5])
            {
                // GSM SMS number 6 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[5],
                        RegMaps.RegMap_Zen16.smsNum6))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[6] != configDataAlt.configDataGen.SMS_Modem[6])
            {
                // GSM SMS number 7 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[6],
                        RegMaps.RegMap_Zen16.smsNum7))
                    return false;
            }
            if (configDataInit.configDataGen.SMS_Modem[7] != configDataAlt.configDataGen.SMS_Modem[7])
            {
                // GSM SMS number 8 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.SMS_Modem[7],
                        RegMaps.RegMap_Zen16.smsNum8))
                    return false;
            }
            // The eight email addresses follow the same layout: email_Modem[0..7] map to email1 to
            // email8, and both arrays need at least eight entries.
            if (configDataInit.configDataGen.email_Modem[0] != configDataAlt.configDataGen.email_Modem[0])
            {
                // GSM Email number 1 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[0],
                        RegMaps.RegMap_Zen16.email1))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[1] != configDataAlt.configDataGen.email_Modem[1])
            {
                // GSM Email number 2 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[1],
                        RegMaps.RegMap_Zen16.email2))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[2] != configDataAlt.configDataGen.email_Modem[2])
            {
                // GSM Email number 3 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[2],
                        RegMaps.RegMap_Zen16.email3))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[3] != configDataAlt.configDataGen.email_Modem[3])
            {
                // GSM Email number 4 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[3],
                        RegMaps.RegMap_Zen16.email4))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[4] != configDataAlt.configDataGen.email_Modem[4])
            {
                // GSM Email number 5 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[4],
                        RegMaps.RegMap_Zen16.email5))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[5] != configDataAlt.configDataGen.email_Modem[5])
            {
                // GSM Email number 6 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[5],
                        RegMaps.RegMap_Zen16.email6))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[6] != configDataAlt.configDataGen.email_Modem[6])
            {
                // GSM Email number 7 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[6],
                        RegMaps.RegMap_Zen16.email7))
                    return false;
            }
            if (configDataInit.configDataGen.email_Modem[7] != configDataAlt.configDataGen.email_Modem[7])
            {
                // GSM Email number 8 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.email_Modem[7],
                        RegMaps.RegMap_Zen16.email8))
                    return false;
            }
            // The start-of-day, end-of-day, interval and attempts values are written as single
            // registers with no conversion.
            if (configDataInit.configDataGen.startOfDay != configDataAlt.configDataGen.startOfDay)
            {
                // GSM SMS start time changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.startOfDay,
                        configDataAlt.configDataGen.startOfDay))
                    return false;
            }
            if (configDataInit.configDataGen.endOfDay != configDataAlt.configDataGen.endOfDay)
            {
                // GSM SMS end time changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.endOfDay,
                        configDataAlt.configDataGen.endOfDay))
                    return false;
            }
            if (configDataInit.configDataGen.smsInterval != configDataAlt.configDataGen.smsInterval)
            {
                // GSM interval time changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.smsInterval,
                        configDataAlt.configDataGen.smsInterval))
                    return false;
            }
            if (configDataInit.configDataGen.smsAttempts != configDataAlt.configDataGen.smsAttempts)
            {
                // GSM SMS attempts changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.smsAttempts,
                        configDataAlt.configDataGen.smsAttempts))
                    return false;
            }
            // The four SMS alarm texts each go to their own text block, smsText1 to smsText4.
            if (configDataInit.configDataGen.smsAlarmText1 != configDataAlt.configDataGen.smsAlarmText1)
            {
                // GSM SMS text 1 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.smsAlarmText1,
                        RegMaps.RegMap_Zen16.smsText1))
                    return false;
            }
            if (configDataInit.configDataGen.smsAlarmText2 != configDataAlt.configDataGen.smsAlarmText2)
            {
                // GSM SMS text 2 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.smsAlarmText2,
                        RegMaps.RegMap_Zen16.smsText2))
                    return false;
            }
            if (configDataInit.configDataGen.smsAlarmText3 != configDataAlt.configDataGen.smsAlarmText3)
            {
                // GSM SMS text 3 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.smsAlarmText3,
                        RegMaps.RegMap_Zen16.smsText3))
                    return false;
            }
            if (configDataInit.configDataGen.smsAlarmText4 != configDataAlt.configDataGen.smsAlarmText4)
            {
                // GSM SMS text 4 changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.smsAlarmText4,
                        RegMaps.RegMap_Zen16.smsText4))
                    return false;
            }
            // The alarm masks are handled here, between the SMS texts and the email addresses. A
            // mask write failure stops the email, server, peer and dynamic-DNS writes that follow.
            if (!WriteAlteredAlarmMasks(configDataInit, configDataAlt))
                return false;
            if (configDataInit.configDataGen.emailSendToAdd != configDataAlt.configDataGen.emailSendToAdd)
            {
                // GSM Email send to address changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.emailSendToAdd,
                        RegMaps.RegMap_Zen16.emailSendToAdd))
                    return false;
            }
            if (configDataInit.configDataGen.emailSentFromAdd != configDataAlt.configDataGen.emailSentFromAdd)
            {
                // GSM Email from address changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.emailSentFromAdd,
                        RegMaps.RegMap_Zen16.emailSentFromAdd))
                    return false;
            }
            // This value is passed through MyConvert.S16_to_U16 with no explicit cast. The sample
            // limit below is written unchanged.
            if (configDataInit.configDataGen.emailUpdateIntv != configDataAlt.configDataGen.emailUpdateIntv)
            {
                // GSM Email history interval - shared with SERVER
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.emailUpdateIntv,
                        MyConvert.S16_to_U16(configDataAlt.configDataGen.emailUpdateIntv)))
                    return false;
            }
            if (configDataInit.configDataGen.emailUpdateSampleLimit != configDataAlt.configDataGen.emailUpdateSampleLimit)
            {
                // GSM Email history sample limit - shared with SERVER
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.emailUpdateSampleLimit,
                        configDataAlt.configDataGen.emailUpdateSampleLimit))
                    return false;
            }
            // The server key is written as text at the key address, like the other string
            // settings.
            if (configDataInit.configDataGen.key_GSM != configDataAlt.configDataGen.key_GSM)
            {
                // GSM server key changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.key_GSM,
                        RegMaps.RegMap_Zen16.key))
                    return false;
            }
            //no server key in Zen16
            if (configDataInit.configDataGen.serverIP_GSM != configDataAlt.configDataGen.serverIP_GSM)
            {
                // GSM server IP changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.serverIP_GSM,
                        RegMaps.RegMap_Zen16.serverIP))
                    return false;
            }
            // The server port and server update interval are both converted by
            // MyConvert.S16_to_U16 and sent as one-register blocks.
            if (configDataInit.configDataGen.serverPort_GSM != configDataAlt.configDataGen.serverPort_GSM)
            {
                registers = new ushort[1];
                registers[0] = MyConvert.S16_to_U16(configDataAlt.configDataGen.serverPort_GSM);
                // GSM SERVER port changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.serverPort,
                        1,
                        registers))
                    return false;
            }
            if (configDataInit.configDataGen.serverUpdateInt != configDataAlt.configDataGen.serverUpdateInt)
            {
                registers = new ushort[1];
                registers[0] = MyConvert.S16_to_U16(configDataAlt.configDataGen.serverUpdateInt);
                // GSM SERVER Update Interval changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.serverUpdateIntv,
                        1,
                        registers))
                    return false;
            }
            // The sample limit is stored into the register buffer directly, without any conversion
            // call.
            if (configDataInit.configDataGen.serverUpdateSampleLimit != configDataAlt.configDataGen.serverUpdateSampleLimit)
            {
                registers = new ushort[1];
                registers[0] = configDataAlt.configDataGen.serverUpdateSampleLimit;
                // GSM SERVER Update Sample Limit changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.serverUpdateSampleLimit,
                        1,
                        registers))
                    return false;
            }
            // The peer phone number is text, while the peer update interval below goes through
            // S16_to_U16 as a one-register block.
            if (configDataInit.configDataGen.peerPhNum_GSM != configDataAlt.configDataGen.peerPhNum_GSM)
            {
                // GSM PEER changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.peerPhNum_GSM,
                        RegMaps.RegMap_Zen16.peerPhNum))
                    return false;
            }
            if (configDataInit.configDataGen.peerUpdateInterval != configDataAlt.configDataGen.peerUpdateInterval)
            {
                registers = new ushort[1];
                registers[0] = MyConvert.S16_to_U16(configDataAlt.configDataGen.peerUpdateInterval);
                // GSM PEER interval changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.peerUpdateInterval,
                        1,
                        registers))
                    return false;
            }
            // The flag is cleared before the three dynamic-DNS checks, so only writes made in this
            // call can set it.
            dynDNSAltered = false;
            // A provider change leads to writes only when the new provider exactly matches the
            // string tested next. The == comparison is ordinal and case-sensitive. Any other new
            // provider writes nothing here and does not set dynDNSAltered.
            if (configDataInit.configDataGen.dynDNSServiceProv != configDataAlt.configDataGen.dynDNSServiceProv)
            {
                if (configDataAlt.configDataGen.dynDNSServiceProv == "dynupdate.no-ip.com")
                {
                    // The provider text is written first. The port register is written only if
                    // that succeeds.
                    if (
                        !TcpRtuWrap.WriteTextRegisters(
                            configDataAlt.configDataGen.dynDNSServiceProv,
                            RegMaps.RegMap_Zen16.dynDnsServiceProv))
                        return false;
                    // With this provider the port register is always set to the fixed value 80,
                    // whatever port the container may hold.
                    registers = new ushort[1];
                    registers[0] = 80;
                    if (
                        !TcpRtuWrap.WriteRegisterBlock(
                            RegMaps.RegMap_Zen16.dynDnsPort,
                            1,
                            registers))
                        return false;
                    dynDNSAltered = true;
                }
            }
            // A host-name change is written whatever the provider is, and it marks the dynamic-DNS
            // settings as altered.
            if (configDataInit.configDataGen.dynDNSHostName != configDataAlt.configDataGen.dynDNSHostName)
            {
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        configDataAlt.configDataGen.dynDNSHostName,
                        RegMaps.RegMap_Zen16.dynDnsHostName))
                    return false;
                dynDNSAltered = true;
            }
            // A change to either the user name or the password rewrites the combined credential,
            // so both current values are always sent together.
            if (
                (configDataInit.configDataGen.dynDNSUserName != configDataAlt.configDataGen.dynDNSUserName) ||
                (configDataInit.configDataGen.dynDNSPassword != configDataAlt.configDataGen.dynDNSPassword))
            {
                // GSM DYNDNS UserName or Password was am altered
                // Concatenate username and password with ':'
                authString = configDataAlt.configDataGen.dynDNSUserName + ":" + configDataAlt.configDataGen.dynDNSPassword;
                // Authorisation string is a Base64 string:
                //  -> build as byte array
                authBytes = new byte[authString.Length];
                // -> Base64 encode the username:password string
                authString64 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(authString));
                // -> Straight write to Zen
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        authString64,
                        RegMaps.RegMap_Zen16.dynDnsAuthorisationString))
                    return false;
                // Credential changes also force the mode/status register to be rewritten below.
                dynDNSAltered = true;
            }
            // The mode/status register is rewritten after any successful provider, host or
            // credential write, even when the enabled flag itself has not changed. It is also
            // rewritten when only the enabled flag changed.
            if ((dynDNSAltered) || (configDataInit.configDataGen.dynDNSEnabled != configDataAlt.configDataGen.dynDNSEnabled))
            {
                // Mode and status
                intVal = 0;
                // True becomes 1 and false becomes 0, written as a one-register block.
                if (configDataAlt.configDataGen.dynDNSEnabled)
                    intVal = 1;
                else
                    intVal = 0;
                registers = new ushort[1];
                registers[0] = (ushort)intVal;
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        RegMaps.RegMap_Zen16.dynDnsModeStatus,
                        1,
                        registers))
                    return false;
            }
            // Reached only when every attempted write, including the alarm masks, succeeded.
            return true;
        }

        /// <summary>
        /// Compares the four alarm masks of the two snapshots and writes each changed mask to its
        /// own named register with WriteSingleRegister. It returns false at the first failed write,
        /// leaving later masks unsent. It returns true when all attempted writes succeed or nothing
        /// changed.
        /// </summary>
        public static bool WriteAlteredAlarmMasks(
            WorkBench.DataClasses.ConfigDataContainer configDataInit,
            WorkBench.DataClasses.ConfigDataContainer configDataAlt)
        {
            // Alarm masks
            if (configDataInit.configDataGen.alarmMask1 != configDataAlt.configDataGen.alarmMask1)
            {
                // Each mask value is passed unchanged as the register value.
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.alarmMask1,
                        configDataAlt.configDataGen.alarmMask1))
                    return false;
            }
            if (configDataInit.configDataGen.alarmMask2 != configDataAlt.configDataGen.alarmMask2)
            {
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.alarmMask2,
                        configDataAlt.configDataGen.alarmMask2))
                    return false;
            }
            if (configDataInit.configDataGen.alarmMask3 != configDataAlt.configDataGen.alarmMask3)
            {
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.alarmMask3,
                        configDataAlt.configDataGen.alarmMask3))
                    return false;
            }
            if (configDataInit.configDataGen.alarmMask4 != configDataAlt.configDataGen.alarmMask4)
            {
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        RegMaps.RegMap_Zen16.alarmMask4,
                        configDataAlt.configDataGen.alarmMask4))
                    return false;
            }
            // Also returned when none of the four masks differ.
            return true;
        }

        #endregion

        #region Setpoints IO

        /// <summary>
        /// Zen16 - considering address peculiarities
        /// </summary>
        public static bool WriteSetpoint_Zen16(
            WorkBench.DataClasses.SPdataClass spDataInit,
            WorkBench.DataClasses.SPdataClass spDataAlt,
            WorkBench.DataClasses.ConfigDataContainer configDataInit)
        {
            // Register addresses are computed from spDataInit.chNum, so both snapshots are assumed
            // to describe the same channel. The name, start-up inhibit, delays and data source are
            // written only when changed. The activation mode and sub-mode are written on every
            // call. The on value and hysteresis are written on every call unless the mode is OFF.
            int regNameAdd;
            int regOnValAdd;
            // The start-up inhibit flags of all channels share this one 16-bit register. The same
            // address is read and then written back.
            int dialMapRegAdd = 0x1005;
            int startupInhibitRegAdd = dialMapRegAdd; //is a 16-bit
            int regActvModeAdd;
            int regSubModeAdd;
            int regHysterAdd;
            int regMakeDlyAdd;
            int regBreakDlyAdd;
            int regDataSourceAdd;
            // Channel names take a stride of two registers per channel. For example, chNum 1 gives
            // 0x406C + 2 = 0x406E, and chNum 3 gives 0x4072.
            regNameAdd = 0x406C + (spDataInit.chNum * 2);
            // The on value is a 32-bit number sent as two registers, hence the stride of 2. For
            // example, chNum 2 gives 0x00FE + 4 = 0x0102.
            regOnValAdd = 0x00FE + (spDataInit.chNum * 2);
            // The activation mode, sub-mode, hysteresis, make delay, break delay and data source
            // each take one register per channel. For example, chNum 2 gives an activation address
            // of 0x2035 and a data-source address of 0x10F2.
            regActvModeAdd = 0x2033 + (spDataInit.chNum);
            regSubModeAdd = 0x2053 + (spDataInit.chNum);
            regHysterAdd = 0x102D + (spDataInit.chNum);
            regMakeDlyAdd = 0x103D + (spDataInit.chNum);
            regBreakDlyAdd = 0x104D + (spDataInit.chNum);
            regDataSourceAdd = 0x10F0 + (spDataInit.chNum);
            // circuit name changed
            if (spDataInit.name != spDataAlt.name)
            {
                // WRITE: Name changed
                if (
                    !TcpRtuWrap.WriteTextRegisters(
                        spDataAlt.name,
                        regNameAdd))
                    return false;
            }
            // circuit startup inhibit changed
            if (spDataInit.startupInhibit != spDataAlt.startupInhibit)
            {
                // The register is read first so that the other channels' inhibit bits are kept
                // when this channel's bit is changed.
                ushort[] rBlock = null;
                if (
                    !TcpRtuWrap.ReadRegisterBlock(
                    ref rBlock,
                    dialMapRegAdd,
                    1))
                    return false;
                // Copied into an int because Helper.SetBit and Helper.ClearBit take the value by
                // ref as an int.
                int value = rBlock[0];
                // Bit chNum-1 belongs to this channel, so chNum 3 uses bit 2. Inhibit enabled
                // clears the bit and inhibit disabled sets it. The result is cast back to ushort
                // and written to the same address.
                if (spDataAlt.startupInhibit)
                    Helper.ClearBit(spDataInit.chNum - 1, ref value);
                else
                    Helper.SetBit(spDataInit.chNum - 1, ref value);
                // WRITE: Start-up Inhibit changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        startupInhibitRegAdd,
                        (ushort)value))
                    return false;
            }
            // The make and break delays are each written as one register at the channel's own
            // address, only when they changed.
            if (spDataInit.makeDelay != spDataAlt.makeDelay)
            {
                // WRITE: Make-Delay changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        regMakeDlyAdd,
                        spDataAlt.makeDelay))
                    return false;
            }
            if (
                spDataInit.breakDelay != spDataAlt.breakDelay)
            {
                // WRITE: Break-Delay
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        regBreakDlyAdd,
                        spDataAlt.breakDelay))
                    return false;
            }
            // A changed data source is written before the activation mode is rebuilt. The rebuild
            // below reads spDataAlt.dataSource to find the source channel.
            if (
                spDataInit.dataSource != spDataAlt.dataSource)
            {
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        regDataSourceAdd,
                        spDataAlt.dataSource))
                    return false;
            }
            // prepare the Activation Sub Mode Register
            WorkBench.Helpers.CHANNEL_TYPE sourceChannelType = WorkBench.Helpers.CHANNEL_TYPE.NULL;
            // This local chNum is the source channel found from the data-source value, not the
            // setpoint's own channel spDataInit.chNum.
            int chNum = 0;
            WorkBench.Helpers.ConfigHelper.GetChannelFromDataSourceReg(spDataAlt.dataSource, ref chNum, ref sourceChannelType);
            bool isHysteresis = false;
            bool isBetween = false;
            // The activation code is built as text: a leading backslash, then a function digit, a
            // source digit and a final output digit. The result is passed to
            // Helper.DecodeOctalString. For example, an ALARM BELOW setpoint fed by status digital
            // input 2 gives "\130".
            string comboString = @"\";
            // Above-type functions add "0" and below-type functions add "1". The hysteresis
            // variants also set isHysteresis. BETWEEN adds "0" and OUTSIDE adds "1", and both set
            // isBetween. An unmatched function adds no function digit.
            if (spDataAlt.spMode == WorkBench.DataClasses.SPmode.ALARM)
            {
                if (spDataAlt.spAlarmFunc == WorkBench.DataClasses.SPalarmFunction.ABOVE)
                {
                    comboString += "0";
                }
                else if (spDataAlt.spAlarmFunc == WorkBench.DataClasses.SPalarmFunction.BELOW)
                {
                    comboString += "1";
                }
                else if (spDataAlt.spAlarmFunc == WorkBench.DataClasses.SPalarmFunction.ABOVE_HYST)
                {
                    isHysteresis = true;
                    comboString += "0";
                }
                else if (spDataAlt.spAlarmFunc == WorkBench.DataClasses.SPalarmFunction.BELOW_HYST)
                {
                    isHysteresis = true;
                    comboString += "1";
                }
                else if (spDataAlt.spAlarmFunc == WorkBench.DataClasses.SPalarmFunction.BETWEEN)
                {
                    isBetween = true;
                    comboString += "0";
                }
                else if (spDataAlt.spAlarmFunc == WorkBench.DataClasses.SPalarmFunction.OUTSIDE)
                {
                    isBetween = true;
                    comboString += "1";
                }
            }
            else if (spDataAlt.spMode == WorkBench.DataClasses.SPmode.CONTROL)
            {
                // In CONTROL mode only the on/off above and below functions add a digit. OFF mode
                // adds none, so its string is just the backslash, the source digit and "0".
                if (spDataAlt.spControlFunc == WorkBench.DataClasses.SPcontrolFunction.ON_OFF_ABOVE)
                {
                    comboString += "0";
                }
                else if (spDataAlt.spControlFunc == WorkBench.DataClasses.SPcontrolFunction.ON_OFF_BELOW)
                {
                    comboString += "1";
                }
            }
            // Only a digital input configured as STATUS puts its channel number plus one into the
            // source digit, so input 2 gives "3". Every other source gives "0". listDIdata is
            // indexed with chNum - 1, so a digital-input source needs chNum of at least 1.
            if (sourceChannelType == WorkBench.Helpers.CHANNEL_TYPE.DIGITAL_INPUT)
            {
                if (configDataInit.listDIdata[chNum - 1].sensorTypeDI == WorkBench.DataClasses.SensorTypeDI.STATUS)
                    comboString += (chNum + 1).ToString();
                else
                    comboString += "0";
            }
            else
            {
                comboString += "0";
            }
            comboString += "0"; // alarm output type can not be changed from Toolbox. ALWAYS sent to zero
            // we finally have code
            byte actvModeReg = Helper.DecodeOctalString(comboString);
            // WRITE: Active Mode
            if (
                !TcpRtuWrap.WriteRegisterBlock(
                    regActvModeAdd,
                    1,
                    new ushort[] { actvModeReg }))
                return false;
            // have written the activation code ok
            // now build Function Mode Sub Modes
            // & write Function Sub Mode
            ushort subModeReg = 1;
            // The sub-mode starts at 1. Hysteresis functions add 0x10, and between/outside
            // functions add 0x20 instead. ALARM mode adds 0x80 on top. ALARM ABOVE_HYST gives
            // 0x91, ALARM OUTSIDE gives 0xA1, ALARM ABOVE gives 0x81 and CONTROL gives 1.
            if (isHysteresis)
                subModeReg |= 0x10;
            else if (isBetween)
                subModeReg |= 0x20;
            if (spDataAlt.spMode == WorkBench.DataClasses.SPmode.ALARM)
                subModeReg |= 0x80;
            // WRITE: Function Mode
            if (
                !TcpRtuWrap.WriteSingleRegister(
                    regSubModeAdd,
                    subModeReg))
                return false;
            // Both values start at zero, so any mode or function not handled below leaves zeros to
            // be written.
            int onValue_32S;
            int hysteresis_32S;
            onValue_32S = 0;
            hysteresis_32S = 0;
            // write on value & or hysteresis
            if (spDataAlt.spMode == WorkBench.DataClasses.SPmode.ALARM)
            {
                // Plain ABOVE and BELOW send only the on value. Their hysteresis stays 0.
                switch (spDataAlt.spAlarmFunc)
                {
                    case WorkBench.DataClasses.SPalarmFunction.ABOVE:
                        onValue_32S = spDataAlt.onValue;
                        break;
                    case WorkBench.DataClasses.SPalarmFunction.BELOW:
                        onValue_32S = spDataAlt.onValue;
                        break;
                    case WorkBench.DataClasses.SPalarmFunction.ABOVE_HYST:
                        onValue_32S = spDataAlt.onValue;
                        // For example, onValue 100 and offValue 90 give hysteresis 10.
                        hysteresis_32S = spDataAlt.onValue - spDataAlt.offValue;
                        break;
                    case WorkBench.DataClasses.SPalarmFunction.BELOW_HYST:
                        onValue_32S = spDataAlt.onValue;
                        // For example, onValue 10 and offValue 15 give hysteresis 5. The order is
                        // reversed compared with ABOVE_HYST, so the usual setting comes out
                        // positive.
                        hysteresis_32S = spDataAlt.offValue - spDataAlt.onValue;
                        break;
                    case WorkBench.DataClasses.SPalarmFunction.BETWEEN:
                        // For BETWEEN and OUTSIDE, the value sent as the on value is offValue, and
                        // the hysteresis is the width of the band plus one.
                        onValue_32S = spDataAlt.offValue;
                        hysteresis_32S = spDataAlt.offValue - spDataAlt.onValue;
                        // For example, onValue 10 and offValue 50 send 50 as the on value and 50 -
                        // 10 + 1 = 41 as the hysteresis.
                        hysteresis_32S++;
                        break;
                    case WorkBench.DataClasses.SPalarmFunction.OUTSIDE:
                        onValue_32S = spDataAlt.offValue;
                        hysteresis_32S = spDataAlt.offValue - spDataAlt.onValue;
                        hysteresis_32S++;
                        break;
                }
            }
            else if (spDataAlt.spMode == WorkBench.DataClasses.SPmode.CONTROL)
            {
                // CONTROL mode always sends a hysteresis of 0.
                onValue_32S = spDataAlt.onValue;
                hysteresis_32S = 0;
            }
            // OFF mode skips the on-value and hysteresis writes. The activation mode and sub-mode
            // above have already been written.
            if (spDataAlt.spMode == WorkBench.DataClasses.SPmode.OFF)
            {
            }
            else
            {
                // A negative hysteresis, such as ABOVE_HYST with offValue above onValue, is made
                // positive before being cast to ushort. For example, onValue 90 and offValue 100
                // give -10, which is sent as 10.
                if (hysteresis_32S < 0)
                    hysteresis_32S *= -1;
                // WRITE: Setpoint value changed
                if (
                    !TcpRtuWrap.WriteRegisterBlock(
                        regOnValAdd,
                        2,
                        MyConvert.S32_to_TwoU16s(onValue_32S)))
                    return false;
                // WRITE: Hysteresis value changed
                if (
                    !TcpRtuWrap.WriteSingleRegister(
                        regHysterAdd,
                        (ushort)hysteresis_32S))
                    return false;
            }
            // Reached only when every write made in this call, including the always-sent
            // activation and sub-mode registers, succeeded.
            return true;
        }
        #endregion
    }
}
