/*
 * Translates between device register numbers and channel identities, and between a packed
 * port-settings byte and its text settings. GetChannelFromDataSourceReg and
 * GetDataSourceRegFromChannelInfo are table lookups that mirror each other. Each channel type owns
 * a run of odd registers that rises by two per channel, so a listed channel mapped one way comes
 * back unchanged the other way. GetPortSettingsFromByte splits the byte into four bit fields, and
 * the two UpdatePortSettings overloads pack text back into those same fields. All methods are
 * static, share no state and report their results through ref parameters.
 */
using System;

namespace WorkBench.Helpers
{
    /// <summary>Provides methods for switching from type of channel to register values and back.</summary>
    class ConfigHelper
    {
        #region Methods
        /// <summary>Maps a given sonic data source register to a sonic channel number and type</summary>
        /// <param name="sourceReg">Register to get the input channel number and type of</param>
        /// <param name="chNum">Output reference that will hold the channel number</param>
        /// <param name="channelType">Output reference that will hold the channel type</param>
        /// <returns>If successful then true</returns>
        public static bool GetChannelFromDataSourceReg(int sourceReg, ref int chNum, ref CHANNEL_TYPE channelType)
        {
            //change value of the given byte reference to channel number
            switch (sourceReg)
            {
                // Register 0 maps to channel 0, the same result as any unlisted register, so chNum
                // alone does not tell them apart.
                case 0: { chNum = 0; break; }
                // Input block: register = 643 + 2 × channel, so channel 5 is register 653 and
                // channel 16 is register 675.
                case 645: { chNum = 1; break; }
                case 647: { chNum = 2; break; }
                case 649: { chNum = 3; break; }
                case 651: { chNum = 4; break; }
                case 653: { chNum = 5; break; }
                case 655: { chNum = 6; break; }
                case 657: { chNum = 7; break; }
                case 659: { chNum = 8; break; }
                case 661: { chNum = 9; break; }
                case 663: { chNum = 10; break; }
                case 665: { chNum = 11; break; }
                case 667: { chNum = 12; break; }
                case 669: { chNum = 13; break; }
                case 671: { chNum = 14; break; }
                case 673: { chNum = 15; break; }
                case 675: { chNum = 16; break; }
                // Digital input block: register = 523 + 2 × channel, so register 527 is channel 2.
                case 525: { chNum = 1; break; } //digital input channels
                case 527: { chNum = 2; break; }
                case 529: { chNum = 3; break; }
                case 531: { chNum = 4; break; }
                // Totalizer block: register = 287 + 2 × channel, covering ten channels from 289 to
                // 307.
                case 289: { chNum = 1; break; } //totalizer channels
                case 291: { chNum = 2; break; }
                case 293: { chNum = 3; break; }
                case 295: { chNum = 4; break; }
                case 297: { chNum = 5; break; }
                case 299: { chNum = 6; break; }
                case 301: { chNum = 7; break; }
                case 303: { chNum = 8; break; }
                case 305: { chNum = 9; break; }
                case 307: { chNum = 10; break; }
                // Aux block: register = 313 + 2 × channel, covering sixteen channels from 315 to
                // 345.
                case 315: { chNum = 1; break; } //aux channels
                case 317: { chNum = 2; break; }
                case 319: { chNum = 3; break; }
                case 321: { chNum = 4; break; }
                case 323: { chNum = 5; break; }
                case 325: { chNum = 6; break; }
                case 327: { chNum = 7; break; }
                case 329: { chNum = 8; break; }
                case 331: { chNum = 9; break; }
                case 333: { chNum = 10; break; }
                case 335: { chNum = 11; break; }
                case 337: { chNum = 12; break; }
                case 339: { chNum = 13; break; }
                case 341: { chNum = 14; break; }
                case 343: { chNum = 15; break; }
                case 345: { chNum = 16; break; }
                // Any register not listed, including an even number inside a block such as 646,
                // sets chNum to 0.
                default: { chNum = 0; break; }
            }

            //the channel type, system will always return input as default
            if ((sourceReg > 644) && (sourceReg < 676)) { channelType = CHANNEL_TYPE.INPUT; }
            else if ((sourceReg > 524) && (sourceReg < 532)) { channelType = CHANNEL_TYPE.DIGITAL_INPUT; }
            else if ((sourceReg > 288) && (sourceReg < 308)) { channelType = CHANNEL_TYPE.TOTALIZER; }
            else if ((sourceReg > 314) && (sourceReg < 346)) { channelType = CHANNEL_TYPE.AUX; }

            // channelType is chosen by range checks that are separate from the switch. A register
            // outside all four ranges, such as 0, leaves channelType holding whatever value the
            // caller passed in. The method returns true for every input.
            return true;
        }

