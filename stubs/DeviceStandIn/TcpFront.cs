// Part of the device stand-in (not a device): its Modbus TCP server on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>
    /// Accepts any number of connections; each request ADU gets one reply ADU, written in one go,
    /// with the request's transaction id and unit id.
    /// </summary>
    class TcpFront
    {
        readonly Device device;
        readonly List<Socket> clients = new List<Socket>();
        TcpListener listener;

        public TcpFront(Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// Returns the port listened on (port 0 = any free port).
        /// </summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (Socket client in clients)
                    client.Close();
                clients.Clear();
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Socket client = listener.AcceptSocket();
                    client.NoDelay = true;
                    lock (clients)
                        clients.Add(client);
                    Thread thread = new Thread(() => Serve(client));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        void Serve(Socket client)
        {
            try
            {
                while (true)
                {
                    byte[] header = ReadExactly(client, 7);
                    int length = (header[4] << 8) | header[5];
                    byte[] pdu = ReadExactly(client, length - 1);
                    byte[] reply = device.Process(pdu);

                    byte[] adu = new byte[7 + reply.Length];
                    Buffer.BlockCopy(header, 0, adu, 0, 4);
                    adu[4] = (byte)((reply.Length + 1) >> 8);
                    adu[5] = (byte)(reply.Length + 1);
                    adu[6] = header[6];
                    Buffer.BlockCopy(reply, 0, adu, 7, reply.Length);
                    client.Send(adu);
                }
            }
            catch (Exception)
            {
                // The connection closed, or sent something that is not Modbus TCP.
            }
            lock (clients)
                clients.Remove(client);
            client.Close();
        }

        static byte[] ReadExactly(Socket client, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = client.Receive(buffer, done, count - done, SocketFlags.None);
                if (n == 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                done += n;
            }
            return buffer;
        }
    }
}
