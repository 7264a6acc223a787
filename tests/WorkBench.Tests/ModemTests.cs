/*
 * Checks the Modem tab of the main window, and the Config_ReadWrites modem reader and writer,
 * against a StandIn device of type zen16. OpenModemTab connects, reads the configuration, builds
 * the tabs and opens the Modem page with provider lists loaded from the test folder. Tests then
 * move between sub-tabs with Click, edit controls found by Find, press Apply and compare device
 * registers and texts. Tick runs the private poll handler once, so live signal and dynamic DNS
 * state are checked without a running timer. Provider parsing is reached through the private
 * GetAllProvidersInDirectory, fed both temporary .bas files and the shipped ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.RegMaps;
using WorkBench.UserControls.Configurator;
using Xunit;

namespace WorkBench.Tests
{
    public class ModemTests
    {
        [Fact]
        public void ModemTabShowsTheDeviceAndApplyWritesTheEditsOfEachSubTab()
        {
            using (StandIn standIn = new StandIn("zen16"))
            using (MainForm form = OpenModemTab(standIn))
            {
                MainUI ui = form.mainUI;
                ModemUC modem = ui.modemUC;
                // These values come from the StandIn's modem registers, including the country and
                // provider chosen from the loaded lists.
                Assert.Equal("Stand-in Ltd", Find<TextBox>(modem, "txtCompanyName_GSM").Text);
                Assert.Equal("Australia", Find<ComboBox>(modem, "cmbCountry").Text);
                Assert.Equal("AU Cellular", Find<ComboBox>(modem, "cmbServiceProviders").Text);
                // With the device's current application the DynDNS sub-tab is offered and Contacts
                // is not.
                Assert.True(ui.modem_TopNav.pnlTab_DynDNS.Visible);
                Assert.False(ui.modem_TopNav.pnlTab_Contacts.Visible);

                // Remote Access: the DynDNS tab
                Click(ui.modem_TopNav.pnlTab_DynDNS);
                // Sub-tabs share the same space: showing DynDNS hides the main modem page.
                Assert.True(ui.modemDynDNS.Visible);
                Assert.False(modem.Visible);
                Assert.Equal("user", Find<TextBox>(ui.modemDynDNS, "txtUserName").Text);
                Find<TextBox>(ui.modemDynDNS, "txtHostName").Text = "plant7.example";
                // An edit on the now hidden main page is still collected by Apply.
                Find<TextBox>(modem, "txtCompanyName_GSM").Text = "Acme Water";
                Apply(ui);
                Assert.Equal("Acme Water", standIn.Device.GetText(RegMap_Zen16.companyName));
                Assert.Equal("plant7.example", standIn.Device.GetText(RegMap_Zen16.dynDnsHostName));
                // The mode status becomes 1 when written under this application.
                Assert.Equal(1, standIn.Device.GetRegister(RegMap_Zen16.dynDnsModeStatus));
                Assert.Equal("10.0.0.2", standIn.Device.GetText(16684));

                // SMS/Email Alerts + Data Log: its tabs, an edit on each written, then read back
                Find<ComboBox>(modem, "cmbApplication").SelectedIndex = 2;
                Apply(ui);
                Assert.Equal(3, standIn.Device.GetRegister(RegMap_Zen16.macroAux_16bit));
                // This application turns dynamic DNS off and hides its sub-tab.
                Assert.Equal(0, standIn.Device.GetRegister(RegMap_Zen16.dynDnsModeStatus));
                Assert.False(ui.modem_TopNav.pnlTab_DynDNS.Visible);
                Click(ui.modem_TopNav.pnlTab_Contacts);
                Find<TextBox>(ui.modemContactsUC, "txtSMS2").Text = "+61400000009";
                Find<TextBox>(ui.modemContactsUC, "txtEmail2").Text = "ops@au.example";
                Click(ui.modem_TopNav.pnlTab_Alerts);
                Find<NumericUpDown>(ui.modemAlertsUC, "numAlarmMask2").Value = 0x1F;
                Click(ui.modem_TopNav.pnlTab_DataLogEmail);
                Find<NumericUpDown>(ui.modemDataLog, "numUpdateIntv").Value = 60;
                // One Apply writes the edits from all three sub-tabs.
                Apply(ui);
                Assert.Equal("+61400000009", standIn.Device.GetText(RegMap_Zen16.smsNum2));
                Assert.Equal("ops@au.example", standIn.Device.GetText(RegMap_Zen16.email2));
                Assert.Equal(0x1F, standIn.Device.GetRegister(RegMap_Zen16.alarmMask2));
                Assert.Equal(60, standIn.Device.GetRegister(RegMap_Zen16.emailUpdateIntv));
                // The page shows the value read back after Apply's re-read.
                Assert.Equal("ops@au.example", Find<TextBox>(ui.modemContactsUC, "txtEmail2").Text);
            }
        }

        [Fact]
        public void SignalAndDnsStateAreShownLiveAndRetryAsksTheDevice()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                // Set before the form opens, so the first poll reads state 5, which shows the
                // retry picture.
                standIn.Device.SetRegister(RegMap_Zen16.dynDnsModeStatus, 5);
                using (MainForm form = OpenModemTab(standIn))
                {
                    MainUI ui = form.mainUI;
                    ModemUC modem = ui.modemUC;
                    PictureBox retry = Find<PictureBox>(modem, "pbDNSRetry");
                    // One poll, run by hand, reads a signal strength of 12 from the device.
                    Tick(ui);
                    Assert.Equal(12, modem.signalStrength);
                    Assert.Equal(5, modem.dynDNSState);
                    Assert.True(retry.Visible);

                    // The click only queues the reset; the next poll writes it.
                    Click(retry);
                    Assert.True(ui.dynDNSResetPending);
                    Tick(ui);
                    Assert.False(ui.dynDNSResetPending);
                    // The poll wrote 1 and read it back, which hides the retry picture.
                    Assert.Equal(1, standIn.Device.GetRegister(RegMap_Zen16.dynDnsModeStatus));
                    Assert.Equal(1, modem.dynDNSState);
                    Assert.False(retry.Visible);

                    // Another sub-tab shown: no polling
                    Click(ui.modem_TopNav.pnlTab_DynDNS);
                    // Changed on the device while another sub-tab shows; the page must keep 12
                    // because the poll does not read the modem values then.
                    standIn.Device.SetRegister(RegMap_Zen16.signalStrength, 3);
                    Tick(ui);
                    Assert.Equal(12, modem.signalStrength);
                }
            }
        }

        [Fact]
        public void DeviceWithNoApplicationShowsTheChoiceAloneAndEachApplicationKeepsItsRules()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                // No application is set, while alerts and an update interval are enabled, so the
                // Apply below must clear whatever the chosen application does not use.
                standIn.Device.SetRegister(RegMap_Zen16.macroAux_16bit, 0);
                standIn.Device.SetRegister(RegMap_Zen16.smsAlarmEnable, 1);
                standIn.Device.SetRegister(RegMap_Zen16.emailAlarmEnable, 1);
                standIn.Device.SetRegister(RegMap_Zen16.emailUpdateIntv, 60);
                using (MainForm form = OpenModemTab(standIn))
                {
                    MainUI ui = form.mainUI;
                    Panel setup = Find<Panel>(ui.modemUC, "pnlSetupControls");
                    // With no application only the choice is shown; the setup controls and the
                    // DynDNS and Contacts sub-tabs stay hidden.
                    Assert.False(setup.Visible);
                    Assert.False(ui.modem_TopNav.pnlTab_DynDNS.Visible || ui.modem_TopNav.pnlTab_Contacts.Visible);

                    // SMS Alerts: SMS alerts kept, e-mail alerts and updates and dynamic DNS off
                    Find<ComboBox>(ui.modemUC, "cmbApplication").SelectedIndex = 1;
                    // Choosing an application shows the setup at once, before any Apply.
                    Assert.True(setup.Visible);
                    Apply(ui);
                    // Index 1 is written as 2.
                    Assert.Equal(2, standIn.Device.GetRegister(RegMap_Zen16.macroAux_16bit));
                    Assert.Equal(1, standIn.Device.GetRegister(RegMap_Zen16.smsAlarmEnable));
                    Assert.Equal(0, standIn.Device.GetRegister(RegMap_Zen16.emailAlarmEnable));
                    Assert.Equal(0, standIn.Device.GetRegister(RegMap_Zen16.emailUpdateIntv));
                    Assert.Equal(0, standIn.Device.GetRegister(RegMap_Zen16.dynDnsModeStatus));
                    Assert.True(ui.modem_TopNav.pnlTab_Alerts.Visible);
                    // The e-mail part of the contacts page is hidden for this application.
                    Assert.False(Find<Panel>(ui.modemContactsUC, "pnlEmail").Visible);

                    // Remote Access: SMS alerts off, dynamic DNS on
                    Find<ComboBox>(ui.modemUC, "cmbApplication").SelectedIndex = 0;
                    // Index 0 turns SMS alerts off and dynamic DNS on, the reverse of the previous
                    // application.
                    Apply(ui);
                    Assert.Equal(0, standIn.Device.GetRegister(RegMap_Zen16.smsAlarmEnable));
                    Assert.Equal(1, standIn.Device.GetRegister(RegMap_Zen16.dynDnsModeStatus));

                    // The device read again with no application hides the setup again.
                    standIn.Device.SetRegister(RegMap_Zen16.macroAux_16bit, 0);
                    string err = "";
                    // The device is read again and the tab reselected, as a fresh connect would
                    // do, so the page reflects the cleared register.
                    Assert.True(ui.ReadDeviceConfiguration(ref err), err);
                    ui.SelectTab(MainUI.Tab.MODEM);
                    Assert.False(setup.Visible);
                }
            }
        }

        [Fact]
        public void ProviderFilesGiveOneEntryForEachCompleteBasFile()
        {
            // A unique temporary folder keeps runs from seeing each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "wb-providers-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // One complete file holds a title and the five & keys, with trailing // comments on
            // some lines.
            string complete = "title = \"Carrier\" // x\n&APN \"a\" \"b\"\n&DOMAIN=\"d\"\n&SMTP_SERVER=\"s\"\n"
                + "&SMTP_PORT=25 // c\n&MAINTENANCE_APN=\"m\"\n";
            File.WriteAllText(Path.Combine(dir, "one.bas"), complete);
            File.WriteAllText(Path.Combine(dir, "two.BAS"), complete);
            // Same content with &DOMAIN renamed, so this file lacks a key and gives no entry.
            File.WriteAllText(Path.Combine(dir, "three.bas"), complete.Replace("&DOMAIN", "&D"));
            using (ModemUC modem = new ModemUC())
            {
                List<string[]> list = Providers(modem, dir);
                // The single entry holds the second APN string, domain, SMTP server, port,
                // maintenance APN and title, in that order. The port keeps the space left before
                // its comment, and the title is padded with spaces.
                Assert.Equal(new[] { new[] { "b", "d", "s", "25 ", "m", " Carrier " } }, list);

                // The shipped files: one provider per country, its port as the device holds it
                foreach (string country in new[] { "NZ", "AUS", "SA" })
                {
                    list = Providers(modem, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GPRS_Service_Providers", country));
                    Assert.Single(list);
                    // The port text must survive a parse-and-print round trip, so it can have no
                    // spaces or leading zeros.
                    Assert.True(ushort.Parse(list[0][3]).ToString() == list[0][3], country);
                }
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WriterWritesOnlyWhatChangedAndABadSmtpPortFails()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                standIn.Connect();
                ConfigDataContainer init = new ConfigDataContainer();
                // ReadModemConfig_Zen16 fills init, and alt starts as a copy of it.
                Assert.True(Config_ReadWrites.ReadModemConfig_Zen16(ref init));
                ConfigDataContainer alt = new ConfigDataContainer(init);
                // Changed on the device after the read but not in alt, so this text survives only
                // if unchanged fields are left unwritten.
                standIn.Device.SetText(RegMap_Zen16.siteName, "Changed on site");
                alt.configDataGen.SMS_Modem[1] = "+64210000002";
                alt.configDataGen.dynDNSPassword = "pw2";
                alt.configDataGen.alarmMask3 = 7;
                Assert.True(Config_ReadWrites.WriteAlteredModem(init, alt));
                Assert.Equal("Changed on site", standIn.Device.GetText(RegMap_Zen16.siteName));
                Assert.Equal("+64210000002", standIn.Device.GetText(RegMap_Zen16.smsNum2));
                // The authorisation text is Base64 of user:password, built from the unchanged user
                // name and the new password.
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("user:pw2")), standIn.Device.GetText(RegMap_Zen16.dynDnsAuthorisationString));
                Assert.Equal(7, standIn.Device.GetRegister(RegMap_Zen16.alarmMask3));
                Assert.Equal(1, standIn.Device.GetRegister(RegMap_Zen16.dynDnsModeStatus));

                ConfigDataContainer back = new ConfigDataContainer();
                Assert.True(Config_ReadWrites.ReadModemConfig_Zen16(ref back));
                // The reader splits the stored authorisation back into the name and the password.
                Assert.Equal("user", back.configDataGen.dynDNSUserName);
                Assert.Equal("pw2", back.configDataGen.dynDNSPassword);
                Assert.Equal("+64210000002", back.configDataGen.SMS_Modem[1]);

                // A quoted port does not parse as a number, and WriteAlteredModem returns false
                // for it.
                alt.configDataGen.SMTPport_GSM = "\"25\"";
                Assert.False(Config_ReadWrites.WriteAlteredModem(init, alt));
            }
        }

        /// <summary>
        /// The main window connected to the stand-in as the connect job leaves it, with the
        /// Modem tab open.
        /// </summary>
        private static MainForm OpenModemTab(StandIn standIn)
        {
            // The test domain's base directory lacks the closing separator the program's has.
            Statix.appDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            MainForm form = new MainForm(false);
            form.Show();
            MainUI ui = form.mainUI;
            string err = "";
            // The meter type that Connect returns is the one the configuration read uses.
            ui.gMeterType = standIn.Connect();
            Assert.True(ui.ReadDeviceConfiguration(ref err), err);
            ui.SetupTabs();
            // The Modem tab button exists for this device once SetupTabs has run.
            Assert.True(Find<Button>(ui, "btnTab_MODEM").Visible);
            ui.SelectTab(MainUI.Tab.MODEM);
            // Under the test runner Application.StartupPath is the runner's folder: the page
            // takes the shipped provider files from the test's folder, and loads again.
            ModemUC modem = ui.modemUC;
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GPRS_Service_Providers");
            modem.listProviders_NZ = Providers(modem, Path.Combine(dir, "NZ"));
            modem.listProviders_AUS = Providers(modem, Path.Combine(dir, "AUS"));
            modem.listProviders_SA = Providers(modem, Path.Combine(dir, "SA"));
            ui.SelectTab(MainUI.Tab.MODEM);
            return form;
        }

        private static void Apply(MainUI ui)
        {
            Button apply = Find<Button>(ui, "btnApply");
            // PerformClick does nothing on a disabled button, so this check keeps a skipped Apply
            // from passing silently.
            Assert.True(apply.Enabled);
            apply.PerformClick();
        }

        private static void Tick(MainUI ui)
        {
            // Runs the private poll handler once on the test thread with a null sender, so each
            // poll happens exactly when the test asks and no timer is involved.
            typeof(MainUI).GetMethod("timerPoll_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// A user's click on a panel or picture: raises its Click and MouseClick.
        /// </summary>
        private static void Click(Control control)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(Control).GetMethod("OnClick", flags).Invoke(control, new object[] { EventArgs.Empty });
            // Both events are raised, so a handler on either one runs.
            typeof(Control).GetMethod("OnMouseClick", flags).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        private static List<string[]> Providers(ModemUC modem, string dir)
        {
            // The list is passed in the args array and read back from args[1] after the call,
            // which works whether the method fills it in place or replaces it through a ref
            // parameter.
            object[] args = { dir, new List<string[]>() };
            typeof(ModemUC).GetMethod("GetAllProvidersInDirectory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(modem, args);
            return (List<string[]>)args[1];
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and returns the first match; a missing name throws and
            // fails the test.
            return (T)root.Controls.Find(name, true)[0];
        }
    }
}
