// A small replacement for the outside asynchronous Modbus TCP library (ModbusTCP.dll), which no
// package source here serves. It is written from its only caller, src/ComClasses/TCPFunctions.cs,
// and has only the members used there: requests go out with an MBAP header, and a receive thread
// hands each reply to the OnResponseData / OnException events.
using System;
using System.Net.Sockets;
using System.Threading;

namespace WorkBench.ComClasses
{
    /// <summary>
    /// Modbus TCP master. The events run on the receive thread. A Modbus exception reply raises
    /// OnException(transaction id, function, code); a closed or failed connection raises
    /// OnException(id of the last request, its function, 0xFE) once.
    /// </summary>
    public class ModbusTCP
    {
        public delegate void ResponseData(int ID, byte function, byte[] values);
        public delegate void ExceptionData(int ID, byte function, byte exception);

        public event ResponseData OnResponseData;
        public event ExceptionData OnException;

        /// <summary>
        /// The MBAP transaction id of the next request; the caller sets it before each request.
        /// </summary>
        public ushort transactionIndex;
        public Socket tcpAsyClient;
        /// <summary>
        /// The last reply frame, MBAP header included.
        /// </summary>
        public byte[] lastReceivedBuffer;
        /// <summary>
        /// The data of the last reply, set before the event is raised: for FC3 the bytes after
        /// the byte count, for FC6/FC16 the two bytes after the address.
        /// </summary>
        public byte[] lastReceivedData;

        const int connectTimeout = 5000;
        ushort lastID;
        byte lastFunction;
        int disposed;

        /// <summary>
        /// Connects at once; throws when the connection cannot be made.
        /// </summary>
        public ModbusTCP(string ip, int port)
        {
            tcpAsyClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IAsyncResult result = tcpAsyClient.BeginConnect(ip, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(connectTimeout))
                    throw new TimeoutException("Modbus TCP: no connection to " + ip + ":" + port + ".");
                tcpAsyClient.EndConnect(result);
            }
            catch
            {
                tcpAsyClient.Close();
                throw;
            }
            tcpAsyClient.NoDelay = true;

            Thread receiver = new Thread(ReceiveLoop);
            receiver.IsBackground = true;
            receiver.Start();
        }

        /// <summary>
        /// The program never asks for a synchronous master (TCPfunctions.Con is always called with
        /// false); replies always arrive through the events.
        /// </summary>
        public ModbusTCP(string ip, int port, bool sync)
            : this(ip, port)
        {
        }

        public void ReadHoldingRegister(int unit, int startAddress, byte count)
        {
            Send(unit, new byte[] { 3, (byte)(startAddress >> 8), (byte)startAddress, 0, count });
        }

        /// <summary>
        /// value holds the register's two bytes, high byte first.
        /// </summary>
        public void WriteSingleRegister(int unit, int address, byte[] value)
        {
            Send(unit, new byte[] { 6, (byte)(address >> 8), (byte)address, value[0], value[1] });
        }

        /// <summary>
        /// values holds 2 * numRegs bytes, high byte first for each register.
        /// </summary>
        public void WriteMultipleRegister(int unit, int startAddress, int numRegs, byte[] values)
        {
            byte[] pdu = new byte[6 + 2 * numRegs];
            pdu[0] = 16;
            pdu[1] = (byte)(startAddress >> 8);
            pdu[2] = (byte)startAddress;
            pdu[3] = (byte)(numRegs >> 8);
            pdu[4] = (byte)numRegs;
            pdu[5] = (byte)(2 * numRegs);
            Buffer.BlockCopy(values, 0, pdu, 6, 2 * numRegs);
            Send(unit, pdu);
        }

        /// <summary>
        /// Closes the connection. Safe to call more than once and from inside an event handler.
        /// </summary>
        public void Dispose()
        {
            if (Interlocked.Exchange(ref disposed, 1) != 0)
                return;
            try
            {
                tcpAsyClient.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            tcpAsyClient.Close();
        }

        void Send(int unit, byte[] pdu)
        {
            ushort id = transactionIndex;
            byte[] adu = new byte[7 + pdu.Length];
            adu[0] = (byte)(id >> 8);
            adu[1] = (byte)id;
            adu[4] = (byte)((pdu.Length + 1) >> 8);
            adu[5] = (byte)(pdu.Length + 1);
            adu[6] = (byte)unit;
            Buffer.BlockCopy(pdu, 0, adu, 7, pdu.Length);
            lastID = id;
            lastFunction = pdu[0];
            tcpAsyClient.Send(adu);
        }

        void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    byte[] header = ReadExactly(6);
                    int length = (header[4] << 8) | header[5];
                    byte[] frame = new byte[6 + length];
                    Buffer.BlockCopy(header, 0, frame, 0, 6);
                    Buffer.BlockCopy(ReadExactly(length), 0, frame, 6, length);
                    try
                    {
                        Handle(frame);
                    }
                    catch (Exception)
                    {
                        // A failing event handler is not a connection failure.
                    }
                }
            }
            catch (Exception)
            {
                // A closed or failed connection is reported once, unless Dispose closed it.
                if (Interlocked.Exchange(ref disposed, 1) == 0)
                {
                    tcpAsyClient.Close();
                    ExceptionData handler = OnException;
                    if (handler != null)
                        handler(lastID, lastFunction, 0xFE);
                }
            }
        }

        /// <summary>
        /// frame = MBAP header (7 bytes, unit included) + PDU.
        /// </summary>
        void Handle(byte[] frame)
        {
            int id = (frame[0] << 8) | frame[1];
            byte function = frame[7];
            lastReceivedBuffer = frame;

            if ((function & 0x80) != 0)
            {
                ExceptionData handler = OnException;
                if (handler != null)
                    handler(id, (byte)(function & 0x7F), frame[8]);
                return;
            }

            byte[] data;
            if (function == 3 || function == 4)
            {
                data = new byte[frame[8]];
                Buffer.BlockCopy(frame, 9, data, 0, data.Length);
            }
            else
            {
                data = new byte[2];
                Buffer.BlockCopy(frame, 10, data, 0, 2);
            }
            lastReceivedData = data;

            ResponseData responseHandler = OnResponseData;
            if (responseHandler != null)
                responseHandler(id, function, data);
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = tcpAsyClient.Receive(buffer, done, count - done, SocketFlags.None);
                if (n == 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                done += n;
            }
            return buffer;
        }
    }
}
