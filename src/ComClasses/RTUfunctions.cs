using System;
using System.IO;
using System.Windows;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using Modbus.Device;

namespace WorkBench.ComClasses
{
	/// <summary>
	/// Shared static state: one port, one open flag and one master for the whole program, so calls
	/// from more than one thread would use the same port.
	/// </summary>
	static class RTUfunctions
	{
		/// <summary>
		/// Tracks whether OpenSP or CloseSP last succeeded; the retry loops check sp.IsOpen
		/// instead.
		/// </summary>
		public static bool spIsOpen = false;
		public static SerialPort sp = new SerialPort();
		/// <summary>
		/// Number of attempts each retrying read or write makes before giving up.
		/// </summary>
		static int attemptLimit = 3;
		static ModbusSerialMaster serialMaster;
        public static bool returnOnExc = false;

		public static void LogToFile(string logMessage)
		{
			// Opens the log file again for each line, so every exchange is on disk at once even if
			// the program stops.
			using (StreamWriter w = File.AppendText(Statix.logFile))
			{
                DateTime currentTime = DateTime.Now;
                string txt = "";
                txt += currentTime.Hour.ToString("00") + ":" + currentTime.Minute.ToString("00") + ":" + currentTime.Second.ToString("00") + "." + currentTime.Millisecond.ToString("000");
				w.WriteLine(txt + " --> " + logMessage);
                w.Flush();
				w.Close();
			}
		}

        /// <summary>
        /// Tries one baud rate by reading one holding register; on success the rate is stored in
        /// TcpRtuWrap.baud. The port is always closed on exit.
        /// </summary>
        public static bool CheckBaud(int testBaud, int testReg)
        {
            if (RTUfunctions.spIsOpen == true)
                CloseSP();

            try
            {
                // A new port object replaces sp, so other methods use the tested settings from
                // here on.
                sp = new SerialPort(TcpRtuWrap.comPort);
                sp.BaudRate = testBaud;
                sp.Parity = TcpRtuWrap.parity;
                sp.StopBits = TcpRtuWrap.stopBits;
                sp.ReadTimeout = sp.WriteTimeout = TcpRtuWrap.timeout;

                if (RTUfunctions.spIsOpen == false)
                    OpenSP();
                // The pauses give the port and device time to settle before and after the raw
                // bytes are sent.
                Thread.Sleep(100);

                WriteRawASCII(new byte[] { 0x10, 4 });
                Thread.Sleep(100);

                serialMaster = ModbusSerialMaster.CreateRtu(sp);
                ushort[] usArr = serialMaster.ReadHoldingRegisters(TcpRtuWrap.stationID, (ushort)testReg, 1);
                
                if (RTUfunctions.spIsOpen == true)
                    CloseSP();

                TcpRtuWrap.baud = testBaud;

                if (Statix.doLog) LogToFile("Successfully discovered baud: " + (testBaud));
                return true;
            }
            catch (Exception ex)
            {
                if (Statix.doLog) LogToFile("Error in CheckPortAvail for baud: " + testBaud + "\n" + ex.ToString());
                return false;
            }
            finally
            {
                if (RTUfunctions.spIsOpen == true)
                    CloseSP();
            }
        }

        public static bool OpenSP()
		{
			try
			{
                if (RTUfunctions.spIsOpen == false)
                {
                    sp.Open();
                    RTUfunctions.spIsOpen = true;
                    if (Statix.doLog) LogToFile("OpenSP successful");
                }
				return true;
			}
			catch (Exception ex)
			{
				if (Statix.doLog) LogToFile("OpenSP error: " + ex);
				return false;
			}
		}

		public static bool CloseSP()
		{
			try
			{
				if (RTUfunctions.spIsOpen == true)
				{
					sp.Close();
                    RTUfunctions.spIsOpen = false;
                    if (Statix.doLog) LogToFile("CloseSP successful");
				}
				return true;
			}
			catch(Exception ex)
			{
                if (Statix.doLog) LogToFile("Error closing SP: " + ex.ToString());
				return false;
			}
		}

		public static bool WriteSingleRegister(int regAddress, ushort value)
		{
			for (int counter = 0; counter < attemptLimit; counter++)
			{
				string msg = "ID: " + TcpRtuWrap.stationID + ", reg: " + regAddress + ", val: " + value;
				try
				{
					// On the last of the three attempts the port is closed and opened again, in
					// case the port is stuck; earlier attempts only reopen a closed port.
					if(counter == 2)
					{
						CloseSP();
						OpenSP();
                    }
                    else if (!sp.IsOpen)
                        OpenSP();

					ModbusSerialMaster m = ModbusSerialMaster.CreateRtu(sp);
					m.WriteSingleRegister(TcpRtuWrap.stationID, (ushort)regAddress, value);

					if (Statix.doLog) LogToFile("Successful WriteSingleRegister - " + msg);
					return true;
				}
				catch (Exception ex)
				{
					string errMsg = "Error in rtuWriteSingleRegister - " + msg + "\n" + ex.ToString();
					if (Statix.doLog) LogToFile(errMsg);
					continue;
				}
			}
			return false;
		}

