using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator;
using WorkBench.UserControls.Configurator.RemoteIO;
using WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>
    /// Remote IO page and link wizard tests, with ScriptedUser answering the wizard's modal pages.
    /// </summary>
    public class RemoteIOTests
    {
        const int CustomMacro = 16582, Settings = 0x5620, LinkStatus = 0x562A;

        [Fact]
        public void RemoteIOPageShowsTheSettingsAppliesThemAndShowsTheLinkStatus()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                standIn.Device.SetText(CustomMacro, "Remote IO Master");
                // The settings are ten registers from Settings. Application index 2 is read from
                // the 3 in the first one.
                ushort[] settings = { 3, 0, 1, 0, 2, 0, 0, 2, 2, 1 };
                for (int i = 0; i < settings.Length; i++)
                    standIn.Device.SetRegister(Settings + i, settings[i]);
                using (MainForm form = Ui.Connect(standIn))
                {
                    MainUI mainUI = form.mainUI;
                    Assert.True(Ui.Get<Control>(mainUI, "pnlTabs").Controls["btnTab_REMOTE_IO"].Visible);

                    mainUI.SelectTab(MainUI.Tab.REMOTE_IO);
                    RemoteIO_Setup page = Ui.Get<RemoteIO_Setup>(mainUI, "remoteIO_Setup");
                    Assert.Equal(2, page.cmbApplication.SelectedIndex);
                    Assert.Equal(0, page.cmbConnectionType.SelectedIndex);
                    Assert.True(mainUI.remoteIO_TopNav.pnl_IOStatus.Visible);

                    // The application index is written one higher (index 3 gives 4), and
                    // connection type index 1 gives 1.
                    page.cmbApplication.SelectedIndex = 3;
                    page.cmbConnectionType.SelectedIndex = 1;
                    // The status text follows the connection type at once, before Apply.
                    Assert.StartsWith("Not connected", page.lblStatusDesc.Text);
                    Button apply = Ui.Get<Button>(mainUI, "btnApply");
                    Assert.True(apply.Enabled);
                    apply.PerformClick();
                    ushort[] written = { 4, 1, 1, 0, 2, 0, 0, 0, 1, 1 };
                    Assert.Equal(written, Enumerable.Range(Settings, 10).Select(a => standIn.Device.GetRegister(a)));
                    Assert.Equal(7, standIn.Device.GetRegister(8214));
                    Assert.Equal(3, page.cmbApplication.SelectedIndex);

                    standIn.Device.SetRegister(LinkStatus, 0x20);
                    // Each poll rereads LinkStatus and rewrites the status text.
                    Ui.Call(mainUI, "timerPoll_Tick", null, EventArgs.Empty);
                    Assert.Contains("CRC error", page.lblStatusDesc.Text);
                    standIn.Device.SetRegister(LinkStatus, 0x80);
                    Ui.Call(mainUI, "timerPoll_Tick", null, EventArgs.Empty);
                    Assert.Equal("Connected", page.lblStatusDesc.Text);
                }
            }
        }

        /// <summary>
        /// The Control Room unit (the program's link) and a Field unit with another serial number,
        /// each on its own serial line; "moving the cable" points the program's port at the other.
        /// </summary>
        sealed class TwoUnits : IDisposable
        {
            /// <summary>
            /// The Field unit is made first, and each port is taken right after its StandIn sets
            /// comPort. The Control unit is made last, so the program connects to it.
            /// </summary>
            public readonly StandIn Control, Field;
            public readonly string ControlPort, FieldPort;
            public readonly MainForm Form;

            public TwoUnits(string name)
            {
                Field = new StandIn("zen16", name + "-field");
                FieldPort = TcpRtuWrap.comPort;
                // The serial number differs from the Control unit's, so the wizard can tell the
                // units apart.
                Field.Device.SerialNumber = 160790;
                Control = new StandIn("zen16", name + "-control");
                ControlPort = TcpRtuWrap.comPort;
                Control.Device.SetText(CustomMacro, "Remote IO Master");
                Form = Ui.Connect(Control);
                Form.mainUI.SelectTab(MainUI.Tab.REMOTE_IO);
            }

            public RemoteIO_Setup Page { get { return Ui.Get<RemoteIO_Setup>(Form.mainUI, "remoteIO_Setup"); } }

            public Func<bool> MoveCable(string port)
            {
                // Only the port name changes. The wizard's own Connect clicks open the new line.
                return () => { TcpRtuWrap.comPort = port; return true; };
            }

            public void Dispose()
            {
                // The window is disposed before the units it may still be talking to.
                Form.Dispose();
                Control.Dispose();
                Field.Dispose();
            }
        }

        [Fact]
        public void WiredLinkWizardWritesTheControlRoomAndTheFieldUnitWithTheSerialNumberChecks()
        {
            using (TwoUnits units = new TwoUnits("ri-wired"))
            {
                units.Field.Device.SetRegister(8205, 1);
                units.Page.cmbConnectionType.SelectedIndex = 0;
                using (ScriptedUser user = new ScriptedUser(
                    Ui.On<ModbusSetup>(p =>
                    {
                        Ui.Get<ComboBox>(p, "cmbBaud").SelectedItem = "9600";
                        Ui.Get<ComboBox>(p, "cmbParity").SelectedItem = "Even";
                        Ui.Click(p, "pnlNext");
                    }),
                    Ui.On<ConnectFieldYesNo>(p => { p.radUpdateField_Yes.Checked = true; Ui.Click(p, "pnlNext"); }),
                    Ui.On<ConnectFieldPrompt>(p => Ui.Click(p, "pnlConnect")),
                    units.MoveCable(units.FieldPort),
                    Ui.On<ConnectFieldPrompt>(p => Ui.Click(p, "pnlConnect")),
                    () => { units.Field.Device.SetRegister(8205, 3); return true; },
                    Ui.On<ConnectFieldPrompt>(p => Ui.Click(p, "pnlConnect")),
                    Ui.On<ConnectFieldPrompt>(p => p.isControlZEN16, p => Ui.Click(p, "pnlConnect")),
                    units.MoveCable(units.ControlPort),
                    Ui.On<ConnectFieldPrompt>(p => Ui.Click(p, "pnlConnect"))))
                {
                    units.Page.ConfigureLink();
                    Assert.True(user.Done);
                    Assert.Equal(3, user.Messages.Count);
                    Assert.Contains("is the same as the Control Room", user.Messages[0]);
                    Assert.Contains("programming port", user.Messages[1]);
                    Assert.Contains("does not match the original Control Room", user.Messages[2]);
                }
                Assert.Equal(2 | 32, units.Control.Device.GetRegister(8207));
                Assert.Equal(2 | 32, units.Field.Device.GetRegister(8207));
                Assert.Equal(1, units.Field.Device.GetRegister(8211));
                // The wired link gives the field unit Port 2, and the LAN link gives Port 1.
                Assert.Equal("Remote IO Slave - Port 2", units.Field.Device.GetText(CustomMacro));
                // The wizard ends reconnected to the Control unit.
                Assert.True(TcpRtuWrap.isConnected);
            }
        }

        [Fact]
        public void LanLinkWizardWritesTheXPortSettingsOfBothUnits()
        {
            using (TwoUnits units = new TwoUnits("ri-lan"))
            {
                units.Page.cmbConnectionType.SelectedIndex = 1;
                using (ScriptedUser user = new ScriptedUser(
                    Ui.On<CloudLANSettings>(p =>
                    {
                        Assert.Equal("172.016.031.019", Ui.Get<MaskedTextBox>(p, "mskFieldIP").Text);
                        // "010.0" is incomplete, so the page comes back for the next step.
                        Ui.Get<MaskedTextBox>(p, "mskFieldIP").Text = "010.0";
                        Ui.Click(p, "pnlNext");
                    }),
                    Ui.On<CloudLANSettings>(p =>
                    {
                        Ui.Get<MaskedTextBox>(p, "mskIP").Text = "010.000.000.050";
                        Ui.Get<MaskedTextBox>(p, "mskFieldIP").Text = "010.000.000.051";
                        Ui.Click(p, "pnlNext");
                    }),
                    Ui.On<ConnectFieldYesNo>(p => { p.radUpdateField_Yes.Checked = true; Ui.Click(p, "pnlNext"); }),
                    units.MoveCable(units.FieldPort),
                    Ui.On<ConnectFieldPrompt>(p => Ui.Click(p, "pnlConnect")),
                    units.MoveCable(units.ControlPort),
                    Ui.On<ConnectFieldPrompt>(p => p.isControlZEN16, p => Ui.Click(p, "pnlConnect"))))
                {
                    units.Page.ConfigureLink();
                    Assert.True(user.Done);
                    Assert.Equal(new[] { "Please enter a complete IP address." }, user.Messages);
                }
                XPortDataClass control = Ui.ReadXPort(true);
                Assert.Equal("10.0.0.50", control.ipAdd);
                Assert.Equal("10.0.0.51", control.slaveIP);
                Assert.True(control.isMaster);
                // The Field unit's XPort can be read only over its own line.
                TcpRtuWrap.comPort = units.FieldPort;
                Assert.True(TcpRtuWrap.OpenConnections());
                XPortDataClass field = Ui.ReadXPort(false);
                Assert.Equal("10.0.0.51", field.ipAdd);
                Assert.Equal("192.168.1.1", field.defaultGateway);
                Assert.False(field.isMaster);
                Assert.Equal("Remote IO Slave - Port 1", units.Field.Device.GetText(CustomMacro));
                Assert.Equal(new ushort[] { 1, 6 }, new[] { units.Field.Device.GetRegister(8214), units.Field.Device.GetRegister(8206) });
            }
        }

        [Fact]
        public void CancelAndBackWriteNothingAndABadControlReconnectionDisconnects()
        {
            using (TwoUnits units = new TwoUnits("ri-cancel"))
            {
                units.Page.cmbConnectionType.SelectedIndex = 0;
                using (ScriptedUser user = new ScriptedUser(
                    Ui.On<ModbusSetup>(p => Ui.Click(p, "pnlNext")),
                    Ui.On<ConnectFieldYesNo>(p => Ui.Click(p, "pnlBack")),
                    Ui.On<ModbusSetup>(p => Ui.Click(p, "pnlCancel"))))
                {
                    units.Page.ConfigureLink();
                    Assert.True(user.Done);
                }
                Assert.Equal(6, units.Control.Device.GetRegister(8207));
                Assert.True(TcpRtuWrap.isConnected);

                using (ScriptedUser user = new ScriptedUser(
                    Ui.On<ModbusSetup>(p => Ui.Click(p, "pnlNext")),
                    Ui.On<ConnectFieldYesNo>(p => { p.radUpdateField_Yes.Checked = true; Ui.Click(p, "pnlNext"); }),
                    units.MoveCable(units.FieldPort),
                    Ui.On<ConnectFieldPrompt>(p => Ui.Click(p, "pnlCancel"))))
                {
                    units.Page.ConfigureLink();
                    Assert.True(user.Done);
                }
                Assert.Equal(MeterType.NULL, units.Form.mainUI.gMeterType);
                Assert.False(TcpRtuWrap.isConnected);
            }
        }

        [Fact]
        public void UndoRestoresAWirelessLanControlRoomUnitToModbusSlave()
        {
            using (TwoUnits units = new TwoUnits("ri-undo"))
            {
                // The configuration as read says wireless LAN, which is what Undo acts on.
                units.Form.mainUI.gConfigData_Init.configDataGen.remoteIOConnInd = (int)RemoteIO_Setup.LinkType.WIRELESS_LAN;
                Ui.Call(units.Form.mainUI, "PauseComms", null, EventArgs.Empty);
                units.Control.Device.SetRegister(8214, 7);
                new ConfigureLinkUC().UndoRemoteIOConfig(units.Form.mainUI);
                Assert.Equal(1, units.Control.Device.GetRegister(8214));
                Assert.Equal(1, units.Control.Device.GetRegister(8210));
                Assert.False(Ui.ReadXPort(false).isMaster);
            }
        }

        [Fact]
        public void PortSettingsByteAndXPortAnswersAreReadAsTheDeviceMeansThem()
        {
            ModbusSetup modbusSetup = new ModbusSetup();
            ConfigDataContainer config = new ConfigDataContainer();
            // The byte shows as 19200, 7 bits, Even and 20ms, and reading the combo boxes back
            // gives the same byte.
            config.configDataGen.port2sett = 64 | 32 | 8 | 3;
            modbusSetup.LoadUI(config);
            Assert.Equal(new object[] { "19200", "7", "Even", "20ms" },
                new[] { "cmbBaud", "cmbDataBits", "cmbParity", "cmbTxDelay" }.Select(c => Ui.Get<ComboBox>(modbusSetup, c).SelectedItem));
            byte portSett = 0;
            modbusSetup.GetSettFromUI(ref portSett);
            Assert.Equal(64 | 32 | 8 | 3, portSett);

            XPortDataClass data = new XPortDataClass();
            // Console octets are padded, as in (010) for 10. "(Y)" before the netmask line means a
            // netmask is set.
            Ui.Parse("IP", data, "IP Address : (010) (000) (000) (050)", "Gateway IP Address : (010) (000) (000) (001)",
                "Set Netmask (N for default) (Y) ? ", "Netmask : (255) (255) (000) (000)");
            Ui.Parse("Serial", data, "Attached Device (1=Slave 2=Master) (2) ? ");
            Ui.Parse("Routing", data, "  1): 001-001: 010.000.000.051");
            Assert.Equal(new[] { "10.0.0.50", "10.0.0.1", "255.255.0.0", "10.0.0.51" }, new[] { data.ipAdd, data.defaultGateway, data.subnetmask, data.slaveIP });
            Assert.Equal(IPState.STATIC, data.ipState);
            Assert.True(data.isMaster);
            // An all-zero IP address means DYNAMIC. "(1)" as the attached device means slave, and
            // "(2)" means master.
            Ui.Parse("IP", data, "IP Address : (000) (000) (000) (000)");
            Ui.Parse("Serial", data, "Attached Device (1=Slave 2=Master) (1) ? ");
            Assert.Equal(IPState.DYNAMIC, data.ipState);
            Assert.False(data.isMaster);
        }
    }

    /// <summary>
    /// What a user does in the program's window, done through its controls.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Under the test runner the base directory has no closing separator; the program's
        /// image paths need one.
        /// </summary>
        static Ui()
        {
            // A static constructor runs before the first use of Ui, so appDir is set before
            // Connect builds a window.
            Statix.appDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        }

        public static T Get<T>(object o, string field)
        {
            // Non-public fields of a base class are not found, only those declared on o's own type
            // and public inherited ones.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // A single null argument would arrive as a null array, so the callers here always pass
            // at least two.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// A click on one of the image panels (or labels) the pages use as buttons.
        /// </summary>
        public static void Click(Control page, string panel)
        {
            // Only MouseClick is raised, so a handler on Click alone would not run.
            Call(page.Controls.Find(panel, true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>
        /// Opens the program's window and connects to the stand-in the way the link bar does.
        /// </summary>
        public static MainForm Connect(StandIn standIn)
        {
            MainForm form = new MainForm(false);
            form.Show();
            MainUI mainUI = form.mainUI;
            bool tcp = TcpRtuWrap.conType == ConType.TCP;
            // Index 2 is the TCP entry and 0 the serial one. A serial link takes no port number.
            Get<ComboBox>(mainUI, "cmbConType").SelectedIndex = tcp ? 2 : 0;
            Get<TextBox>(mainUI, "txtAddress").Text = tcp ? TcpRtuWrap.ipAdd : TcpRtuWrap.comPort;
            Get<NumericUpDown>(mainUI, "numPort").Value = tcp ? TcpRtuWrap.TCPport : 0;
            Assert.True(mainUI.Connect());
            return form;
        }
        /// <summary>
        /// A step for ScriptedUser: once a T page is showing (and when holds), act on it.
        /// </summary>
        public static Func<bool> On<T>(Action<T> act) where T : Control
        {
            return On<T>(p => true, act);
        }

        public static Func<bool> On<T>(Func<T, bool> when, Action<T> act) where T : Control
        {
            return () =>
            {
                // This takes the first visible T across all open forms. Finding none, the step
                // returns false and runs again on the next tick.
                T page = Application.OpenForms.Cast<Form>().SelectMany(f => Descendants(f)).OfType<T>().FirstOrDefault(c => c.Visible);
                if (page == null || !when(page))
                    return false;
                act(page);
                return true;
            };
        }

        static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Reads a unit's XPort settings through its setup console, as the link wizard does.
        /// </summary>
        public static XPortDataClass ReadXPort(bool master)
        {
            XPortDataClass data = new XPortDataClass();
            // Bridging must be set before the console connect and removed after it, whatever the
            // read finds.
            Assert.True(XPortComms.SetXPortBridging() && XPortComms.Connect());
            XPortComms.ReadRTU(ref data, true);
            Assert.True(XPortComms.RemoveXPortBridging(master));
            return data;
        }

        /// <summary>
        /// Hands console lines to XPortComms' parser of one menu (IP, Serial, Routing).
        /// </summary>
        public static void Parse(string menu, XPortDataClass data, params string[] lines)
        {
            object[] args = { lines, data };
            // The parser for each menu is a private static method named after it, and it must
            // report success.
            Assert.True((bool)typeof(XPortComms).GetMethod("ProcessReadResponse_" + menu, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args));
        }
    }

    /// <summary>
    /// Acts while the program waits in a modal dialog: one timer closes message boxes (the
    /// program's own and Mono's MessageBox, keeping their text), the other runs the next step,
    /// which is done once it returns true. A step that opens a message box waits in it, and Mono
    /// fires no timer inside its own tick (busy keeps .NET from it too). After two minutes the
    /// modal dialogs are closed, so a stuck job fails instead of hanging.
    /// </summary>
    sealed class ScriptedUser : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Func<bool>> steps;
        /// <summary>
        /// Both timers tick on the UI thread through the message loop, so they fire inside a modal
        /// dialog's loop.
        /// </summary>
        private readonly Timer boxTimer = new Timer(), stepTimer = new Timer();
        private readonly DateTime deadline = DateTime.Now.AddMinutes(2);
        private bool busy;

        public ScriptedUser(params Func<bool>[] steps)
        {
            this.steps = new Queue<Func<bool>>(steps);
            boxTimer.Interval = stepTimer.Interval = 100;
            boxTimer.Tick += (s, e) =>
            {
                // ToList copies the forms first, because closing one changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f is MyMessageBoxInstance || f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(box is MyMessageBoxInstance ? Ui.Get<Label>(box, "lblMessage1").Text : Ui.Get<string>(box, "msgbox_text"));
                    box.Close();
                }
                if (DateTime.Now > deadline)
                    Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            };
            stepTimer.Tick += (s, e) =>
            {
                if (busy || this.steps.Count == 0)
                    return;
                busy = true;
                // A step that returns false stays at the head and is tried again on the next tick.
                if (this.steps.Peek()())
                    this.steps.Dequeue();
                busy = false;
            };
            boxTimer.Start();
            stepTimer.Start();
        }

        /// <summary>
        /// A test that asserts Done catches a page that never appeared.
        /// </summary>
        public bool Done { get { return steps.Count == 0; } }

        public void Dispose()
        {
            boxTimer.Dispose();
            stepTimer.Dispose();
        }
    }
}
