/*
 * Drives the configurator's totalizers page against a simulated zen16 device and checks what lands
 * in its registers, texts and settings database. Each test opens the main form over a StandIn and
 * clicks the totalizers tab. It then edits controls through the Find helpers imported from
 * ChannelsTests, calls Apply or PollTotalizers, and reads the device back. TotConfig returns the
 * per-totalizer register block that those checks compare against.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator;
using Xunit;
using static WorkBench.Tests.ChannelsTests;

namespace WorkBench.Tests
{
    public class TotalizersTests
    {
        /// <summary>
        /// Reads the eight registers of one totalizer's configuration block. Blocks sit eight apart
        /// from 0x5700, so totalizer 1 reads 0x5700 to 0x5707 and totalizer 2 reads 0x5708 to
        /// 0x570F.
        /// </summary>
        private static ushort[] TotConfig(StandIn standIn, int totNum)
        {
            return Enumerable.Range(0x5700 + 8 * (totNum - 1), 8).Select(a => standIn.Device.GetRegister(a)).ToArray();
        }

        /// <summary>
        /// Totalizer 1 is edited, then totalizer 2 (source None) is chosen and renamed: both reach
        /// the device, totalizer 1 with the source it was given.
        /// </summary>
        [Fact]
        public void TotalizersEditedOnThePageReachTheDevice()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Find<Button>(mainUI, "btnTab_TOTALIZERS").PerformClick();
                    TotalizersUC page = Find<TotalizersUC>(mainUI, "TotalizersUC");
                    Assert.Equal("Total flow", Find<TextBox>(page, "txtChanName_Tot").Text);
                    Assert.Equal(1, Find<ComboBox>(page, "cmbTotDataSource").SelectedIndex);
                    Assert.Equal("m3/h.hour", Find<ComboBox>(page, "cmbOutputUnits_Tot").Text);

                    Find<TextBox>(page, "txtChanName_Tot").Text = "Flow sum";
                    Find<ComboBox>(page, "cmbTotDataSource").SelectedIndex = 2;
                    Find<ComboBox>(page, "cmbDPout_Tot").SelectedIndex = 0;
                    Find<NumericUpDown>(page, "numTotCutoff").Value = 5;
                    Find<ComboBox>(page, "cmbTotRollover").SelectedIndex = 0;
                    // Selecting the second totalizer before Apply checks that totalizer 1's
                    // unsaved edits survive the switch and are written along with totalizer 2's
                    // rename.
                    Find<ListBox>(mainUI, "lstTotalizers").SelectedIndex = 1;
                    Assert.Equal(0, Find<ComboBox>(page, "cmbTotDataSource").SelectedIndex);
                    Find<TextBox>(page, "txtChanName_Tot").Text = "Spare";
                    Apply(mainUI);

                    // Input 2 (source 647) has 1 place, shown with none per hour: 32767 : 3277.
                    Assert.Equal(new ushort[] { 647, 0, 5, 0, 32767, 3277, 2, 0xFFFF }, TotConfig(standIn, 1));
                    // Names sit two registers apart per totalizer (0x4034, 0x4036), and so do unit
                    // texts (0x4428, 0x442A). Totalizer 1's units follow its new source, while
                    // totalizer 2 shows m3.
                    Assert.Equal("Flow sum", standIn.Device.GetText(0x4034));
                    Assert.Equal("degC.hour", standIn.Device.GetText(0x4428));
                    Assert.Equal("Spare", standIn.Device.GetText(0x4036));
                    Assert.Equal("m3", standIn.Device.GetText(0x442A));
                    Assert.Equal("Spare", Find<TextBox>(page, "txtChanName_Tot").Text);
                    Assert.Equal("2  Spare", Find<ListBox>(mainUI, "lstTotalizers").Text);

                    // The highest cut-off the page offers fits the device's 16-bit register.
                    Find<ListBox>(mainUI, "lstTotalizers").SelectedIndex = 0;
                    NumericUpDown cutoff = Find<NumericUpDown>(page, "numTotCutoff");
                    cutoff.Value = cutoff.Maximum;
                    Apply(mainUI);
                    // Index 2 of the block holds the cut-off, the same register that held 5 above.
                    Assert.Equal(32767, TotConfig(standIn, 1)[2]);
                }
            }
        }

        /// <summary>
        /// Checks that the reset value is saved to the settings table as soon as it is entered, and
        /// that confirming Set leads the next poll to write it to the device with no reset left
        /// pending.
        /// </summary>
        [Fact]
        public void TotalizerResetStoresTheValueAndSetsTheDevice()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Find<Button>(mainUI, "btnTab_TOTALIZERS").PerformClick();
                    TotalizersUC page = Find<TotalizersUC>(mainUI, "TotalizersUC");
                    mainUI.PollTotalizers();
                    Assert.Equal("12345.6", page.lblCurrValue.Text);

                    page.numTotResetValue.Value = 12;
                    DataTable table = null;
                    Assert.True(DBMethods.GetEverythingFromTable("tbConfigSett", ref table));
                    Assert.Equal(12L, table.Rows[0]["TotReset"]);
                    List<string> texts = new List<string>();
                    // WithDialogs answers the confirmation with Yes and collects its text, and the
                    // prompt shows the value with one decimal place.
                    WithDialogs(() => Click(Find<Panel>(page, "pnlSet")), Answer(DialogResult.Yes, texts));
                    Assert.Contains("12.0", texts[0]);

                    mainUI.PollTotalizers();
                    Assert.False(mainUI.resetPending_Tot);
                    // Register 708 holds the value in tenths: 12 entered, shown as 12.0, is
                    // written as 120.
                    Assert.Equal(120, standIn.Device.GetRegister(708));
                    Assert.Equal("12.0", page.lblCurrValue.Text);
                }
            }
        }
    }
}
