/*
 * Decodes a meter's configuration registers into sensor settings and reads or writes per-channel
 * configuration over the device link. GetSensorTypeAndRangeFromSU1 does no I/O: bits 0–2 of SU1
 * pick a sensor class, bits 3–5 pick a sub-range, and the SU2 range and meter type refine the
 * choice. The name and unit readers each turn a 1-based index into a register address (base plus
 * two per item) and share ReadChannelNameUnitsGeneric for the text read and cleanup.
 * GetScalarOffsetUIvalsFromAux reads a scale/offset type register and then reads a payload whose
 * length depends on that type. WriteAlteredIOModules pairs each altered module with its initial
 * counterpart and sends it to the output or input writer.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using WorkBench.DataClasses;
using Modbus;

namespace WorkBench.ComClasses
{
	partial class Config_ReadWrites
	{
		#region Config Genral Data Function
		/// <summary>
		/// Deduce sensor type and range from SU1, SU2
		/// 
		/// NOTE
		/// SU1 is lower address register (bit 0)
		/// SU0 is higher address register (bit 1)
		/// 
		///		 SU1 (Bits)		  0 0 0	  T/C, B, J, K, N, R, S, E ,T, mA, mV
		///						  1 0 0	  PT100 (0.1C), PT1000 (0.1C), PT100 (0.01C), PT1000 (0.01C)
		///						  0 1 0	  mA, mV
		///						  1 1 0	  Btr, Pot, Atten
		///						  0 0 1   Pulse, NTC Therm, Count
		/// 
		/// </summary>
		public static void GetSensorTypeAndRangeFromSU1(MeterType meterType, BitArray baSU1, 
			short linFirst, SensorRange SU2sensorRange,
			ref SensorType sensorType,
			ref SensorRange sensorRange, ref decimal scalar)
		{
		
			// ZEN16, P2P_INPUT and WG_REMOTE_ANALOG share one decoding path; GF40 has its own
			// branches, and other meter types fall through most sub-branches unchanged.
			bool b_ZEN16 =
				meterType == MeterType.ZEN16 ||
				meterType == MeterType.P2P_INPUT ||
				meterType == MeterType.WG_REMOTE_ANALOG;

			// The ref outputs are only assigned on matching branches, so the caller's values
			// survive any unmatched bit pattern. For example, an RTD pattern with bit 5 set sets
			// sensorType to RTD but leaves sensorRange and scalar as passed in.
			if (!baSU1[0] && !baSU1[1] && !baSU1[2])
			{
				sensorType = SensorType.TC;
				scalar = 1.67M;
				// The thermocouple range is chosen by matching linFirst against fixed codes. A
				// value not listed leaves sensorRange unchanged, though type and scalar are
				// already set.
				switch (linFirst)
				{
					case -22146:
						sensorRange = SensorRange.J;
						break;

					case -8919:
						sensorRange = SensorRange.E; 
						break;

					case -5882:
						sensorRange = SensorRange.T;
						break;

					case -5478:
						sensorRange = SensorRange.K;
						break;

					case -4220:
						sensorRange = SensorRange.S;
						break;

					case -3985:
						sensorRange = SensorRange.R;
						break;

					case -3671:
						sensorRange = SensorRange.N;
						break;
					
					case -94:
						sensorRange = SensorRange.B;
						break;
				}
			}
			else if (baSU1[0] && !baSU1[1] && !baSU1[2])	// RTD
			{
				sensorType = SensorType.RTD;

				// The 2dp RTD ranges use a smaller scalar (about 0.274) than the 1dp ranges
				// (0.67).
				if (!baSU1[3] && !baSU1[4] && !baSU1[5])
				{
					sensorRange = SensorRange.PT100_1dp;
					scalar = 0.67M;
				}
				else if (baSU1[3] && !baSU1[4] && !baSU1[5])
				{
					sensorRange = SensorRange.PT1000_1dp;
					scalar = 0.67M;				
				}
				else if (!baSU1[3] && baSU1[4] && !baSU1[5])
				{
					sensorRange = SensorRange.PT100_2dp;
					scalar = 0.273972602739726027397260274M;					
				}
				else if (baSU1[3] && baSU1[4] && !baSU1[5])
				{
					sensorRange = SensorRange.PT1000_2dp;
					scalar = 0.273972602739726027397260274M;					
				}
			}
			else if (!baSU1[0] && baSU1[1] && !baSU1[2])	// current
			{
				// Scalar is set before the sub-range test, so patterns other than 6 and 7 still
				// get 1.67 but keep the caller's sensorType and sensorRange.
				scalar = 1.67M;
				
				if (!baSU1[3] && !baSU1[4] && !baSU1[5])	// 6
				{
					sensorType = SensorType.mA;

					if (SU2sensorRange == SensorRange.mA_0to20_flowRate)
						sensorRange = SensorRange.mA_0to20_flowRate;
					else 
						sensorRange = SensorRange.mA_0to20;
				}
				else if (baSU1[3] && !baSU1[4] && !baSU1[5])	// 7
				{
					// SU2 refines the 4–20 pattern. The flow-rate range stays mA, the three
					// Current_420 ranges are copied through as Current, and anything else becomes
					// plain mA_4to20.
					if (SU2sensorRange == SensorRange.mA_4to20_flowRate)
					{
						sensorType = SensorType.mA;
						sensorRange = SensorRange.mA_4to20_flowRate;
					}
					else if (SU2sensorRange == SensorRange.Current_420_100
						    || SU2sensorRange == SensorRange.Current_420_150
							|| SU2sensorRange == SensorRange.Current_420_200)
					{
						sensorType = SensorType.Current;
						sensorRange = SU2sensorRange;
					}
					else
					{
						sensorType = SensorType.mA;
						sensorRange = SensorRange.mA_4to20;
					}
				}
			}
			else if (baSU1[0] && baSU1[1] && !baSU1[2])		// voltage
			{
				scalar = 1.67M;
				// Type V is set first and is overwritten to POT, Current or Atten in some
				// sub-branches. Worked case: GF40 with bits 0,1,3 set and SU2 = V_neg10to10_DC
				// gives V, V_neg10to10_DC and a scalar of 1.67.
				sensorType = SensorType.V;

				if (!baSU1[3] && !baSU1[4] && !baSU1[5])	// 6
				{
					// For the ZEN16 group, pattern 6 keeps SU2's range when it is one of the
					// listed ranges and otherwise defaults to V_0to18. GF40 always gets V_300_DC.
					if (b_ZEN16)
					{
						if (SU2sensorRange == SensorRange.V_0to10)
                            sensorRange = SensorRange.V_0to10;
						else if(SU2sensorRange == SensorRange.V_0to10_flowRate)
							sensorRange = SensorRange.V_0to10_flowRate;
						else if (SU2sensorRange == SensorRange.POT_0to18)
						{
							sensorType = SensorType.POT;
							sensorRange = SensorRange.POT_0to18;
						}
						else if (SU2sensorRange == SensorRange.Current_010_100 ||
							SU2sensorRange == SensorRange.Current_010_150 ||
							SU2sensorRange == SensorRange.Current_010_200)
						{
							sensorType = SensorType.Current;
							sensorRange = SU2sensorRange;
						}
						else
							sensorRange = SensorRange.V_0to18;
					}
					else if (meterType == MeterType.GF40)
						sensorRange = SensorRange.V_300_DC;
				}
				else if (baSU1[3] && !baSU1[4] && !baSU1[5])	// 7
				{
					if (b_ZEN16)
					{
						if (SU2sensorRange == SensorRange.POT_0to1)
						{
							sensorType = SensorType.POT;
							sensorRange = SensorRange.POT_0to1;
						}
						else if (SU2sensorRange == SensorRange.Atten_1dp)
						{
							sensorType = SensorType.Atten;
							sensorRange = SensorRange.Atten_1dp;
						}
						else sensorRange = SensorRange.V_0to1;
					}
					else if(meterType == MeterType.GF40)
					{
						// GF40 pattern 7 defaults to V_neg10to30_DC when SU2 names none of the
						// listed ranges.
						if(SU2sensorRange == SensorRange.V_0to10)
							sensorRange = SensorRange.V_0to10;
						else if(SU2sensorRange == SensorRange.V_neg10to10_DC)
							sensorRange = SensorRange.V_neg10to10_DC;
						else if(SU2sensorRange == SensorRange.Current_010_100 ||
							SU2sensorRange == SensorRange.Current_010_150 ||
							SU2sensorRange == SensorRange.Current_010_200)
						{
							sensorType = SensorType.Current;
							sensorRange = SU2sensorRange;
						}
						else
							sensorRange = SensorRange.V_neg10to30_DC;
					}
				}
				else if (!baSU1[3] && baSU1[4] && !baSU1[5])	// 8
				{
					// The ZEN16 group falls back to mV_0to200 here and sets the type to V again
					// explicitly.
					if (b_ZEN16)
					{
						if (SU2sensorRange == SensorRange.Atten_2dp)
						{
							sensorType = SensorType.Atten;
							sensorRange = SensorRange.Atten_2dp;
						}
						else
						{
							sensorType = SensorType.V;                            
							sensorRange = SensorRange.mV_0to200;
						}
					}
					else if (meterType == MeterType.GF40)
						sensorRange = SensorRange.V_0to1;
				}
				else if (meterType == MeterType.GF40 && baSU1[3] && baSU1[4] && !baSU1[5])
					sensorRange = SensorRange.mV_0to200;
				else if (meterType == MeterType.GF40 && !baSU1[3] && !baSU1[4] && baSU1[5])
					sensorRange = SensorRange.V_300_AC;
			}
			else if (!baSU1[0] && !baSU1[1] && baSU1[2])	// pulse
			{
				// The same pulse bits mean different things by meter type. The ZEN16 group decodes
				// counters and frequency, GF40 decodes potentiometer modes, and other meter types
				// keep all outputs unchanged.
				if (b_ZEN16)
				{
					sensorType = SensorType.PULSE;

					if (!baSU1[3] && !baSU1[4] && !baSU1[5])	// 6
					{
						// This if has no braces, so the following scalar assignment runs on both
						// paths.
						if(SU2sensorRange == SensorRange.CountFast ||
							SU2sensorRange == SensorRange.FlowCount)
						sensorRange = SU2sensorRange;
						else sensorRange = SensorRange.CountFast;
						scalar = 1M;
					}
					else if (baSU1[3] && !baSU1[4] && !baSU1[5])	// 7
					{
						sensorRange = SensorRange.CountDebounced;
						scalar = 1M;
					}
					else if (!baSU1[3] && baSU1[4] && !baSU1[5])	//8
					{
						if (SU2sensorRange == SensorRange.FreqGen ||
							SU2sensorRange == SensorRange.FlowRate ||
							SU2sensorRange == SensorRange.RPM)
							sensorRange = SU2sensorRange;
						else sensorRange = SensorRange.FreqGen;
						// Frequency ranges use a scalar of 3.3, while both count modes use 1.
						scalar = 3.3M;
					}
					else if (baSU1[3] && baSU1[4] && !baSU1[5])
					{
						// Bits 3 and 4 both set mark the range UNSUPPORTED but leave the scalar as
						// passed in.
						sensorRange = SensorRange.UNSUPPORTED;
					}
				}
				else if (meterType == MeterType.GF40)
				{
					sensorType = SensorType.POT;
					scalar = 1.67M;

					if (!baSU1[3] && !baSU1[4] && !baSU1[5])	// 6
						sensorRange = SensorRange.POT_MODE_1;
					else if (baSU1[3] && !baSU1[4] && !baSU1[5])	// 7
						sensorRange = SensorRange.POT_MODE_2;
					else if (!baSU1[3] && baSU1[4] && !baSU1[5])	// 8
						sensorRange = SensorRange.POT_MODE_3;
				}
			}
			else if ((meterType == MeterType.GF40)	// FREQ or MAINS FREQ
				&& baSU1[0] && !baSU1[1] && baSU1[2])
			{
				// This pattern (bits 0 and 2 set) is only recognised for GF40. Pattern 6 gives a
				// frequency range that SU2 can refine, and bit 5 alone gives mains frequency.
				sensorType = SensorType.PULSE;
				scalar = 3.3M;

				if (!baSU1[3] && !baSU1[4] && !baSU1[5])	// 6
				{
					if (SU2sensorRange == SensorRange.FlowRate ||
						SU2sensorRange == SensorRange.RPM)
						sensorRange = SU2sensorRange;
					else sensorRange = SensorRange.FreqGen;
				}
				else if (!baSU1[3] && !baSU1[4] && baSU1[5])	// 8
				{
					sensorRange = SensorRange.MAINS_FREQ_GF40;
				}
			}
			else if ((meterType == MeterType.GF40)		// NTC
				&& !baSU1[0] && baSU1[1] && baSU1[2])
			{
				sensorType = SensorType.NTC;

				// For NTC the range comes from SU2 alone, with no SU1 sub-range bits checked.
				sensorRange = sensorRange = SU2sensorRange;
				scalar = 1M;
			}
		}

		/// <summary>
		/// Reads the type register at startAddLess1 and then the payload that follows it. Two-point
		/// and custom-span types read 8 registers as four signed 32-bit pairs, flow-count and RPM
		/// types read one float from 2 registers, and flow rate reads 3 registers for a float plus
		/// units. It returns false only when a register read fails.
		/// </summary>
		public static bool GetScalarOffsetUIvalsFromAux(int startAddLess1, ref IMdataClass imData)
		{
			ushort[] data = null;

			if (!TcpRtuWrap.ReadRegisterBlock(ref data, startAddLess1, 1))
				return false;

			// The payload starts in the register right after the type. For example, a type at 100
			// gives points read from 101–108.
			startAddLess1++;

			try
			{
				imData.scaleOffsetType = (ScaleOffsetType)data[0];
				ushort[] regArr = null;

				if (imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM ||
				    imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN)
				{
					if (!TcpRtuWrap.ReadRegisterBlock(ref regArr, startAddLess1, 8))
						return false;

					imData.zeroPt1_In = MyConvert.TwoU16s_to_S32(
						new ushort[]{regArr[0], regArr[1]});

					imData.zeroPt1_Out = MyConvert.TwoU16s_to_S32(
						new ushort[]{regArr[2], regArr[3]});

					imData.spanPt2_In = MyConvert.TwoU16s_to_S32(
						new ushort[]{regArr[4], regArr[5]});

					imData.spanPt2_Out = MyConvert.TwoU16s_to_S32(
						new ushort[] { regArr[6], regArr[7] });
				}
				else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT ||
				         imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
				{
					if (!TcpRtuWrap.ReadRegisterBlock(ref regArr, startAddLess1, 2))
						return false;

					imData.flowCountRate_Kfactor_RPM = MyConvert.TwoU16s_to_Float(regArr);
				}
				else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE)
				{
					if (!TcpRtuWrap.ReadRegisterBlock(ref regArr, startAddLess1, 3))
						return false;

					imData.flowCountRate_Kfactor_RPM = MyConvert.TwoU16s_to_Float(
						new ushort[]{regArr[0], regArr[1]});

					imData.flowRate_outputUnits = regArr[2];
				}
			}
			catch (System.Exception)
			{
				// Any exception in the decode falls back to FACTORY and still returns true. Fields
				// assigned before the exception keep their new values.
				imData.scaleOffsetType = ScaleOffsetType.FACTORY;
			}

			return true;
		}

		public static bool ReadAllIMnamesFromDev(ref string[] chanNames)
		{
			// A fresh array of 16 is filled for channels 1–16. The loop stops at the first failed
			// read, leaving later entries null and earlier ones filled.
			chanNames = new string[16];

			for(int i=0; i<chanNames.Length; i++)
				if (!ReadChannelNameFromDev(i + 1, ref chanNames[i])) return false;
			return true;
		}

		public static bool ReadChannelNameFromDev(int chanNum, ref string chanName)
		{
			// Each channel takes two registers of address space: channel 1 maps to 0x4008 and
			// channel 3 to 0x400C. The other readers follow the same pattern with their own bases.
			int regNum = 0x4008 + (chanNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref chanName);
		}

		public static bool ReadAllChUnitsFromDev(ref string[] chanUnits)
		{
			// Same fill-and-stop rule as for names: 16 unit strings, ending at the first failed
			// read.
			chanUnits = new string[16];

			for (int i = 0; i < chanUnits.Length; i++)
				if (!ReadEngUnitsFromDev(i + 1, ref chanUnits[i])) return false;
			return true;
		}

		public static bool ReadEngUnitsFromDev(int chanNum, ref string chanUnits)
		{
			int regNum = 0x4400 + (chanNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref chanUnits);
		}

		public static bool ReadChannelNameForDI(int diNum, ref string diName)
		{
			// Digital input names have their own base address but the same 1-based, two-per-item
			// stride.
			int regNum = 0x402A + (diNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref diName);
		}

		public static bool ReadEngUnitsForDI(int diNum, ref string diUnits)
		{
			int regNum = 0x4420 + (diNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref diUnits);
		}

		public static bool ReadChannelNameForTot(int totNum, ref string totName)
		{
			int regNum = 0x4034 + (totNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref totName);
		}

		public static bool ReadEngUnitsForTot(int totNum, ref string totUnits)
		{
			int regNum = 0x4428 + (totNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref totUnits);
		}

		public static bool ReadChanNameForSP(int spNum, ref string spName)
		{
			// Setpoint and aux readers work the same way; only the base address changes.
			int regNum = 0x406E + (spNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref spName);
		}

		public static bool ReadChanNameForAux(int auxNum, ref string auxName)
		{
			int regNum = 0x404E + (auxNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref auxName);
		}

		public static bool ReadEngUnitsForAux(int auxNum, ref string auxUnits)
		{
			int regNum = 0x443C + (auxNum - 1) * 0x0002;
			return ReadChannelNameUnitsGeneric(regNum, ref auxUnits);
		}

		public static bool ReadChannelNameUnitsGeneric(int regNum, ref string name)
		{
			// Requests the text with a count of 16. On failure it returns false, leaving name as
			// ReadTextRegisters left it.
			if (TcpRtuWrap.ReadTextRegisters(regNum, 16, ref name))
			{
				// NUL padding is removed before Trim because String.Trim strips only whitespace,
				// and '\0' is not whitespace.
				name = Regex.Replace(name, @"[\u0000]", "");
				name = name.Trim();
				return true;
			}
			return false;
		}

		public static bool WriteAlteredIOModules(
			ref ConfigDataContainer configDataInit,
			ref ConfigDataContainer configDataAlt)
		{
			// nothing to write if there are no changes!
			for (int alp = 0; alp < configDataAlt.listIMdata.Count; alp++)
			{
				IMdataClass imAltAlp = configDataAlt.listIMdata[alp];
				// For GF40, every altered module is compared with the first initial module. Other
				// meters use the altered module's initIndex, which must be a valid index into the
				// initial list.
				int indexInitAlp =
					configDataInit.configDataGen.meterType == MeterType.GF40 ?
					0 : imAltAlp.initIndex;

				IMdataClass imInitAlp = configDataInit.listIMdata[indexInitAlp];

				// Every altered module is written; the first failure ends the write. An empty list
				// writes nothing and returns true.
				bool written;
				// The write path is chosen from the initial module's type. OUT_ISO modules go to
				// the output writer with the meter type, and every other type goes to the input
				// writer with both containers by ref.
				if (imInitAlp.imType == IMtype.OUT_ISO)
				{
					written = WriteAlteredOutputModule(imInitAlp,
						imAltAlp, configDataInit.configDataGen.meterType);
				}
				else
				{
					written = WriteAlteredInputModule(ref imInitAlp, ref imAltAlp,
						ref configDataInit, ref configDataAlt);

				}
				if (!written)
					return false;

			}
			return true;
		}

		#endregion

	}	// end of class Device Config		
}
