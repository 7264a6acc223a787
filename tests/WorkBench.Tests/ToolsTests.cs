/*
 * Exercises the Tools menu jobs against a GF40 StandIn device: reading and writing registers
 * through RegisterEdit and RegMod, making the configuration certificate, and saving and reapplying
 * configuration files. Each test gets its own temporary folder, which the constructor makes the
 * program's data folder and Dispose deletes. Dispose also restores the shared Statix folders, so
 * one test's redirection cannot leak into the next. Dialogs scripts the modal windows: a test
 * queues one step per expected form, then Run starts the action while a timer answers each form
 * from inside the modal loops. Field and Call reach private members by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>
    /// The Tools menu's jobs: the register editor, the configuration certificate and
    /// configuration files, against the GF40 stand-in.
    /// </summary>
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// A fresh name per instance; xUnit builds a new instance for every test, so tests never
        /// share files.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "wb-tools-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Statix holds these folders in static fields, so the values found at construction are
        /// kept to be put back in Dispose.
        /// </summary>
        private readonly string appDir = Statix.appDir;
        private readonly string appDataDir = Statix.appDataDir;

        public ToolsTests()
        {
            Directory.CreateDirectory(temp);
            // The runner's base directory has no closing separator; the program's has.
            Statix.appDir = appDir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Files the program writes, such as the certificate's config-cert folder, land in the
            // temporary folder.
            Statix.appDataDir = temp + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            // Restoring comes before deleting, so a failed delete still leaves Statix as found.
            // The certificate test repoints appDir and relies on this.
            Statix.appDir = appDir;
            Statix.appDataDir = appDataDir;
            Directory.Delete(temp, true);
        }

        [Fact]
        public void RegisterEditListsTheGF40RegistersAndWritesAndCommitsAValue()
        {
            using (StandIn standIn = new StandIn("gf40"))
            using (MainForm form = ConnectedMainForm())
            {
                // The poll timer must be off while RegMod is open and on again once the run ends.
                Timer poll = Field<Timer>(form.mainUI, "timerPoll");
                new Dialogs().On<RegisterEdit>(edit =>
                {
                    // The list that ships beside the program (the runner's start-up folder is not).
                    SetRegisterList(edit, Statix.appDir + "GF40_Registers.a51");
                    // Populate reads the list and the device into dgvPopMain. Each row holds
                    // number, value, name, description and type.
                    Field<Button>(edit, "btnPopulate").PerformClick();
                    DataGridView grid = Field<DataGridView>(edit, "dgvPopMain");
                    int row = RowOf(grid, "76");
                    Assert.Equal(new object[] { "76", "10", "FILTER", "Filter time", "8-bit Unsigned" }, grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                    Assert.Equal("400123", grid.Rows[RowOf(grid, "1027")].Cells[1].Value);
                    // CellClick on the value column opens RegMod for register 76, and the RegMod
                    // step runs inside this call. By the time it returns, the grid already shows
                    // 25.
                    Call(edit, "CellClick", 0, row, 1);
                    Assert.Equal("25", grid.Rows[row].Cells[1].Value);
                    // A second populate reads 25 back from the device, so the value was written,
                    // not only shown.
                    Field<Button>(edit, "btnPopulate").PerformClick();
                    Assert.Equal("25", grid.Rows[RowOf(grid, "76")].Cells[1].Value);
                    // A double click on the value column's header opens no editor.
                    Call(edit, "dgvPopMain_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, -1));
                    edit.Close();
                }).On<RegMod>(regMod =>
                {
                    Assert.False(poll.Enabled);
                    // RegMod opens with the grid's value. 300 is over the 8-bit unsigned limit of
                    // 255, so the first write brings up the message box step from inside this
                    // click, and then 25 passes.
                    Assert.Equal("10", Field<TextBox>(regMod, "txtValue").Text);
                    Field<TextBox>(regMod, "txtValue").Text = "300";
                    Field<Button>(regMod, "btnWriteFlash").PerformClick();
                    Field<TextBox>(regMod, "txtValue").Text = "25";
                    Field<Button>(regMod, "btnWriteFlash").PerformClick();
                }).On<MyMessageBoxInstance>(box => Answer(box, "\"300\" is not a valid 8-bit Unsigned value"))
                    .Run(form.mainUI.mnuRegisterEdit.PerformClick);
                Assert.True(poll.Enabled);
                // List number 76 is device address 75, since the list numbers are one above the
                // addresses read. Writing to flash also sets both save flags to 1.
                Assert.Equal(25, standIn.Device.GetRegister(75));
                Assert.Equal(1, standIn.Device.GetRegister(RegMap_GF40.saveFlashInput));
                Assert.Equal(1, standIn.Device.GetRegister(RegMap_GF40.saveFlashDispGen));
            }
        }

        /// <summary>
        /// A register list with every kind of line, and one register of each type written back.
        /// </summary>
        [Fact]
        public void RegisterListLinesAndValuesOfEachTypeGoToTheDeviceAsTheyShould()
        {
            // Only U8REG to F32REG make rows. Lines without a comma, semicolon or equals sign,
            // type 6, the not-used entry and the closing 0 entry are all left out.
            string list = Path.Combine(temp, "GF40_test.a51");
            File.WriteAllLines(list, new[]
            {
                "; comment", "d", "REGS:", "  db U8REG, 00h ; 2001 = an 8-bit unsigned", "db S8REG, 01h ; 2002 = an 8-bit signed",
                "db S16REG, 03h ; 2003 = a 16-bit signed", "db U32REG, 04h ; 2004 = a 32-bit unsigned", "db S32REG, 05h ; 2006 = a 32-bit signed",
                "db F32REG, 07h ; 2008 = a float", "db SKIP6, 06h ; 2010 = type 6", "db NOCOMMA 02h ; 2011 = x", "db NOSEMI, 02h 2012 = x",
                "db NOEQUALS, 02h ; 2013", "db UNUSED, 02h ; 2014 = not used", "db 0, 0 ; 0 = end"
            });
            // One value per grid row, in order, each written in its row's type.
            string[] values = { "200", "-5", "-2", "70000", "-70000", "1.5" };
            using (StandIn standIn = new StandIn("gf40"))
            {
                standIn.Connect();
                // Address 2001 is list number 2002, the signed 8-bit row, so 0xFFFE shows as -2:
                // only the low byte counts.
                standIn.Device.SetRegister(2001, 0xFFFE);  // register 2002
                using (RegisterEdit edit = new RegisterEdit(MeterType.GF40))
                {
                    edit.Show();
                    SetRegisterList(edit, list);
                    Field<Button>(edit, "btnPopulate").PerformClick();
                    DataGridView grid = Field<DataGridView>(edit, "dgvPopMain");
                    Assert.Equal(new[] { "2001", "2002", "2003", "2004", "2006", "2008" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    Assert.Equal("-2", grid.Rows[1].Cells[1].Value);
                    for (int row = 0; row < values.Length; row++)
                    {
                        string value = values[row];
                        int cell = row;
                        // value and cell are copied on each pass because the for variable is
                        // shared by every lambda; without the copies, the steps would see its last
                        // value.
                        new Dialogs().On<RegMod>(regMod =>
                        {
                            Field<TextBox>(regMod, "txtValue").Text = value;
                            // btnWrite writes without committing, so saveFlashInput is still 0 at
                            // the end.
                            Field<Button>(regMod, "btnWrite").PerformClick();
                        }).Run(() => Call(edit, "CellClick", 0, cell, 1));
                    }
                }
                ushort[] words = Enumerable.Range(2000, 9).Select(a => standIn.Device.GetRegister(a)).ToArray();
                // These are addresses 2000 to 2008. -5 as 8-bit is 0x00FB, with the high byte
                // cleared. 70000 is 0x00011170, stored low word first as 4464 then 1. -70000 is
                // 0xFFFEEE90, giving 61072 then 0xFFFE. 1.5 as a float is 0x3FC00000, giving 0
                // then 0x3FC0.
                Assert.Equal(new ushort[] { 200, 0x00FB, 0xFFFE, 4464, 1, 61072, 0xFFFE, 0, 0x3FC0 }, words);
                Assert.Equal(0, standIn.Device.GetRegister(RegMap_GF40.saveFlashInput));
            }
            // Populating is offered for the GF40 only here; a ZEN16 editor answers with a message
            // instead.
            using (RegisterEdit edit = new RegisterEdit(MeterType.ZEN16))
                new Dialogs().On<MyMessageBoxInstance>(box => Answer(box, "Meter is not supported"))
                    .Run(() => Call(edit, "btnPopulate_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void ConfigurationCertificateSavesTheSaleDetailsAndMakesThePdf()
        {
            using (StandIn standIn = new StandIn("gf40"))
            using (MainForm form = ConnectedMainForm())
            {
                new Dialogs().On<SaveConfigCert>(cert =>
                {
                    // The first create runs before any wiring is chosen and meets the message box
                    // step. Choosing 3-wire mA then gives its panel the Fixed3D border and clears
                    // the other panel's border.
                    Field<TextBox>(cert, "txtDistName").Text = "Dist & Co";
                    Field<TextBox>(cert, "txtCustName").Text = "Cust <1>";
                    Call(cert, "pnlCreatePDF_Click", null, EventArgs.Empty);
                    Call(cert, "pnl_mA_3wire_Click", null, EventArgs.Empty);
                    Assert.Equal(BorderStyle.Fixed3D, Field<Panel>(cert, "pnl_mA_3wire").BorderStyle);
                    Assert.Equal(BorderStyle.None, Field<Panel>(cert, "pnl_mABtn").BorderStyle);
                    Call(cert, "pnlCreatePDF_Click", null, EventArgs.Empty);
                }).On<MyMessageBoxInstance>(box => Answer(box, "Please select a wiring type"))
                    .Run(form.mainUI.mnuConfigCert.PerformClick);
                // The certificate goes to config-cert under the data folder, which the constructor
                // pointed at temp. It holds one non-empty pdf, one html with the entered names and
                // the 4-20 mA range, and the wiring image copied into wiring.
                string folder = Path.Combine(temp, "config-cert");
                Assert.True(new FileInfo(Directory.GetFiles(folder, "*.pdf").Single()).Length > 0);
                string html = File.ReadAllText(Directory.GetFiles(folder, "*.html").Single());
                Assert.Contains("<td>Dist & Co</td>", html);
                Assert.Contains("<td class=\"col3\">Cust <1></td>", html);
                Assert.Contains("<td>4-20 mA</td>", html);
                Assert.Contains("IN-uP4-HV-R2AI", html);
                Assert.True(File.Exists(Path.Combine(folder, "wiring", "input_mA_Trans3_0or4to20.png")));

                // The details come back from tbCertInfo; a converter that can't run closes the dialog.
                string app = Path.Combine(temp, "app");
                // The new app folder holds only the Img/Gen images. appDir stays redirected to it
                // until Dispose puts it back.
                Directory.CreateDirectory(Path.Combine(app, "config-cert"));
                Directory.CreateDirectory(Path.Combine(app, "Img", "Gen"));
                foreach (string file in Directory.GetFiles(Path.Combine(Statix.appDir, "Img", "Gen")))
                    File.Copy(file, Path.Combine(app, "Img", "Gen", Path.GetFileName(file)));
                Statix.appDir = app + Path.DirectorySeparatorChar;
                new Dialogs().On<SaveConfigCert>(cert =>
                {
                    // The names typed in the first run reappear, so they were stored between
                    // openings.
                    Assert.Equal("Cust <1>", Field<TextBox>(cert, "txtCustName").Text);
                    Assert.Equal("Dist & Co", Field<TextBox>(cert, "txtDistName").Text);
                    Call(cert, "pnl_mABtn_Click", null, EventArgs.Empty);
                    Call(cert, "pnlCreatePDF_Click", null, EventArgs.Empty);
                }).Run(form.mainUI.mnuConfigCert.PerformClick);
            }
        }

        [Fact]
        public void CertificateTextFollowsTheSensorAndTheWiringAndNamesShippedImages()
        {
            // bare has no modules set apart from the low voltage supply. The top wiring block is
            // hidden, and the no-op meter top and LV supply images are named.
            GF40_HardwareModules bare = new GF40_HardwareModules();
            bare.powSuppType = PowSuppType.LV;
            string[] wiring = Config_Cert.GetHTML_Wiring(new IMdataClass { sensorType = SensorType.PULSE, sensorRange = SensorRange.FlowRate }, WiringTypes.PNP, bare);
            Assert.Contains("<div id=\"wrng-top\" class=\"hidden\">", wiring);
            AssertImages(wiring, "input_FlowRate_PNP.png", "meter-top_no-op.png", "pwr_lv.png");

            GF40_HardwareModules full = new GF40_HardwareModules();
            // full has two relays and no supply set, giving the plain meter top and the HV supply
            // image.
            full.relays = 2;
            AssertImages(Config_Cert.GetHTML_Wiring(new IMdataClass { sensorType = SensorType.V, sensorRange = SensorRange.V_neg10to10_DC }, WiringTypes._4wire, full),
                "input_V_Trans4_neg10to10_DC.png", "meter-top.png", "pwr_hv.png");
            // With WiringTypes.NULL a POT input still names its image.
            AssertImages(Config_Cert.GetHTML_Wiring(new IMdataClass { sensorType = SensorType.POT, sensorRange = SensorRange.POT_MODE_3 }, WiringTypes.NULL, full),
                "input_Pot_0-1kohm.png");

            // With tempScaleIsCelcius false, the scale is written with the HTML entity for the
            // degree sign before F.
            string[] config = Config_Cert.GetHTML_MeterConfig(new IMdataClass { sensorType = SensorType.TC, sensorRange = SensorRange.K, tempScaleIsCelcius = false });
            Assert.Contains("<td>Thermocouple, K type</td>", config);
            Assert.Contains("<td>&deg;F</td>", config);
        }

        [Fact]
        public void ConfigurationFileSavesTheDeviceConfigurationAndApplyWritesItBack()
        {
            using (StandIn standIn = new StandIn("gf40"))
            using (MainForm form = ConnectedMainForm())
            {
                MainUI mainUI = form.mainUI;
                string file = Path.Combine(temp, "gf40.cfg");
                // The saved file is shifted text: its first and last bytes are the XML angle
                // brackets raised by one.
                Assert.True(mainUI.SaveConfigFile(file));
                byte[] bytes = File.ReadAllBytes(file);
                Assert.Equal((byte)('<' + 1), bytes[0]);
                Assert.Equal((byte)('>' + 1), bytes[bytes.Length - 1]);

                // Three settings are changed on the device after saving, so Apply must write each
                // back: 99 returns to the saved filter, dp to 2 and the output word to 10000.
                ushort filter = standIn.Device.GetRegister(RegMap_GF40.filterTime);
                standIn.Device.SetRegister(RegMap_GF40.filterTime, 99);
                standIn.Device.SetRegister(RegMap_GF40.dp, 0);
                standIn.Device.SetRegister(RegMap_GF40.output + 1, 5000);  // analogue output input full
                string err = "";
                // Opening loads the file into the window, and btnApply_Click then writes it to the
                // device.
                Assert.True(mainUI.OpenConfigFile(file, ref err));
                Call(mainUI, "btnApply_Click", null, EventArgs.Empty);
                Assert.Equal(filter, standIn.Device.GetRegister(RegMap_GF40.filterTime));
                Assert.Equal(2, standIn.Device.GetRegister(RegMap_GF40.dp));
                Assert.Equal(10000, standIn.Device.GetRegister(RegMap_GF40.output + 1));

                // Another meter's file, or no configuration file at all, is refused.
                ConfigDataContainer zen16 = new ConfigDataContainer();
                zen16.configDataGen.meterType = MeterType.ZEN16;
                // XMLWrite saves a container marked ZEN16 over the same file, and the meter type
                // check refuses it. A bare root element then fails reading. Both refusals leave
                // gConfigData_Alt the very object it was before.
                Assert.True(XMLWrite.WriteDataClass<ConfigDataContainer>(zen16, file));
                ConfigDataContainer pending = mainUI.gConfigData_Alt;
                Assert.False(mainUI.OpenConfigFile(file, ref err));
                Assert.Equal("The file holds the configuration of a ZEN16, not of a GF40", err);
                File.WriteAllText(file, "<ConfigDataContainer/>");
                Assert.False(mainUI.OpenConfigFile(file, ref err));
                Assert.StartsWith("Error reading the configuration", err);
                Assert.Same(pending, mainUI.gConfigData_Alt);
            }
        }

        /// <summary>
        /// The program's window, connected to the stand-in over TCP as a user connects it.
        /// </summary>
        private static MainForm ConnectedMainForm()
        {
            int port = TcpRtuWrap.TCPport;
            MainForm form = new MainForm(false);
            form.Show();
            // cmbConType's index equals the ConType value, so the TCP member picks the TCP entry.
            Field<ComboBox>(form.mainUI, "cmbConType").SelectedIndex = (int)ConType.TCP;
            Field<TextBox>(form.mainUI, "txtAddress").Text = "127.0.0.1";
            Field<NumericUpDown>(form.mainUI, "numPort").Value = port;
            Assert.True(form.mainUI.Connect());
            return form;
        }

        private static void AssertImages(string[] html, params string[] images)
        {
            foreach (string image in images)
            {
                // Each image must be referenced as config-cert/wiring/ plus its name closed by a
                // single quote, and the file must exist under the test output folder. A name in
                // the HTML without a shipped file therefore fails.
                Assert.Contains(html, line => line.Contains("config-cert/wiring/" + image + "'"));
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config-cert", "wiring", image)), image);
            }
        }

        private static void SetRegisterList(RegisterEdit edit, string path)
        {
            // regFilePath is private; setting it points populate at another list.
            typeof(RegisterEdit).GetField("regFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(edit, path);
        }

        private static void Answer(MyMessageBoxInstance box, string message)
        {
            // The text is checked before closing, so a wrong message fails the step, which Dialogs
            // turns into a failed run.
            Assert.Equal(message, Field<Label>(box, "lblMessage1").Text);
            box.Close();
        }

        private static int RowOf(DataGridView grid, string register)
        {
            // Single throws when no row, or more than one row, has that number in the first cell.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == register).Index;
        }

        private static T Field<T>(object owner, string name)
        {
            // Only fields declared on the runtime type are found. A wrong name makes GetField
            // return null and this line throw NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            // Exceptions thrown by the called method reach the caller wrapped in
            // TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Answers the dialogs the program opens while an action runs: each step runs, in order,
        /// on the next shown form of its type, from inside the modal loops. A failed step, a
        /// dialog that does not come, or a run still going 30 s after its last step closes every
        /// dialog and fails the run.
        /// </summary>
        private sealed class Dialogs
        {
            /// <summary>
            /// Steps in the order they were added; each pairs the form type to wait for with the
            /// action to run on it.
            /// </summary>
            private readonly Queue<KeyValuePair<Type, Action<Form>>> steps = new Queue<KeyValuePair<Type, Action<Form>>>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread through the message loop, so it keeps
            /// ticking while the program sits in a modal dialog.
            /// </summary>
            private readonly Timer timer = new Timer();
            /// <summary>
            /// Set 30 s ahead at Run and again each time a step is started.
            /// </summary>
            private DateTime deadline;
            /// <summary>
            /// Holds the first failure only; Run rethrows it.
            /// </summary>
            private Exception error;

            public Dialogs On<T>(Action<T> step) where T : Form
            {
                steps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), form => step((T)form)));
                return this;
            }

            private void Tick(object sender, EventArgs e)
            {
                // Takes the newest visible open form of the awaited type, so a second window of
                // that type opened from inside a step is the one answered.
                Form form = steps.Count == 0 ? null : Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType() == steps.Peek().Key && f.Visible);
                if (form == null)
                {
                    // With steps left, no form in time means the dialog never came; with none
                    // left, it means the action never returned.
                    if (DateTime.Now > deadline)
                        Fail(new TimeoutException(steps.Count == 0 ? "The run did not end" : "No " + steps.Peek().Key.Name + " was shown"));
                    return;
                }
                // The step is dequeued before it runs, so the next tick already looks for the
                // following form.
                Action<Form> step = steps.Dequeue().Value;
                deadline = DateTime.Now.AddSeconds(30);
                // Run from the message queue, so this timer ticks again inside the step's dialogs.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        step(form);
                    }
                    catch (Exception ex)
                    {
                        Fail(ex);
                    }
                });
            }

            private void Fail(Exception ex)
            {
                if (error == null)
                    error = ex;
                // Clearing the queue stops further steps. Closing every modal form lets each
                // ShowDialog return, so the action unwinds back to Run.
                steps.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    form.Close();
            }

            public void Run(Action action)
            {
                deadline = DateTime.Now.AddSeconds(30);
                // The timer checks for the next form every 50 ms.
                timer.Interval = 50;
                timer.Tick += Tick;
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    // Disposing stops the timer so it cannot tick into later tests. The stored
                    // error is checked only after the action has ended.
                    timer.Dispose();
                }
                if (error != null)
                    throw new Exception("A dialog step failed", error);
                // Every queued step must have run: an action that ends while a dialog is still
                // awaited fails here.
                Assert.Empty(steps);
            }
        }
    }
}
