// The device stand-in's command line. It is a stand-in for a measuring device (GF40, ZEN16 or
// P2P meter), not a device: it holds one device's registers in memory and answers Modbus TCP on
// 127.0.0.1 and Modbus RTU (plus the XPort setup console) on a serial line, so the program's code
// paths run without hardware.
//
//   mono DeviceStandIn.exe --kind gf40|zen16|p2p [--tcp PORT] [--serial PATH]
//                          [--serial-number N] [--data FILE]
//
// --tcp 0 takes any free port. --serial is the stand-in's end of a socat pty pair; under Mono it
// needs LD_PRELOAD=stubs/ptyshim/ptyshim.so. --data loads another data file instead of
// devices/<kind>.txt.
using System;
using System.Threading;

namespace DeviceStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string kind = null, serialPath = null, dataFile = null, serialNumber = null;
            int tcpPort = -1;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--kind": kind = args[i + 1]; break;
                    case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                    case "--serial": serialPath = args[i + 1]; break;
                    case "--serial-number": serialNumber = args[i + 1]; break;
                    case "--data": dataFile = args[i + 1]; break;
                    default: return Usage();
                }
            }
            if (args.Length % 2 != 0 || (kind == null && dataFile == null) || (tcpPort < 0 && serialPath == null))
                return Usage();

            Device device = new Device();
            if (dataFile != null)
                device.LoadFile(dataFile);
            else
                device.Load(kind);
            if (serialNumber != null)
                device.SerialNumber = uint.Parse(serialNumber);

            Console.WriteLine("DeviceStandIn: " + device.Kind + " stand-in (not a device), serial number " + device.SerialNumber);
            if (tcpPort >= 0)
                Console.WriteLine("DeviceStandIn: Modbus TCP on 127.0.0.1:" + device.StartTcp(tcpPort));
            if (serialPath != null)
            {
                device.AttachSerial(serialPath);
                Console.WriteLine("DeviceStandIn: Modbus RTU and XPort console on " + serialPath);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: DeviceStandIn.exe --kind gf40|zen16|p2p [--tcp PORT] [--serial PATH] [--serial-number N] [--data FILE]");
            return 2;
        }
    }
}
