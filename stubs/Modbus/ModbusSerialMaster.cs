// A small replacement for the outside Modbus library's RTU master, which no package source here
// serves. It is written from its callers (src/ComClasses/RTUfunctions.cs) and has only the members
// they use: Modbus RTU framing with CRC-16/MODBUS over the SerialPort it is given.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.Device
{
    /// <summary>
    /// Modbus RTU master on a serial port owned by the caller. The port is never opened, closed or
    /// disposed here. Every failure is thrown: a timeout (from SerialPort.ReadTimeout), an
    /// exception reply, a CRC error or a reply from another slave or function.
    /// </summary>
    public class ModbusSerialMaster
    {
        SerialPort port;

        ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            if (serialPort == null)
                throw new ArgumentNullException("serialPort");
            return new ModbusSerialMaster(serialPort);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(slaveAddress, 3, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(slaveAddress, 4, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] request = Frame(slaveAddress, 6, registerAddress, value, null);
            byte[] reply = Transact(request, 4);
            // The reply echoes address and value.
            for (int i = 2; i < 6; i++)
            {
                if (reply[i] != request[i])
                    throw new IOException("Modbus: write single register echo does not match the request.");
            }
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] request = Frame(slaveAddress, 16, startAddress, (ushort)data.Length, data);
            byte[] reply = Transact(request, 4);
            // The reply echoes start address and register count.
            for (int i = 2; i < 6; i++)
            {
                if (reply[i] != request[i])
                    throw new IOException("Modbus: write multiple registers reply does not match the request.");
            }
        }

        ushort[] ReadRegisters(byte slaveAddress, byte function, ushort startAddress, ushort count)
        {
            byte[] request = Frame(slaveAddress, function, startAddress, count, null);
            byte[] reply = Transact(request, -1);
            if (reply[2] != 2 * count)
                throw new IOException("Modbus: reply holds " + reply[2] + " data bytes, " + (2 * count) + " expected.");

            ushort[] values = new ushort[count];
            for (int i = 0; i < count; i++)
                values[i] = (ushort)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            return values;
        }

        /// <summary>
        /// Builds [slave][function][a hi][a lo][b hi][b lo] (+ byte count and data for FC16) + CRC.
        /// </summary>
        static byte[] Frame(byte slave, byte function, ushort a, ushort b, ushort[] data)
        {
            int dataBytes = data == null ? 0 : 1 + 2 * data.Length;
            byte[] frame = new byte[8 + dataBytes];
            frame[0] = slave;
            frame[1] = function;
            frame[2] = (byte)(a >> 8);
            frame[3] = (byte)a;
            frame[4] = (byte)(b >> 8);
            frame[5] = (byte)b;
            if (data != null)
            {
                frame[6] = (byte)(2 * data.Length);
                for (int i = 0; i < data.Length; i++)
                {
                    frame[7 + 2 * i] = (byte)(data[i] >> 8);
                    frame[8 + 2 * i] = (byte)data[i];
                }
            }
            ushort crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>
        /// Sends the request and reads one reply. fixedLength is the number of bytes between the
        /// function code and the CRC (4 for FC6/FC16); -1 means a byte count follows the function
        /// code (FC3/FC4). Returns the whole reply frame.
        /// </summary>
        byte[] Transact(byte[] request, int fixedLength)
        {
            // The same line carries raw bytes and console text, so anything left over is dropped.
            port.DiscardInBuffer();
            port.Write(request, 0, request.Length);

            byte[] head = ReadExactly(2);
            byte[] reply;
            if (head[1] == (request[1] | 0x80))
            {
                reply = Join(head, ReadExactly(3));
            }
            else if (head[1] == request[1])
            {
                if (fixedLength < 0)
                {
                    byte[] count = ReadExactly(1);
                    reply = Join(Join(head, count), ReadExactly(count[0] + 2));
                }
                else
                {
                    reply = Join(head, ReadExactly(fixedLength + 2));
                }
            }
            else
            {
                throw new IOException("Modbus: reply function " + head[1] + " does not match request function " + request[1] + ".");
            }

            ushort crc = Crc(reply, reply.Length - 2);
            if (reply[reply.Length - 2] != (byte)crc || reply[reply.Length - 1] != (byte)(crc >> 8))
                throw new IOException("Modbus: CRC error in reply.");
            if (reply[0] != request[0])
                throw new IOException("Modbus: reply from slave " + reply[0] + ", request was to slave " + request[0] + ".");
            if (reply[1] == (request[1] | 0x80))
                throw new IOException("Modbus: exception reply, function " + request[1] + ", code " + reply[2] + ".");
            return reply;
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = port.Read(buffer, done, count - done);
                if (n <= 0)
                    throw new IOException("Modbus: the serial line was closed.");
                done += n;
            }
            return buffer;
        }

        static byte[] Join(byte[] a, byte[] b)
        {
            byte[] joined = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, joined, 0, a.Length);
            Buffer.BlockCopy(b, 0, joined, a.Length, b.Length);
            return joined;
        }

        /// <summary>
        /// CRC-16/MODBUS: start 0xFFFF, reflected polynomial 0xA001; sent low byte first.
        /// </summary>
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
