using System;
using System.Data;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The link to the device: its settings kept in tbConSett, connecting, finding the meter and
    /// reading its configuration, and disconnecting.
    /// </summary>
    public partial class MainUI
    {
        private ConSettClass conSett = new ConSettClass();

        /// <summary>
        /// Loads the stored link settings into conSett and shows the stored link.
        /// </summary>
        private void LoadConSett()
        {
            DataTable table = null;
            if (DBMethods.GetEverythingFromTable("tbConSett", ref table))
            {
                DataRow row = table.Rows[0];
                conSett.conType = (ConType)Convert.ToInt32(row["ConnectIndex"]);
                conSett.statID_Prog = Convert.ToInt32(row["StatID_Prog"]);
                conSett.comPort_Prog = row["ComPort_Prog"].ToString();
                conSett.statID_RTU = Convert.ToInt32(row["StatID_RTU"]);
                conSett.comPort_RTU = row["ComPort_RTU"].ToString();
                conSett.statID_TCP = Convert.ToInt32(row["StatID_TCP"]);
                conSett.timeout_TCP = Convert.ToInt32(row["Timeout_TCP"]);
                conSett.IP_TCP = row["IP_TCP"].ToString();
                conSett.port_TCP = Convert.ToInt32(row["Port_TCP"]);
                conSett.statID_Modem = Convert.ToInt32(row["StatID_Modem"]);
                conSett.IP_Modem = row["IP_Modem"].ToString();
                conSett.port_Modem = Convert.ToInt32(row["Port_Modem"]);
            }
            cmbConType.SelectedIndex = (int)conSett.conType;
        }

        /// <summary>
        /// Shows the stored settings of the chosen link: a port name for the serial links, an
        /// address and a TCP port for the network links.
        /// </summary>
        private void cmbConType_SelectedIndexChanged(object sender, EventArgs e)
        {
            conSett.conType = (ConType)cmbConType.SelectedIndex;
            bool isSerial = conSett.conType == ConType.RTU || conSett.conType == ConType.PROG_PORT;
            lblAddress.Text = isSerial ? "Port" : "IP address";
            lblPort.Visible = numPort.Visible = !isSerial;
            switch (conSett.conType)
            {
                case ConType.RTU: ShowConSett(conSett.comPort_RTU, 0, conSett.statID_RTU); break;
                case ConType.PROG_PORT: ShowConSett(conSett.comPort_Prog, 0, conSett.statID_Prog); break;
                case ConType.TCP: ShowConSett(conSett.IP_TCP, conSett.port_TCP, conSett.statID_TCP); break;
                case ConType.MODEM: ShowConSett(conSett.IP_Modem, conSett.port_Modem, conSett.statID_Modem); break;
            }
        }

        private void ShowConSett(string address, int port, int stationID)
        {
            txtAddress.Text = address;
            numPort.Value = port;
            numStationID.Value = Math.Max(1, stationID);
        }

        /// <summary>
        /// Takes the shown settings into conSett and the link statics.
        /// </summary>
        private void TakeConSett()
        {
            int stationID = (int)numStationID.Value;
            switch (conSett.conType)
            {
                case ConType.RTU: conSett.comPort_RTU = txtAddress.Text; conSett.statID_RTU = stationID; break;
                case ConType.PROG_PORT: conSett.comPort_Prog = txtAddress.Text; conSett.statID_Prog = stationID; break;
                case ConType.TCP: conSett.IP_TCP = txtAddress.Text; conSett.port_TCP = (int)numPort.Value; conSett.statID_TCP = stationID; break;
                case ConType.MODEM: conSett.IP_Modem = txtAddress.Text; conSett.port_Modem = (int)numPort.Value; conSett.statID_Modem = stationID; break;
            }
            TcpRtuWrap.conType = conSett.conType;
            TcpRtuWrap.stationID = (byte)stationID;
            TcpRtuWrap.comPort = txtAddress.Text;
            TcpRtuWrap.ipAdd = txtAddress.Text;
            TcpRtuWrap.TCPport = (int)numPort.Value;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (TcpRtuWrap.isConnected)
                Disconnect();
            else
                Connect();
        }

        /// <summary>
        /// Opens the link, finds the meter and reads its configuration, then offers its pages. On
        /// a failure the error is shown and the program stays disconnected.
        /// </summary>
        public bool Connect()
        {
            TakeConSett();
            DBMethods.SaveConSett(conSett);
            Cursor = Cursors.WaitCursor;

            string err = "";
            MeterType meterType = MeterType.NULL;
            if (!OpenLinkAndFindMeter(ref meterType))
                err = "No device answered on " + txtAddress.Text;
            else
            {
                Statix.meterType = gMeterType = meterType;
                ReadDeviceConfiguration(ref err);
            }
            Cursor = Cursors.Default;

            if (err != "")
            {
                Disconnect();
                MyMessageBox.Show(err, MyMessageBox.Icons.CROSS);
                return false;
            }
            btnConnect.Text = "Disconnect";
            string serial = gConfigData_Init.configDataGen.serial;
            lblDevice.Text = gMeterType + (serial == "" ? "" : "  serial " + serial);
            cmbConType.Enabled = txtAddress.Enabled = numPort.Enabled = numStationID.Enabled = false;
            SetupTabs();
            timerPoll.Start();
            return true;
        }

        /// <summary>
        /// Reads the configuration into gConfigData_Init, with the status window, and starts the
        /// pending edits afresh from it. False with the reason in err on a failure.
        /// </summary>
        public bool ReadDeviceConfiguration(ref string err)
        {
            timerPoll.Stop();
            ReadWriteStatus form = new ReadWriteStatus(ConTask.CONFIG_READ);
            form.ShowDialog();
            if (!form.g_success)
            {
                err = form.err == "" ? "Error reading from the device" : form.err;
                return false;
            }
            gConfigData_Init = form.configData;
            gConfigData_Alt = new ConfigDataContainer(gConfigData_Init);
            return true;
        }

        /// <summary>
        /// Serial links first find the baud rate; then the link is opened and the meter type read.
        /// </summary>
        public static bool OpenLinkAndFindMeter(ref MeterType meterType)
        {
            bool isSerial = TcpRtuWrap.conType == ConType.RTU || TcpRtuWrap.conType == ConType.PROG_PORT;
            int testReg = Statix.meterType == MeterType.P2P_OUTPUT || Statix.meterType == MeterType.P2P_INPUT
                || Statix.meterType == MeterType.P2P_REPEATER ? 2 : 222;
            if ((isSerial && !TcpRtuWrap.FindBaud(testReg))
                || !TcpRtuWrap.OpenConnections()
                || !ComFunctions.GetMeterType(ref meterType))
            {
                TcpRtuWrap.CloseConnections();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the link and returns to the disconnected state.
        /// </summary>
        public void Disconnect()
        {
            timerPoll.Stop();
            TcpRtuWrap.CloseConnections();
            TcpRtuWrap.isConnected = false;
            Statix.meterType = gMeterType = MeterType.NULL;
            gConfigData_Init = new ConfigDataContainer();
            gConfigData_Alt = new ConfigDataContainer();
            foreach (Control page in pnlPage.Controls)
                page.Visible = false;
            currTab = Tab.NULL;
            btnApply.Enabled = false;
            btnConnect.Text = "Connect";
            lblDevice.Text = "Not connected";
            cmbConType.Enabled = txtAddress.Enabled = numPort.Enabled = numStationID.Enabled = true;
            SetupTabs();
        }
    }
}
