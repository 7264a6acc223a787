using System;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.RegMaps;
using WorkBench.UserControls.Configurator.Modem;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Modem tab of a ZEN16 running the modem pack: ModemUC and its four sub-pages under the
    /// Modem_TopNav strip, their save and write on Apply, and the live signal strength and
    /// dynamic DNS state.
    /// </summary>
    public partial class MainUI
    {
        public ModemUC modemUC;
        public Modem_TopNav modem_TopNav;
        public ModemDynDNS modemDynDNS;
        public ModemContactsUC modemContactsUC;
        public ModemAlertsUC modemAlertsUC;
        public ModemDataLog modemDataLog;

        /// <summary>
        /// The modem pack: the AirLink boot loader with the SMS alarms macro.
        /// </summary>
        private bool HasModemPack()
        {
            return gConfigData_Init.configDataGen.baseMacro.Contains("A16 AirLink Boot Loader")
                && gConfigData_Init.configDataGen.customMacro.Contains("A16 AirLink SMS Alarms");
        }

        /// <summary>
        /// Shows the modem page and loads it and the sub-pages from the device's configuration.
        /// </summary>
        private void ShowModemTab()
        {
            if (modemUC == null)
            {
                modem_TopNav = new Modem_TopNav();
                modemUC = new ModemUC();
                modemDynDNS = new ModemDynDNS();
                modemContactsUC = new ModemContactsUC();
                modemAlertsUC = new ModemAlertsUC();
                modemDataLog = new ModemDataLog();
                // The sub-pages load with ModemUC, so all sit in the page area from the start.
                foreach (Control page in new Control[] { modem_TopNav, modemUC, modemDynDNS, modemContactsUC, modemAlertsUC, modemDataLog })
                {
                    page.Visible = false;
                    pnlPage.Controls.Add(page);
                }
                // The events are static: only this control's strip is answered.
                Modem_TopNav.Modem_Click += (s, e) => ModemTab_Click(s, modemUC, ModemTab.MODEM);
                Modem_TopNav.DynDNS_Click += (s, e) => ModemTab_Click(s, modemDynDNS, ModemTab.DYNDNS);
                Modem_TopNav.Contacts_Click += (s, e) => ModemTab_Click(s, modemContactsUC, ModemTab.CONTACTS);
                Modem_TopNav.Alerts_Click += (s, e) => ModemTab_Click(s, modemAlertsUC, ModemTab.ALERTS);
                Modem_TopNav.DataLogEmail_Click += (s, e) => ModemTab_Click(s, modemDataLog, ModemTab.DATALOG);
            }
            ShowModemPage(modemUC, ModemTab.MODEM);
            if (!modemUC.LoadModemInfo())
                MyMessageBox.Show("Error reading the modem settings from the device", MyMessageBox.Icons.CROSS);
        }

        private void ModemTab_Click(object sender, Control page, ModemTab modemTab)
        {
            if (sender == modem_TopNav)
                ShowModemPage(page, modemTab);
        }

        /// <summary>
        /// Shows the page below the modem tab strip.
        /// </summary>
        private void ShowModemPage(Control page, ModemTab modemTab)
        {
            ShowPage(page);
            modem_TopNav.Visible = true;
            page.Top = modem_TopNav.Height;
            modem_TopNav.SelectTab(modemTab);
        }

        /// <summary>
        /// Saves the edited modem pages into gConfigData_Alt, ModemUC last so that its
        /// application rules win, and writes what differs from the device.
        /// </summary>
        private bool WriteModemPages()
        {
            if (modemDynDNS.currentUIaltered)
                modemDynDNS.SaveUItoDataClass();
            if (modemContactsUC.currentUIaltered)
                modemContactsUC.SaveUItoDataClass();
            if (modemAlertsUC.currentUIaltered)
                modemAlertsUC.SaveUItoDataClass();
            if (modemDataLog.currentUIaltered)
                modemDataLog.SaveUItoDataClass();
            if (modemUC.currentUIaltered)
                modemUC.SaveUItoDataClass();
            return !gConfigData_Alt.configDataGen.modemAltered
                || Config_ReadWrites.WriteAlteredModem(gConfigData_Init, gConfigData_Alt);
        }

        /// <summary>
        /// While the modem page is shown: asks the device to retry dynamic DNS when the user
        /// asked for it, and shows the signal strength and, for Remote Access, the DNS state.
        /// Writing 1 to the DNS mode register starts it again, as the writer does.
        /// </summary>
        private void PollModem()
        {
            if (currTab != Tab.MODEM || modemUC == null || !modemUC.Visible)
                return;
            if (dynDNSResetPending)
                dynDNSResetPending = !TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.dynDnsModeStatus, 1, new ushort[] { 1 });
            ushort[] buf = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref buf, RegMap_Zen16.signalStrength, 1))
                return;
            modemUC.signalStrength = buf[0];
            modemUC.UpdateSignalStrength();
            if (gConfigData_Init.configDataGen.modemApp == 1 && TcpRtuWrap.ReadRegisterBlock(ref buf, RegMap_Zen16.dynDnsModeStatus, 1))
            {
                modemUC.dynDNSState = buf[0];
                modemUC.UpdateDynDNSState();
            }
        }
    }
}