		public static bool ReadSingleRegister(ref ushort usVal, int startAdd)
		{
			for (int counter = 0; counter < attemptLimit; counter++)
			{
				string msg = "ID: " + TcpRtuWrap.stationID + ", reg: " + startAdd;
				try
				{
					if (counter == 2)
					{
						CloseSP();
						OpenSP();
                    }
                    else if (!sp.IsOpen)
                        OpenSP();

					// This uses the master made in CheckBaud, so CheckBaud must have run first or
					// serialMaster is null; the throw is caught and every attempt fails. Unlike
					// ReadRegisters, this reads input registers.
					ushort[] arrUs = serialMaster.ReadInputRegisters(TcpRtuWrap.stationID, (ushort)startAdd, 1);
					if (arrUs == null)
					{
						if (Statix.doLog) LogToFile("Error in ReadSingleRegister - arrus == null - " + msg);
					}
					else
					{
						usVal = arrUs[0];
						if (Statix.doLog) LogToFile("Successful ReadSingleRegister - " + msg + ", val: " + usVal);
						return true;
					}
				}
				catch (Exception ex)
				{
					if (Statix.doLog) LogToFile("Error in ReadSingleRegister - " + msg + "\n" + ex);
				}
			}
			return false;
		}

		public static bool ReadRegisters(ref ushort[] arrVals, int startAddress, int regCount)
		{
			for (int counter = 0; counter < attemptLimit; counter++)
			{
				string msg = "ID: " + TcpRtuWrap.stationID + ", reg: " + startAddress + ", count: " + regCount;
				// Cleared on every attempt so a failed read is not mistaken for the previous
				// attempt's result.
				arrVals = null;
				try
				{
					if (counter == 2)
					{
						CloseSP();
						OpenSP();
                    }
                    else if (!sp.IsOpen)
                        OpenSP();

					ModbusSerialMaster m = ModbusSerialMaster.CreateRtu(sp);

					arrVals = m.ReadHoldingRegisters(TcpRtuWrap.stationID, (ushort)startAddress, (ushort)regCount);
					if (Statix.doLog)
					{
						msg = ("Successful ReadRegisters - " + msg);
						// The logged values are built only when logging is on, since the string
						// grows with each register.
						for (int i = 0; i < arrVals.Length; i++)
						{
							msg = (msg + ", val[" + i + "]: " + arrVals[i]);
						}
						LogToFile(msg);
					}
				}
				catch (Exception ex)
				{
					string errMsg = "Error in ReadRegisters - " + msg + "\n" + ex.ToString();
					if (Statix.doLog) LogToFile(errMsg);
				}

				if (arrVals == null)
				{
					if (Statix.doLog) LogToFile("Error in ReadRegisters - arrVals == null - " + msg);
					continue;
				}
				else
					return true;
			}
			return false;
		}

		public static bool WriteMultipleRegisters(int startAddress, int regCount, ushort[] values)
		{
            for (int counter = 0; counter < attemptLimit; counter++)
            {
				string msg = "ID: " + TcpRtuWrap.stationID + ", reg: " + startAddress + ", count: " + regCount;
				for (int i = 0; i < values.Length; i++)
				{
					msg = (msg + ", val[" + i + "]: " + values[i]);
				}
				try
				{
					if (counter == 2)
					{
						CloseSP();
						OpenSP();
                    }
                    else if (!sp.IsOpen)
                        OpenSP();

					ModbusSerialMaster m = ModbusSerialMaster.CreateRtu(sp);

					m.WriteMultipleRegisters(TcpRtuWrap.stationID, (ushort)startAddress, values);
						
					if (Statix.doLog) LogToFile("Successful WriteMultipleRegisters - " + msg);
					return true;
				}
				catch (Exception ex)
				{
					string errMsg = "Error in rtuWriteMultipleRegisters - " + msg + "\n" + ex.ToString();
					if (Statix.doLog) LogToFile(errMsg);
					continue;
				}
			}
			return false;
		}

		public static bool WriteTextRegisters(string text, int adrs)
		{
			for (int counter = 0; counter < attemptLimit; counter++)
			{
				List<UInt16> registers = MyConvert.Text_to_Int(text);
				ushort[] usArr = new ushort[registers.Count];
				for (int i = 0; i < registers.Count; i++)
					usArr[i] = registers[i];

				try
				{
					if (counter == 2)
					{
						CloseSP();
						OpenSP();
                    }
                    else if (!sp.IsOpen)
                        OpenSP();

					ModbusSerialMaster m = ModbusSerialMaster.CreateRtu(sp);

					m.WriteMultipleRegisters(TcpRtuWrap.stationID, (ushort)adrs, usArr);

					return true;
				}
				catch (Exception)
				{
					// With returnOnExc set, any exception counts as success, so the caller cannot
					// tell a failed write.
					if (returnOnExc)
                        return true;

					continue;
				}
			}
			return false;
		}

