using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DeviceStandIn;
using WorkBench.ComClasses;

namespace WorkBench.Tests
{
    /// <summary>
    /// Starts the device stand-in in this process and points the program's link at it.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public readonly Device Device = new Device();
        private Process socat;

        /// <summary>
        /// The stand-in on Modbus TCP at 127.0.0.1, any free port.
        /// </summary>
        public StandIn(string kind)
        {
            Device.Load(kind);
            TcpRtuWrap.conType = ConType.TCP;
            TcpRtuWrap.ipAdd = "127.0.0.1";
            TcpRtuWrap.TCPport = Device.StartTcp(0);
            TcpRtuWrap.stationID = 1;
        }

        /// <summary>
        /// The stand-in on one end of a pty pair, the program's serial link on the other. The
        /// test process must run with the ptyshim preloaded (.ci/test does).
        /// </summary>
        public StandIn(string kind, string name)
        {
            Device.Load(kind);
            name += "-" + Process.GetCurrentProcess().Id;
            string dev = Path.Combine(Path.GetTempPath(), name + "-dev");
            string prog = Path.Combine(Path.GetTempPath(), name + "-prog");
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + dev + " pty,raw,echo=0,link=" + prog);
            while (!File.Exists(dev) || !File.Exists(prog))
                Thread.Sleep(50);
            Device.AttachSerial(dev);
            TcpRtuWrap.conType = ConType.RTU;
            TcpRtuWrap.comPort = prog;
            TcpRtuWrap.stationID = 1;
        }

        /// <summary>
        /// Opens the link, finds the meter and sets it as the connect job does.
        /// </summary>
        public MeterType Connect()
        {
            MeterType meterType = MeterType.NULL;
            Statix.meterType = MeterType.NULL;
            if (UserControls.Configurator.MainUI.OpenLinkAndFindMeter(ref meterType))
                Statix.meterType = meterType;
            return meterType;
        }

        public void Dispose()
        {
            TcpRtuWrap.CloseConnections();
            TcpRtuWrap.isConnected = false;
            Device.Stop();
            if (socat != null)
            {
                socat.Kill();
                socat.WaitForExit();
            }
        }
    }
}
