/*
 * Reads device configuration over TcpRtuWrap register reads into a ConfigDataContainer, for GF40
 * meters and for Zigbee drivers. On the GF40 path, ReadAllConfigData_GF40 sets the meter type,
 * then calls the hardware-module, input, analog-output and setpoint readers in that order, and
 * finally reads the firmware and serial registers. On the Zigbee path there are separate generic,
 * analog-input and setpoint readers; the analog-input reader hands each module to
 * ReadModuleConfig. The Zigbee readers change the static TcpRtuWrap.stationID and leave it
 * changed, so the station a later read targets depends on which reader ran last. Every reader
 * returns false at the first failed read and leaves configData partly filled.
 */
using System;
using System.Collections;
using WorkBench.DataClasses;

namespace WorkBench.ComClasses
{
    internal partial class Config_ReadWrites
    {
        /// <summary>
        /// Read all config from a GF40 driver. 
        /// The com port baud rate is assumed set correct for the unit, and
        /// so the serial comnums dont need to be read and examined.
        /// </summary>
        public static bool ReadAllConfigData_GF40(ref ConfigDataContainer configData,
                                                  ref string err)
       {
            // Any exception in the sequence below, such as an index past the end of a short
            // buffer, is caught and reported only as a false return.
            try
            {
                // The meter type is set before ReadInputs_GF40 runs because that method passes it
                // on to GetSensorTypeAndRangeFromSU1.
                configData.configDataGen.meterType = MeterType.GF40;

                // The sub-reads run in a fixed order and stop at the first failure, so on false
                // the sections read before the failure keep their new values.
                if (!ReadHardwareMods_GF40(ref configData))
                {
                    return false;
                }
                if (!ReadInputs_GF40(ref configData))
                {
                    return false;
                }
                if (!ReadAO_GF40(ref configData))
                {
                    return false;
                }
                if (!ReadSetpoints_GF40(ref configData))
                {
                    return false;
                }

                // GF40 only reads.
                ushort[] buf = null;
                // Each identity register gets its own buffer, so all the reads can finish before
                // any of them is formatted below.
                ushort[] bufA = null;
                ushort[] bufB = null;
                ushort[] bufC = null;

                // Product ID
                if (!TcpRtuWrap.ReadRegisterBlock(ref buf, RegMap_GF40.productID, 1))
                {
                    return false;
                }

                // Display + Input firmware
                if (!TcpRtuWrap.ReadRegisterBlock(ref bufA,
                                                  RegMap_GF40.displayFirmware, 1))
                {
                    return false;
                }
                if (!TcpRtuWrap.ReadRegisterBlock(ref bufB,
                                                  RegMap_GF40.inputFirmware, 1))
                {
                    return false;
                }

                // Serial
                if (!TcpRtuWrap.ReadRegisterBlock(ref bufC,
                                                  RegMap_GF40.serial, 2))
                {
                    return false;
                }

                // Display firmware is formatted as two hex bytes, high byte first: a register
                // value of 0x0112 gives "01.12".
                string s1 = ((bufA[0] & 0xFF00) >> 8).ToString("X2");
                string s2 = (bufA[0] & 0xFF).ToString("X2");
                configData.configDataGen.gf40displayFirmware = s1 + "." + s2;

                // Input firmware uses decimal bytes instead, so the same value 0x0112 gives
                // "01.18" here.
                s1 = ((bufB[0] & 0xFF00) >> 8).ToString("00");
                s2 = (bufB[0] & 0xFF).ToString("00");
                configData.configDataGen.inputFirmware = s1 + "." + s2;

                // The two serial registers are combined by MyConvert into one unsigned 32-bit
                // number and stored as its decimal text.
                configData.configDataGen.serial =
                    MyConvert.TwoU16s_to_U32(bufC).ToString();

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one hardware-module register and decodes its low eight bits in pairs. Bit index n
        /// of the BitArray is bit n of the register on a little-endian host, because
        /// BitConverter.GetBytes follows host byte order.
        /// </summary>
        public static bool ReadHardwareMods_GF40(ref ConfigDataContainer configData)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf,
                                              RegMap_GF40.hwModules, 1))
            {
                return false;
            }

            BitArray binVals = new BitArray(BitConverter.GetBytes(buf[0]));