        /// <summary>Returns the sonic data source register associated with the given channel number and type</summary>
        /// <param name="chanNum">Input channel number</param>
        /// <param name="chanType">Input channel type</param>
        /// <param name="sourceReg">Output reference that will hold the source register</param>
        /// <returns>If successful then true</returns>
        public static bool GetDataSourceRegFromChannelInfo(int chanNum, CHANNEL_TYPE chanType, ref ushort sourceReg)
        {
            // The reset comes first, so an unknown type or an out-of-range channel number returns
            // register 0, which GetChannelFromDataSourceReg maps back to channel 0.
            sourceReg = 0;
            //change value of the given reference to channel number
            if (chanType == CHANNEL_TYPE.INPUT)
            {
                // This switch is the inverse of the input block above, so channel 1 gives 645 and
                // channel 16 gives 675.
                switch (chanNum)
                {
                    case 1: { sourceReg = 645; break; }
                    case 2: { sourceReg = 647; break; }
                    case 3: { sourceReg = 649; break; }
                    case 4: { sourceReg = 651; break; }
                    case 5: { sourceReg = 653; break; }
                    case 6: { sourceReg = 655; break; }
                    case 7: { sourceReg = 657; break; }
                    case 8: { sourceReg = 659; break; }
                    case 9: { sourceReg = 661; break; }
                    case 10: { sourceReg = 663; break; }
                    case 11: { sourceReg = 665; break; }
                    case 12: { sourceReg = 667; break; }
                    case 13: { sourceReg = 669; break; }
                    case 14: { sourceReg = 671; break; }
                    case 15: { sourceReg = 673; break; }
                    case 16: { sourceReg = 675; break; } 
                    default: break;
                }
            }
            else if (chanType == CHANNEL_TYPE.DIGITAL_INPUT) //digital input channels
            {
                // Only four digital inputs are listed, so channel 5 or higher leaves sourceReg at
                // 0.
                switch (chanNum)
                {
                    case 1: { sourceReg = 525; break; }
                    case 2: { sourceReg = 527; break; }
                    case 3: { sourceReg = 529; break; }
                    case 4: { sourceReg = 531; break; }    
                    default: break;
                }
            }
            else if (chanType == CHANNEL_TYPE.TOTALIZER)  //totalizer channels
            {
                // The totalizer table stops at channel 10, which is register 307.
                switch (chanNum)
                {
                    case 1: { sourceReg = 289; break; } 
                    case 2: { sourceReg = 291; break; } 
                    case 3: { sourceReg = 293; break; } 
                    case 4: { sourceReg = 295; break; } 
                    case 5: { sourceReg = 297; break; } 
                    case 6: { sourceReg = 299; break; } 
                    case 7: { sourceReg = 301; break; } 
                    case 8: { sourceReg = 303; break; } 
                    case 9: { sourceReg = 305; break; } 
                    case 10: { sourceReg = 307; break; } 
                    default: break;
                }
            }
            else if (chanType == CHANNEL_TYPE.AUX)  //aux channels
            {
                // Aux channels 1 to 16 give registers 315 to 345.
                switch (chanNum)
                {
                    case 1: { sourceReg = 315; break; } 
                    case 2: { sourceReg = 317; break; } 
                    case 3: { sourceReg = 319; break; } 
                    case 4: { sourceReg = 321; break; } 
                    case 5: { sourceReg = 323; break; } 
                    case 6: { sourceReg = 325; break; } 
                    case 7: { sourceReg = 327; break; } 
                    case 8: { sourceReg = 329; break; } 
                    case 9: { sourceReg = 331; break; } 
                    case 10: { sourceReg = 333; break; } 
                    case 11: { sourceReg = 335; break; } 
                    case 12: { sourceReg = 337; break; } 
                    case 13: { sourceReg = 339; break; } 
                    case 14: { sourceReg = 341; break; } 
                    case 15: { sourceReg = 343; break; } 
                    case 16: { sourceReg = 345; break; } 
                    default: break;
                }
            }

            return true;
        }

