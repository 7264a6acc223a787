/*
 * Writes an edited module's settings to a connected meter through TcpRtuWrap register writes, and
 * also holds small single-purpose writes for logging setup, log interval, clock sync and value or
 * counter resets. WriteAlteredInputModule works out the register addresses for the meter type and
 * selects the target module. It then writes, in order, the sensor type and range, temperature
 * scale, linearisation table, decimal places, offset trim, filter time, brightness, sensor error
 * value, output limits, names and scaling, and returns false at the first failed write. It builds
 * the sensor word with ConvertSensorTypetoSU1byte and hands custom scaling to
 * WriteScalingAndOffsetsPlusUI, which ends in SetScaleOffsetForIM. Setting TcpRtuWrap.stationID is
 * shared state: it stays in effect for every later register call.
 */
using System;
using System.Net.Sockets;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;

using WorkBench.DataClasses;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        //call this function to write to a specific unit type
        //send to a specific module (im_dataAlt);
        //config_dataInit.S/N, config_dataInit.unitType, config_dataInit.imType[k]
        //then also compare the original data with the new data
        public static bool WriteAlteredInputModule(ref IMdataClass imDataInit, ref IMdataClass imDataAlt, ref ConfigDataContainer configDataInit, ref ConfigDataContainer configDataAlt)
        {
            // Captured once here, but several later checks read
            // configDataInit.configDataGen.meterType again; both give the same value throughout
            // the method.
            MeterType meterType = configDataInit.configDataGen.meterType;
            int regOffset = 0;

            // regOffset is subtracted from the 4xxxx-style addresses below to get the register
            // number sent on the wire. For example su1 becomes 40073 - 40001 = 72 on P2P_INPUT,
            // and 40073 - 36929 = 3144 on ZEN16. GF40 takes its addresses from RegMap_GF40
            // directly, so its offset is 0 and unused.
            if (configDataInit.configDataGen.meterType == MeterType.ZEN16)  //0 based addressing conversion factor
                regOffset = 36929;
            else if (configDataInit.configDataGen.meterType == MeterType.GF40)
                regOffset = 0;
            else
                regOffset = 40001;  //0 based addressing conversion factor

            // Each address comes from RegMap_GF40 on GF40, or from a fixed address minus regOffset
            // on other meters. offsetO8aux1st is only passed on to WriteScalingAndOffsetsPlusUI as
            // its base register.
            int offsetO8aux1st = (meterType == MeterType.GF40) ? RegMap_GF40.scalingAux1st : 40028 - regOffset;
            int su1 = (meterType == MeterType.GF40) ? RegMap_GF40.su1 : 40073 - regOffset;
            int su3 = (meterType == MeterType.GF40) ? RegMap_GF40.su3 : 40077 - regOffset;
            int cjcgain = (meterType == MeterType.GF40) ? RegMap_GF40.cjcGain : 40145 - regOffset;
            int lintable = (meterType == MeterType.GF40) ? RegMap_GF40.linTable1st : 40256 - regOffset;
            int filter = (meterType == MeterType.GF40) ? RegMap_GF40.filterTime : 40076 - regOffset;
            int sensorerror = (meterType == MeterType.GF40) ? RegMap_GF40.sensorErr : 40014 - regOffset;
            int outmaxmin = (meterType == MeterType.GF40) ? RegMap_GF40.outputMaxMin : 40011 - regOffset;
            int offsettrim = (meterType == MeterType.GF40) ? RegMap_GF40.offsetTrim : 40027 - regOffset;
            // On non-GF40 meters the dp register is per channel and is not adjusted by regOffset.
            // For example, chNum 3 gives 8322.
            int dp = (meterType == MeterType.GF40) ? RegMap_GF40.dp : (imDataAlt.chNum + 8319);
            // Per-channel register used only for ZEN16 modules with a Current sensor, where it
            // receives mainsV. For example, chNum 3 gives 7221.
            int lineauxname = (7218 + imDataAlt.chNum);

            //Read and write the altered module:
            ushort[] u16s = new ushort[] { ConvertSensorTypetoSU1byte(meterType, imDataAlt), (ushort)imDataAlt.sensorRange };

            // The SU3 register holds one word: 1 when the scale is Celsius, 0 otherwise.
            ushort[] u16sSU3;
            if (imDataAlt.tempScaleIsCelcius == false)
                u16sSU3 = new ushort[] { 0};
            else
                u16sSU3 = new ushort[] { 1 };

            // Module selection has to happen before any module register write below, since those
            // writes go to whichever module is currently selected. ZEN16 selects it through
            // register 8223, while P2P_INPUT and WG_REMOTE_ANALOG select it by Modbus station ID.
            // GF40 and any other type skip this step.
            if (meterType == MeterType.ZEN16)
            {
                //Set the IM number on to the meter:
                if (!TcpRtuWrap.WriteSingleRegister(8223, (ushort)imDataAlt.chNum))
                    return false;
            }
            else if (meterType == MeterType.P2P_INPUT || meterType == MeterType.WG_REMOTE_ANALOG)
            {
                // The station ID is left set when the method returns, so later TcpRtuWrap calls
                // keep addressing this unit. The byte cast keeps only the low 8 bits of chNum.
                TcpRtuWrap.stationID = (byte)imDataAlt.chNum;
            }

            // Two consecutive registers at su1: the packed sensor-type byte from
            // ConvertSensorTypetoSU1byte, then the sensorRange enum value as a raw word.
            if (!TcpRtuWrap.WriteRegisterBlock(su1, 2, u16s))
                return false;
            if (!TcpRtuWrap.WriteRegisterBlock(su3, 1, u16sSU3))
                return false;

            // Multiplier applied to filterTime before it is written to the filter register. Types
            // and ranges not matched below keep 1, for example NTC or an RTD range outside the
            // four PT entries. Worked case: a TC with filterTime 6 gives 6 × 1.67 = 10.02, which
            // is written as 10.
            Decimal scalarContract = 1;
            switch (imDataAlt.sensorType)
            {
                case SensorType.TC:
                    scalarContract = 1.67m;
                    break;
                case SensorType.RTD:
                    if (imDataAlt.sensorRange == SensorRange.PT100_1dp || imDataAlt.sensorRange == SensorRange.PT1000_1dp)
                        scalarContract = 0.67m;
                    else if (imDataAlt.sensorRange == SensorRange.PT100_2dp || imDataAlt.sensorRange == SensorRange.PT1000_2dp)
                        scalarContract = 0.273972602739726027397260274m;

                    break;
                case SensorType.mA:
                    scalarContract = 1.67m;
                    break;
                case SensorType.V:
                    scalarContract = 1.67m;
                    break;
                // On GF40 every pulse range uses 3.3. Other meters choose by range, and any range
                // not listed keeps 1.
                case SensorType.PULSE:
                    if (meterType == MeterType.GF40)
                        scalarContract = 3.3m;
                    else
                        switch (imDataAlt.sensorRange)
                        {
                            case SensorRange.CountFast:
                                scalarContract = 1;
                                break;
                            case SensorRange.CountDebounced:
                                scalarContract = 1;
                                break;
                            case SensorRange.FreqGen:
                                scalarContract = 3.3m;
                                break;
                            case SensorRange.FlowCount:
                                scalarContract = 1;
                                break;
                            case SensorRange.FlowRate:
                                scalarContract = 3.3m;
                                break;
                            case SensorRange.RPM:
                                scalarContract = 3.3m;
                                break;
                            default:
                                break;
                        }
                    break;
                case SensorType.POT:
                    scalarContract = 1.67m;
                    break;
                case SensorType.Current:
                    scalarContract = 1.67m;
                    break;
                case SensorType.Atten:
                    scalarContract = 1.67m;
                    break;
                default:
                    break;
            }
            //End contracted scaling

            if (imDataAlt.imType == IMtype.IN_ISO || meterType == MeterType.GF40)
            {
                // Every entry starts at zero. Only a matched source below fills it, and only when
                // tableLoaded is then set does anything get written.
                ushort[] tempTable = new ushort[64];    //Fixed size array and has to be initialised...

                // Stays false when no source matches, for example a mA input with an empty
                // listLinTable, and then no table write happens.
                bool tableLoaded = false;

                if (imDataAlt.sensorType == SensorType.TC)
                {
                    // The cjcGainTable index follows the order J, K, R, S, T, B, N, E, the same
                    // row order used for TC_TABLE below.
                    float cjcGain = -1;
                    switch (imDataAlt.sensorRange)
                    {
                        case SensorRange.J:
                            cjcGain = cjcGainTable[0];
                            break;
                        case SensorRange.K:
                            cjcGain = cjcGainTable[1];
                            break;
                        case SensorRange.R:
                            cjcGain = cjcGainTable[2];
                            break;
                        case SensorRange.S:
                            cjcGain = cjcGainTable[3];
                            break;
                        case SensorRange.T:
                            cjcGain = cjcGainTable[4];
                            break;
                        case SensorRange.B:
                            cjcGain = cjcGainTable[5];
                            break;
                        case SensorRange.N:
                            cjcGain = cjcGainTable[6];
                            break;
                        case SensorRange.E:
                            cjcGain = cjcGainTable[7];
                            break;
                        default:
                            break;
                    }

                    // The float gain is split into two words by Float_to_TwoU16s and written as a
                    // two-register block at cjcgain, before the table itself.
                    if (!TcpRtuWrap.WriteRegisterBlock(cjcgain, 2, MyConvert.Float_to_TwoU16s(cjcGain)))
                        return false;

                    // Copies one 64-entry row of TC_TABLE, the row chosen by thermocouple letter.
                    // S16_to_U16 turns each signed value into the unsigned word carrying the same
                    // 16 bits.
                    for (int j = 0; j < 64; j++)
                    {
                        switch (imDataAlt.sensorRange)
                        {
                            case SensorRange.J:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[0, j]);
                                break;
                            case SensorRange.K:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[1, j]);
                                break;
                            case SensorRange.R:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[2, j]);
                                break;
                            case SensorRange.S:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[3, j]);
                                break;
                            case SensorRange.T:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[4, j]);
                                break;
                            case SensorRange.B:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[5, j]);
                                break;
                            case SensorRange.N:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[6, j]);
                                break;
                            case SensorRange.E:
                                tempTable[j] = MyConvert.S16_to_U16(TC_TABLE[7, j]);
                                break;
                            default:
                                break;
                        }
                    }
                    tableLoaded = true;
                }
                else if (imDataAlt.sensorType == SensorType.RTD)
                {
                    // The RTD table is chosen per meter: GF40 always uses RTDhighRes whatever the
                    // range, while other meters use RTDlowRes for the 1dp ranges and RTDhighRes
                    // for the 2dp ranges.
                    for (int j = 0; j < 64; j++)
                    {
                        if (configDataInit.configDataGen.meterType == MeterType.GF40)
                        {
                            tempTable[j] = MyConvert.S16_to_U16(RTDhighRes[j]);
                        }
                        else
                        {
                            switch (imDataAlt.sensorRange)
                            {
                                case SensorRange.PT100_1dp:
                                    tempTable[j] = MyConvert.S16_to_U16(RTDlowRes[j]);
                                    break;
                                case SensorRange.PT1000_1dp:
                                    tempTable[j] = MyConvert.S16_to_U16(RTDlowRes[j]);
                                    break;
                                case SensorRange.PT100_2dp:
                                    tempTable[j] = MyConvert.S16_to_U16(RTDhighRes[j]);
                                    break;
                                case SensorRange.PT1000_2dp:
                                    tempTable[j] = MyConvert.S16_to_U16(RTDhighRes[j]);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    tableLoaded = true;
                }
                else if (imDataAlt.sensorType == SensorType.NTC)
                {
                    //Create the temp property based on the I32 val...
                    int tempPropToUse = imDataAlt.tempScaleIsCelcius ? 1 : 2;

                    // Builds the NTC table as two 32-word halves. Words 0–31 come from column 0 of
                    // the chosen NTC table, and words 32–63 come from column 1 (Celsius) or column
                    // 2 (otherwise).
                    for (int j = 0; j < 32; j++)
                    {
                        // When the table has fewer than 32 rows, its last row repeats to fill the
                        // half. For example, with 20 rows, j = 20..31 all read row 19.
                        int sizeOfTable = imDataAlt.sensorRange == SensorRange.NTC_1 ? NTC1_table.GetLength(0) : NTC2_table.GetLength(0);
                        int safeIndex = j < sizeOfTable ? j : (sizeOfTable - 1);

                        tempTable[j] = imDataAlt.sensorRange == SensorRange.NTC_1 ? MyConvert.S16_to_U16(NTC1_table[safeIndex, 0]) : MyConvert.S16_to_U16(NTC2_table[safeIndex, 0]);
                        tempTable[j + 32] = imDataAlt.sensorRange == SensorRange.NTC_1 ? MyConvert.S16_to_U16(NTC1_table[safeIndex, tempPropToUse]) : MyConvert.S16_to_U16(NTC2_table[safeIndex, tempPropToUse]);
                    }
                    tableLoaded = true;
                }
                else if (imDataAlt.listLinTable.Count > 0)
                {
                    // A user table is loaded only when it has exactly 64 entries. Any other
                    // non-zero count leaves tableLoaded false, so no table is written.
                    if (!(imDataAlt.listLinTable.Count == 64))
                    {
                    }
                    else
                    {
                        for (int j = 0; j < 64; j++)
                            tempTable[j] = MyConvert.S16_to_U16(imDataAlt.listLinTable[j]);
                        tableLoaded = true;
                    }
                }

                if (tableLoaded)//We have the tempTable array to write to the unit!
                {
                    // GF40 receives the table as two 32-register blocks at lintable and lintable +
                    // 32. Other meters receive all 64 words in a single block write.
                    if (configDataInit.configDataGen.meterType == MeterType.GF40)
                    {
                        ushort[] firstHalf = new ushort[32];
                        ushort[] secondHalf = new ushort[32];

                        for (int j = 0; j < 32; j++)
                        {
                            firstHalf[j] = tempTable[j];
                            secondHalf[j] = tempTable[j + 32];
                        }

                        if (!TcpRtuWrap.WriteRegisterBlock(lintable, 32, firstHalf))
                            return false;
                        if (!TcpRtuWrap.WriteRegisterBlock(lintable+32, 32, secondHalf))
                            return false;

                    }
                    else
                    {
                        if (!TcpRtuWrap.WriteRegisterBlock(lintable, 64, tempTable))
                            return false;

                    }
                }
            }
            //Rewrite DP and offset here:

            //write the dp and the rounding together..
            ushort dataval = 0x00;
            // Only GF40 and ZEN16 set this, so for P2P_INPUT, WG_REMOTE_ANALOG and other meter
            // types the dp register is left untouched.
            bool dpToWrite = false;

            if (meterType == MeterType.GF40)
            {
                // The GF40 word carries the decimal places in its low bits and sets bit 7 (0x0080)
                // when rounding is enabled. For example, 2 places with rounding gives 0x0082.
                dataval = (ushort)(imDataAlt.decimalPlaces);
                if (imDataAlt.enableRounding_GF40)
                    dataval |= (0x0080);

                dpToWrite = true;
            }
            else if (meterType == MeterType.ZEN16)
            {
                //Pay attention to the fact that BitArray's arent lsb/msb readable until you .copyto a byte! then its readable!
                BitArray ba1 = new BitArray(new byte[] { (byte)imDataInit.decimalPlaces });
                // On ZEN16, bits 0–2 come from the new decimalPlaces and bits 3–7 are copied from
                // the initial value, so the upper bits keep what was read from the device.
                // Example: initial 0x48 and altered 0x03 give 0x4B.
                BitArray bacombined = new BitArray(new byte[] { (byte)imDataAlt.decimalPlaces });

                bacombined[3] = ba1[3];
                bacombined[4] = ba1[4];
                bacombined[5] = ba1[5];
                bacombined[6] = ba1[6];
                bacombined[7] = ba1[7];

                byte[] bytes2 = new byte[1];
                // BitArray index 0 is the least significant bit of the source byte, and CopyTo
                // packs the bits back in the same order, so bit positions stay unchanged.
                bacombined.CopyTo(bytes2, 0);

                dataval = bytes2[0];
                dpToWrite = true;
            }

            if (dpToWrite)
                if (!TcpRtuWrap.WriteSingleRegister(dp, dataval))
                    return false;

            //Offset trim:
            if (!TcpRtuWrap.WriteRegisterBlock(offsettrim,1, new ushort[] { MyConvert.S16_to_U16(imDataAlt.offsetTrim) }))
                return false;
            //Read and write the filter time to the unit:
            Decimal tempFilter = Math.Round(((Decimal)imDataAlt.filterTime * scalarContract));
            // Math.Round on a decimal rounds halves to the nearest even number. The explicit
            // decimal-to-ushort conversion throws OverflowException for results below 0 or above
            // 65535, instead of returning false.
            if (!TcpRtuWrap.WriteRegisterBlock(filter, 1, new ushort[] { (ushort)tempFilter }))
                return false;

            //Brightness:
            if (!((configDataInit.configDataGen.meterType == MeterType.GF40) ? TcpRtuWrap.WriteRegisterBlock(RegMap_GF40.brightness, 1, new ushort[] { configDataAlt.configDataGen.brightness }) : true))
                return false;

            // The signed sensor error value is sent as a single unsigned word with the same bits.
            u16s = new ushort[] { MyConvert.S16_to_U16(imDataAlt.sensorError) };

            if (!TcpRtuWrap.WriteRegisterBlock(sensorerror, 1, u16s))
                return false;

            // Maximum then minimum, in two consecutive registers starting at outmaxmin.
            u16s = new ushort[] { MyConvert.S16_to_U16(imDataAlt.limitOutMax), MyConvert.S16_to_U16(imDataAlt.limitOutMin) };
            if (!TcpRtuWrap.WriteRegisterBlock(outmaxmin, 2, u16s))
                return false;

            //if zen16, also need to write the line4 names and engineering units...
            if (meterType == MeterType.ZEN16)
            {
                // The name and the engineering units are each written only when they differ from
                // the initially read value, which avoids writes that would change nothing.
                if (imDataInit.name != imDataAlt.name)
                    if (!WriteChannelNameToDev(imDataAlt.chNum, imDataAlt.name))
                        return false;

                if (imDataInit.engUnits != imDataAlt.engUnits)
                    if (!WriteUnitsToDev(imDataAlt.chNum, imDataAlt.engUnits))
                        return false;

                //Discrete only area:
                if ((imDataAlt.sensorType == SensorType.Current) &&
                    (!TcpRtuWrap.WriteRegisterBlock(lineauxname, 1, new ushort[] { imDataAlt.mainsV })))
                    return false;
            }

            //Scaling and offset part (ZEN16 and GF40 only)
            if (meterType == MeterType.ZEN16 || meterType == MeterType.GF40)
            {
                // Temperature sensors force scalar 1 and offset 0 into imDataAlt, so the caller's
                // object reflects the values sent. The result of SetScaleOffsetForIM does not
                // change this method's return value.
                if (imDataAlt.sensorType == SensorType.TC ||
                    imDataAlt.sensorType == SensorType.RTD ||
                    imDataAlt.sensorType == SensorType.NTC)//tc, rtd or ntc
                {
                    //Set scaler and offset to 1 and 0
                    imDataAlt.scalar = 1; imDataAlt.offset = 0;
                    SetScaleOffsetForIM(meterType, imDataAlt.scalar, imDataAlt.offset, imDataAlt.chNum);
                }
                else if (imDataAlt.scaleOffsetConfigAltered)
                {
                    // For other sensor types, custom scaling is written only when
                    // scaleOffsetConfigAltered is set. offsetO8aux1st is passed as the register
                    // that receives the scale type.
                    if (!WriteScalingAndOffsetsPlusUI(meterType, ref imDataAlt, offsetO8aux1st))
                        return false;
                }
            }

            // Reached only when every write executed above reported success.
            return true;

        }

        /// <summary>
        /// Writes scaling only when the scalar or offset changed. It returns true in every case,
        /// whatever SetScaleOffsetForIM reports, and does no module selection of its own.
        /// </summary>
        public static bool WriteAlteredOutputModule(IMdataClass imDataInit, IMdataClass imDataAlt, MeterType meterType)
        {
            if (imDataInit.scalar != imDataAlt.scalar || imDataInit.offset != imDataAlt.offset)
                SetScaleOffsetForIM(meterType, imDataAlt.scalar, imDataAlt.offset, imDataAlt.chNum);

            return true;
        }

        /// <summary>
        /// Packs the sensor configuration into one byte. Bits 0–2 hold the sensor class, bits 3–5
        /// the range sub-code, bit 6 is always clear, and bit 7 is the linearisation-table flag.
        /// For example, RTD PT1000_2dp sets bits 0, 3 and 4, giving 0x19. An unmatched sensor type
        /// returns 0.
        /// </summary>
        private static byte ConvertSensorTypetoSU1byte(MeterType meterType, IMdataClass imData)
        {
            Byte Bit7 = new Byte();
            // Built from one zero byte, so all eight bits start false and any bit a case leaves
            // alone stays 0.
            BitArray bitArray = new BitArray(new byte[1]);

            //6 could be spare, just false all cept discr polarity invert
            bitArray[6] = false;

            /*
             * Something to watch out for is there's a switch (clever?) between 5-9_cjc (RTD 2dp),
             * and 15,30,60,100 - or cjc/ohm and which to write.
             */
            switch (imData.sensorType)
            {
                ///t/c's
                case SensorType.TC:
                    // TC is class 000 with range bits 000. The thermocouple letter is not encoded
                    // here; it reaches the device through the separate range register.
                    bitArray[0] = false;
                    bitArray[1] = false;
                    bitArray[2] = false;
                    bitArray[3] = false;
                    bitArray[4] = false;
                    bitArray[5] = false;
                    Bit7 = 0;
                    break;
                ///rtd's
                case SensorType.RTD:
                    // RTD is class 001, with bit 3 selecting PT1000 and bit 4 selecting 2dp. A
                    // range outside the four listed leaves bits 3–5 at 0, the same as PT100_1dp.
                    bitArray[0] = true;
                    bitArray[1] = false;
                    bitArray[2] = false;
                    switch (imData.sensorRange)
                    {
                        case SensorRange.PT100_1dp:
                            bitArray[3] = false;
                            bitArray[4] = false;
                            bitArray[5] = false;
                            break;
                        case SensorRange.PT1000_1dp:
                            bitArray[3] = true;
                            bitArray[4] = false;
                            bitArray[5] = false;
                            break;
                        case SensorRange.PT100_2dp:
                            bitArray[3] = false;
                            bitArray[4] = true;
                            bitArray[5] = false;
                            break;
                        case SensorRange.PT1000_2dp:
                            bitArray[3] = true;
                            bitArray[4] = true;
                            bitArray[5] = false;
                            break;
                        default:
                            break;
                    }
                    Bit7 = 0;
                    break;
                ///ntc's
                case SensorType.NTC:
                    bitArray[0] = false;
                    bitArray[1] = true;
                    bitArray[2] = true;
                    bitArray[3] = false;
                    bitArray[4] = false;
                    bitArray[5] = false;
                    // NTC always sets bit 7, whatever linTableActive holds, so the byte is 0x86.
                    Bit7 = 1;//Use lin table active to force us to write to it
                    break;
                ///ma's
                case SensorType.mA:
                    // mA is class 010. Bit 3 marks the 4–20 ranges, and any other range leaves
                    // bits 3–5 at 0, the same code as 0–20.
                    bitArray[0] = false;
                    bitArray[1] = true;
                    bitArray[2] = false;
                    //Add the 0-20 mA range
                    if (imData.sensorRange == SensorRange.mA_0to20 || imData.sensorRange == SensorRange.mA_0to20_flowRate)
                        bitArray[3] = bitArray[4] = bitArray[5] = false;
                    else if (imData.sensorRange == SensorRange.mA_4to20 || imData.sensorRange == SensorRange.mA_4to20_flowRate)
                    {
                        bitArray[3] = true;
                        bitArray[4] = false;
                        bitArray[5] = false;
                    }
                    Bit7 = imData.linTableActive ? (byte)1 : (byte)0;
                    break;
                ///volts
                case SensorType.V:
                    // Voltage is class 011 on every meter, but the range codes differ by meter.
                    // For example, V_0to1 is bit 4 on GF40 but bit 3 on ZEN16, P2P_INPUT and
                    // WG_REMOTE_ANALOG.
                    bitArray[0] = true;
                    bitArray[1] = true;
                    bitArray[2] = false;

                    if (meterType == MeterType.GF40)
                    {
                        //b5 - 0 = AC, 1 = DC
                        /*
                        4	3  2	    Output	Range
                        0	1	1      mV       -200 to 200
                        0	1	0      V     	-1 to 1
                        0	0	1   	V     	-10 to 10
                        0	0	0   	V     	0 to 300
                         */
                        if (imData.sensorRange == SensorRange.mV_0to200)
                        {
                            bitArray[3] = true;
                            bitArray[4] = true;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.V_0to1)
                        {
                            bitArray[3] = false;
                            bitArray[4] = true;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.V_0to10
                                    || imData.sensorRange == SensorRange.V_neg10to10_DC
                                    || imData.sensorRange == SensorRange.V_neg10to30_DC)
                        {
                            // These three ranges share one GF40 code, so the device cannot tell
                            // them apart from this byte alone.
                            bitArray[3] = true;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.V_300_DC)
                        {
                            bitArray[3] = false;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.V_300_AC)
                        {
                            // Bit 5 alone marks the AC 300 V range, matching the b5 AC/DC note
                            // above.
                            bitArray[3] = false;
                            bitArray[4] = false;
                            bitArray[5] = true;
                        }
                    }
                    else if (meterType == MeterType.ZEN16 || meterType == MeterType.P2P_INPUT ||
                                    meterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        if (imData.sensorRange == SensorRange.V_0to10 || imData.sensorRange == SensorRange.V_0to10_flowRate
                            || imData.sensorRange == SensorRange.V_0to18)
                        {
                            // On the ZEN16 family, V_0to10, V_0to10_flowRate and V_0to18 all share
                            // code 000.
                            bitArray[3] = bitArray[4] = bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.V_0to1)
                        {
                            bitArray[3] = true;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.mV_0to200)
                        {
                            bitArray[3] = false;
                            bitArray[4] = true;
                            bitArray[5] = false;
                        }
                    }

                    Bit7 = imData.linTableActive ? (byte)1 : (byte)0;
                    break;
                ///pulse
                case SensorType.PULSE:
                    if (meterType == MeterType.GF40)
                    {
                        // GF40 pulse is class 101, with bit 5 marking MAINS_FREQ_GF40. Every other
                        // range gets 000.
                        bitArray[0] = true;
                        bitArray[1] = false;
                        bitArray[2] = true;

                        //Now the range cont fast, cont debo, freq gen
                        if (imData.sensorRange == SensorRange.MAINS_FREQ_GF40)
                        {
                            bitArray[3] = false;
                            bitArray[4] = false;
                            bitArray[5] = true;
                        }
                        else//CountFast and whatever
                        {
                            bitArray[3] = false;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                    }
                    else if (meterType == MeterType.ZEN16 || meterType == MeterType.P2P_INPUT ||
                            meterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        // Pulse is class 100 on the ZEN16 family. CountFast and FlowCount share
                        // code 000, and CountDebounced uses bit 3.
                        bitArray[0] = false;
                        bitArray[1] = false;
                        bitArray[2] = true;
                        if (imData.sensorRange == SensorRange.CountFast)
                        {
                            bitArray[3] = bitArray[4] = bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.CountDebounced)
                        {
                            bitArray[3] = true;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.FlowCount)
                        {
                            bitArray[3] = bitArray[4] = bitArray[5] = false;
                        }
                        else
                        {
                            // Any other pulse range, for example FreqGen, FlowRate or RPM, falls
                            // here and gets bit 4.
                            bitArray[3] = false;
                            bitArray[4] = true;
                            bitArray[5] = false;
                        }
                    }

                    Bit7 = imData.linTableActive ? (byte)1 : (byte)0;
                    break;
                ///pot range
                case SensorType.POT:
                    if (meterType == MeterType.GF40)
                    {
                        // GF40 pot inputs use class 100, the same class bits as ZEN16-family
                        // pulse, with the mode in bits 3–4.
                        bitArray[0] = false;
                        bitArray[1] = false;
                        bitArray[2] = true;

                        if (imData.sensorRange == SensorRange.POT_MODE_1)
                        {
                            bitArray[3] = false;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.POT_MODE_2)
                        {
                            bitArray[3] = true;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.POT_MODE_3)
                        {
                            bitArray[3] = false;
                            bitArray[4] = true;
                            bitArray[5] = false;
                        }
                    }
                    else if (meterType == MeterType.ZEN16 || meterType == MeterType.P2P_INPUT ||
                            meterType == MeterType.WG_REMOTE_ANALOG)
                    {
                        // ZEN16-family pot inputs reuse voltage class 011: POT_0to1 sets bit 3 and
                        // POT_0to18 clears bits 3–5.
                        bitArray[0] = true;
                        bitArray[1] = true;
                        bitArray[2] = false;

                        if (imData.sensorRange == SensorRange.POT_0to1)
                        {
                            bitArray[3] = true;
                            bitArray[4] = false;
                            bitArray[5] = false;
                        }
                        else if (imData.sensorRange == SensorRange.POT_0to18)
                        {
                            bitArray[3] = bitArray[4] = bitArray[5] = false;
                        }
                    }
                    Bit7 = imData.linTableActive ? (byte)1 : (byte)0;
                    break;
                ///flow range
                case SensorType.Current:
                    // These three Current ranges are encoded with the voltage class 011. Every
                    // other Current range uses the mA class 010 with bit 3 set. Bit 7 is always
                    // clear for Current.
                    if (imData.sensorRange == SensorRange.Current_010_100
                        || imData.sensorRange == SensorRange.Current_010_150
                        || imData.sensorRange == SensorRange.Current_010_200)
                    {
                        bitArray[0] = true;
                        bitArray[1] = true;
                        bitArray[2] = false;

                        //b5
                        if (meterType == MeterType.GF40)
                        {
                            bitArray[3] = true;  //  V _ neg10..
                            bitArray[4] = false; //  V_300DC_AC
                            bitArray[5] = false; //
                        }
                        else if (meterType == MeterType.ZEN16 || meterType == MeterType.P2P_INPUT ||
                                meterType == MeterType.WG_REMOTE_ANALOG)
                        {
                            bitArray[3] = false; //  V_0to10 & mA_0to20
                            bitArray[4] = false; //  V_0to1 & POT0to1
                            bitArray[5] = false; //  mV & V/POT_0to18(perhaps others too)
                        }
                    }
                    else//regular current nice
                    {
                        bitArray[0] = false;
                        bitArray[1] = true;
                        bitArray[2] = false;
                        bitArray[3] = true;  //  V _ neg10..
                        bitArray[4] = false; //  V_300DC_AC
                        bitArray[5] = false; //                        
                    }
                    Bit7 = 0;
                    break;
                ///atten
                case SensorType.Atten:
                    if (imData.sensorRange == SensorRange.Atten_2dp)
                    {
                        // Atten uses class 011. Atten_2dp sets bit 4, and any other Atten range
                        // sets bit 3.
                        bitArray[0] = true;
                        bitArray[1] = true;
                        bitArray[2] = false;

                        bitArray[3] = false;
                        bitArray[4] = true;
                        bitArray[5] = false;
                    }
                    else
                    {
                        bitArray[0] = true;
                        bitArray[1] = true;
                        bitArray[2] = false;

                        bitArray[3] = true;
                        bitArray[4] = false;
                        bitArray[5] = false;
                    }
                    Bit7 = imData.linTableActive ? (byte)1 : (byte)0;
                    break;
                default:
                    break;
            }

            // Bit 7 is set from the Bit7 byte chosen in the switch; any non-zero value counts as
            // set.
            bitArray[7] = Bit7 != 0;

            byte[] bits = new byte[1];
            // CopyTo puts bitArray[0] into the least significant bit of bits[0].
            bitArray.CopyTo(bits, 0);
            return bits[0];
        }

        //Write the scaling gain and offset and the correct CUSTOM UI type and info the appropriate module
        //only if the channels are different and the meter type Zen16/GF40!!
        public static bool WriteScalingAndOffsetsPlusUI(MeterType meterType, ref IMdataClass imData, int aux8Reg)
        {
            // Expects chNum, scaleOffsetType and the matching custom fields to be filled in.
            // scalar and offset may be overwritten below before they are sent.
            int chToWrite = imData.chNum;

            //First just write the raw new scale ui type to the IM
            ushort scaleType = (ushort)imData.scaleOffsetType;

            // Words queued here are written directly after the scale-type register, in the order
            // they are added.
            List<ushort> extraParamsToWrite = new List<ushort>();

            //Convert....
            if (imData.scaleOffsetType == ScaleOffsetType.SCALE_OFF_NONE ||
                    imData.scaleOffsetType == ScaleOffsetType.CUSTOM_INIT)
            {
                // With no custom scaling, scalar and offset are reset to defaults, and because
                // imData is passed by ref the caller sees the change. GF40 V_0to1 gets scalar 0.1,
                // while every other case gets 1 and offset 0.
                if (meterType == MeterType.GF40 && imData.sensorType == SensorType.V && imData.sensorRange == SensorRange.V_0to1)
                {
                    imData.scalar = 0.1f;
                    imData.offset = 0;
                }
                else
                {
                    imData.scalar = 1;
                    imData.offset = 0;
                }
            }
            // Span and two-point types send four 32-bit values, each split into two words: zero
            // input, zero output, span input, span output, which is eight words in all.
            if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN ||
                    imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
            {
                ushort[] tempIn = MyConvert.S32_to_TwoU16s(imData.zeroPt1_In);
                extraParamsToWrite.Add(tempIn[0]);
                extraParamsToWrite.Add(tempIn[1]);

                ushort[] tempOut = MyConvert.S32_to_TwoU16s(imData.zeroPt1_Out);
                extraParamsToWrite.Add(tempOut[0]);
                extraParamsToWrite.Add(tempOut[1]);

                ushort[] tempIn2 = MyConvert.S32_to_TwoU16s(imData.spanPt2_In);
                extraParamsToWrite.Add(tempIn2[0]);
                extraParamsToWrite.Add(tempIn2[1]);

                ushort[] tempOut2 = MyConvert.S32_to_TwoU16s(imData.spanPt2_Out);
                extraParamsToWrite.Add(tempOut2[0]);
                extraParamsToWrite.Add(tempOut2[1]);
            }
            else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT ||
                        imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
            {//Add the k factor...
                // Flow-count and RPM types send only the k factor as a two-word float.
                ushort[] tempFlowCounter_Kfactor_RPM = MyConvert.Float_to_TwoU16s(imData.flowCountRate_Kfactor_RPM);
                extraParamsToWrite.Add(tempFlowCounter_Kfactor_RPM[0]);
                extraParamsToWrite.Add(tempFlowCounter_Kfactor_RPM[1]);
            }
            else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE)
            {//Add the k factor...
                // Flow rate sends the two-word k factor followed by one word for the output units,
                // three words in all.
                ushort[] tempFlowCounter_Kfactor_RPM = MyConvert.Float_to_TwoU16s(imData.flowCountRate_Kfactor_RPM);
                extraParamsToWrite.Add(tempFlowCounter_Kfactor_RPM[0]);
                extraParamsToWrite.Add(tempFlowCounter_Kfactor_RPM[1]);

                extraParamsToWrite.Add(imData.flowRate_outputUnits);
            }
            //first write the correct IM ch to the IO module under edit
            if (meterType == MeterType.ZEN16)
            {
                // The module is selected here as well, so this method also works when called on
                // its own rather than from WriteAlteredInputModule.
                if (!TcpRtuWrap.WriteSingleRegister(8223, (ushort)imData.chNum))
                    return false;
            }


            //write AUX 8 and 9's CUSTOM type
            if (!TcpRtuWrap.WriteRegisterBlock(aux8Reg, 1, new ushort[] { scaleType }))
            {
                return false;
            }
            
            // Extra words go to aux8Reg + 1 onwards, and nothing is written when the list is
            // empty. Example on ZEN16: aux8Reg = 40028 - 36929 = 3099, so for CUSTOM_SPAN the type
            // goes to 3099 and the eight parameter words to 3100–3107.
            if (extraParamsToWrite.Count > 0)
            {
                ushort[] valuesToWrite = new ushort[extraParamsToWrite.Count];
                for (int i = 0; i < extraParamsToWrite.Count; i++)
                    valuesToWrite[i] = extraParamsToWrite[i];

                if (!TcpRtuWrap.WriteRegisterBlock(aux8Reg + 1, valuesToWrite.Length, valuesToWrite))
                    return false;
            }

            // The scalar and offset held in imData are sent last, and the result of that call
            // becomes the method's result.
            return SetScaleOffsetForIM(meterType, imData.scalar, imData.offset, chToWrite);
        }

        #region 2000
        /// <summary>
        /// The setup string is decoded as octal into one word and written to register 8199. Any
        /// exception raised while decoding or writing is returned as false.
        /// </summary>
        public static bool WriteLoggingSetupToDevice(string newSetup)
        {
            try
            {
                ushort[] output = new ushort[] { (ushort)Helper.DecodeOctalString(newSetup) };

                return TcpRtuWrap.WriteSingleRegister(8199, output[0]);
            }
            catch (Exception)
            { return false; }
        }
        //The log interval needs 32 bits, so it is written as two words (LSB first)
        public static bool WriteLoggingIntervalToDevice(int newLogInterv)
        {
            // BitConverter follows the machine's byte order; on a little-endian machine offset 0
            // gives the low 16 bits. For example, 100000 (0x000186A0) gives lsb 0x86A0 and msb
            // 0x0001.
            ushort tempLogIntervlsb = System.BitConverter.ToUInt16(BitConverter.GetBytes(newLogInterv), 0);
            ushort tempLogIntervmsb = System.BitConverter.ToUInt16(BitConverter.GetBytes(newLogInterv), 2);
            ushort[] output = new ushort[] { tempLogIntervlsb, tempLogIntervmsb };

            // A thrown exception from the write is returned as false rather than passed on.
            try
            {
                //Execute the write and return the result
                return TcpRtuWrap.WriteRegisterBlock(482, 2, output);
            }
            catch (Exception)
            { return false; }
        }
        /// <summary>
        /// Sends the PC's local time as seven registers from 8237, in the order seconds, minutes,
        /// hours (24-hour), day of week, day of month, month, then year. The day of week comes
        /// before the day of month in this layout.
        /// </summary>
        public static bool SyncTime()
        {
            int address = 8237;

            //Create an array of data holding that gets written to the gateway
            DateTime dt = System.DateTime.Now;

            ushort seconds = (ushort)dt.Second;
            ushort minutes = (ushort)dt.Minute;
            ushort hours = (ushort)dt.Hour; //24hr

            ushort days = (ushort)dt.Day;
            // DayOfWeek converts to 0 for Sunday through 6 for Saturday.
            ushort dayweek = (ushort)dt.DayOfWeek;

            ushort month = (ushort)dt.Month;
            ushort year = (ushort)dt.Year;

            // The year is sent as an offset from 2000, so a year such as 2031 becomes 31.
            year = (ushort)(year - 2000);

            ushort[] output = new ushort[] { seconds, minutes, hours, dayweek, days, month, year };

            //Execute the write and return the result
            return TcpRtuWrap.WriteRegisterBlock(address, output.Length, output);
        }

        /// <summary>
        /// Writes the raw word to 8199, the same register WriteLoggingSetupToDevice uses. Unlike
        /// that method, it does not catch exceptions.
        /// </summary>
        public static bool ToggleLogging(ushort newLogSetup)
        {
            int address = 8199;

            ushort[] output = new ushort[] { newLogSetup };

            //Execute the write and return the result
            return TcpRtuWrap.WriteRegisterBlock(address, output.Length, output);
        }
        

        public static bool ResetIMval(int IMnumber, int resetValue)
        {
            // Modules are numbered from 1 and each takes two registers: IMnumber 1 gives 644, and
            // IMnumber 2 gives 646.
            int address = 643 + (IMnumber * 2) - 1;

            //Separate into 32 bit chunks LSB first
            ushort[] output = MyConvert.S32_to_TwoU16s(resetValue);

            //write both together
            try
            {
                // The value goes out as one two-register block, low word first, as produced by
                // S32_to_TwoU16s.
                return TcpRtuWrap.WriteRegisterBlock(address, 2, output);
            }
            catch (Exception)
            { return false; }
        }
        public static bool ResetCounter(int counterNumber, int resetValue)
        {
            // Counters are numbered from 0 in two-register steps: counter 0 gives 706, and counter
            // 1 gives 708.
            int address = 706 + counterNumber * 2;
           
            // The value is split into low and high words in the same way as the log interval, and
            // the low word is written first.
            ushort resetValueLsb = System.BitConverter.ToUInt16(BitConverter.GetBytes(resetValue), 0);
            ushort resetValueMsb = System.BitConverter.ToUInt16(BitConverter.GetBytes(resetValue), 2);
            ushort[] output = new ushort[] { resetValueLsb, resetValueMsb };

            //write both together
            try
            {
                return TcpRtuWrap.WriteRegisterBlock(address, 2, output);
            }
            catch (Exception)
            { return false; }
        }
        #endregion
    }
}
