// Part of the device stand-in (not a device): its serial line, Modbus RTU slave plus the XPort
// setup console, on one end of a serial line such as a socat pty pair.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>
    /// Modbus mode: received bytes collect in a buffer; any complete FC3/FC6/FC16 frame with a good
    /// CRC is answered (bytes before it are dropped as junk, e.g. the program's 0x10 0x04), and a
    /// silence of one read timeout drops what is left. After "RESET" (see Device) an "xxx" opens
    /// the XPort console; 0x10 0x04 in console mode returns to Modbus mode.
    /// </summary>
    class SerialFront
    {
        const int Silence = 50;   // ms without input that ends a frame

        readonly Device device;
        readonly List<byte> buffer = new List<byte>();
        readonly XPortConsole console = new XPortConsole();
        SerialPort port;
        Thread thread;
        volatile bool stopping;
        bool consoleMode;
        byte lastConsoleByte;

        public SerialFront(Device device)
        {
            this.device = device;
        }

        public void Start(string path)
        {
            port = new SerialPort(path, 115200, Parity.None, 8, StopBits.One);
            port.ReadTimeout = Silence;
            port.Open();
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            stopping = true;
            thread.Join();
            port.Close();
        }

        void Run()
        {
            byte[] chunk = new byte[1024];
            while (!stopping)
            {
                int n;
                try
                {
                    n = port.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                    buffer.Clear();
                    continue;
                }
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < n; i++)
                {
                    if (consoleMode)
                        FeedConsole(chunk[i], text);
                    else
                        buffer.Add(chunk[i]);
                }
                if (text.Length > 0)
                    Send(Encoding.ASCII.GetBytes(text.ToString()));
                if (!consoleMode)
                    HandleModbus();
            }
        }

        void FeedConsole(byte b, StringBuilder text)
        {
            if (lastConsoleByte == 0x10 && b == 0x04)
            {
                consoleMode = false;
                lastConsoleByte = 0;
                return;
            }
            lastConsoleByte = b;
            text.Append(console.Feed(b));
        }

        void HandleModbus()
        {
            while (true)
            {
                int start = -1, length = 0;
                for (int i = 0; i + 8 <= buffer.Count && start < 0; i++)
                {
                    length = FrameLength(i);
                    if (length > 0 && i + length <= buffer.Count && CrcOk(i, length))
                        start = i;
                }
                if (start < 0)
                    break;

                byte[] frame = buffer.GetRange(start, length).ToArray();
                buffer.RemoveRange(0, start + length);
                byte[] pdu = new byte[length - 3];
                Array.Copy(frame, 1, pdu, 0, pdu.Length);
                byte[] reply = device.Process(pdu);

                byte[] adu = new byte[reply.Length + 3];
                adu[0] = frame[0];
                Array.Copy(reply, 0, adu, 1, reply.Length);
                ushort crc = Crc(adu, adu.Length - 2);
                adu[adu.Length - 2] = (byte)crc;
                adu[adu.Length - 1] = (byte)(crc >> 8);
                Send(adu);
            }

            if (device.xportResetPending && ContainsXxx())
            {
                device.xportResetPending = false;
                buffer.Clear();
                consoleMode = true;
                lastConsoleByte = 0;
                Send(Encoding.ASCII.GetBytes(console.Begin()));
            }
        }

        /// <summary>
        /// Length of a frame starting at i, judged by its function code; 0 if not FC3/FC6/FC16.
        /// </summary>
        int FrameLength(int i)
        {
            byte function = buffer[i + 1];
            if (function == 3 || function == 6)
                return 8;
            if (function == 16)
                return 9 + buffer[i + 6];
            return 0;
        }

        bool CrcOk(int start, int length)
        {
            byte[] frame = buffer.GetRange(start, length).ToArray();
            ushort crc = Crc(frame, length - 2);
            return frame[length - 2] == (byte)crc && frame[length - 1] == (byte)(crc >> 8);
        }

        bool ContainsXxx()
        {
            for (int i = 0; i + 3 <= buffer.Count; i++)
            {
                if (buffer[i] == 'x' && buffer[i + 1] == 'x' && buffer[i + 2] == 'x')
                    return true;
            }
            return false;
        }

        void Send(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
