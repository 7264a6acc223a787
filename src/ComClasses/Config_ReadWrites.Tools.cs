namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        /// <summary>
        /// Commits the registers written so far to the meter's flash, so they survive a power
        /// cycle. A GF40 keeps its input side and its display side in flash separately.
        /// </summary>
        public static bool WriteFlashAndFinalize(MeterType meterType)
        {
            if (meterType != MeterType.GF40)
                return false;
            return TcpRtuWrap.WriteRegisterBlock(RegMap_GF40.saveFlashInput, 1, new ushort[] { 1 })
                && TcpRtuWrap.WriteRegisterBlock(RegMap_GF40.saveFlashDispGen, 1, new ushort[] { 1 });
        }
    }
}
