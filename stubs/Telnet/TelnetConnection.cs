// A small replacement for an outside telnet client class that is not served here, written from
// its callers in XPortComms: a plain text connection over TCP.
using System.Net.Sockets;
using System.Text;

namespace WorkBench.ComClasses
{
    class TelnetConnection
    {
        private TcpClient client;

        public TelnetConnection(string host, int port)
        {
            client = new TcpClient(host, port);
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        public void SendEnter()
        {
            Write("\r\n");
        }

        /// <summary>
        /// Returns what has arrived so far, or "" when nothing has.
        /// </summary>
        public string Read()
        {
            StringBuilder text = new StringBuilder();
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[1024];
            while (stream.DataAvailable)
                text.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
            return text.ToString();
        }
    }
}