            // Bits 0 and 1 both set gives HV, and bit 1 alone gives LV. Bit 0 alone, or neither
            // bit, gives UNKNOWN. For example, 0x0002 decodes as LV.
            if (binVals[0] && binVals[1])
                configData.gf40hwMods.powSuppType = PowSuppType.HV;
            else if (!binVals[0] && binVals[1])
                configData.gf40hwMods.powSuppType = PowSuppType.LV;
            else
                configData.gf40hwMods.powSuppType = PowSuppType.UNKNOWN;

            // Bits 2 and 3 use the same pattern: both set gives 4–20 mA, bit 3 alone gives 0–10 V,
            // and anything else means no analog output.
            if (binVals[2] && binVals[3])
                configData.gf40hwMods.aoType = AOTypes.FOUR_TO_20_mA;
            else if (!binVals[2] && binVals[3])
                configData.gf40hwMods.aoType = AOTypes.ZERO_TO_10_V;
            else
                configData.gf40hwMods.aoType = AOTypes.NONE;

            // The relay count is 2 only when bits 4 and 5 are both set; every other combination
            // gives 0.
            if (binVals[4] && binVals[5])
                configData.gf40hwMods.relays = 2;
            else
                configData.gf40hwMods.relays = 0;

            // Bits 6 and 7 use the same pattern again. A register of 0x00FF therefore decodes as
            // HV, 4–20 mA, 2 relays and USB_ONLY.
            if (binVals[6] && binVals[7])
                configData.gf40hwMods.spType = SPTypes.USB_ONLY;
            else if (!binVals[6] && binVals[7])
                configData.gf40hwMods.spType = SPTypes.RS485;
            else
                configData.gf40hwMods.spType = SPTypes.UNKNOWN;

            // Bits 8 to 15 are not examined.
            return true;
        }

