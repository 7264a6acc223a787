/*
 * Looks up per-channel and per-SP configuration objects, preferring the alternate container and
 * falling back to the initial one, and copies the general configuration section between
 * containers. Both lookups catch every exception, so a null container, an entry missing from both
 * containers, or any other failure yields null. The copy has no such guard. It assigns members one
 * by one into the destination's existing configDataGen, so an exception part way through leaves
 * the destination partly updated. The source is only read.
 */
using System;
using WorkBench.DataClasses;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// This class has a number of helper functions that operate on ConfigDataContainer, AnalogInputStatus and
    /// other data classes
    /// </summary>
    class DataClassHelper
    {
        /// <summary>
        /// This function will attempt to get the IMdataClass object for the channel number specified by chanNum.
        /// If unable to get the instance of the IMdataClass object, the function will return null.
        /// Note that this function will first consult the "alternate" version of the ConfigDataContainer (configDataAlt).
        /// If no valid index is found, then the default (init) version of the ConfigDataContainer (configDataInit) is consulted.
        /// </summary>
        public static IMdataClass GetMostRecentIMdata(int chanNum, ConfigDataContainer configDataInit, ConfigDataContainer configDataAlt)
        {
            // When the alternate container lacks the channel, the initial container is indexed
            // with its own lookup result, and any exception from that becomes null.
            try
            {
                int index = configDataAlt.GetIMdataIndexUsingChanNum(chanNum); //This will be -1 if there is no valid index
                // An entry in the alternate container wins even when the initial container also
                // has one.
                if (index != -1)
                    return configDataAlt.listIMdata[index];
                else
                {
                    index = configDataInit.GetIMdataIndexUsingChanNum(chanNum);
                    return configDataInit.listIMdata[index];
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This function will attempt to get the SPdataClass object for the SP number specified by spNum.
        /// If unable to get the instance of the SPdataClass object, the function will return null.
        /// Note that this function will first consult the "alternate" version of the ConfigDataContainer (configDataAlt).
        /// If no valid index is found, then the default (init) version of the ConfigDataContainer (configDataInit) is consulted.
        /// </summary>
        public static SPdataClass GetMostRecentSPdata(int spNum, ConfigDataContainer configDataInit, ConfigDataContainer configDataAlt)
        {
            // Uses the same alternate-then-initial lookup as GetMostRecentIMdata, keyed by SP
            // number.
            try
            {
                int index = configDataAlt.GetSPdataIndexUsingSPnum(spNum); //This will be -1 if there is no valid index
                if (index != -1)
                    return configDataAlt.listSPdata[index];
                else
                {
                    // If this lookup also finds nothing, the failure is caught below and null is
                    // returned.
                    index = configDataInit.GetSPdataIndexUsingSPnum(spNum);
                    return configDataInit.listSPdata[index];
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This function copies the contents of the ConfigDataGen in configData_Source to the object identified by configData_Dest.
        /// It is used so that one can set the range for all the ranges at once.
        /// </summary>
        public static void CopyConfigData_Gen(ConfigDataContainer configData_Source, ref ConfigDataContainer configData_Dest)
        {
            //GENERAL SECTION
            configData_Dest.configDataGen.serialPortNumInUse = configData_Source.configDataGen.serialPortNumInUse;
            // The destination's configDataGen must already exist, because its members are
            // overwritten in place rather than replaced.
            configData_Dest.configDataGen.meterType = configData_Source.configDataGen.meterType;
            configData_Dest.configDataGen.serial = configData_Source.configDataGen.serial;
            configData_Dest.configDataGen.inputFirmware = configData_Source.configDataGen.inputFirmware;
            configData_Dest.configDataGen.gf40displayFirmware = configData_Source.configDataGen.gf40displayFirmware;
            configData_Dest.configDataGen.rioType = configData_Source.configDataGen.rioType;
            configData_Dest.configDataGen.devName = configData_Source.configDataGen.devName;
            configData_Dest.configDataGen.baseMacro = configData_Source.configDataGen.baseMacro;
            configData_Dest.configDataGen.customMacro = configData_Source.configDataGen.customMacro;

            //PACKET CONFIGURATION
            configData_Dest.configDataGen.port1isTCP = configData_Source.configDataGen.port1isTCP;
            // Each of the three ports gets its settings and its address, while the TCP flag exists
            // for the first port only.
            configData_Dest.configDataGen.port1sett = configData_Source.configDataGen.port1sett;
            configData_Dest.configDataGen.port2sett = configData_Source.configDataGen.port2sett;
            configData_Dest.configDataGen.port3sett = configData_Source.configDataGen.port3sett;
            configData_Dest.configDataGen.port1add = configData_Source.configDataGen.port1add;
            configData_Dest.configDataGen.port2add = configData_Source.configDataGen.port2add;
            configData_Dest.configDataGen.port3add = configData_Source.configDataGen.port3add;
            // A fresh array is allocated so that later edits to the destination do not change the
            // source. The source array needs at least 16 entries, or an exception reaches the
            // caller.
            configData_Dest.configDataGen.IMisPresent = new bool[16];
            for (int intCtr = 0; intCtr < 16; intCtr++)
                configData_Dest.configDataGen.IMisPresent[intCtr] = configData_Source.configDataGen.IMisPresent[intCtr];

            //DATA LOGGING
            configData_Dest.configDataGen.hasDataLogging = configData_Source.configDataGen.hasDataLogging;
            // Assignments copy values as they stand, so any reference-typed member ends up shared
            // by both containers.
            configData_Dest.configDataGen.maxSamples = configData_Source.configDataGen.maxSamples;
            configData_Dest.configDataGen.logSetup = configData_Source.configDataGen.logSetup;
            configData_Dest.configDataGen.logInterval = configData_Source.configDataGen.logInterval;
            configData_Dest.configDataGen.hasRTC = configData_Source.configDataGen.hasRTC;
            configData_Dest.configDataGen.timeDiff = configData_Source.configDataGen.timeDiff;

            //AO
            configData_Dest.configDataGen.AOsetup = configData_Source.configDataGen.AOsetup;
            // Both analog outputs copy the same five values in the same order: zero, full, lowCal,
            // highCal and source.
            configData_Dest.configDataGen.zeroAO1 = configData_Source.configDataGen.zeroAO1;
            configData_Dest.configDataGen.fullAO1 = configData_Source.configDataGen.fullAO1;
            configData_Dest.configDataGen.lowCalAO1 = configData_Source.configDataGen.lowCalAO1;
            configData_Dest.configDataGen.highCalAO1 = configData_Source.configDataGen.highCalAO1;
            configData_Dest.configDataGen.sourceAO1 = configData_Source.configDataGen.sourceAO1;
            configData_Dest.configDataGen.zeroAO2 = configData_Source.configDataGen.zeroAO2;
            configData_Dest.configDataGen.fullAO2 = configData_Source.configDataGen.fullAO2;
            configData_Dest.configDataGen.lowCalAO2 = configData_Source.configDataGen.lowCalAO2;
            configData_Dest.configDataGen.highCalAO2 = configData_Source.configDataGen.highCalAO2;
            configData_Dest.configDataGen.sourceAO2 = configData_Source.configDataGen.sourceAO2;

            //GF40 user IO functions
            configData_Dest.configDataGen.inputZeroAO = configData_Source.configDataGen.inputZeroAO;
            // All four scaling values are copied together, so the destination's scaling stays
            // consistent with the source.
            configData_Dest.configDataGen.inputFullAO = configData_Source.configDataGen.inputFullAO;
            configData_Dest.configDataGen.outputZeroAO = configData_Source.configDataGen.outputZeroAO;
            configData_Dest.configDataGen.outputFullAO = configData_Source.configDataGen.outputFullAO;

            //GF40
            configData_Dest.configDataGen.brightness = configData_Source.configDataGen.brightness;

            //MODEM

            //Modem Function
            configData_Dest.configDataGen.modemApp = configData_Source.configDataGen.modemApp;
            // The modem application and presence flag are copied along with the GSM names and IDs
            // that depend on them.
            configData_Dest.configDataGen.hasModem = configData_Source.configDataGen.hasModem;
            configData_Dest.configDataGen.macroName_GSM = configData_Source.configDataGen.macroName_GSM;
            configData_Dest.configDataGen.devID_GSM = configData_Source.configDataGen.devID_GSM;

            //Device Information
            configData_Dest.configDataGen.shutdownInt_GSM = configData_Source.configDataGen.shutdownInt_GSM;
            // Device information is copied as plain values, and nothing here checks or reformats
            // them.
            configData_Dest.configDataGen.signalStrength_GSM = configData_Source.configDataGen.signalStrength_GSM;
            configData_Dest.configDataGen.modemPhNum_GSM = configData_Source.configDataGen.modemPhNum_GSM;
            configData_Dest.configDataGen.compName_GSM = configData_Source.configDataGen.compName_GSM;
            configData_Dest.configDataGen.siteName_GSM = configData_Source.configDataGen.siteName_GSM;
            configData_Dest.configDataGen.maintPhNum_GSM = configData_Source.configDataGen.maintPhNum_GSM;
            configData_Dest.configDataGen.maintIP_GSM = configData_Source.configDataGen.maintIP_GSM;
            configData_Dest.configDataGen.APN_GSM = configData_Source.configDataGen.APN_GSM;
            configData_Dest.configDataGen.domain_GSM = configData_Source.configDataGen.domain_GSM;
            configData_Dest.configDataGen.maintAPN_GSM = configData_Source.configDataGen.maintAPN_GSM;
            configData_Dest.configDataGen.SMTPserv_GSM = configData_Source.configDataGen.SMTPserv_GSM;
            configData_Dest.configDataGen.SMTPport_GSM = configData_Source.configDataGen.SMTPport_GSM;
            configData_Dest.configDataGen.myIP_GSM = configData_Source.configDataGen.myIP_GSM;
            configData_Dest.configDataGen.maintEmail_GSM = configData_Source.configDataGen.maintEmail_GSM;

            //Alarm Settings
            configData_Dest.configDataGen.alarmMasksAndTextHaveBeenRead = false; //By default, do not copy the alarm text 
            // The read flag is forced to false rather than copied, so the destination reports its
            // alarm masks and text as not yet read.
            configData_Dest.configDataGen.hasAlarms = configData_Source.configDataGen.hasAlarms;
            configData_Dest.configDataGen.alarmMask1 = configData_Source.configDataGen.alarmMask1;
            configData_Dest.configDataGen.alarmMask2 = configData_Source.configDataGen.alarmMask2;
            configData_Dest.configDataGen.alarmMask3 = configData_Source.configDataGen.alarmMask3;
            configData_Dest.configDataGen.alarmMask4 = configData_Source.configDataGen.alarmMask4;
            configData_Dest.configDataGen.smsAlarmEnable = configData_Source.configDataGen.smsAlarmEnable;
            configData_Dest.configDataGen.emailAlarmEnable = configData_Source.configDataGen.emailAlarmEnable;
            configData_Dest.configDataGen.smsAlarmText1 = configData_Source.configDataGen.smsAlarmText1;
            configData_Dest.configDataGen.smsAlarmText2 = configData_Source.configDataGen.smsAlarmText2;
            configData_Dest.configDataGen.smsAlarmText3 = configData_Source.configDataGen.smsAlarmText3;
            configData_Dest.configDataGen.smsAlarmText4 = configData_Source.configDataGen.smsAlarmText4;
            for (int intCtr = 0; intCtr < 8; intCtr++)
            {
                // Unlike IMisPresent, these arrays are not reallocated. The destination's existing
                // arrays are filled, so both sides need at least 8 entries, and later entries stay
                // untouched.
                configData_Dest.configDataGen.SMS_Modem[intCtr] = configData_Source.configDataGen.SMS_Modem[intCtr];
                configData_Dest.configDataGen.email_Modem[intCtr] = configData_Source.configDataGen.email_Modem[intCtr];
            }
            // The retry count, interval and day bounds are copied as values, with no range check.
            configData_Dest.configDataGen.smsAttempts = configData_Source.configDataGen.smsAttempts;
            configData_Dest.configDataGen.smsInterval = configData_Source.configDataGen.smsInterval;
            configData_Dest.configDataGen.startOfDay = configData_Source.configDataGen.startOfDay;
            configData_Dest.configDataGen.endOfDay = configData_Source.configDataGen.endOfDay;

            //Email
            configData_Dest.configDataGen.emailSendToAdd = configData_Source.configDataGen.emailSendToAdd;
            // Email settings are copied without validation.
            configData_Dest.configDataGen.emailSentFromAdd = configData_Source.configDataGen.emailSentFromAdd;
            configData_Dest.configDataGen.emailUpdateIntv = configData_Source.configDataGen.emailUpdateIntv;
            configData_Dest.configDataGen.emailUpdateSampleLimit = configData_Source.configDataGen.emailUpdateSampleLimit;

            //Server
            configData_Dest.configDataGen.key_GSM = configData_Source.configDataGen.key_GSM;
            // The key and server address are copied as they stand, and no encoding or checking
            // happens here.
            configData_Dest.configDataGen.serverIP_GSM = configData_Source.configDataGen.serverIP_GSM;
            configData_Dest.configDataGen.serverPort_GSM = configData_Source.configDataGen.serverPort_GSM;
            configData_Dest.configDataGen.serverUpdateInt = configData_Source.configDataGen.serverUpdateInt;
            configData_Dest.configDataGen.serverUpdateSampleLimit = configData_Source.configDataGen.serverUpdateSampleLimit;

            //GF40 Peer-to-Peer
            configData_Dest.configDataGen.peerPhNum_GSM = configData_Source.configDataGen.peerPhNum_GSM;
            // The peer phone number and its update interval are copied together.
            configData_Dest.configDataGen.peerUpdateInterval = configData_Source.configDataGen.peerUpdateInterval;

            //Dynamic DNS
            configData_Dest.configDataGen.dynDNSEnabled = configData_Source.configDataGen.dynDNSEnabled;
            // The credentials, including the password, are copied like any other member, with no
            // transformation.
            configData_Dest.configDataGen.dynDNSServiceProv = configData_Source.configDataGen.dynDNSServiceProv;
            configData_Dest.configDataGen.dynDNSHostName = configData_Source.configDataGen.dynDNSHostName;
            configData_Dest.configDataGen.dynDNSUserName = configData_Source.configDataGen.dynDNSUserName;
            configData_Dest.configDataGen.dynDNSPassword = configData_Source.configDataGen.dynDNSPassword;

            //REMOTE IO
            configData_Dest.configDataGen.remoteIOApp = configData_Source.configDataGen.remoteIOApp;
            // The local and remote relay settings are copied pairwise, so the two sides stay
            // matched.
            configData_Dest.configDataGen.remoteIOConnInd = configData_Source.configDataGen.remoteIOConnInd;
            configData_Dest.configDataGen.localAux = configData_Source.configDataGen.localAux;
            configData_Dest.configDataGen.local_R1toR2 = configData_Source.configDataGen.local_R1toR2;
            configData_Dest.configDataGen.local_R1toR16 = configData_Source.configDataGen.local_R1toR16;
            configData_Dest.configDataGen.remoteAux = configData_Source.configDataGen.remoteAux;
            configData_Dest.configDataGen.remote_R1toR2 = configData_Source.configDataGen.remote_R1toR2;
            configData_Dest.configDataGen.remote_R1toR16 = configData_Source.configDataGen.remote_R1toR16;

            //MODBUS
            configData_Dest.configDataGen.pollingRate = configData_Source.configDataGen.pollingRate;
            // This is the last group copied. The method returns nothing, so the caller sees only
            // the changed destination or an exception.
            configData_Dest.configDataGen.slaveTimeout = configData_Source.configDataGen.slaveTimeout;
            configData_Dest.configDataGen.serialPort = configData_Source.configDataGen.serialPort;
            configData_Dest.configDataGen.baud = configData_Source.configDataGen.baud;
            configData_Dest.configDataGen.parity = configData_Source.configDataGen.parity;
            configData_Dest.configDataGen.remoteStationID = configData_Source.configDataGen.remoteStationID;
            configData_Dest.configDataGen.localIP = configData_Source.configDataGen.localIP;
            configData_Dest.configDataGen.remoteIP = configData_Source.configDataGen.remoteIP;
        }
    }
}