		public static bool ReadTextRegisters(int start, int regCount, ref string text)
		{
			for (int counter = 0; counter < attemptLimit; counter++)
			{
				try
				{
					if (counter == 2)
					{
						CloseSP();
						OpenSP();
                    }
                    else if (!sp.IsOpen)
                        OpenSP();

					sp.DiscardOutBuffer();
					sp.DiscardInBuffer();

					//modbus stuff
					byte[] messageBuffer = new byte[8];
					// Function 3 reply layout: address, function, byte count, 2 bytes per
					// register, 2 CRC bytes. For 4 registers that is 5 + 8 = 13 bytes.
					byte[] responseBuffer = new byte[5 + (2 * regCount)];

					BuildMessage(TcpRtuWrap.stationID, 3, start, regCount, ref messageBuffer);
					try
					{
						sp.Write(messageBuffer, 0, messageBuffer.Length);

						// The reply is read byte by byte into a buffer sized for a normal answer;
						// a shorter exception reply leaves the loop waiting until ReadTimeout, and
						// the result of the read is not used, so only the CRC check decides
						// success.
						bool rx = GetResponse(ref responseBuffer);
						if (CheckResponse(responseBuffer))
						{
							// The text is the data bytes only, skipping the 3 header bytes and the
							// 2 CRC bytes, so 2 ASCII characters per register.
							byte[] txt = new byte[responseBuffer.Length - 5];
							for (int i = 3; i < responseBuffer.Length - 2; i++)
							{
								txt[i - 3] = responseBuffer[i];
							}
							text = System.Text.Encoding.ASCII.GetString(txt);
							return true;
						}
					}
					catch (Exception) { }	//Some error doing RTU stuff
				}
				catch (Exception) { } //error opening or closing SP
			}
			return false;
		}

