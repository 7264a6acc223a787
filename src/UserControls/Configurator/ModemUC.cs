/*
 * Edits a modem's GSM settings inside a configurator UI. The constructor loads provider definition
 * files into three country lists, and LoadModemInfo fills the controls from the configuration held
 * by the grandparent MainUI. SaveUItoDataClass writes the controls back into the alternate copy of
 * that configuration, which LoadModemInfo creates, so a load must come before any save. The
 * country combo decides which provider list fills the provider combo, and the application combo (1
 * to 3) picks the diagram image and the settings that save overrides. Outside code sets
 * signalStrength and dynDNSState and then calls the matching Update method to refresh the status
 * strip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace WorkBench.UserControls.Configurator
{
    public partial class ModemUC : BaseChannelClass
    {
        #region Constants

        // IDs of the corresponding div tags
        private const string id_modemSetup = "modem-setup";
        /// <summary>
        /// Passed to ScrollToDivAndSelect by the click handlers below, one per field.
        /// </summary>
        private const string id_mobileServProv = "mobile-service-provider";
        private const string id_modemPhNum = "modem-ph-num";
        private const string id_compName = "company-name";
        private const string id_siteName = "site-name";
        private const string id_devID = "device-ID";
        private const string id_maintPhNum = "maint-ph-num";
        private const string id_maintEmail = "maint-email";
        private const string id_maintIP = "maint-ip";
        private const string id_peerPhNum = "peer-ph-num";
        private const string id_shutdownIntv = "shutdown-intv";

        #endregion Constants

        #region Public Vars

        /// <summary>
        /// Expected range 0 to 16; UpdateSignalStrength clamps larger values and ignores negative
        /// ones.
        /// </summary>
        public int signalStrength = 0;
        /// <summary>
        /// -1 hides the DNS status; 0 or 5 shows failed with a retry button, 1 contacting, 3
        /// operational.
        /// </summary>
        public int dynDNSState = -1;

        /// <summary>
        /// Each entry holds six strings in this order: APN, domain, SMTP server, SMTP port,
        /// maintenance APN, title. The three lists line up with cmbCountry indexes 0, 1 and 2.
        /// </summary>
        public List<string[]> listProviders_NZ = new List<string[]>();
        public List<string[]> listProviders_AUS = new List<string[]>();
        public List<string[]> listProviders_SA = new List<string[]>();

        #endregion Public Vars
        
        public ModemUC()
            : base()
        {
            InitializeComponent();

            pnlOldControls.Visible = false;

            cmbServiceProviders.Items.Clear();
            // A missing country folder just leaves that country's list empty.
            string srvProvDir = Application.StartupPath + @"\GPRS_Service_Providers";
            GetAllProvidersInDirectory(srvProvDir + @"\NZ", ref listProviders_NZ);
            GetAllProvidersInDirectory(srvProvDir + @"\AUS", ref listProviders_AUS);
            GetAllProvidersInDirectory(srvProvDir + @"\SA", ref listProviders_SA);
        }

        #region Load & Save Functions

        /// <summary>
        /// Reads every ".bas" file in the folder and adds one provider entry per file, but only if
        /// all six values were found. Any exception stops the scan quietly, keeping the entries
        /// already added.
        /// </summary>
        private void GetAllProvidersInDirectory(string dirPath, ref List<string[]> list)
        {
            try
            {
                if (Directory.Exists(dirPath))
                {
                    foreach (string filePath in Directory.GetFiles(dirPath))
                    {
                        string[] filePathArray = filePath.Split('.');
                        // Takes the text after the last dot, compared case-sensitively, so "x.BAS"
                        // is skipped.
                        string ext = filePathArray[filePathArray.Length - 1];

                        if (ext == "bas")
                        {
                            string[] fileLines = File.ReadAllLines(filePath);

                            string title = "";
                            string APN = "";
                            string domain = "";
                            string smtp = "";
                            string smtpPort = "";
                            string maintAPN = "";

                            // Matches one double-quoted run; since each loop below overwrites its
                            // variable, the last quoted string on a line wins.
                            string regexFindText = "\"([^\"]*)\"";

                            foreach (string line in fileLines)
                            {
                                // Checked first, so any line containing "title" anywhere is read
                                // as the title even if it also names a key.
                                if (line.Contains("title"))
                                {
                                    string[] lineArray = line.Split('=');
                                    string unprocessedLine = lineArray[lineArray.Length - 1];

                                    // Keeps the text after the last '=', cuts it at the first '/',
                                    // and drops quotes. For example, title = "Foo" // x gives "
                                    // Foo " with its spaces kept.
                                    title = unprocessedLine.Split('/', '/')[0].Replace("\"", "");
                                }
                                else if (line.Contains("&APN"))
                                {
                                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, regexFindText))
                                    {
                                        APN = m.ToString().Replace("\"", "");
                                    }
                                }
                                else if (line.Contains("&DOMAIN"))
                                {
                                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, regexFindText))
                                    {
                                        domain = m.ToString().Replace("\"", "");
                                    }
                                }
                                else if (line.Contains("&SMTP_SERVER"))
                                {
                                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, regexFindText))
                                    {
                                        smtp = m.ToString().Replace("\"", "");
                                    }
                                }
                                else if (line.Contains("&SMTP_PORT"))
                                {
                                    string[] lineArray = line.Split('=');
                                    string unprocessedLine = lineArray[lineArray.Length - 1];

                                    // Same cut as the title, but quotes are not removed and
                                    // surrounding spaces stay. For example, &SMTP_PORT = 25 // x
                                    // gives " 25 ".
                                    smtpPort = unprocessedLine.Split('/', '/')[0];
                                }
                                else if (line.Contains("&MAINTENANCE_APN"))
                                {
                                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, regexFindText))
                                    {
                                        maintAPN = m.ToString().Replace("\"", "");
                                    }
                                }
                            }

                            // A file that lacks any of the six values adds nothing.
                            if (title != "" && APN != "" && domain != "" && smtp != "" && smtpPort != "" && maintAPN != "")
                            {
                                list.Add(new string[6] { APN, domain, smtp, smtpPort, maintAPN, title });
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns false only when the modem config has to be read and the read fails; in that case
        /// no control is touched.
        /// </summary>
        public bool LoadModemInfo()
        {
            // The control must sit exactly two levels below MainUI, or this cast fails.
            MainUI mainUI = (MainUI)(this.Parent.Parent);
            DataClasses.ConfigDataContainer configData = mainUI.gConfigData_Init;
            // Kept false while the controls are filled, because every assignment below fires
            // change handlers that call ValueChanged.
            sensitiveApplyColor = false;

            if (!configData.configDataGen.modemHasBeenRead)
                if (!ComClasses.Config_ReadWrites.ReadModemConfig_Zen16(ref configData))
                    return false;

            // The alternate container is rebuilt from the initial one on each load;
            // SaveUItoDataClass writes into it.
            mainUI.gConfigData_Alt = new DataClasses.ConfigDataContainer(mainUI.gConfigData_Init);

            // per tab

            // DNS Tab
            mainUI.modemDynDNS.LoadUI();

            mainUI.modemContactsUC.LoadUI(configData.configDataGen.modemApp);

            mainUI.modemAlertsUC.LoadUI();

            mainUI.modemDataLog.LoadUI();

            // Tries NZ, then AUS, then SA, and stops at the first match. If nothing matches, both
            // combos keep their previous contents.
            if(!MatchServiceProviderAndCountry(listProviders_NZ, configData, 0))
            if (!MatchServiceProviderAndCountry(listProviders_AUS, configData, 1))
                MatchServiceProviderAndCountry(listProviders_SA, configData, 2);

            txtMyIP_GSM.Text = configData.configDataGen.myIP_GSM;
            // NumericUpDown throws if the value falls outside 0 to 32767.
            numDevID_GSM.Value = configData.configDataGen.devID_GSM;
            numShutdownIntv_GSM.Value = configData.configDataGen.shutdownInt_GSM;
            txtModemPhNum_GSM.Text = configData.configDataGen.modemPhNum_GSM;
            txtCompanyName_GSM.Text = configData.configDataGen.compName_GSM;
            txtSiteName_GSM.Text = configData.configDataGen.siteName_GSM;
            txtMaintEmail_GSM.Text = configData.configDataGen.maintEmail_GSM;
            txtMaintPh_GSM.Text = configData.configDataGen.maintPhNum_GSM;
            txtMaintIP_GSM.Text = configData.configDataGen.maintIP_GSM;

            // modemApp is 1-based. For example, 3 selects index 2, "SMS/Email Alerts + Data Log";
            // 0 or an out-of-range value clears the selection and hides the app panels.
            if (configData.configDataGen.modemApp > 0 && configData.configDataGen.modemApp <= cmbApplication.Items.Count)
            {
                // If the index actually changes, cmbApplication_SelectedIndexChanged also runs and
                // loads the diagram.
                cmbApplication.SelectedIndex = configData.configDataGen.modemApp - 1;

                LoadUIForApp(configData.configDataGen.modemApp);
                pnlAppDiagram.Visible = pnlSignalStrengthBG.Visible = pnlSetupControls.Visible = true;

                // App 1 leaves the DNS indicator as it was; the other apps reset it to hidden.
                if (configData.configDataGen.modemApp != 1)
                {
                    dynDNSState = -1;
                    UpdateDynDNSState();
                }

                mainUI.modem_TopNav.SetupTabsForApplication(configData.configDataGen.modemApp);
            }
            else
            {
                cmbApplication.SelectedItem = null;
                pnlAppDiagram.Visible = pnlSignalStrengthBG.Visible = pnlSetupControls.Visible = false;

                mainUI.modem_TopNav.SetupTabsForApplication(-1);
            }

            sensitiveApplyColor = true;
            CustomizeHTML();
            return true;
        }

        /// <summary>
        /// Compares five saved settings against each entry; the title is not compared.
        /// </summary>
        private bool MatchServiceProviderAndCountry(List<string[]> listProviders, DataClasses.ConfigDataContainer configData, int countryIndex)
        {
            for (int j = 0; j < listProviders.Count; j++)
            {
                if (configData.configDataGen.APN_GSM == listProviders[j][0] &&
                    configData.configDataGen.domain_GSM == listProviders[j][1] &&
                    configData.configDataGen.SMTPserv_GSM == listProviders[j][2] &&
                    configData.configDataGen.SMTPport_GSM == listProviders[j][3] &&
                    configData.configDataGen.maintAPN_GSM == listProviders[j][4])
                {
                    // Setting the country fires cmbCountry_SelectedIndexChanged, which refills the
                    // provider combo and selects index 0. The refill and selection that follow
                    // must come after it, or that handler would override index j.
                    cmbCountry.SelectedIndex = countryIndex;

                    cmbServiceProviders.Items.Clear();
                    for (int k = 0; k < listProviders.Count; k++)
                    {
                        cmbServiceProviders.Items.Add(listProviders[k][5]);
                    }
                    cmbServiceProviders.SelectedIndex = j;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Values outside 1 to 3 leave the current diagram in place. For example, 2 loads
        /// "modem_App2.png" from the modem image folder.
        /// </summary>
        private void LoadUIForApp(int appNum)
        {
            if (appNum < 1 || appNum > 3)
                return;

            string imgFilePath = "modem_App";
            imgFilePath += appNum.ToString();
            imgFilePath += ".png";

            pnlAppDiagram.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Modem + imgFilePath);
        }
        
        /// <summary>
        /// Writes into gConfigData_Alt only, so LoadModemInfo must already have created it. It then
        /// marks the modem as altered and clears currentUIaltered.
        /// </summary>
        public void SaveUItoDataClass()
        {
            MainUI mainUI = (MainUI)(this.Parent.Parent);
            DataClasses.ConfigDataContainer configData = mainUI.gConfigData_Alt;

            // With no application selected, the previously stored modemApp is kept, and the
            // overrides below use that value.
            if (cmbApplication.SelectedIndex > -1)
                configData.configDataGen.modemApp = cmbApplication.SelectedIndex + 1;

            configData.configDataGen.devID_GSM = (int)numDevID_GSM.Value;
            configData.configDataGen.shutdownInt_GSM = (int)numShutdownIntv_GSM.Value;
            configData.configDataGen.modemPhNum_GSM = txtModemPhNum_GSM.Text;
            configData.configDataGen.compName_GSM = txtCompanyName_GSM.Text;
            configData.configDataGen.siteName_GSM = txtSiteName_GSM.Text;
            configData.configDataGen.myIP_GSM = txtMyIP_GSM.Text;
            configData.configDataGen.maintIP_GSM = txtMaintIP_GSM.Text;

            // Provider settings change only when both a country and a provider are selected.
            if (cmbCountry.SelectedIndex != -1 &&
                cmbServiceProviders.SelectedIndex != -1)
                switch(cmbCountry.SelectedIndex)
                {
                    case 0: // NZ
                        GetProviderInfoFromControls(ref configData, listProviders_NZ);
                        break;
                    case 1: // AUS
                        GetProviderInfoFromControls(ref configData, listProviders_AUS);
                        break;
                    case 2: // SA

                        GetProviderInfoFromControls(ref configData, listProviders_SA);
                        break;
                }

            configData.configDataGen.maintEmail_GSM = txtMaintEmail_GSM.Text;
            configData.configDataGen.maintPhNum_GSM = txtMaintPh_GSM.Text;

            // special exception for app 1
            if (configData.configDataGen.modemApp == 1)
            {
                configData.configDataGen.dynDNSEnabled = true;
                configData.configDataGen.smsAlarmEnable = 0;
                configData.configDataGen.emailAlarmEnable = 0;
                configData.configDataGen.emailUpdateIntv = 0;
            }

            // special exception for app 2
            if (configData.configDataGen.modemApp == 2)
            {
                // App 2 turns dynamic DNS off and the email settings off, but leaves the SMS alarm
                // as it was.
                configData.configDataGen.dynDNSEnabled = false;
                configData.configDataGen.emailAlarmEnable = 0;
                configData.configDataGen.emailUpdateIntv = 0;
            }

            if (configData.configDataGen.modemApp == 3)
            {
                configData.configDataGen.dynDNSEnabled = false;
            }

            configData.configDataGen.modemAltered = true;
            currentUIaltered = false;
        }

        /// <summary>
        /// Indexes the list by the provider combo's position. This relies on the combo having been
        /// filled from the same list, in the same order, for the selected country.
        /// </summary>
        private void GetProviderInfoFromControls(ref DataClasses.ConfigDataContainer configData, List<string[]> listProviders)
        {
            configData.configDataGen.APN_GSM = listProviders[cmbServiceProviders.SelectedIndex][0];
            configData.configDataGen.domain_GSM = listProviders[cmbServiceProviders.SelectedIndex][1];
            configData.configDataGen.SMTPserv_GSM = listProviders[cmbServiceProviders.SelectedIndex][2];
            configData.configDataGen.SMTPport_GSM = listProviders[cmbServiceProviders.SelectedIndex][3];
            configData.configDataGen.maintAPN_GSM = listProviders[cmbServiceProviders.SelectedIndex][4];
        }

        #endregion Load & Save Functions

        #region UI Element Functions

        /// <summary>
        /// Every edit, key press and combo change funnels here into the base ValueChanged.
        /// </summary>
        public void Gen_EnableApply()
        {
            ValueChanged();
        }

        #region Control Event Handlers

        /// <summary>
        /// Fires on any key, including keys that do not change the value.
        /// </summary>
        private void GenModem_KeyDown(object sender, KeyEventArgs e)
        {
            Gen_EnableApply();
        }

        private void GenModem_ValueOrTextChanged(object sender, EventArgs e)
        {
            Gen_EnableApply();
        }

        public void CustomizeHTML()
        {
        }

        private void ServiceProviders_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_mobileServProv);
        }

        private void ModemPhNum_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_modemPhNum);
        }

        private void CompanyName_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_compName);
        }

        private void SiteName_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_siteName);
        }

        private void DevID_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_devID);
        }

        private void MaintIP_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_maintIP);
        }

        private void MaintEmail_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_maintEmail);
        }

        private void MaintPhNum_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_maintPhNum);
        }

        private void PeerPhNum_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_peerPhNum);
        }

        private void ShutdownIntv_Click(object sender, EventArgs e)
        {
            ScrollToDivAndSelect(id_shutdownIntv);
        }

        private void MyIP_Click(object sender, EventArgs e)
        {
            // do nothing
        }

        private void SignalStrength_Click(object sender, EventArgs e)
        {
            // do nothing
        }

        #endregion Control Event Handlers

        #endregion UI Element Functions

        private void cmbApplication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex 0 maps to app 1.
            LoadUIForApp(cmbApplication.SelectedIndex + 1);
            pnlAppDiagram.Visible = pnlSignalStrengthBG.Visible = pnlSetupControls.Visible = true;

            Gen_EnableApply();
        }

        public void UpdateSignalStrength()
        {
            // For example, 20 becomes 16 and loads "signalStrength_16.png"; -1 leaves the current
            // image unchanged.
            if (signalStrength > 16)
                signalStrength = 16;

            if (signalStrength > -1 && signalStrength < 17)
            {
                string imgFileName = "signalStrength_" + signalStrength + ".png";
                
                pnlSignalStrength.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Modem + imgFileName);
            }
        }

        /// <summary>
        /// States other than -1, 0, 1, 3 and 5 keep the previous image and position but still make
        /// the panel visible.
        /// </summary>
        public void UpdateDynDNSState()
        {
            if (dynDNSState == -1)
            {
                pbDNSRetry.Visible = false;
                pnlDNSStatus.Visible = false;
            }
            else
            {
                if (dynDNSState == 0 || dynDNSState == 5)
                {
                    pbDNSRetry.Visible = true;
                    Image img = Image.FromFile(Statix.appDir + Statix.filePath_Modem + "DNS_Failed.png");
                    pnlDNSStatus.BackgroundImage = img;
                    pnlDNSStatus.Size = img.Size;
                    // Right-aligns the failed image to the left of the retry button with a 10 px
                    // gap. With a strip width of 435 and a button width of 56, an image w wide
                    // lands at x = 369 − w.
                    pnlDNSStatus.Location = new Point(pnlSignalStrengthBG.Width - pbDNSRetry.Width - pnlDNSStatus.Width - 10, pnlDNSStatus.Location.Y);
                }

                if (dynDNSState == 1 || dynDNSState == 3)
                {
                    pbDNSRetry.Visible = false;
                    string imgFileName = "";

                    if (dynDNSState == 1)
                        imgFileName = "DNS_Contacting.png";
                    else
                        imgFileName = "DNS_Operational.png";

                    Image img = Image.FromFile(Statix.appDir + Statix.filePath_Modem + imgFileName);
                    pnlDNSStatus.BackgroundImage = img;
                    pnlDNSStatus.Size = img.Size;
                    // Without the retry button the image sits 10 px from the right edge, at x =
                    // 425 − w for a strip width of 435.
                    pnlDNSStatus.Location = new Point(pnlSignalStrengthBG.Width - pnlDNSStatus.Width - 10, pnlDNSStatus.Location.Y);
                }

                pnlDNSStatus.Visible = true;
            }
        }

        private void pbDNSRetry_Click(object sender, EventArgs e)
        {
            MainUI mainUI = (MainUI)(this.Parent.Parent);

            // Only raises the flag on MainUI and shows the contacting state right away; the retry
            // itself happens elsewhere.
            mainUI.dynDNSResetPending = true;
            dynDNSState = 1;
            UpdateDynDNSState();
        }

        private void cmbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceProviders_Click(this, EventArgs.Empty);

            List<string[]> list = new List<string[]>();

            // An index of -1 leaves the list empty, so the provider combo is cleared and nothing
            // is selected.
            if (cmbCountry.SelectedIndex == 0)
                list = listProviders_NZ;
            else if (cmbCountry.SelectedIndex == 1)
                list = listProviders_AUS;
            else if (cmbCountry.SelectedIndex == 2)
                list = listProviders_SA;
            
            cmbServiceProviders.Items.Clear();
            for (int j = 0; j < list.Count; j++)
            {
                cmbServiceProviders.Items.Add(list[j][5]);
            }

            // Selecting the first provider fires SelectedIndexChanged, which marks the control as
            // changed.
            if (cmbServiceProviders.Items.Count > 0)
                cmbServiceProviders.SelectedIndex = 0;
        }
    }
}
