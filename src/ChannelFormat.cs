/*
 * Holds the display settings for one channel: whether it has an alpha character, that character's
 * code, a display format string, a register type and a source register.
 */
namespace WorkBench
{
    class ChannelFormat
    {
        public bool hasAlphaChar;
        public int alphaChar;
        public string displayFormat;
        public regType thisRegType;
        public int srcReg;

        /// <summary>
        /// Copies each argument into its matching field without checking any of them.
        /// </summary>
        public ChannelFormat(bool pHasAlphaChar, int pAlphaChar, string pDisplayFormat, regType pRegType, int pSrcReg)
        {
            hasAlphaChar = pHasAlphaChar;
            alphaChar = pAlphaChar;
            displayFormat = pDisplayFormat;
            thisRegType = pRegType;
            srcReg = pSrcReg;
        }
    }
}
