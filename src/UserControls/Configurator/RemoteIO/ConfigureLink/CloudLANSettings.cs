using System;
using System.ComponentModel;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// The LAN link's settings page: the Control Room unit's address (static or DHCP) and the
    /// address the Field unit takes, which goes into the Control Room unit's routing table.
    /// </summary>
    public partial class CloudLANSettings : UserControl
    {
        /// <summary>
        /// Static, like ConnectFieldYesNo's: raised with this page as sender.
        /// </summary>
        public static event EventHandler NextClicked;
        public static event EventHandler CancelClicked;

        public CloudLANSettings()
        {
            InitializeComponent();
        }

        public void LoadUIFromDataClass(XPortDataClass xportData)
        {
            radDHCP.Checked = xportData.ipState == IPState.DYNAMIC;
            radStatic.Checked = !radDHCP.Checked;
            mskIP.Text = ToMaskText(xportData.ipAdd);
            mskGateway.Text = ToMaskText(xportData.defaultGateway);
            mskSubnet.Text = ToMaskText(xportData.subnetmask);
            mskFieldIP.Text = ToMaskText(xportData.slaveIP);
        }

        public void SaveUIToDataClass(ref XPortDataClass xportData)
        {
            xportData.ipState = radDHCP.Checked ? IPState.DYNAMIC : IPState.STATIC;
            if (xportData.ipState == IPState.STATIC)
            {
                xportData.ipAdd = FromMaskText(mskIP.Text);
                xportData.defaultGateway = FromMaskText(mskGateway.Text);
                xportData.subnetmask = FromMaskText(mskSubnet.Text);
            }
            xportData.slaveIP = FromMaskText(mskFieldIP.Text);
            // The Control Room unit is the link's master; only a master takes the routing table.
            xportData.isMaster = true;
        }

        /// <summary>
        /// "192.168.1.26" becomes "192.168.001.026" for the mask; anything else an empty box.
        /// </summary>
        public static string ToMaskText(string ip)
        {
            string[] octets = (ip ?? "").Split('.');
            int value;
            if (octets.Length != 4 || !Array.TrueForAll(octets, o => int.TryParse(o, out value)))
                return "";
            return string.Join(".", Array.ConvertAll(octets, o => int.Parse(o).ToString("000")));
        }

        public static string FromMaskText(string text)
        {
            return string.Join(".", Array.ConvertAll(text.Split('.'), o => int.Parse(o.Trim()).ToString()));
        }

        /// <summary>
        /// Runs when the wizard validates this page (ConfigureLinkUC's ValidateChildren on Next)
        /// and when the box loses the focus: a box in use must hold a complete address.
        /// </summary>
        private void MaskedIP_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox box = (MaskedTextBox)sender;
            if (box.Enabled && !box.MaskCompleted)
            {
                MyMessageBox.Show("Please enter a complete IP address.", MyMessageBox.Icons.EXCLAMATION);
                e.Cancel = true;
            }
        }

        private void radStatic_CheckedChanged(object sender, EventArgs e)
        {
            mskIP.Enabled = mskGateway.Enabled = mskSubnet.Enabled = radStatic.Checked;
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
