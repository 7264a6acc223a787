using System;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        #region Sensor tables
        // Each 64-word table below uses the device's linearisation layout (ComFunctions
        // linTableDescList, LinTable.linData): words 0-31 are the input points in ascending order and
        // words 32-63 the matching outputs. WriteAlteredInputModule copies them to the lin-table
        // registers; the NTC tables are split there into their input column and one output column.

        // Cold-junction gain per thermocouple type (J,K,R,S,T,B,N,E): table-input counts per 0.1 degC of
        // cold-junction temperature, i.e. the type's counts/mV below times its mean 0-50 degC Seebeck slope.
        public static readonly float[] cjcGainTable = new float[8]
        {
            3.6567f, 2.5006f, 1.0218f, 1.1682f, 5.8002f, 0.010834f, 1.8829f, 2.9474f
        };

        // Thermocouple rows J,K,R,S,T,B,N,E: ITS-90 EMF (inputs) -> 0.1 degC (outputs), full range of each type.
        // Input = first + k*(E(t) - E(tLow)), k fixed per type so tLow gives the type's first value and tHigh
        // gives 32767. Points are placed for equal interpolation error (at most 0.7 degC with input rounding).
        public static readonly short[,] TC_TABLE = new short[8, 64]
        {
            // J: -210 to 1200 degC, k = 707.199 counts/mV (inputs first, then outputs)
            {
                -22146, -22016, -21855, -21656, -21417, -21133, -20801, -20392,
                -19926, -19402, -18755, -18008, -17124, -16099, -14854, -13346,
                -11263,  -6953,    788,   3427,   5474,   7362,   9174,  11034,
                 13165,  16575,  19021,  21014,  23000,  25149,  28079,  32767,
                 -2100,  -2010,  -1910,  -1800,  -1680,  -1550,  -1410,  -1250,
                 -1080,   -900,   -690,   -460,   -200,     90,    430,    830,
                  1370,   2470,   4450,   5120,   5630,   6090,   6520,   6950,
                  7430,   8180,   8720,   9170,   9630,  10140,  10850,  12000
            },
            // K: -270 to 1372 degC, k = 623.450 counts/mV
            {
                 -5478,  -5475,  -5471,  -5460,  -5441,  -5411,  -5367,  -5305,
                 -5214,  -5086,  -4924,  -4711,  -4455,  -4118,  -3724,  -3211,
                 -2608,  -1817,   -702,   2199,   5082,   7459,  11100,  15949,
                 18730,  21244,  23623,  25823,  27824,  29562,  31180,  32767,
                 -2700,  -2660,  -2620,  -2560,  -2490,  -2410,  -2320,  -2220,
                 -2100,  -1960,  -1810,  -1640,  -1460,  -1250,  -1030,   -770,
                  -490,   -150,    300,   1430,   2580,   3500,   4880,   6710,
                  7780,   8770,   9730,  10640,  11490,  12250,  12980,  13720
            },
            // R: -50 to 1768.1 degC, k = 1723.086 counts/mV
            {
                 -3985,  -3883,  -3759,  -3613,  -3423,  -3194,  -2935,  -2607,
                 -2229,  -1787,  -1276,   -662,     44,    863,   1798,   2854,
                  4016,   5269,   6577,   7922,   9324,  10787,  12332,  13963,
                 15726,  17696,  20184,  26062,  29003,  31063,  32047,  32767,
                  -500,   -350,   -190,    -20,    180,    400,    630,    900,
                  1190,   1510,   1860,   2260,   2700,   3190,   3730,   4320,
                  4950,   5610,   6280,   6950,   7630,   8320,   9030,   9760,
                 10530,  11370,  12410,  14830,  16050,  16920,  17350,  17681
            },
            // S: -50 to 1768.1 degC, k = 1953.976 counts/mV
            {
                 -4220,  -4106,  -3961,  -3781,  -3573,  -3325,  -3021,  -2682,
                 -2265,  -1779,  -1207,   -543,    249,   1174,   2255,   3495,
                  4861,   6277,   7745,   9205,  10698,  12226,  13831,  15539,
                 17397,  19756,  25153,  27975,  30059,  31398,  32163,  32767,
                  -500,   -360,   -200,    -20,    170,    380,    620,    870,
                  1160,   1480,   1840,   2240,   2700,   3220,   3810,   4470,
                  5180,   5900,   6630,   7340,   8050,   8760,   9490,  10250,
                 11060,  12070,  14350,  15550,  16450,  17040,  17390,  17681
            },
            // T: -270 to 400 degC, k = 1424.613 counts/mV
            {
                 -5882,  -5875,  -5865,  -5840,  -5798,  -5744,  -5665,  -5540,
                 -5392,  -5164,  -4881,  -4540,  -4133,  -3653,  -3093,  -2444,
                 -1699,   -851,    154,   1283,   2541,   4157,   5750,   7559,
                  9597,  11944,  14471,  17409,  20545,  24205,  28160,  32767,
                 -2700,  -2670,  -2640,  -2590,  -2530,  -2470,  -2400,  -2310,
                 -2220,  -2100,  -1970,  -1830,  -1680,  -1520,  -1350,  -1170,
                  -980,   -780,   -560,   -330,    -90,    200,    470,    760,
                  1070,   1410,   1760,   2150,   2550,   3000,   3470,   4000
            },
            // B: 0 to 1820 degC, k = 2377.738 counts/mV
            {
                   -94,    -89,    -76,    -56,    -25,     20,     82,    164,
                   275,    414,    587,    804,   1072,   1391,   1766,   2213,
                  2740,   3355,   4067,   4855,   5799,   6850,   8033,   9395,
                 10927,  12663,  14613,  16837,  19399,  22579,  27799,  32767,
                     0,    500,    630,    780,    950,   1150,   1370,   1610,
                  1880,   2170,   2480,   2820,   3190,   3580,   3990,   4430,
                  4900,   5400,   5930,   6470,   7070,   7690,   8340,   9040,
                  9780,  10570,  11410,  12320,  13320,  14510,  16400,  18200
            },
            // N: -270 to 1300 degC, k = 702.651 counts/mV
            {
                 -3671,  -3670,  -3666,  -3659,  -3646,  -3626,  -3596,  -3552,
                 -3487,  -3393,  -3273,  -3112,  -2916,  -2657,  -2324,  -1908,
                 -1371,   -545,    285,   1145,   2120,   3238,   4552,   6095,
                  7953,  10186,  13155,  19127,  24178,  27602,  30478,  32767,
                 -2700,  -2670,  -2620,  -2560,  -2490,  -2410,  -2320,  -2220,
                 -2100,  -1960,  -1810,  -1640,  -1460,  -1250,  -1010,   -740,
                  -420,     40,    480,    910,   1370,   1870,   2430,   3060,
                  3790,   4640,   5740,   7910,   9750,  11020,  12110,  13000
            },
            // E: -270 to 1000 degC, k = 483.553 counts/mV
            {
                 -8919,  -8916,  -8908,  -8894,  -8867,  -8831,  -8773,  -8693,
                 -8588,  -8443,  -8262,  -8029,  -7735,  -7391,  -6973,  -6473,
                 -5885,  -5201,  -4417,  -3411,  -2320,  -1075,    330,   2005,
                  3997,   6538,   9795,  16978,  21789,  25986,  29470,  32767,
                 -2700,  -2670,  -2630,  -2580,  -2510,  -2440,  -2350,  -2250,
                 -2140,  -2010,  -1870,  -1710,  -1530,  -1340,  -1130,   -900,
                  -650,   -380,    -90,    260,    620,   1010,   1430,   1910,
                  2460,   3140,   3990,   5830,   7070,   8170,   9100,  10000
            }
        };

        // Pt100/Pt1000 (IEC 60751 Callendar-Van Dusen): inputs R/R0 x 10000 (Pt100 ohms in 0.01 ohm),
        // outputs 0.01 degC, -200 to 327 degC in 17 degC steps.
        public static readonly short[] RTDhighRes = new short[64]
        {
              1852,   2582,   3302,   4014,   4718,   5415,   6107,   6792,
              7473,   8150,   8822,   9491,  10156,  10818,  11477,  12132,
             12784,  13433,  14078,  14720,  15358,  15994,  16626,  17254,
             17879,  18501,  19120,  19735,  20347,  20956,  21561,  22163,
            -20000, -18300, -16600, -14900, -13200, -11500,  -9800,  -8100,
             -6400,  -4700,  -3000,  -1300,    400,   2100,   3800,   5500,
              7200,   8900,  10600,  12300,  14000,  15700,  17400,  19100,
             20800,  22500,  24200,  25900,  27600,  29300,  31000,  32700
        };

        // Pt100/Pt1000 (IEC 60751 Callendar-Van Dusen): inputs R/R0 x 10000 (Pt100 ohms in 0.01 ohm),
        // outputs 0.1 degC, -200 to 575 degC in 25 degC steps.
        public static readonly short[] RTDlowRes = new short[64]
        {
              1852,   2922,   3972,   5006,   6026,   7033,   8031,   9019,
             10000,  10973,  11940,  12899,  13851,  14795,  15733,  16663,
             17586,  18501,  19410,  20311,  21205,  22092,  22972,  23844,
             24709,  25567,  26418,  27261,  28098,  28927,  29749,  30563,
             -2000,  -1750,  -1500,  -1250,  -1000,   -750,   -500,   -250,
                 0,    250,    500,    750,   1000,   1250,   1500,   1750,
              2000,   2250,   2500,   2750,   3000,   3250,   3500,   3750,
              4000,   4250,   4500,   4750,   5000,   5250,   5500,   5750
        };

        // 10k NTC, beta 3984 (R = 10000*e^(3984*(1/T - 1/298.15)), T in K): resistance in ohms ascending,
        // 0.1 degC, 0.1 degF; 150 down to 5 degC in 5 degC steps (colder is above 32767 ohms).
        public static readonly short[,] NTC1_table = new short[30, 3]
        {
            {    193,  1500,  3020 },
            {    216,  1450,  2930 },
            {    242,  1400,  2840 },
            {    273,  1350,  2750 },
            {    308,  1300,  2660 },
            {    349,  1250,  2570 },
            {    396,  1200,  2480 },
            {    451,  1150,  2390 },
            {    516,  1100,  2300 },
            {    592,  1050,  2210 },
            {    682,  1000,  2120 },
            {    788,   950,  2030 },
            {    915,   900,  1940 },
            {   1066,   850,  1850 },
            {   1248,   800,  1760 },
            {   1467,   750,  1670 },
            {   1734,   700,  1580 },
            {   2058,   650,  1490 },
            {   2457,   600,  1400 },
            {   2948,   550,  1310 },
            {   3557,   500,  1220 },
            {   4317,   450,  1130 },
            {   5273,   400,  1040 },
            {   6482,   350,   950 },
            {   8022,   300,   860 },
            {  10000,   250,   770 },
            {  12560,   200,   680 },
            {  15900,   150,   590 },
            {  20297,   100,   500 },
            {  26138,    50,   410 }
        };

        // 10k NTC, beta 3435 (R = 10000*e^(3435*(1/T - 1/298.15)), T in K): resistance in ohms ascending,
        // 0.1 degC, 0.1 degF; 150 down to 0 degC in 5 degC steps (colder is above 32767 ohms).
        public static readonly short[,] NTC2_table = new short[31, 3]
        {
            {    333,  1500,  3020 },
            {    367,  1450,  2930 },
            {    405,  1400,  2840 },
            {    448,  1350,  2750 },
            {    498,  1300,  2660 },
            {    554,  1250,  2570 },
            {    618,  1200,  2480 },
            {    692,  1150,  2390 },
            {    776,  1100,  2300 },
            {    874,  1050,  2210 },
            {    987,  1000,  2120 },
            {   1118,   950,  2030 },
            {   1272,   900,  1940 },
            {   1451,   850,  1850 },
            {   1662,   800,  1760 },
            {   1912,   750,  1670 },
            {   2207,   700,  1580 },
            {   2559,   650,  1490 },
            {   2981,   600,  1400 },
            {   3488,   550,  1310 },
            {   4101,   500,  1220 },
            {   4847,   450,  1130 },
            {   5759,   400,  1040 },
            {   6881,   350,   950 },
            {   8269,   300,   860 },
            {  10000,   250,   770 },
            {  12171,   200,   680 },
            {  14916,   150,   590 },
            {  18410,   100,   500 },
            {  22897,    50,   410 },
            {  28704,     0,   320 }
        };

        #endregion

        #region Names, units and scale/offset
        /// <summary>
        /// Writes a channel name to the slot ReadChannelNameFromDev reads: 0x4008 + 2*(chNum - 1).
        /// </summary>
        public static bool WriteChannelNameToDev(int chNum, string name)
        {
            int regNum = 0x4008 + (chNum - 1) * 0x0002;
            return TcpRtuWrap.WriteTextRegisters(name, regNum);
        }

        /// <summary>
        /// Writes a channel's engineering units to the slot ReadEngUnitsFromDev reads:
        /// 0x4400 + 2*(chNum - 1).
        /// </summary>
        public static bool WriteUnitsToDev(int chNum, string units)
        {
            int regNum = 0x4400 + (chNum - 1) * 0x0002;
            return TcpRtuWrap.WriteTextRegisters(units, regNum);
        }

        /// <summary>
        /// Writes the scalar and offset the device applies to a channel, at the registers they are
        /// read back from. Returns false when a write fails or the meter type has no such registers.
        /// </summary>
        public static bool SetScaleOffsetForIM(MeterType meterType, float scalar, int offset, int chNum)
        {
            ushort[] scale = MyConvert.Float_to_TwoU16s(scalar);

            if (meterType == MeterType.GF40)
            {
                // ReadInputs_GF40 reads the scale as a float at 1038-1039 (low word first) and the
                // offset as S16 at 1040. An offset outside the S16 range is clamped, not wrapped.
                short offset16 = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, offset));

                if (!TcpRtuWrap.WriteRegisterBlock(RegMap_GF40.scale, 2, scale))
                    return false;
                return TcpRtuWrap.WriteRegisterBlock(RegMap_GF40.offset, 1, new ushort[] { MyConvert.S16_to_U16(offset16) });
            }

            if (meterType == MeterType.ZEN16)
            {
                // Select the module first, as WriteAlteredInputModule does. The ZEN16 has no reader
                // of its own for these values: the only one, ReadAnalogInputConfigData_Zigbee, has a
                // ZEN16 branch and reads them as floats at 2000/2002 with no module-window shift, so
                // they are written there. The 3200-3257 float block of the module window is the
                // module's calibration set (ComFunctions.fl32DescList) and is left alone.
                if (!TcpRtuWrap.WriteSingleRegister(8223, (ushort)chNum))
                    return false;
            }
            else if (meterType == MeterType.P2P_INPUT || meterType == MeterType.WG_REMOTE_ANALOG)
            {
                // The channel is the station ID; it stays changed afterwards, as in
                // WriteAlteredInputModule.
                TcpRtuWrap.stationID = (byte)chNum;
            }
            else
                return false;

            // Scale float at 2000-2001 and offset float at 2002-2003, each low word first, as
            // ReadAnalogInputConfigData_Zigbee reads them.
            ushort[] offsetWords = MyConvert.Float_to_TwoU16s(offset);
            return TcpRtuWrap.WriteRegisterBlock(2000, 4, new ushort[] { scale[0], scale[1], offsetWords[0], offsetWords[1] });
        }
        #endregion
    }
}
