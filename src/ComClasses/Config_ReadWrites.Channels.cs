using System;
using WorkBench.DataClasses;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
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
    }
}
