/*
 * Routes register reads and writes to a serial transport (RTU or PROG_PORT) or a network transport
 * (TCP or MODEM), chosen by the shared static conType. Callers set the connection fields first,
 * then call OpenConnections or AttemptConnection. Each operation checks conType, delegates to
 * RTUfunctions or TCPfunctions, and returns false for any other connection type. isConnected is
 * written by opening and closing and read by AttemptConnection. The serial raw-byte read leaves
 * its payload in arrbyRTUdata for callers to pick up.
 */
using System;

namespace WorkBench.ComClasses
{
    public class TcpRtuWrap
    {
        /// <summary>
        /// Set true only by a successful open. Set false by a failed open or a successful close; a
        /// failed close leaves it unchanged.
        /// </summary>
        public static bool isConnected = false;
        public static bool baudStatic = false;
        public static ConType conType;
        public static string comPort = "";
        public static int baud = -1;
        public static System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;
        public static byte stationID = 1;
        public static System.IO.Ports.StopBits stopBits = System.IO.Ports.StopBits.One;
        public static int dataBits = 8;
        /// <summary>
        /// FindBaud tries these rates in this order, so 115200 is probed first and 2400 last.
        /// </summary>
        public static int[] arrBauds = new int[] { 115200, 9600, 19200, 230400, 57600, 38400, 4800, 2400 };
        public static int timeout = 500;
        // TCP params:
        public static string ipAdd;
        public static int TCPport;
        /// <summary>
        /// Written only by the serial branch of ReadRegistersAndReturnRawBytesIncludingHeaders; the
        /// TCP branch leaves it as it was.
        /// </summary>
        public static byte[] arrbyRTUdata = null;
        public static bool OpenConnections()
        {
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
            {
                // Timeouts are set before any probe so the baud check and test read below both use
                // them.
                RTUfunctions.sp.ReadTimeout = RTUfunctions.sp.WriteTimeout = timeout;
                // P2P output, input and repeater meters are probed at register 2; every other
                // meter type at register 222.
                int testReg = Statix.meterType == MeterType.P2P_OUTPUT
                      || Statix.meterType == MeterType.P2P_INPUT
                      || Statix.meterType == MeterType.P2P_REPEATER ? 2 : 222;

                // Short-circuit order matters: the port is opened only after the baud check
                // passes, and the test read runs only on an open port.
                if (RTUfunctions.CheckBaud(baud, testReg)
                    && RTUfunctions.OpenSP()
                    && TestConnection(testReg)
                    )
                {
                    isConnected = true;
                    return true;
                }
                else
                {
                    isConnected = false;
                    return false;
                }
            }
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                if (TCPfunctions.Con(ipAdd, TCPport, false))
                {
                    isConnected = true;
                    return true;
                }
                else
                {
                    isConnected = false;
                    return false;
                }
            }
            else
                return false;
        }
        /// <summary>
        /// On a failed transport close or an unknown conType this returns false and isConnected
        /// keeps its old value.
        /// </summary>
        public static bool CloseConnections()
        {
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
            {
                if (RTUfunctions.CloseSP())
                {
                    isConnected = false;
                    return true;
                }
                else
                    return false;
            }
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                if (TCPfunctions.CloseCon())
                {
                    isConnected = false;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Both transports probe the given test register and report only whether the read
        /// succeeded. The value read is discarded.
        /// </summary>
        public static bool TestConnection(int tesReg)
        {
            ushort[] arrus = new ushort[1];

            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
                return RTUfunctions.ReadRegisters(ref arrus, tesReg, 1);
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                bool success = false;
                // success is set through the ref argument; the returned value is kept only to
                // satisfy the assignment.
                arrus = (ushort[])TCPfunctions.RunFunction(ref success, TCPfunctions.MBaction.READ_BLOCK, tesReg, 1, null);
                return success;
            }
            else
                return false;
        }
        public static bool AttemptConnection()
        {
            bool res = false;

            // If already connected, OpenConnections is skipped. In both cases register 222 is then
            // probed, whatever the meter type.
            if (isConnected || (res = OpenConnections()))
            {
                if (!(res = TestConnection(222)))
                {
                    // A failed probe shows the message and returns false but does not clear
                    // isConnected.
                    MyMessageBox.Show("Error establishing connection with device", MyMessageBox.Icons.CROSS);
                    return false;
                }
            }
            // Returning isConnected rather than res means a failed open also yields false here
            // without showing a message.
            return isConnected;
        }

        /// <summary>
        /// Tries the candidate baud rates in their listed order; the first that answers is kept
        /// in baud. False when none answers.
        /// </summary>
        public static bool FindBaud(int testReg)
        {
            foreach (int candidate in arrBauds)
            {
                if (RTUfunctions.CheckBaud(candidate, testReg))
                    return true;
            }
            return false;
        }
        public static bool ReadRegisterBlock(ref ushort[] arrUS, int pRegAdd, int regCount)
        {
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
                return RTUfunctions.ReadRegisters(ref arrUS, pRegAdd, regCount);
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                bool success = false;
                arrUS = (ushort[])TCPfunctions.RunFunction(ref success, TCPfunctions.MBaction.READ_BLOCK, pRegAdd, regCount, null);
                return success;
            }
            else
                return false;
        }
        public static bool ReadTextRegisters(int pRegAdd, int regCount, ref string stText)
        {
            bool res = false;

            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
            {
                res = RTUfunctions.ReadTextRegisters(pRegAdd, regCount, ref stText);
            }
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                // The TCP path returns the text as its result object and reports success through
                // res.
                stText = (string)TCPfunctions.RunFunction(ref res, TCPfunctions.MBaction.READ_TEXT, pRegAdd, regCount, null);
            }
            else
                return false;
            if (res)
            {
                // Removes every NUL, not only trailing ones, so "AB\0\0" becomes "AB". Skipped on
                // failure, so a failed read's text is returned untouched.
                stText = stText.Replace("\0", "");
            }
            return res;
        }
        public static bool ReadRegistersAndReturnRawBytesIncludingHeaders(int pRegAdd, int pRegCount)
        {
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
            {
                byte[] arrbyData = new byte[1];
                if (RTUfunctions.ReadAndReturnRawBytesIncludingHeaders(ref arrbyData, pRegAdd, pRegCount))
                {
                    // Drops the first three and last two bytes of the frame. For example, a
                    // 13-byte reply gives an 8-byte payload copied from indices 3 to 10. A reply
                    // shorter than five bytes would make this length negative.
                    arrbyRTUdata = new byte[arrbyData.Length - 5];
                    for (int a = 3; a < arrbyData.Length - 2; a++)
                        arrbyRTUdata[a - 3] = arrbyData[a];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                bool success = false;
                // The returned data is discarded here; only the success flag reaches the caller.
                TCPfunctions.RunFunction(ref success, TCPfunctions.MBaction.READ_RAW_BYTES, pRegAdd, pRegCount, null);
                return success;
            }
            else
                return false;
        }
        public static bool WriteSingleRegister(int pRegAdd, ushort val)
        {
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
                return RTUfunctions.WriteSingleRegister(pRegAdd, val);
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                bool success = false;
                // The register count is fixed at 1 and the single value is passed as the data
                // argument.
                TCPfunctions.RunFunction(ref success, TCPfunctions.MBaction.WRITE_SINGLE, pRegAdd, 1, val);
                return success;
            }
            else
                return false;
        }
        public static bool WriteRegisterBlock(int pRegAdd, int pRegCount, ushort[] arrusVals)
        {
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
                return RTUfunctions.WriteMultipleRegisters(pRegAdd, pRegCount, arrusVals);
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                bool success = false;
                // pRegCount is passed separately from the array, so the two must agree.
                TCPfunctions.RunFunction(ref success, TCPfunctions.MBaction.WRITE_MULT_SH, pRegAdd, pRegCount, arrusVals);
                return success;
            }
            else
                return false;
        }
        public static bool WriteTextRegisters(string pText, int pRegAdd)
        {
            // A NUL terminator is appended before either transport sees the text, so "AB" is sent
            // as "AB\0".
            pText += "\0";
            if (conType == ConType.RTU || conType == ConType.PROG_PORT)
                return RTUfunctions.WriteTextRegisters(pText, pRegAdd);
            else if (conType == ConType.TCP || conType == ConType.MODEM)
            {
                bool success = false;
                // The count argument is 1 whatever the text length.
                TCPfunctions.RunFunction(ref success, TCPfunctions.MBaction.WRITE_TEXT, pRegAdd, 1, pText);
                return success;
            }
            else
                return false;
        }
    }
}
