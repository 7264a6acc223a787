using System;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.Helpers;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// The wired link's first page: the settings of the RS485 port (port 2) that the Control Room
    /// and Field units share, shown from and returned as the port settings byte.
    /// </summary>
    public partial class ModbusSetup : UserControl
    {
        /// <summary>
        /// Static, like ConnectFieldYesNo's: raised with this page as sender.
        /// </summary>
        public static event EventHandler NextClicked;
        public static event EventHandler CancelClicked;

        public ModbusSetup()
        {
            InitializeComponent();
        }

        public void LoadUI(ConfigDataContainer configData)
        {
            string baud = "", dataBits = "", parity = "", txDelay = "";
            ConfigHelper.GetPortSettingsFromByte(configData.configDataGen.port2sett, ref baud, ref dataBits, ref parity, ref txDelay);
            cmbBaud.SelectedItem = baud;
            cmbDataBits.SelectedItem = dataBits;
            cmbParity.SelectedItem = parity;
            cmbTxDelay.SelectedItem = txDelay;
        }

        public void GetSettFromUI(ref byte portSett)
        {
            ConfigHelper.UpdatePortSettings((string)cmbBaud.SelectedItem, (string)cmbDataBits.SelectedItem, (string)cmbParity.SelectedItem, (string)cmbTxDelay.SelectedItem, ref portSett);
        }

        private void pnlNext_MouseClick(object sender, MouseEventArgs e)
        {
            if (NextClicked != null) { NextClicked(this, EventArgs.Empty); }
        }

        private void pnlCancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (CancelClicked != null) { CancelClicked(this, EventArgs.Empty); }
        }
    }
}
