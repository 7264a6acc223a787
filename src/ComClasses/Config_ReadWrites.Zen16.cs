using System;
using WorkBench.DataClasses;
using WorkBench.RegMaps;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        /// <summary>
        /// Reads a ZEN16's identity, plugin macro names and input modules. Digital inputs and
        /// totalizers get their entries here; the pages read their settings when first shown.
        /// </summary>
        public static bool ReadAllConfigData_Zen16(ref ConfigDataContainer configData, ref string err)
        {
            configData.configDataGen.meterType = MeterType.ZEN16;

            if (!ReadSerialNumberFromDevice(ref configData.configDataGen.serial)
                || !TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.baseMacro, 15, ref configData.configDataGen.baseMacro)
                || !TcpRtuWrap.ReadTextRegisters(RegMap_Zen16.customMacro, 15, ref configData.configDataGen.customMacro)
                || !ReadConnectedPort(ref configData.configDataGen.serialPortNumInUse)
                || !ReadRemoteIO(ref configData))
                return false;

            bool[] present = null;
            if (!ComFunctions.ReadActiveIMs(ref present))
                return false;
            configData.listIMdata.Clear();
            for (int i = 0; i < 16; i++)
            {
                configData.configDataGen.IMisPresent[i] = present[i];
                if (!present[i])
                    continue;
                IMdataClass imData = new IMdataClass(i + 1);
                imData.initIndex = configData.listIMdata.Count;
                if (!ReadIOModule(ref imData, MeterType.ZEN16))
                {
                    err = "Error reading input module " + (i + 1);
                    return false;
                }
                configData.listIMdata.Add(imData);
            }

            configData.listDIdata.Clear();
            for (int i = 1; i <= 4; i++)
                configData.listDIdata.Add(new DIdataClass(i));
            configData.listTotData.Clear();
            for (int i = 1; i <= 10; i++)
                configData.listTotData.Add(new TotDataClass(i));
            return true;
        }

        /// <summary>
        /// Reads one module's settings, decimal places, scale and offset, name and units into
        /// imData. On a ZEN16 the module is selected through register 8223, elsewhere the module
        /// answers at its channel number.
        /// </summary>
        public static bool ReadIOModule(ref IMdataClass imData, MeterType meterType)
        {
            int regBase = 40001;
            if (meterType == MeterType.ZEN16)
            {
                regBase = 36929;
                if (!TcpRtuWrap.WriteSingleRegister(8223, (ushort)imData.chNum))
                    return false;
            }
            else
                TcpRtuWrap.stationID = (byte)imData.chNum;

            ushort[] dp = null;
            ushort[] scaleOffset = null;
            if (!ReadModuleConfig(imData, meterType, regBase)
                || !TcpRtuWrap.ReadRegisterBlock(ref dp, imData.chNum + 8319, 1)
                || !TcpRtuWrap.ReadRegisterBlock(ref scaleOffset, 2000, 4)
                || !ReadChannelNameFromDev(imData.chNum, ref imData.name)
                || !ReadEngUnitsFromDev(imData.chNum, ref imData.engUnits))
                return false;

            // The whole byte is kept: bits 3 to 7 go back unchanged when the places are written.
            imData.decimalPlaces = dp[0] & 0xFF;
            imData.scalar = MyConvert.TwoU16s_to_Float(new ushort[] { scaleOffset[0], scaleOffset[1] });
            imData.offset = (int)MyConvert.TwoU16s_to_Float(new ushort[] { scaleOffset[2], scaleOffset[3] });
            imData.hasBeenRead = true;
            return true;
        }

        /// <summary>
        /// The device's serial number: a 32-bit value, low word first, at 1026 on a GF40 and at
        /// 478 on a ZEN16.
        /// </summary>
        public static bool ReadSerialNumberFromDevice(ref string serial)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, Statix.meterType == MeterType.GF40 ? RegMap_GF40.serial : 478, 2))
                return false;
            serial = MyConvert.TwoU16s_to_U32(buf).ToString();
            return true;
        }
    }
}
