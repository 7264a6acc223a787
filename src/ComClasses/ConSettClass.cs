/*
 * Plain data holder for connection settings: a connection type plus a station ID and an address
 * (COM port, or IP and port) for each of the Prog, RTU, TCP and Modem links, with a timeout for
 * TCP only. It has no behaviour.
 */
using System;
using System.IO.Ports;
using Modbus.Device;
using System.Net.Sockets;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench.ComClasses
{
    #region connection settings class

    class ConSettClass
    {
        public ConType conType;

        public int statID_Prog;
        public String comPort_Prog;

        public int statID_RTU;
        public String comPort_RTU;

        public int statID_TCP;
        public int timeout_TCP;
        public String IP_TCP;
        public int port_TCP;

        public int statID_Modem;
        public String IP_Modem;
        public int port_Modem;
    }
    #endregion   
}