        /// <summary>Turns the port settings byte into strings for baud, parity and txDelay</summary>
        public static void GetPortSettingsFromByte(byte byData, ref string stBaud, ref string stDataBits, ref string stParity, ref string stTxDelay)
        {
            // Bit layout: bits 0–2 hold the baud code, bit 3 the data bits, bits 4–5 the parity
            // and bits 6–7 the transmit delay. For 147 (binary 10010011) the fields are 3, 0, 16
            // and 128, which give 19200, 8, Odd and 50ms.
            byte byBaud = (byte)(byData & 7);
            byte byDataBits = (byte)(byData & 8);
            byte byParity = (byte)(byData & 48);
            // The fields are kept unshifted, so the switches below compare against 16, 32, 64, 128
            // and 192 rather than small codes.
            byte byTxDelay = (byte)(byData & 192);

            // All eight three-bit values have a case, so stBaud is always set.
            switch (byBaud)
            {
                case 0: stBaud = "2400"; break;
                case 1: stBaud = "4800"; break;
                case 2: stBaud = "9600"; break;
                case 3: stBaud = "19200"; break;
                case 4: stBaud = "38400"; break;
                case 5: stBaud = "57600"; break;
                case 6: stBaud = "115200"; break;
                case 7: stBaud = "230400"; break;
            }

            // Bit 3 set means 7 data bits, and bit 3 clear means 8.
            stDataBits = (byDataBits == 0) ? "8" : "7";

            // The value 48 (both parity bits set) has no case, so stParity keeps the value the
            // caller passed in.
            switch (byParity)
            {
                case 0: stParity = "None"; break;
                case 16: stParity = "Odd"; break;
                case 32: stParity = "Even"; break;
            }

            // Every two-bit delay value has a case, so stTxDelay is always set.
            switch (byTxDelay)
            {
                case 0: stTxDelay = "2ms"; break;
                case 64: stTxDelay = "20ms"; break;
                case 128: stTxDelay = "50ms"; break;
                case 192: stTxDelay = "100ms"; break;
            }     
        }

        /// <summary>Updates the port settings byte with the given info v2,
        /// this function will work for all products.</summary>
        public static void UpdatePortSettings(string baud, string parity, ref byte byPortSett)
        {
            //clear the write-able bits in the byte
            byPortSett = (byte)(byPortSett & System.Convert.ToByte("11001000", 2));

            //baud
            byte byBaud = 0;
            // The mask 11001000 (200) applied above keeps the data-bit and transmit-delay fields
            // and clears baud and parity, so only those two fields are rewritten. An unrecognised
            // baud string leaves code 0, which reads back as 2400.
            switch (baud)
            {
                case "2400": byBaud = 0; break;
                case "4800": byBaud = 1; break;
                case "9600": byBaud = 2; break;
                case "19200": byBaud = 3; break;
                case "38400": byBaud = 4; break;
                case "57600": byBaud = 5; break;
                case "115200": byBaud = 6; break;
                case "230400": byBaud = 7; break;
            }

            //parity
            byte byParity = 0;
            // Unrecognised parity text leaves 0, which reads back as None.
            switch (parity)
            {
                case "None": byParity = 0; break;
                case "Odd": byParity = 16; break;
                case "Even": byParity = 32; break;
            }

            // OR is enough here because both fields were cleared first. Example: a starting byte
            // of 255 is masked to 200, then "9600" and "Even" add 2 and 32, giving 234.
            byPortSett |= byBaud;
            byPortSett |= byParity;
        }

        /// <summary>Updates the port settings byte with the given info v2,
        /// this function will work for some but for all products.</summary>
        public static void UpdatePortSettings(string baud, string dataBits, string parity, string txDelay, ref byte byPortSett)
        {
            //baud
            byte byBaud = 0;
            // Unlike the two-argument overload, this one rebuilds the whole byte from the four
            // strings and discards the previous value of byPortSett. An unknown baud string gives
            // code 0.
            switch (baud)
            {
                case "2400": byBaud = 0; break;
                case "4800": byBaud = 1; break;
                case "9600": byBaud = 2; break;
                case "19200": byBaud = 3; break;
                case "38400": byBaud = 4; break;
                case "57600": byBaud = 5; break;
                case "115200": byBaud = 6; break;
                case "230400": byBaud = 7; break;
            }

            //dataBits
            byte byData = (byte)(dataBits == "7" ? 8 : 0);

            //parity
            byte byParity = 0;
            // These are the same parity codes as above, and unmatched text gives None.
            switch (parity)
            {
                case "None": byParity = 0; break;
                case "Odd": byParity = 16; break;
                case "Even": byParity = 32; break;
            }

            //Tx delay, only valid sonics have this
            byte byTx = 0;
            // The delay is stored unshifted in bits 6–7, and any dataBits text other than "7"
            // encodes 8 data bits. Example: "19200", "8", "Odd" and "50ms" give 3 | 0 | 16 | 128 =
            // 147, which GetPortSettingsFromByte reads back to the same four strings.
            switch (txDelay)
            {
                case "2ms": byTx = 0; break;
                case "20ms": byTx = 64; break;
                case "50ms": byTx = 128; break;
                case "100ms": byTx = 192; break;
            }

            //the final byte 
            byPortSett = (byte)(byBaud | byData | byParity | byTx);

            
        }
        #endregion
    }
}
