/*
 * Drives the channels page of the main window end to end against a StandIn device. Each UI test
 * opens MainForm through Open and picks a channel by clicking its side-bar label. It then edits
 * controls on ChannelsUC or its ScalingOffsetUC editor, presses Apply, and checks both the device
 * registers and what the page shows after its re-read. Controls are found by name, and protected
 * handlers are raised through reflection, since labels and panels have no PerformClick. Modal
 * dialogs are answered by WithDialogs, which watches the open forms from a WinForms timer while
 * the action blocks. The last two tests skip the window and call Config_ReadWrites or
 * ScalingOffsetUC directly.
 */
using System;
using System.Collections.Generic;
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
    public class ChannelsTests
    {
        #region Helpers

        /// <summary>
        /// The main window connected to the stand-in with the configuration read, as Connect
        /// leaves it (the link settings are the stand-in's).
        /// </summary>
        internal static MainUI Open(StandIn standIn, out MainForm form)
        {
            // The runner's base directory has no closing separator; the program's has one.
            if (!Statix.appDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                Statix.appDir += System.IO.Path.DirectorySeparatorChar;
            // The link is opened before MainForm is created and before the configuration is read,
            // so both run against the StandIn device.
            standIn.Connect();
            form = new MainForm(false);
            // Shown so that the controls get handles and report real Visible values, which many
            // assertions depend on; a control in a hidden window always reports Visible as false.
            form.Show();
            MainUI mainUI = form.mainUI;
            mainUI.gMeterType = Statix.meterType;
            string err = "";
            // The error text from the read becomes the assertion message, so a failed read says
            // why.
            Assert.True(mainUI.ReadDeviceConfiguration(ref err), err);
            // Called after the read, in the same order as a connect; the tab buttons and pages
            // that the tests look up by name are only checked after it.
            mainUI.SetupTabs();
            return mainUI;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree and returns the first match; a missing name throws
            // IndexOutOfRangeException and a control of the wrong type throws
            // InvalidCastException, either of which fails the test.
            return (T)parent.Controls.Find(name, true)[0];
        }

        internal static void Click(Control control)
        {
            // Label and Panel have no PerformClick, so the protected OnClick is invoked to raise
            // Click to its handlers; unlike the ModemTests helper, no MouseClick is raised.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        internal static void Apply(MainUI mainUI)
        {
            Button apply = Find<Button>(mainUI, "btnApply");
            // PerformClick does nothing on a disabled button, so this check keeps an Apply that
            // never ran from passing silently.
            Assert.True(apply.Enabled);
            apply.PerformClick();
        }

        /// <summary>
        /// Runs action and hands the modal forms it opens, in the order they open, to steps.
        /// </summary>
        internal static void WithDialogs(Action action, params Action<Form>[] steps)
        {
            // Counts the steps handed out; it is compared with steps.Length at the end to prove
            // that every expected dialog appeared.
            int next = 0;
            // Each dialog is handed to a step once, even though it stays the top modal form for
            // several ticks until the step closes it.
            HashSet<Form> handled = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread, and it keeps ticking while action is
            // blocked in ShowDialog, because the modal loop pumps messages.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // OpenForms lists forms in the order they opened, so the last modal one is the
                // newest dialog. ReadWriteStatus is skipped so that the progress window shown
                // during reads and writes is never taken for a dialog to answer.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !(f is ReadWriteStatus));
                // Once the steps run out, any later dialog is left open.
                if (top == null || handled.Contains(top) || next >= steps.Length)
                    return;
                handled.Add(top);
                // Posted, not run in the tick: Mono does not tick a timer again while its Tick
                // runs, and a step may open the next dialog.
                Action<Form> step = steps[next++];
                top.BeginInvoke(new Action(() => step(top)));
            };
            timer.Start();
            try
            {
                // This call returns only after every dialog it opened has closed, so each step
                // must set a DialogResult or close its form.
                action();
            }
            finally
            {
                // Stopped in finally so that a failing action does not leave the timer answering
                // dialogs in later tests.
                timer.Stop();
            }
            // Fails when action finished with fewer dialogs than steps, for example when a
            // validation message that should have appeared never did.
            Assert.Equal(steps.Length, next);
        }

        /// <summary>
        /// A step that notes a message box's text and closes it with answer.
        /// </summary>
        internal static Action<Form> Answer(DialogResult answer, List<string> texts)
        {
            // The text is read before the answer is set, because setting DialogResult on a modal
            // form closes it.
            return form =>
            {
                // Labels are gathered from the whole tree in order and joined with spaces, so
                // tests can match a phrase with Assert.Contains without knowing the dialog's
                // layout.
                texts.Add(string.Join(" ", AllControls(form).OfType<Label>().Select(l => l.Text)));
                form.DialogResult = answer;
            };
        }

        /// <summary>
        /// Depth-first: each control is yielded before its children, recursing through panels and
        /// other containers.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                    yield return child;
            }
        }

        #endregion

        [Fact]
        public void Zen16ChannelChosenOnTheSideBarIsEditedAndApplied()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    // Channel 2 starts with the StandIn's name, which the page must show once that
                    // label is clicked.
                    Assert.Equal("Tank temp", Find<Label>(mainUI, "lblChName2").Text);
                    // Clicking the side-bar name opens the channels page on that channel, as
                    // selChNum then shows.
                    Click(Find<Label>(mainUI, "lblChName2"));
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    Assert.Equal(2, page.selChNum);
                    Assert.Equal("Tank temp", Find<TextBox>(page, "txtChanName").Text);
                    Assert.Equal(1, Find<ComboBox>(page, "cmbTemp").SelectedIndex);

                    Find<TextBox>(page, "txtChanName").Text = "Boiler";
                    Find<ComboBox>(page, "cmbTemp").SelectedIndex = 0;
                    // The live values poll, and are paused while Apply writes and reads again.
                    Timer poll = (Timer)typeof(MainUI).GetField("timerPoll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainUI);
                    // Started here so that Apply has a running poll to pause and resume.
                    poll.Start();
                    bool pollRanDuringReread = false;
                    // Checks every 10 ms while Apply blocks. The flag turns true if the poll timer
                    // is ever enabled while a ReadWriteStatus window is open, that is, during the
                    // write or the re-read.
                    Timer watch = new Timer { Interval = 10 };
                    watch.Tick += (s, e) => pollRanDuringReread |= poll.Enabled && Application.OpenForms.OfType<ReadWriteStatus>().Any();
                    watch.Start();
                    Apply(mainUI);
                    watch.Stop();
                    Assert.False(pollRanDuringReread);
                    Assert.True(poll.Enabled);

                    // The new name reaches the device text, and the first temperature choice,
                    // index 0, reaches module 2's register. The page and the side bar then show
                    // the values that were read back.
                    Assert.Equal("Boiler", standIn.Device.GetText(0x400A));
                    Assert.Equal(0, standIn.Device.GetModuleRegister(2, 3148));
                    Assert.Equal("Boiler", Find<TextBox>(page, "txtChanName").Text);
                    Assert.Equal(0, Find<ComboBox>(page, "cmbTemp").SelectedIndex);
                    Assert.Equal("Boiler", Find<Label>(mainUI, "lblChName2").Text);

                    // A 0-10 V input made a flow rate keeps its checkbox, so it can be undone.
                    Click(Find<Label>(mainUI, "lblChName3"));
                    CheckBox flowRate = Find<CheckBox>(page, "chkFlowRateInput");
                    flowRate.Checked = true;
                    Apply(mainUI);
                    Assert.True(flowRate.Visible && flowRate.Checked);
                }
            }
        }

        [Fact]
        public void Gf40InputIsTheChannelsPageAndApplyWritesBrightnessAndOutputScaling()
        {
            using (StandIn standIn = new StandIn("gf40"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    // On a GF40 the channels tab has its own button and is opened directly rather
                    // than through a side-bar label.
                    Assert.True(Find<Button>(mainUI, "btnTab_CHANNELS").Visible);
                    Find<Button>(mainUI, "btnTab_CHANNELS").PerformClick();
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    Assert.True(Find<Panel>(page, "pnlOutput").Visible);

                    Find<TrackBar>(page, "tbarBrightness").Value = 3;
                    // Typed as 50 and written below as 5000 counts, a factor of 100.
                    Find<NumericUpDown>(page, "numInFull_AO").Value = 50;
                    Apply(mainUI);

                    // Brightness 3 is written unscaled; the edited full-scale input gives 5000,
                    // and the other output-scaling register holds 20000.
                    Assert.Equal(3, standIn.Device.GetRegister(1043));
                    Assert.Equal(5000, standIn.Device.GetRegister(1065));
                    Assert.Equal(20000, standIn.Device.GetRegister(1067));
                    // Factory scaling gives the mA input 3 places, so the 5000 counts read back show as 5.000.
                    Assert.Equal(3, standIn.Device.GetRegister(1042) & 0x7F);
                    Assert.Equal(5m, Find<NumericUpDown>(page, "numInFull_AO").Value);
                }
            }
        }

        [Fact]
        public void ScalingEditorResultIsAppliedAndEqualInputsAreRefused()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    // The editor opens below with 4 and 20 as its input span, the factory span of
                    // this channel's range.
                    Click(Find<Label>(mainUI, "lblChName1"));
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    // Index 1 picks custom span scaling, which is written as CUSTOM_SPAN after
                    // Apply; it lets the edit panel open the ScalingOffsetUC editor.
                    Find<ComboBox>(page, "cmbScalingOffsetMode").SelectedIndex = 1;
                    Click(Find<Panel>(page, "pnlEditScaling"));
                    ScalingOffsetUC editor = Find<ScalingOffsetUC>(page, "ScalingOffsetUC");
                    Assert.True(editor.Visible);
                    Assert.Equal(4m, Find<NumericUpDown>(editor, "numZeroIn").Value);
                    Assert.Equal(20m, Find<NumericUpDown>(editor, "numSpanIn").Value);

                    Find<NumericUpDown>(editor, "numZeroOut").Value = 0;
                    Find<NumericUpDown>(editor, "numSpanOut").Value = 100;
                    // The span input is set equal to the zero input, 4, so Done must be refused.
                    Find<NumericUpDown>(editor, "numSpanIn").Value = 4;
                    List<string> texts = new List<string>();
                    // Done opens one message box; Answer records its text and presses OK.
                    WithDialogs(() => Find<Button>(editor, "btnDone").PerformClick(), Answer(DialogResult.OK, texts));
                    Assert.Contains("must differ", texts[0]);
                    // The editor's panel stays open after the refusal so that the values can be
                    // corrected.
                    Assert.True(Find<Panel>(page, "pnlScalingOffset_Content").Visible);

                    Find<NumericUpDown>(editor, "numSpanIn").Value = 20;
                    // No dialog is expected here, so there is no WithDialogs wrapper; a modal box
                    // would block this call.
                    Find<Button>(editor, "btnDone").PerformClick();
                    Assert.False(Find<Panel>(page, "pnlScalingOffset_Content").Visible);
                    Apply(mainUI);

                    Assert.Equal((ushort)ScaleOffsetType.CUSTOM_SPAN, standIn.Device.GetModuleRegister(1, 3099));
                    // Eight words start at 3100: zero in, zero out, span in and span out. Each is
                    // a 32-bit count at 3 places with the low word first. So 4.000 gives 4000, and
                    // 100.000 gives 100000, split into 34464 and 1.
                    Assert.Equal(new ushort[] { 4000, 0, 0, 0, 20000, 0, 100000 & 0xFFFF, 100000 >> 16 }, Enumerable.Range(3100, 8).Select(a => standIn.Device.GetModuleRegister(1, a)));
                    // Scalar = (100 - 0) / (20 - 4) = 6.25 and offset = -(4000 x 6.25) = -25000
                    // counts. A 4.000 input reads 0 and 20000 x 6.25 - 25000 = 100000; both values
                    // are stored as floats in two words.
                    Assert.Equal(6.25f, MyConvert.TwoU16s_to_Float(new[] { standIn.Device.GetModuleRegister(1, 2000), standIn.Device.GetModuleRegister(1, 2001) }));
                    Assert.Equal(-25000f, MyConvert.TwoU16s_to_Float(new[] { standIn.Device.GetModuleRegister(1, 2002), standIn.Device.GetModuleRegister(1, 2003) }));
                    Assert.Equal("6.25", Find<Label>(page, "lblScaling_IM").Text);
                }
            }
        }

        [Fact]
        public void LinearisationTableEditedInItsDialogIsWrittenWithCommsPausedMeanwhile()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    // The private poll timer is started so that the test can see whether opening
                    // the table dialog pauses it.
                    Timer poll = (Timer)typeof(MainUI).GetField("timerPoll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainUI);
                    poll.Start();
                    Click(Find<Label>(mainUI, "lblChName1"));
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    Panel linEnabled = Find<Panel>(page, "pnlLinEnabled");
                    // A left mouse-down on this panel turns the table on; the 0x80 bit asserted at
                    // the end is expected from it.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(linEnabled, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

                    // Starts true so that the assertion fails if the step never runs.
                    bool pollRanDuringDialog = true;
                    List<string> texts = new List<string>();
                    WithDialogs(() => Click(Find<Panel>(page, "pnlEditLin")),
                        lin =>
                        {
                            // Read while the table dialog is open: the poll must be stopped during
                            // it.
                            pollRanDuringDialog = poll.Enabled;
                            DataGridView grid = Find<DataGridView>(lin, "dgvLinTable");
                            // 40000 is outside the signed 16-bit range, so the first Apply in the
                            // dialog is refused with a message box, which the second step answers.
                            grid.Rows[0].Cells[1].Value = "40000";
                            grid.Rows[0].Cells[2].Value = "0";
                            grid.Rows[1].Cells[1].Value = "20000";
                            grid.Rows[1].Cells[2].Value = "10000";
                            // The remaining rows up to 32 are cleared, so only two points are
                            // defined.
                            for (int i = 2; i < 32; i++)
                                grid.Rows[i].Cells[1].Value = grid.Rows[i].Cells[2].Value = "";
                            Find<Button>(lin, "btnApply").PerformClick();
                            // Still visible because the out-of-range value was refused. The
                            // message box was reached by the next step because this step runs as a
                            // posted call rather than inside the timer's tick.
                            Assert.True(lin.Visible);
                            grid.Rows[0].Cells[1].Value = "0";
                            // With 0 in place of 40000 the table is accepted and the dialog
                            // closes, which returns control to WithDialogs.
                            Find<Button>(lin, "btnApply").PerformClick();
                        },
                        Answer(DialogResult.OK, texts));
                    Assert.False(pollRanDuringDialog);
                    Assert.True(poll.Enabled);
                    Assert.Contains("between -32768 and 32767", texts[0]);
                    Apply(mainUI);

                    // Inputs start at 3327 and outputs 32 words later at 3359. The third entry of
                    // each repeats the last defined point, 20000 and 10000.
                    Assert.Equal(new ushort[] { 0, 20000, 20000 }, Enumerable.Range(3327, 3).Select(a => standIn.Device.GetModuleRegister(1, a)));
                    Assert.Equal(new ushort[] { 0, 10000, 10000 }, Enumerable.Range(3359, 3).Select(a => standIn.Device.GetModuleRegister(1, a)));
                    // Only the 0x80 bit of the module register is checked, leaving its other bits
                    // free.
                    Assert.Equal(0x80, standIn.Device.GetModuleRegister(1, 3144) & 0x80);
                }
            }
        }

        [Fact]
        public void CounterResetConfirmedOnThePageSetsTheDeviceValueShownOnTheSideBar()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                // Module 3's registers are set before Open so that the configuration read sees a
                // fast-count input, for which channel 3's page shows the reset controls.
                standIn.Device.SetModuleRegister(3, 3144, 0x0004);
                standIn.Device.SetModuleRegister(3, 3145, (ushort)SensorRange.CountFast);
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Click(Find<Label>(mainUI, "lblChName3"));
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    Assert.True(Find<Panel>(page, "pnlResetVal_IM").Visible);
                    // 42 with 3 places appears as 42.000 in the confirmation text.
                    page.numResetValIMs.Value = 42;
                    List<string> texts = new List<string>();
                    // Yes confirms, but the reset is only queued, as resetPending_IM shows;
                    // nothing is written yet.
                    WithDialogs(() => Find<Button>(page, "btnResetVal_IM").PerformClick(), Answer(DialogResult.Yes, texts));
                    Assert.Contains("42.000", texts[0]);
                    Assert.True(mainUI.resetPending_IM);

                    // One poll writes the queued value, 42 x 1000 = 42000 counts, clears the flag
                    // and reads the values back for the side bar and the page.
                    mainUI.PollChannels();
                    Assert.False(mainUI.resetPending_IM);
                    Assert.Equal(42000, standIn.Device.GetRegister(648));
                    Assert.Equal("42.000", Find<Label>(mainUI, "lblChVal3").Text);
                    Assert.Equal("42.000", page.lblCurrentValue.Text);
                    // Channel 1 still shows its StandIn value, so the other channels' polled
                    // values are unaffected.
                    Assert.Equal("1.234", Find<Label>(mainUI, "lblChVal1").Text);
                }
            }
        }

        /// <summary>
        /// Two modules at a time, so every edited module must reach the device.
        /// </summary>
        [Fact]
        public void EverySensorRangeWrittenReadsBackAsTheSameWithItsTable()
        {
            // ranges and types are parallel arrays of 28 entries each, an even count, so index i +
            // 1 stays in bounds for every pair.
            SensorRange[] ranges = {
                SensorRange.J, SensorRange.K, SensorRange.R, SensorRange.S, SensorRange.T, SensorRange.B, SensorRange.N, SensorRange.E,
                SensorRange.mA_0to20, SensorRange.mA_4to20_flowRate, SensorRange.V_0to10, SensorRange.V_0to18, SensorRange.mV_0to200, SensorRange.V_0to1,
                SensorRange.CountFast, SensorRange.CountDebounced, SensorRange.FreqGen, SensorRange.FlowCount, SensorRange.FlowRate, SensorRange.RPM,
                SensorRange.POT_0to1, SensorRange.POT_0to18, SensorRange.Current_420_150, SensorRange.Current_010_200, SensorRange.Atten_1dp, SensorRange.Atten_2dp,
                SensorRange.PT100_1dp, SensorRange.PT1000_2dp };
            SensorType[] types = {
                SensorType.TC, SensorType.TC, SensorType.TC, SensorType.TC, SensorType.TC, SensorType.TC, SensorType.TC, SensorType.TC,
                SensorType.mA, SensorType.mA, SensorType.V, SensorType.V, SensorType.V, SensorType.V,
                SensorType.PULSE, SensorType.PULSE, SensorType.PULSE, SensorType.PULSE, SensorType.PULSE, SensorType.PULSE,
                SensorType.POT, SensorType.POT, SensorType.Current, SensorType.Current, SensorType.Atten, SensorType.Atten,
                SensorType.RTD, SensorType.RTD };
            using (StandIn standIn = new StandIn("zen16"))
            {
                standIn.Connect();
                // The device's configuration is read once, and each altered copy starts from it.
                ConfigDataContainer init = new ConfigDataContainer();
                string err = "";
                Assert.True(ReadWriteStatus.ReadConfiguration(MeterType.ZEN16, ref init, ref err));
                for (int i = 0; i < ranges.Length; i += 2)
                {
                    // Module m gets entry i + m: module 1 takes the even entry and module 2 the
                    // odd one.
                    ConfigDataContainer alt = new ConfigDataContainer(init);
                    for (int m = 0; m < 2; m++)
                    {
                        // Copied from the module's initial data so that only the type and range
                        // differ.
                        IMdataClass im = new IMdataClass(init.listIMdata[m]);
                        im.sensorType = types[i + m];
                        im.sensorRange = ranges[i + m];
                        alt.listIMdata.Add(im);
                    }
                    // Both modules go out in one call, so a writer that stops after the first
                    // altered module fails the second read-back.
                    Assert.True(Config_ReadWrites.WriteAlteredIOModules(ref init, ref alt));
                    for (int m = 0; m < 2; m++)
                    {
                        // Modules are numbered from 1, while listIMdata is indexed from 0.
                        IMdataClass read = new IMdataClass(m + 1);
                        Assert.True(Config_ReadWrites.ReadIOModule(ref read, MeterType.ZEN16));
                        Assert.Equal(ranges[i + m], read.sensorRange);
                        Assert.Equal(types[i + m], read.sensorType);
                    }
                }
                // Input modules take the 0.1 degree RTD table for 1 dp and the 0.01 degree one for 2 dp.
                Assert.Equal(Config_ReadWrites.RTDlowRes[1], (short)standIn.Device.GetModuleRegister(1, 3328));
                // The last pair wrote PT100_1dp to module 1 and PT1000_2dp to module 2, which is
                // why each table is checked on that module; entry 1 of each table lands at 3328.
                Assert.Equal(Config_ReadWrites.RTDhighRes[1], (short)standIn.Device.GetModuleRegister(2, 3328));
            }
        }

        [Fact]
        public void NonIsolatedRtdKeepsItsResolutionWhenTheChannelIsSavedAgain()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                // Module 3 starts with the PT100_2dp range and a 3144 value that the save must
                // keep unchanged.
                standIn.Device.SetModuleRegister(3, 3144, 0x0011);
                standIn.Device.SetModuleRegister(3, 3145, (ushort)SensorRange.PT100_2dp);
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Click(Find<Label>(mainUI, "lblChName3"));
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    Assert.Equal("Pt100 - 0.01 resolution", Find<ComboBox>(page, "cmbInputRange").Text);
                    // Only the name and the trim change; the range must survive the save.
                    Find<TextBox>(page, "txtChanName").Text = "Oven";
                    // The device's 3 places give way to the range's 2; the trim is kept as typed.
                    Find<NumericUpDown>(page, "numOffsetTrim").Value = 0.25m;
                    Apply(mainUI);

                    Assert.Equal((ushort)SensorRange.PT100_2dp, standIn.Device.GetModuleRegister(3, 3145));
                    Assert.Equal(0x11, standIn.Device.GetModuleRegister(3, 3144));
                    // 0.25 at 2 places is written as 25.
                    Assert.Equal(25, standIn.Device.GetModuleRegister(3, 3098));
                    // The trim reads back unchanged after Apply's re-read.
                    Assert.Equal(0.25m, Find<NumericUpDown>(page, "numOffsetTrim").Value);
                }
            }
        }

        [Fact]
        public void ChangingDecimalPlacesRescalesTheCustomScaling()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Click(Find<Label>(mainUI, "lblChName1"));
                    ChannelsUC page = Find<ChannelsUC>(mainUI, "ChannelsUC");
                    // Custom span is chosen, then index 4 for 4 decimal places, which shows in the
                    // low three bits of the register after Apply.
                    Find<ComboBox>(page, "cmbScalingOffsetMode").SelectedIndex = 1;
                    Find<ComboBox>(page, "cmbDP_IM").SelectedIndex = 4;
                    Apply(mainUI);

                    Assert.Equal(4, standIn.Device.GetRegister(8320) & 0x07);
                    Assert.Equal((ushort)ScaleOffsetType.CUSTOM_SPAN, standIn.Device.GetModuleRegister(1, 3099));
                    // The factory span 4.000-20.000 mA, shown 1:1 at 3 places, keeps its look at 4.
                    Assert.Equal(new ushort[] { 4000, 0, 40000, 0, 20000, 0, 200000 & 0xFFFF, 200000 >> 16 }, Enumerable.Range(3100, 8).Select(a => standIn.Device.GetModuleRegister(1, a)));
                    // Zero out 4.0000 and span out 20.0000 at 4 places give 40000 and 200000
                    // (words 3392 and 3) against 4000 and 20000 in. That is a scalar of (200000 -
                    // 40000) / (20000 - 4000) = 10.
                    Assert.Equal(10f, MyConvert.TwoU16s_to_Float(new[] { standIn.Device.GetModuleRegister(1, 2000), standIn.Device.GetModuleRegister(1, 2001) }));
                }
            }
        }

        [Fact]
        public void ScalingEditorTurnsPulsesAndFlowIntoScalars()
        {
            // No window is needed: the editor is built alone and fed an IMdataClass directly.
            ScalingOffsetUC editor = new ScalingOffsetUC();
            IMdataClass im = new IMdataClass(1);
            im.sensorType = SensorType.PULSE;
            im.sensorRange = SensorRange.RPM;
            // CUSTOM_INIT makes LoadUI work out a scaling from the pulse settings; a FACTORY type
            // is refused further down.
            im.scaleOffsetType = ScaleOffsetType.CUSTOM_INIT;
            im.decimalPlaces = 1;
            im.flowCountRate_Kfactor_RPM = 4;
            float scalar = 0;
            // offset starts non-zero to prove that GetScaleOffset sets it to 0.
            int offset = 5;
            Assert.True(editor.LoadUI(MeterType.ZEN16, im));
            Assert.True(editor.GetScaleOffset(ref scalar, ref offset));
            // 0.1 Hz counts x 60 / 4 pulses per revolution, shown with 1 place.
            Assert.Equal(ScaleOffsetType.CUSTOM_RPM, editor.gScaleOffsetType);
            Assert.Equal(15f, scalar);
            Assert.Equal(0, offset);

            im.sensorRange = SensorRange.FlowRate;
            im.decimalPlaces = 2;
            im.flowCountRate_Kfactor_RPM = 2;
            im.flowRate_outputUnits = 4;
            Assert.True(editor.LoadUI(MeterType.ZEN16, im));
            Assert.True(editor.GetScaleOffset(ref scalar, ref offset));
            // L/minute: 0.1 Hz counts / 10 / 2 pulses per litre x 60, shown with 2 places.
            Assert.Equal(300f, scalar);
            // The editor keeps the output units and k-factor it was loaded with.
            Assert.Equal(4, editor.flowRate_outputUnits);
            Assert.Equal(2f, editor.kFactorRPM);

            // FlowCount keeps the k-factor 2 and the 2 places from above; the expected scalar is
            // 50.
            im.sensorRange = SensorRange.FlowCount;
            Assert.True(editor.LoadUI(MeterType.ZEN16, im));
            Assert.True(editor.GetScaleOffset(ref scalar, ref offset));
            Assert.Equal(50f, scalar);

            im.scaleOffsetType = ScaleOffsetType.FACTORY;
            // LoadUI returns false for factory scaling, since there is nothing to edit.
            Assert.False(editor.LoadUI(MeterType.ZEN16, im));

            int zeroIn = 0, spanIn = 0, zeroOut = 0, spanOut = 0;
            // For GF40 the output defaults equal the input ones, a 1:1 default span.
            ScalingOffsetUC.GetDefaultValues_Span(MeterType.GF40, SensorType.V, SensorRange.V_0to1, ref zeroIn, ref spanIn, ref zeroOut, ref spanOut);
            Assert.Equal(new[] { -200, 1000, -200, 1000 }, new[] { zeroIn, spanIn, zeroOut, spanOut });
            ScalingOffsetUC.GetDefaultValues_Span(MeterType.ZEN16, SensorType.V, SensorRange.V_0to1, ref zeroIn, ref spanIn, ref zeroOut, ref spanOut);
            // The ZEN16 defaults for the same range are ten times the GF40 ones; its outputs are
            // not checked.
            Assert.Equal(new[] { -2000, 10000 }, new[] { zeroIn, spanIn });
        }
    }
}
