namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        /// <summary>
        /// The device's name: the text at 16564 (4 registers), as the meter type is read.
        /// </summary>
        public static bool ReadDeviceName(ref string name)
        {
            return TcpRtuWrap.ReadTextRegisters(16564, 4, ref name);
        }

        /// <summary>
        /// The data log's interval in tenths of a second: U32 at 482-483, low word first.
        /// </summary>
        public static bool ReadLoggingInterval(ref int tenths)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 482, 2))
                return false;
            tenths = (int)MyConvert.TwoU16s_to_U32(buf);
            return true;
        }
    }
}