		public static bool WriteRawASCII(string ascii)
		{
			try
			{
				sp.Write(ascii);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public static bool WriteRawASCII(byte[] arrbys)
		{
			try
			{
				sp.Write(arrbys, 0, arrbys.Length);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public static bool ReadRawASCII(int byteCount, ref string response)
		{
			try
			{
				response = "";
				for (int counter = 0; counter < byteCount; counter++)
				{
					// Each byte is added as its decimal number with no separator, so the bytes
					// cannot be split apart again from the string.
					response = response + sp.ReadByte().ToString();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public static bool ReadAndReturnRawBytesIncludingHeaders(ref byte[] arrByRet, int regAdd, int numRegs) 
		{
			try
			{
				sp.DiscardInBuffer();
				sp.DiscardOutBuffer();

				//modbus stuff
				byte[] messageBuffer = new byte[8];
				// Returns the whole reply frame, header and CRC included, without checking the
				// CRC.
				byte[] responseBuffer = new byte[5 + (2 * numRegs)];

				BuildMessage(TcpRtuWrap.stationID, 3, regAdd, numRegs, ref messageBuffer);
				sp.Write(messageBuffer, 0, messageBuffer.Length);

				if (GetResponse(ref responseBuffer))
				{
					arrByRet = responseBuffer;
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Calculates a CRC.
		/// </summary>
		/// <param name="message">The message to get the CRC for.</param>
		/// <param name="crc">the array that holds the CRC.</param>
		private static void GetCRC(byte[] message, ref byte[] crc)
		{
			//Function expects a modbus message of any length as well as a 2 byte CRC array in which to 
			//return the CRC values:

			ushort CRCFull = 0xFFFF;
			byte CRCHigh = 0xFF;
			byte CRCLow = 0xFF;
			char CRCLSB;

			// The last two bytes are skipped because they are the CRC slots, so both the request
			// and the reply buffer must already have room for the CRC at their end.
			for (int i = 0; i < message.Length - 2; i++)
			{
				CRCFull = (ushort)(CRCFull ^ message[i]);

				for (int j = 0; j < 8; j++)
				{
					CRCLSB = (char)(CRCFull & 0x0001);
					CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);

					// 0xA001 is the reflected Modbus CRC-16 polynomial; the initial value 0xFFFF
					// belongs to the same standard.
					if (CRCLSB == 1)
						CRCFull = (ushort)(CRCFull ^ 0xA001);
				}
			}

			// The low CRC byte goes first on the wire, unlike the big-endian address and count
			// fields.
			crc[1] = CRCHigh = (byte)((CRCFull >> 8) & 0xFF);
			crc[0] = CRCLow = (byte)(CRCFull & 0xFF);
		}

		public static void BuildMessage(byte address, byte function, int start, int registers, ref byte[] message)
		{
			//Function builds a modbus message using the passed parameters and the required 2 byte message CRC.

			byte[] CRC = new byte[2];

			message[0] = address;
			message[1] = function;
			message[2] = (byte)(start >> 8);
			message[3] = (byte)start;
			message[4] = (byte)(registers >> 8);
			message[5] = (byte)registers;

			GetCRC(message, ref CRC);
			message[message.Length - 2] = CRC[0];
			message[message.Length - 1] = CRC[1];
		}

		/// <summary>
		/// Function checks a received message for errors.
		/// </summary>
		public static bool CheckResponse(byte[] response)
		{
			//Perform a basic CRC check:
			byte[] CRC = new byte[2];
			GetCRC(response, ref CRC);
			// Any reply whose CRC matches is accepted, including a Modbus exception reply; the
			// function code and byte count are not checked.
			if (CRC[0] == response[response.Length - 2] && CRC[1] == response[response.Length - 1])
				return true;
			else
				return false;
		}

		/// <summary>
		/// Function scans for and retreives an incoming message to buffer.
		/// </summary>
		public static bool GetResponse(ref byte[] response)
		{
			//There is a bug in .Net 2.0 DataReceived Event that prevents people from using this
			//event as an interrupt to handle data (it doesn't fire all of the time).  Therefore
			//we have to use the ReadByte command for a fixed length as it's been shown to be reliable.
			for (int i = 0; i < response.Length; i++)
			{
                try
                {
				    response[i] = (byte)RTUfunctions.sp.ReadByte();
                }
                catch (Exception)
                {
                    return false;
                }
			}
			return true;
		}

		public static bool SendFc16(byte address, ushort start, ushort registers, short[] values)
		{
			RTUfunctions.sp.DiscardOutBuffer();
			RTUfunctions.sp.DiscardInBuffer();

			// Function 16 frame: 7 header bytes, 2 per register, 2 CRC bytes; 3 registers give 9 +
			// 6 = 15 bytes. The reply echoes start and count in 8 bytes.
			byte[] message = new byte[9 + (2 * registers)];
			byte[] response = new byte[8];

			// The data is filled before BuildMessage, which writes only bytes 0-5 and the CRC, so
			// the CRC covers these values too.
			message[6] = (byte)(registers * 2);
			for (int i = 0; i < registers; i++)
			{
				message[7 + (2 * i)] = (byte)(values[i] >> 8);
				message[8 + (2 * i)] = (byte)values[i];
			}

			//Build outgoing modbus message:
			BuildMessage(address, 16, start, registers, ref message);
			try
			{
				//Send Modbus message to Serial Port:
				sp.Write(message, 0, message.Length);

				bool rx = GetResponse(ref response);
			}
			catch {
				return false; 
			}

            if (RTUfunctions.CheckResponse(response))
                return true;
            else
                return false;
		}

		public static bool SendFc3(byte address, ushort start, ushort registers, ref short[] values)
		{
			sp.DiscardOutBuffer();
			sp.DiscardInBuffer();

			//Function 3 request is always 8 bytes:
			byte[] message = new byte[8];
			byte[] response = new byte[5 + (2 * registers)];

			//Build outgoing modbus message:
			BuildMessage(address, 3, start, registers, ref message);
			try
			{
				//Send Modbus message to Serial Port:
				sp.Write(message, 0, message.Length);

				bool rx = GetResponse(ref response);
			}
			catch
			{
				return false;
			}

			//Evaluate message:
			if (CheckResponse(response))
			{
				for (int i = 0; i < (response.Length - 5) / 2; i++)
				{
					// Each register arrives high byte first and is joined into a signed 16-bit
					// value; values must hold at least registers entries.
					values[i] = response[2*i + 3];
					values[i] <<= 8;
					values[i] += response[2*i + 4];
				}
				return true;
			}
			else 
				return false;
		}

		public static bool write32bitRegister(UInt32 largeValue, ushort adrs)
		{
			try
			{
                if (!sp.IsOpen)
                    OpenSP();

				ModbusSerialMaster m = ModbusSerialMaster.CreateRtu(sp);

                // Splits the value by machine byte order, so on little-endian Windows the low 16
                // bits go to the first register.
                ushort us1 = BitConverter.ToUInt16(BitConverter.GetBytes(largeValue), 0);
                ushort us2 = BitConverter.ToUInt16(BitConverter.GetBytes(largeValue), 2);

                // The station address here is TcpRtuWrap.stationID, and unlike the
                // other writes there is no retry.
                m.WriteMultipleRegisters(TcpRtuWrap.stationID, adrs, new ushort[] { us1, us2 }); 
     
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
