/*
 * Drives the Plugins page against a ZEN16 StandIn device. It checks what each pack choice writes
 * to the device, and how the overview names and tab buttons follow. Switch is the shared path: it
 * selects the Plugins tab, clicks a pack's label on the ManagePlugins control and presses Apply.
 * The tests then read device texts and registers at the BaseMacro and CustomMacro addresses and
 * the tab buttons through TabShown. The last test skips the device UI and feeds pack-file lines
 * straight to UpdatingPlugins through Sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator;
using Xunit;

namespace WorkBench.Tests
{
    public class PluginsTests
    {
        /// <summary>
        /// Device addresses the tests read back: the two pack names as texts, and the word the
        /// Remote IO pack sets to 2.
        /// </summary>
        const int BaseMacro = 16567, CustomMacro = 16582, ModeRegister = 0x20F4;

        static bool TabShown(MainUI mainUI, MainUI.Tab tab)
        {
            // Tab buttons are found by the name btnTab_ followed by the enum member's name, so
            // renaming either breaks every tab check. A missing button makes the string indexer
            // return null and the Visible read throw.
            return Ui.Get<Control>(mainUI, "pnlTabs").Controls["btnTab_" + tab].Visible;
        }

        /// <summary>
        /// Chooses a pack on the Plugins page and clicks Apply.
        /// </summary>
        static void Switch(MainUI mainUI, string packLabel)
        {
            // The Plugins page is selected first so the pack labels and btnApply belong to the
            // page in view. The label click chooses the pack that Apply then acts on.
            mainUI.SelectTab(MainUI.Tab.PLUGINS);
            Ui.Click(Ui.Get<ManagePlugins>(mainUI, "managePlugins"), packLabel);
            Ui.Get<Button>(mainUI, "btnApply").PerformClick();
        }

        [Fact]
        public void OverviewIsTheFirstPageAndShowsTheMacroNamesAndTheTabsOfThePack()
        {
            using (StandIn standIn = new StandIn("zen16"))
            using (MainForm form = Ui.Connect(standIn))
            {
                MainUI mainUI = form.mainUI;
                // Straight after connecting, the ZEN16 device carries the modem pack. Both its
                // names show on the overview, and of the pack tabs only Modem is offered.
                Assert.Equal(MainUI.Tab.OVERVIEW, mainUI.currTab);
                Assert.True(mainUI.overview_Zen16UC.Visible);
                Assert.Equal("A16 AirLink Boot Loader", mainUI.overview_Zen16UC.lblBaseMacroValue.Text);
                Assert.Equal("A16 AirLink SMS Alarms", mainUI.overview_Zen16UC.lblCustomMacroValue.Text);
                Assert.True(TabShown(mainUI, MainUI.Tab.MODEM));
                Assert.False(TabShown(mainUI, MainUI.Tab.REMOTE_IO));
                Assert.True(TabShown(mainUI, MainUI.Tab.PLUGINS));
            }
        }

        [Fact]
        public void SwitchingPacksWritesThePackCleansUpTheOldOneAndTheNamesAndTabsFollow()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                // These words are set before Ui.Connect, so they are in place when the window
                // connects. 4294 is checked later to prove the pack leaves it alone.
                standIn.Device.SetRegister(0x5621, 0);
                standIn.Device.SetRegister(0x5628, 2);
                standIn.Device.SetRegister(4294, 5);
                using (MainForm form = Ui.Connect(standIn))
                {
                    MainUI mainUI = form.mainUI;
                    Switch(mainUI, "lblRemoteIO");
                    // Remote IO Master replaces the modem pack: the base name is erased rather
                    // than kept, the mode word becomes 2, and 4294 keeps the 5 set above.
                    Assert.Equal("", standIn.Device.GetText(BaseMacro));
                    Assert.Equal("Remote IO Master", standIn.Device.GetText(CustomMacro));
                    Assert.Equal(0x0002, standIn.Device.GetRegister(ModeRegister));
                    Assert.Equal(17, standIn.Device.GetRegister(4274));
                    Assert.Equal(5, standIn.Device.GetRegister(4294));
                    Assert.Equal("Remote IO Master", mainUI.overview_Zen16UC.lblCustomMacroValue.Text);
                    // Applying a pack also moves the window to that pack's tab and hides the tab
                    // of the pack it replaced.
                    Assert.Equal(MainUI.Tab.REMOTE_IO, mainUI.currTab);
                    Assert.True(TabShown(mainUI, MainUI.Tab.REMOTE_IO));
                    Assert.False(TabShown(mainUI, MainUI.Tab.MODEM));

                    Switch(mainUI, "lblFieldDevice");
                    Assert.Equal("Remote IO Slave", standIn.Device.GetText(CustomMacro));
                    Assert.Equal(1, standIn.Device.GetRegister(8215));
                    Assert.False(TabShown(mainUI, MainUI.Tab.REMOTE_IO));
                    // After Apply the field device pack stays selected as option 3.
                    Assert.Equal(3, Ui.Get<int>(Ui.Get<ManagePlugins>(mainUI, "managePlugins"), "selectedRadInd"));

                    Switch(mainUI, "lblModem");
                    // Going back to the modem pack writes both names again, restoring the base
                    // name that Remote IO erased.
                    Assert.Equal("A16 AirLink Boot Loader", standIn.Device.GetText(BaseMacro));
                    Assert.Equal("A16 AirLink SMS Alarms", standIn.Device.GetText(CustomMacro));
                    Assert.True(TabShown(mainUI, MainUI.Tab.MODEM));

                    Switch(mainUI, "lblNoPlugin");
                    Assert.Equal("", standIn.Device.GetText(BaseMacro));
                    Assert.Equal("", standIn.Device.GetText(CustomMacro));
                    Assert.False(TabShown(mainUI, MainUI.Tab.MODEM));
                    // No plugin erases both names and leaves option 0 selected.
                    Assert.Equal(0, Ui.Get<int>(Ui.Get<ManagePlugins>(mainUI, "managePlugins"), "selectedRadInd"));
                }
            }
        }

        [Fact]
        public void IncompatibleDeviceMissingPackFileAndFailedEraseCloseTheDialogAndReport()
        {
            // The pack file the second switch needs. It is renamed away to make loading fail and
            // renamed back in finally, so later tests still find it even if Switch throws.
            string pack = Path.Combine(Statix.appDir, "cmp", "Remote IO Master for Zen16 V0.09.cmp");
            using (StandIn standIn = new StandIn("zen16", "ri-plugins"))
            using (MainForm form = Ui.Connect(standIn))
            using (ScriptedUser user = new ScriptedUser())
            {
                MainUI mainUI = form.mainUI;
                Timer timerPoll = Ui.Get<Timer>(mainUI, "timerPoll");
                // A type text other than A16 makes the first switch fail as incompatible, giving
                // the first expected message. A16 is put back so the second attempt gets as far as
                // reading the missing file.
                standIn.Device.SetText(16564, "GF40");
                Switch(mainUI, "lblRemoteIO");
                standIn.Device.SetText(16564, "A16");
                File.Move(pack, pack + ".away");
                try
                {
                    Switch(mainUI, "lblRemoteIO");
                }
                finally
                {
                    File.Move(pack + ".away", pack);
                }
                // Neither failed switch changed the pack on the device: the modem pack's custom
                // name is still there.
                Assert.Equal("A16 AirLink SMS Alarms", standIn.Device.GetText(CustomMacro));
                Assert.NotEqual(0, standIn.Device.GetRegister(488));

                // Closing the connections and altering the port name before switching to no plugin
                // make the erase fail, which gives the third message.
                TcpRtuWrap.CloseConnections();
                TcpRtuWrap.comPort += "-unplugged";
                RTUfunctions.CheckBaud(TcpRtuWrap.baud, 222);
                Switch(mainUI, "lblNoPlugin");
                // The reports arrive in the order the failures were caused, and the poll timer
                // runs again afterwards.
                Assert.Equal(new[] { "Error adding plugin", "Error loading plugin file", "Error deleting plugin(s)" }, user.Messages.GetRange(0, 3));
                Assert.True(timerPoll.Enabled);
            }
        }

        [Fact]
        public void PackFilesAreReadByHeaderKindRegisterRangeAndOctalAndThePackIsKnownByItsNames()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                standIn.Connect();
                // Each line tests one reading rule: the CodeGen header, skipped comment and
                // non-register lines, and values whose type comes from their address range, a
                // leading zero or quotes.
                UpdatingPlugins reader = Sort("CodeGen:5", "; comment", "note: not a register", "100:-5", "1100:1.5", "2100:-70000", "4200:-2",
                    "8300:0644", "8301:7", "16568:\"Name\"", "33000:1,2,,3", "20481:5");
                Assert.Equal(UpdatingPlugins.ERRORS.NULL, reader.thisError);
                // One type per register line, in file order. 8300 and 8301 sit in the same range,
                // yet 0644 reads as OCTAL and 7 as INT8, so the leading zero picks octal; 20481
                // gets NULL.
                Assert.Equal("INT32 F32 INT24 INT16 OCTAL INT8 TXT MACRO NULL",
                    string.Join(" ", Ui.Get<List<UpdatingPlugins.regType>>(reader, "types")));
                var values = Ui.Get<List<List<string>>>(reader, "arrlistValues");
                // values[6] and values[7] belong to the 16568 and 33000 lines: the quotes are
                // stripped from the text, and the empty item between two commas is dropped.
                Assert.Equal(new[] { "Name" }, values[6]);
                Assert.Equal(new[] { "1", "2", "3" }, values[7]);

                // Only the header differs, so these two results come from the CodeGen number
                // alone.
                Assert.Equal(UpdatingPlugins.ERRORS.INCOMPATABILITY, Sort("CodeGen:3").thisError);
                Assert.Equal(UpdatingPlugins.ERRORS.BAD_CODEGEN, Sort("CodeGen:7").thisError);
            }

            // A window built with false and never connected is enough, because the names are set
            // on configDataGen directly before each LoadUI.
            using (MainForm form = new MainForm(false))
            {
                MainUI mainUI = form.mainUI;
                ConfigDataGen gen = mainUI.gConfigData_Init.configDataGen;
                ManagePlugins page = Ui.Get<ManagePlugins>(mainUI, "managePlugins");
                Ui.Call(mainUI, "ShowPage", page);
                // The page picks its option from the two names. Both modem names give 1, and the
                // SMS name alone gives 0. Remote IO Master gives 2, and a slave name with a port
                // suffix gives 3, like the bare name written in the switching test.
                foreach (var pack in new[] { Tuple.Create("A16 AirLink Boot Loader", "A16 AirLink SMS Alarms", 1), Tuple.Create("", "A16 AirLink SMS Alarms", 0),
                    Tuple.Create("", "Remote IO Master", 2), Tuple.Create("", "Remote IO Slave - Port 1", 3) })
                {
                    gen.baseMacro = pack.Item1;
                    gen.customMacro = pack.Item2;
                    page.LoadUI();
                    Assert.Equal(pack.Item3, Ui.Get<int>(page, "selectedRadInd"));
                }
            }
        }

        /// <summary>
        /// Reads pack file lines as UpdatingPlugins does before it writes them.
        /// </summary>
        static UpdatingPlugins Sort(params string[] lines)
        {
            UpdatingPlugins reader = new UpdatingPlugins(2, new ConfigDataContainer());
            // arrstFile and fileLen are private and are set separately, so fileLen must be kept
            // equal to the array length. bgwSort_DoWork then gets a null sender and an empty
            // DoWorkEventArgs, and the reader is returned for its types, values and thisError to
            // be checked.
            typeof(UpdatingPlugins).GetField("arrstFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, lines);
            typeof(UpdatingPlugins).GetField("fileLen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, lines.Length);
            Ui.Call(reader, "bgwSort_DoWork", null, new DoWorkEventArgs(null));
            return reader;
        }
    }
}
