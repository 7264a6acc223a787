using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Small helpers shared by the pages and the device code.
    /// </summary>
    static class Helper
    {
        public static void InvalidateAndRefreshControl(Control control)
        {
            control.Invalidate();
            control.Refresh();
        }

        /// <summary>
        /// Shows raw integer limits as decimals with dp places, stepping by one in the last place.
        /// </summary>
        public static void SetupNumControlForDP(NumericUpDown num, int dp, long minRaw, long maxRaw)
        {
            decimal scale = (decimal)Math.Pow(10, dp);
            num.DecimalPlaces = dp;
            num.Minimum = minRaw / scale;
            num.Maximum = maxRaw / scale;
            num.Increment = 1 / scale;
        }

        public static bool IsBitSet(int bit, uint value)
        {
            return (value & (1u << bit)) != 0;
        }

        public static void SetBit(int bit, ref int value)
        {
            value |= 1 << bit;
        }

        public static void ClearBit(int bit, ref int value)
        {
            value &= ~(1 << bit);
        }

        /// <summary>
        /// Reads a string of octal digits, e.g. "110" gives 72.
        /// </summary>
        public static byte DecodeOctalString(string octal)
        {
            return Convert.ToByte(octal, 8);
        }

        /// <summary>
        /// Places the decimal point in a raw integer string: "12345" with 2 places gives "123.45".
        /// Text that is not an integer is returned as it is.
        /// </summary>
        public static string FormatValStringWithDP(string value, int dp)
        {
            long raw;
            if (!long.TryParse(value, out raw))
                return value;
            return ((decimal)raw / (decimal)Math.Pow(10, dp)).ToString("F" + dp);
        }
    }

    /// <summary>
    /// Conversions between register words and values. Values of 32 bits take two registers, low
    /// word first; text takes two characters a register, the first in the high byte.
    /// </summary>
    static class MyConvert
    {
        public static short U16_to_S16(ushort value)
        {
            return unchecked((short)value);
        }

        public static ushort S16_to_U16(short value)
        {
            return unchecked((ushort)value);
        }

        public static sbyte U8_to_S8(byte value)
        {
            return unchecked((sbyte)value);
        }

        public static ushort S8_to_U8(sbyte value)
        {
            return unchecked((byte)value);
        }

        public static uint TwoU16s_to_U32(ushort[] words)
        {
            return (uint)(words[0] | (words[1] << 16));
        }

        public static int TwoU16s_to_S32(ushort[] words)
        {
            return unchecked((int)TwoU16s_to_U32(words));
        }

        public static float TwoU16s_to_Float(ushort[] words)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(TwoU16s_to_U32(words)), 0);
        }

        public static ushort[] U32_to_TwoU16s(uint value)
        {
            return new ushort[] { (ushort)(value & 0xFFFF), (ushort)(value >> 16) };
        }

        public static ushort[] S32_to_TwoU16s(int value)
        {
            return U32_to_TwoU16s(unchecked((uint)value));
        }

        public static ushort[] Float_to_TwoU16s(float value)
        {
            return U32_to_TwoU16s(BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
        }

        /// <summary>
        /// A 24-bit value: the low 16 bits, then the top 8 bits in the second register.
        /// </summary>
        public static ushort[] S24_to_TwoU16s(int value)
        {
            return new ushort[] { (ushort)(value & 0xFFFF), (ushort)((value >> 16) & 0xFF) };
        }

        public static List<UInt16> Text_to_Int(string text)
        {
            List<UInt16> registers = new List<UInt16>();
            for (int i = 0; i < text.Length; i += 2)
            {
                int high = text[i] & 0xFF;
                int low = (i + 1 < text.Length) ? text[i + 1] & 0xFF : 0;
                registers.Add((UInt16)((high << 8) | low));
            }
            return registers;
        }

        public static string Decimal_to_Base(int value, int toBase)
        {
            return Convert.ToString(value, toBase);
        }
    }

    static class XDateExtensions
    {
        public static DateTime XDate_to_DateTime(this double xDate)
        {
            return MyConvert_ZedGraph.XDate_to_DateTime(xDate);
        }
    }
}