        /// <summary>
        /// Read all the inputs registers.
        /// </summary>
        public static bool ReadInputs_GF40(ref ConfigDataContainer configData)
        {
            // Clearing the list first means that reading again replaces the single GF40 input
            // entry instead of appending another one.
            configData.listIMdata.Clear();
            configData.listIMdata.Add(new IMdataClass(1));

            IMdataClass imc = configData.listIMdata[0];

            imc.initIndex = 0;
            ushort[] su1 = null;
            ushort[] su3 = null;
            ushort[] filteringTime = null;
            ushort[] sensError = null;
            ushort[] maxMinOutVals = null;
            ushort[] linTable = null;
            ushort[] scale = null;
            ushort[] offset = null;
            ushort[] dp = null;
            ushort[] bright = null;
            ushort[] offsetTrim = null;

            // SU1
            if (!TcpRtuWrap.ReadRegisterBlock(ref su1,
                                              RegMap_GF40.su1, 2))
            {
                return false;
            }

            // SU3
            if (!TcpRtuWrap.ReadRegisterBlock(ref su3,
                                              RegMap_GF40.su3, 1))
            {
                return false;
            }

            // All eleven reads finish before any imc field is written, so a failed read leaves the
            // new entry as the constructor built it, apart from initIndex.
            if (!TcpRtuWrap.ReadRegisterBlock(ref filteringTime,
                                              RegMap_GF40.filterTime, 1))
            {
                return false;
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref sensError,
                                              RegMap_GF40.sensorErr, 1))
            {
                return false;
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref maxMinOutVals,
                                              RegMap_GF40.outputMaxMin, 2))
            {
                return false;
            }

            // First Value of linearisation table
            if (!TcpRtuWrap.ReadRegisterBlock(ref linTable,
                                              RegMap_GF40.linTable1st, 1))
            {
                return false;
            }

            // Scale is needed by read the calibration factor is shown when scalar and offset is chosen
            if (!TcpRtuWrap.ReadRegisterBlock(ref scale,
                                              RegMap_GF40.scale, 2))
            {
                return false;
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref offset,
                                              RegMap_GF40.offset, 1))
            {
                return false;
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref dp,
                                              RegMap_GF40.dp, 1))
            {
                return false;
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref bright,
                                              RegMap_GF40.brightness, 1))
            {
                return false;
            }

            if (!TcpRtuWrap.ReadRegisterBlock(ref offsetTrim,
                                              RegMap_GF40.offsetTrim, 1))
            {
                return false;
            }

            // All attributes.
            SensorRange sensRange = (SensorRange)(su1[1]);
            // Register 0 of SU1 holds flag bits, of which bit 7 marks the linearisation table as
            // active. Register 1 is cast directly to SensorRange.
            BitArray binVals = new BitArray(BitConverter.GetBytes(su1[0]));
            imc.linTableActive = binVals[7];
            // The plain cast to short reinterprets values above 32767 as negative in the default
            // unchecked context; for example, 0xFFFF becomes -1.
            imc.linFirst = (short)(linTable[0]);

            // If GetSensorTypeAndRangeFromSU1 leaves scalar at -1, the filter time below is stored
            // raw instead of being divided by scalar and rounded.
            decimal scalar = new decimal(-1); // Sentinel.
            // Pre-setting UNSUPPORTED means that if the helper does not assign a range, the
            // scaling mode falls to FACTORY below.
            imc.sensorRange = SensorRange.UNSUPPORTED; // Sentinel.
            GetSensorTypeAndRangeFromSU1(configData.configDataGen.meterType,
                                         binVals,
                                         imc.linFirst,
                                         sensRange,
                                         ref imc.sensorType,
                                         ref imc.sensorRange,
                                         ref scalar);


            // SU3
            int binValSU3 = (su3[0] & 0x01);
            // Only bit 0 of SU3 is used: a value of 1 means Celsius, and 0 means not Celsius.
            imc.tempScaleIsCelcius = (binValSU3 == 0x01 ? true : false);


            // Sensor error.
            imc.sensorError = (short)sensError[0];


            // Output Max.
            imc.limitOutMax = (short)maxMinOutVals[0];


            // Output Min.
            imc.limitOutMin = (short)maxMinOutVals[1];
            // The output limit counts as unchecked only when min is -32768 and max is 32767, which
            // is the whole short range. Any other pair, for example -100 and 32767, marks it
            // checked.
            imc.limitOutChecked = (imc.limitOutMin == (short.MinValue) &&
                                   imc.limitOutMax == (short.MaxValue) ? false : true);


            // Filtering time
            // Dont round if not connected
            imc.filterTime = ((scalar == -1) ? (byte)filteringTime[0] : (byte)Math.Round((decimal)filteringTime[0] / scalar, 0));


            // Scalar, offsetValue, check if sensor is V or MA. 

            if ((imc.sensorType == SensorType.NONE)
            || imc.sensorType == SensorType.RTD
            || imc.sensorType == SensorType.NTC
            || imc.sensorRange == SensorRange.UNSUPPORTED)
            {
                // NONE, RTD and NTC sensors, and unsupported ranges, take the FACTORY scaling
                // mode. For every other case, the user-interface values are read from the
                // auxiliary registers, and a failed read there fails the whole input read.
                imc.scaleOffsetType = ScaleOffsetType.FACTORY;
            }
            else
            {
                if (!GetScalarOffsetUIvalsFromAux(RegMap_GF40.scalingAux1st, ref imc))
                {
                    return false;
                }
            }


            // The scale float and the signed offset are stored whatever scaleOffsetType was chosen
            // above.
            imc.scalar = MyConvert.TwoU16s_to_Float(scale);
            imc.offset = MyConvert.U16_to_S16(offset[0]);


            // The decimal-places register packs two values. Bit 7 (0x80) is the rounding flag and
            // the low seven bits are the count. For example, 0x82 means rounding on with 2 places,
            // and 0x03 means rounding off with 3 places.
            int rounding = dp[0] & 0x80;
            int decimalPlaces = dp[0] & 0x7F;
            imc.enableRounding_GF40 = (rounding == 0 ? false : true);
            imc.decimalPlaces = decimalPlaces;

            // Brightness is a device-wide setting kept in configDataGen. The byte cast keeps only
            // the low 8 bits, so 0x0105 becomes 5.
            configData.configDataGen.brightness = (byte)bright[0];
            imc.offsetTrim = MyConvert.U16_to_S16(offsetTrim[0]);

            return true;
        }

        /// <summary>
        /// Reads four consecutive analog-output registers. The two input end points are converted
        /// to signed values, and the two output end points are stored as unsigned raw values.
        /// </summary>
        public static bool ReadAO_GF40(ref ConfigDataContainer configData)
        {
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, RegMap_GF40.output, 4))
            {
                return false;
            }

            configData.configDataGen.inputZeroAO = MyConvert.U16_to_S16(buf[0]);
            configData.configDataGen.inputFullAO = MyConvert.U16_to_S16(buf[1]);
            configData.configDataGen.outputZeroAO = buf[2];
            configData.configDataGen.outputFullAO = buf[3];

            return true;
        }

        /// <summary>
        /// The GF40 has two setpoints. The list is rebuilt so that reading again does not append
        /// entries, and each setpoint's mode, function, flags, values and delays are read into it.
        /// </summary>
        public static bool ReadSetpoints_GF40(ref ConfigDataContainer configData)
        {
            configData.listSPdata.Clear();
            configData.listSPdata.Add(new SPdataClass(1));
            configData.listSPdata.Add(new SPdataClass(2));

            // Get control/alarm etc.
            ushort[] cas = null;
            // One control/alarm register is read per setpoint. Bit 0 selects the mode, and bits 1
            // to 3 hold the function code.
            if (!TcpRtuWrap.ReadRegisterBlock(ref cas, RegMap_GF40.spIndAux, 2))
            {
                return false;
            }
            for (int i = 0; i < 2; i++)
            {
                configData.listSPdata[i].spMode = ((cas[i] & 0x01) == 0x01 ?
                    SPmode.CONTROL : SPmode.ALARM);

                // Func
                int func = (cas[i] >> 1);
                // For example, a register value of 0x0B (binary 1011) gives CONTROL from bit 0,
                // and the shift and mask give function 5.
                func &= 0x7;
                if (configData.listSPdata[i].spMode == SPmode.CONTROL)
                {
                    try
                    {
                        // The bound is the number of names in the enum, so a code at or above that
                        // count falls back to 0 instead of becoming an undefined enum value.
                        int len = Enum.GetNames(typeof(SPcontrolFunction)).Length;
                        if (func < 0 || func >= len)
                        {
                            func = 0;
                        }
                        configData.listSPdata[i].spControlFunc =
                            (SPcontrolFunction)func;
                    }
                    catch
                    {
                        // The fallback is the control function used when the decode throws.
                        configData.listSPdata[i].spControlFunc =
                            SPcontrolFunction.ON_OFF_BELOW;
                    }
                }
                else
                {
                    try
                    {
                        int len = Enum.GetNames(typeof(SPalarmFunction)).Length;
                        if (func < 0 || func >= len)
                        {
                            func = 0;
                        }
                        configData.listSPdata[i].spAlarmFunc =
                            (SPalarmFunction)func;
                    }
                    catch
                    {
                        // The fallback is the alarm function used when the decode throws.
                        configData.listSPdata[i].spAlarmFunc =
                            SPalarmFunction.ABOVE;
                    }
                }
            }

            ushort[] buf = null;
            // The block of ten registers holds five per setpoint, in this order: flags, on value,
            // off value, make delay and break delay. Setpoint 2 therefore uses buf[5] to buf[9].
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, RegMap_GF40.setpoints, 10))
            {
                return false;
            }


            for (int i = 0; i < 2; i++)
            {
                // Flag bits 0 to 3 and 5 to 7 are decoded; bit 4 is not read.
                BitArray binVals = new BitArray(BitConverter.GetBytes(buf[i * 5]));
                configData.listSPdata[i].isBetween = binVals[0];
                configData.listSPdata[i].isOutside = binVals[1];
                configData.listSPdata[i].alternation = binVals[2];
                configData.listSPdata[i].latching = binVals[3];
                configData.listSPdata[i].startupInhibit = binVals[5];
                configData.listSPdata[i].manualReset = binVals[6];

                // Setpoint is off when bit 7 is clear.
                if (binVals[7] == false)
                {
                    // This runs after the mode loop above, so a clear bit 7 overrides CONTROL or
                    // ALARM with OFF. The function decoded earlier is kept.
                    configData.listSPdata[i].spMode = SPmode.OFF;
                }
                // The on and off values are signed, while the two delays below are kept as
                // unsigned register values.
                configData.listSPdata[i].onValue = MyConvert.U16_to_S16(buf[i * 5 + 1]);
                configData.listSPdata[i].offValue = MyConvert.U16_to_S16(buf[i * 5 + 2]);

                configData.listSPdata[i].makeDelay = buf[i * 5 + 3];
                configData.listSPdata[i].breakDelay = buf[i * 5 + 4];
            }

            return true;
        }
        /// <summary>
        /// Read all config from a Zigbee driver. 
        /// The com port baud rate is assumed set correct for the unit, and
        /// so the serial coms settings dont need to be read and examined.
        /// </summary>
        public static bool ReadGenericConfigData_Zigbee(ref ConfigDataContainer configData,
                                                        ref string err)
        {
            // Reads from whichever station TcpRtuWrap.stationID currently holds, and has no
            // try/catch, so exceptions reach the caller.
            ushort[] buf = null;

            // Input firmware version
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 6, 1))
            {
                return false;
            }
            // Zigbee firmware is one register shown as a plain decimal number, not the "xx.yy"
            // form used on the GF40.
            configData.configDataGen.inputFirmware = buf[0].ToString();

            // Meshid
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 7, 8))
            {
                return false;
            }
            string meshId = "";
            for (int i = 0; i < buf.Length; i++)
            {
                // Each of the eight mesh registers is truncated to its low byte, so meshID must
                // already hold at least eight elements.
                configData.configDataGen.meshID[i] = (byte)buf[i];
                meshId += buf[i].ToString("X2");
                if (i != (buf.Length - 1))
                {
                    meshId += "-";
                }
            }

            return true;
        }

        /// <summary>
        /// Read all the AIs from a Zigbee driver. 
        /// </summary>
        public static bool ReadAnalogInputConfigData_Zigbee(ref ConfigDataContainer configData,
                                                            ref string err)
        {
            ushort[] buf = null;

            // Scale, offset, calibration and unit base
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 2000, 8))
            {
                return false;
            }

            // The eight registers form four floats taken from consecutive pairs: scale from 0–1,
            // offset from 2–3, calibration from 4–5 and unit base from 6–7.
            float scale = MyConvert.TwoU16s_to_Float(new ushort[] { buf[0], buf[1] });
            float offsetVal = MyConvert.TwoU16s_to_Float(new ushort[] { buf[2], buf[3] });
            float calib = MyConvert.TwoU16s_to_Float(new ushort[] { buf[4], buf[5] });
            float unitBase = MyConvert.TwoU16s_to_Float(new ushort[] { buf[6], buf[7] });

            // Register addresses depend on the meter type.
            int regBase = 0;
            // The meter type must already be set before this call, because it is what chooses
            // regBase. ReadModuleConfig subtracts regBase from each 4xxxx address. For example,
            // the module-type register at 40066 becomes 3137 on a ZEN16 and 65 otherwise.
            if (configData.configDataGen.meterType == MeterType.ZEN16)
            {
                regBase = 36929;
            }
            else
            {
                regBase = 40001;
            }
            // As on the GF40, the list is cleared first, so reading again does not add modules.
            configData.listIMdata.Clear();
            // Two modules are created, with channel numbers 1 and 9 passed to their constructors.
            configData.listIMdata.Add(new IMdataClass(1));
            configData.listIMdata.Add(new IMdataClass(9));

            for (int i = 0; i < configData.listIMdata.Count; i++)
            {
                // Each initIndex matches the module's position in the list, so it is 0 and then 1.
                configData.listIMdata[i].initIndex = i;
            }

            for (int i = 0; i < configData.listIMdata.Count; i++)
            {
                IMdataClass imc = configData.listIMdata[i];
                // The station ID is taken from imc.chNum before each module is read. After the
                // loop it stays at the last module's value.
                TcpRtuWrap.stationID = (byte)imc.chNum;

                // A failure on one module stops the loop, so any later modules keep the values
                // their constructors gave them.
                if (!ReadModuleConfig(imc, configData.configDataGen.meterType, regBase))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Reads one input module's settings into imc; the module must already be addressed
        /// (station ID, or the ZEN16 module select register). Register numbers are 4xxxx
        /// addresses less regBase.
        /// </summary>
        static bool ReadModuleConfig(IMdataClass imc, MeterType meterType, int regBase)
        {
            // With regBase 40001, these offsets work out as: type 65, SU1 72, SU3 76, offset trim
            // 26, filter time 75, sensor error 13, output limits 10, linearisation start 255 and
            // scaling aux 27.
            int regImType = 40066 - regBase;
            int regSu1 = 40073 - regBase;
            int regSu3 = 40077 - regBase;
            int regOffsetTrim = 40027 - regBase;
            int regFilterTime = 40076 - regBase;
            int regSensorError = 40014 - regBase;
            int regOutMaxMin = 40011 - regBase;
            int regLinFirst = 40256 - regBase;
            int regScalarAux = 40028 - regBase;


            ushort[] imType = null;
            ushort[] su1 = null;
            ushort[] su3 = null;
            ushort[] linTable = null;
            ushort[] offsetTrim = null;
            ushort[] filteringTime = null;
            ushort[] sensError = null;
            ushort[] maxMinOutVals = null;

            // All seven required reads finish before any imc field is changed.
            if (!TcpRtuWrap.ReadRegisterBlock(ref imType, regImType, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref su1, regSu1, 2))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref su3, regSu3, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref offsetTrim, regOffsetTrim, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref filteringTime, regFilterTime, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref sensError, regSensorError, 1))
            {
                return false;
            }
            if (!TcpRtuWrap.ReadRegisterBlock(ref maxMinOutVals, regOutMaxMin, 2))
            {
                return false;
            }

            // Module type
            if (imType[0] == 5)
                imc.imType = IMtype.IN_ISO;
            else if (imType[0] == 6)
                imc.imType = IMtype.IN_NONISO;
            else if (imType[0] == 64)
                imc.imType = IMtype.OUT_ISO;

            // First Value of linearisation table
            if (imc.imType == IMtype.IN_ISO)
            {
                // This read happens only for IN_ISO modules. Type codes 5, 6 and 64 map to IN_ISO,
                // IN_NONISO and OUT_ISO, and any other code leaves imc.imType unchanged. In every
                // non-IN_ISO case, linFirst keeps its previous value and is still passed to
                // GetSensorTypeAndRangeFromSU1 below.
                if (!TcpRtuWrap.ReadRegisterBlock(ref linTable, regLinFirst, 1))
                {
                    return false;
                }
                // Here the signed conversion goes through MyConvert, whereas the GF40 path uses a
                // plain cast.
                imc.linFirst = MyConvert.U16_to_S16(linTable[0]);
            }

            // SU3
            imc.tempScaleIsCelcius = Helper.IsBitSet(0, su3[0]);

            // The offset trim and sensor error are both stored as signed values.
            imc.offsetTrim = MyConvert.U16_to_S16(offsetTrim[0]);
            imc.sensorError = MyConvert.U16_to_S16(sensError[0]);

            // Output Max / Min.
            imc.limitOutMax = MyConvert.U16_to_S16(maxMinOutVals[0]);
            imc.limitOutMin = MyConvert.U16_to_S16(maxMinOutVals[1]);
            // As on the GF40, only the full short range, -32768 to 32767, counts as unchecked.
            imc.limitOutChecked = (imc.limitOutMin == (short.MinValue) &&
                                   imc.limitOutMax == (short.MaxValue) ? false : true);

            // SU1
            BitArray binVals = new BitArray(BitConverter.GetBytes(su1[0]));
            // The sentinel has the same meaning as on the GF40: if it survives, the filter time
            // below is stored raw.
            decimal scalar = new decimal(-1); // Sentinel.
            imc.sensorRange = SensorRange.UNSUPPORTED; // Sentinel.
            SensorRange sensRange = (SensorRange)(su1[1]);
            // Bit 7 of SU1 register 0 marks the linearisation table as active.
            imc.linTableActive = binVals[7];
            GetSensorTypeAndRangeFromSU1(meterType,
                                         binVals,
                                         imc.linFirst,
                                         sensRange,
                                         ref imc.sensorType,
                                         ref imc.sensorRange,
                                         ref scalar);

            // Filtering time
            // Dont round if not connected
            imc.filterTime = ((scalar == -1) ? (byte)filteringTime[0] : (byte)Math.Round((decimal)filteringTime[0] / scalar, 0));

            // Unlike the GF40 list, NTC is not tested here, so an NTC module with a supported
            // range reads its scaling values from the auxiliary registers.
            if ((imc.sensorType == SensorType.NONE)
            || imc.sensorType == SensorType.RTD
            || imc.sensorRange == SensorRange.UNSUPPORTED)
            {
                imc.scaleOffsetType = ScaleOffsetType.FACTORY;
            }
            else
            {
                // The auxiliary scaling registers start at 40028 less regBase, for example offset
                // 27 when regBase is 40001.
                if (!GetScalarOffsetUIvalsFromAux(regScalarAux, ref imc))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool ReadSetpoints_Zigbee(ref ConfigDataContainer configData,
                                                ref string err)
        {
            // Setpoints are read from the fixed station 201, and stationID remains 201 after this
            // method returns.
            TcpRtuWrap.stationID = 201;
            ushort[] buf = null;
            // Four setpoints are created, and the list is cleared first so that reading again
            // replaces them.
            configData.listSPdata.Clear();
            configData.listSPdata.Add(new SPdataClass(1));
            configData.listSPdata.Add(new SPdataClass(2));
            configData.listSPdata.Add(new SPdataClass(3));
            configData.listSPdata.Add(new SPdataClass(4));

            // Get control/alarm etc.
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 2032, 16))
            {
                return false;
            }

            // The first four control/alarm registers are copied out because buf is reused by the
            // next read; the other twelve registers are not used.
            ushort[] cas = new ushort[4];
            for (int i = 0; i < cas.Length; i++)
            {
                cas[i] = buf[i];
            }
            // The 20 registers hold five per setpoint, in the same order as on the GF40: flags,
            // on, off, make delay and break delay.
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, 3000, 20))
            {
                return false;
            }

            for (int i = 0; i < 4; i++)
            {
                // Bit 0 selects CONTROL or ALARM, and the function in bits 1 to 3 is range-checked
                // against the enum's name count, as in ReadSetpoints_GF40.
                configData.listSPdata[i].spMode = ((cas[i] & 0x01) == 0x01 ?
                SPmode.CONTROL : SPmode.ALARM);

                // Func
                int func = (cas[i] >> 1);
                func &= 0x7;
                if (configData.listSPdata[i].spMode == SPmode.CONTROL)
                {
                    try
                    {
                        int len = Enum.GetNames(typeof(SPcontrolFunction)).Length;
                        if (func < 0 || func >= len)
                        {
                            func = 0;
                        }
                        configData.listSPdata[i].spControlFunc =
                            (SPcontrolFunction)func;
                    }
                    catch
                    {
                        configData.listSPdata[i].spControlFunc =
                            SPcontrolFunction.ON_OFF_BELOW;
                    }
                }
                else
                {
                    try
                    {
                        int len = Enum.GetNames(typeof(SPalarmFunction)).Length;
                        if (func < 0 || func >= len)
                        {
                            func = 0;
                        }
                        configData.listSPdata[i].spAlarmFunc =
                            (SPalarmFunction)func;
                    }
                    catch
                    {
                        configData.listSPdata[i].spAlarmFunc =
                            SPalarmFunction.ABOVE;
                    }
                }


                // For example, setpoint 4 (i = 3) uses buf[15] to buf[19].
                int baseIndex = i * 5;
                ushort flags = buf[baseIndex];
                short onValue = MyConvert.U16_to_S16(buf[baseIndex + 1]);
                short offValue = MyConvert.U16_to_S16(buf[baseIndex + 2]);
                BitArray binVals = new BitArray(BitConverter.GetBytes(flags));
                configData.listSPdata[i].isBetween = binVals[0];
                configData.listSPdata[i].isOutside = binVals[1];
                configData.listSPdata[i].alternation = binVals[2];
                configData.listSPdata[i].latching = binVals[3];
                configData.listSPdata[i].startupInhibit = binVals[5];
                configData.listSPdata[i].manualReset = binVals[6];

                // Setpoint is off when bit 7 is clear.
                if (binVals[7] == false)
                {
                    // A clear bit 7 turns the setpoint OFF, overriding the mode decoded above
                    // while keeping its function.
                    configData.listSPdata[i].spMode = SPmode.OFF;
                }


                configData.listSPdata[i].onValue = onValue;
                configData.listSPdata[i].offValue = offValue;

                // The make and break delays are stored as the unsigned register values.
                configData.listSPdata[i].makeDelay = buf[baseIndex + 3];
                configData.listSPdata[i].breakDelay = buf[baseIndex + 4];
            }

            return true;
        }


    }  // class
} // ns
