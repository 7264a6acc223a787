using System;
using WorkBench.DataClasses;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        /// <summary>
        /// The Control unit keeps its Field unit's 16 input decimal places, one register each (low
        /// 3 bits, as the Field unit keeps them at 8320-8335), from fieldDecimals on.
        /// </summary>
        const int fieldDecimals = 0x5640;
        /// <summary>
        /// Totalizer n's settings, 8 registers from totConfig + 8(n - 1): data source register,
        /// decimal places, cut-off (S16), rollover (1 = on), input of, equals output of, time base
        /// index, flow unit scale index (the last four S16, -1 = none).
        /// </summary>
        const int totConfig = 0x5700;
        const int totConfigCount = 8;

        /// <summary>
        /// Reads the names of the input modules, the 4 digital inputs and the 10 totalizers into
        /// configDataInit. The edited copies in configDataAlt keep the names they were given.
        /// </summary>
        public static bool ReadAllNames(ref ConfigDataContainer configDataInit, ref ConfigDataContainer configDataAlt)
        {
            foreach (IMdataClass im in configDataInit.listIMdata)
                if (!ReadChannelNameFromDev(im.chNum, ref im.name))
                    return false;
            for (int i = 0; i < configDataInit.listDIdata.Count; i++)
                if (!ReadChannelNameForDI(i + 1, ref configDataInit.listDIdata[i].name))
                    return false;
            foreach (TotDataClass tot in configDataInit.listTotData)
                if (!ReadChannelNameForTot(tot.chNum, ref tot.name))
                    return false;
            configDataInit.configDataGen.allNamesHaveBeenRead = true;
            return true;
        }

        /// <summary>
        /// Reads the engineering units of the input modules, the digital inputs and the
        /// totalizers into configDataInit, as ReadAllNames does the names.
        /// </summary>
        public static bool ReadAllEngUnits(ref ConfigDataContainer configDataInit, ref ConfigDataContainer configDataAlt)
        {
            foreach (IMdataClass im in configDataInit.listIMdata)
                if (!ReadEngUnitsFromDev(im.chNum, ref im.engUnits))
                    return false;
            for (int i = 0; i < configDataInit.listDIdata.Count; i++)
                if (!ReadEngUnitsForDI(i + 1, ref configDataInit.listDIdata[i].engUnits))
                    return false;
            foreach (TotDataClass tot in configDataInit.listTotData)
                if (!ReadEngUnitsForTot(tot.chNum, ref tot.engUnits))
                    return false;
            configDataInit.configDataGen.allEngUnitsHaveBeenRead = true;
            return true;
        }

        /// <summary>
        /// Writes the GF40's analogue output scaling where ReadAO_GF40 reads it: input zero and
        /// full (S16), output zero and full (U16, uA).
        /// </summary>
        public static bool WriteAO_GF40(ConfigDataGen configDataGen)
        {
            return TcpRtuWrap.WriteRegisterBlock(RegMap_GF40.output, 4, new ushort[] {
                MyConvert.S16_to_U16(configDataGen.inputZeroAO), MyConvert.S16_to_U16(configDataGen.inputFullAO),
                configDataGen.outputZeroAO, configDataGen.outputFullAO });
        }

        /// <summary>
        /// Reads the present values of the 16 ZEN16 inputs: S32, low word first, input n at
        /// 644 + 2(n - 1), where ResetIMval writes them.
        /// </summary>
        public static bool ReadIMvalues_Zen16(ref int[] values)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 644, 32))
                return false;
            values = new int[16];
            for (int i = 0; i < 16; i++)
                values[i] = MyConvert.TwoU16s_to_S32(new ushort[] { buf[2 * i], buf[2 * i + 1] });
            return true;
        }

        /// <summary>
        /// Reads the decimal places of the Field unit's 16 inputs as the Control unit holds them,
        /// whichever link (RS485 or LAN) brings them.
        /// </summary>
        public static bool ReadFieldDP(ref int[] fieldDP, bool rs485)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, fieldDecimals, 16))
                return false;
            for (int i = 0; i < 16; i++)
                fieldDP[i] = buf[i] & 0x07;
            return true;
        }

        /// <summary>
        /// Reads a totalizer's settings into totData, in place.
        /// </summary>
        public static bool ReadTotConfig_Zen16(ref TotDataClass totData)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, totConfig + totConfigCount * (totData.chNum - 1), totConfigCount))
                return false;
            totData.inputSource = buf[0];
            totData.decimalPlaces = buf[1];
            totData.cutoff = MyConvert.U16_to_S16(buf[2]);
            totData.rolloverEnabled = buf[3] == 1;
            totData.inputOf = MyConvert.U16_to_S16(buf[4]);
            totData.equalsOutputOf = MyConvert.U16_to_S16(buf[5]);
            totData.afterTimeIndex = MyConvert.U16_to_S16(buf[6]);
            totData.flowRateScaleIndex = MyConvert.U16_to_S16(buf[7]);
            totData.hasBeenRead = true;
            return true;
        }

        /// <summary>
        /// Writes the edited totalizers: their settings where ReadTotConfig_Zen16 reads them, and
        /// the name and units when they differ from the ones read.
        /// </summary>
        public static bool WriteAlteredTotalizers(ref ConfigDataContainer configDataInit, ref ConfigDataContainer configDataAlt)
        {
            foreach (TotDataClass alt in configDataAlt.listTotData)
            {
                TotDataClass init = configDataInit.listTotData[configDataInit.GetTotDataIndexUsingTotNum(alt.chNum)];
                ushort[] regs = new ushort[] { alt.inputSource, (ushort)alt.decimalPlaces, MyConvert.S16_to_U16(alt.cutoff),
                    (ushort)(alt.rolloverEnabled ? 1 : 0), MyConvert.S16_to_U16((short)alt.inputOf), MyConvert.S16_to_U16((short)alt.equalsOutputOf),
                    MyConvert.S16_to_U16((short)alt.afterTimeIndex), MyConvert.S16_to_U16((short)alt.flowRateScaleIndex) };
                if (!TcpRtuWrap.WriteRegisterBlock(totConfig + totConfigCount * (alt.chNum - 1), totConfigCount, regs))
                    return false;
                if (init.name != alt.name && !TcpRtuWrap.WriteTextRegisters(alt.name, 0x4034 + 2 * (alt.chNum - 1)))
                    return false;
                if (init.engUnits != alt.engUnits && !TcpRtuWrap.WriteTextRegisters(alt.engUnits, 0x4428 + 2 * (alt.chNum - 1)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the present values of the 10 totalizers: U32, low word first, totalizer n at
        /// 706 + 2n, where ResetCounter writes them.
        /// </summary>
        public static bool ReadTotValues_Zen16(ref uint[] values)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 708, 20))
                return false;
            values = new uint[10];
            for (int i = 0; i < 10; i++)
                values[i] = MyConvert.TwoU16s_to_U32(new ushort[] { buf[2 * i], buf[2 * i + 1] });
            return true;
        }
    }
}
