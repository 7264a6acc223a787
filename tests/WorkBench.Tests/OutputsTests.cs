using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.UserControls.Configurator;
using Xunit;
using static WorkBench.Tests.ChannelsTests;

namespace WorkBench.Tests
{
    /// <summary>
    /// Output module tests. Open and Find come from ChannelsTests.
    /// </summary>
    public class OutputsTests
    {
        private static float ModuleFloat(StandIn standIn, int module, int address)
        {
            // A float spans two module registers, address then address + 1.
            return MyConvert.TwoU16s_to_Float(new[] { standIn.Device.GetModuleRegister(module, address), standIn.Device.GetModuleRegister(module, address + 1) });
        }

        [Fact]
        public void OutputModuleChosenOnTheSideBarIsRescaledAndApplied()
        {
            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Assert.True(Find<Button>(mainUI, "btnTab_OUTPUTS").Visible);
                    // Clicking channel name 4 on the side bar chooses output module 4.
                    Click(Find<Label>(mainUI, "lblChName4"));
                    OutputUC page = Find<OutputUC>(mainUI, "OutputUC");
                    NumericUpDown zero = Find<NumericUpDown>(page, "numInputZero");
                    NumericUpDown full = Find<NumericUpDown>(page, "numInputFull");
                    // The Field unit's input 4 has 2 places: 16000 uA over 0.00-100.00.
                    Assert.Equal(2, full.DecimalPlaces);
                    Assert.Equal(new[] { 0m, 100m }, new[] { zero.Value, full.Value });

                    // 50.00 at 2 places is 5000 counts.
                    full.Value = 50;
                    Apply(mainUI);

                    // 16000 uA / 5000 counts, and 4 mA at 0.
                    Assert.Equal(3.2f, ModuleFloat(standIn, 4, 2000));
                    Assert.Equal(4000f, ModuleFloat(standIn, 4, 2002));
                    Assert.Equal(new[] { 0m, 50m }, new[] { zero.Value, full.Value });
                    // Module 1 keeps its scale of 1, so only the chosen module is written.
                    Assert.Equal(1f, ModuleFloat(standIn, 1, 2000));
                }
            }
        }

        [Fact]
        public void SpanMathsRoundTripsAndEqualValuesKeepTheModuleScaling()
        {
            OutputUC page = new OutputUC();
            // 16000 / 8 gives 2000 counts, shown as 2 at 3 places. The offset of 4000 sits at the
            // zero of 0.
            page.Load_InZeroInFull_FromScalarOffset(3, 8, 4000);
            Assert.Equal(new[] { 0m, 2m }, new[] { Find<NumericUpDown>(page, "numInputZero").Value, Find<NumericUpDown>(page, "numInputFull").Value });
            decimal scale = 0, offset = 0;
            page.GetScalingOffset(ref scale, ref offset);
            Assert.Equal(new[] { 8m, 4000m }, new[] { scale, offset });

            using (StandIn standIn = new StandIn("zen16"))
            {
                MainForm form;
                MainUI mainUI = Open(standIn, out form);
                using (form)
                {
                    Find<Button>(mainUI, "btnTab_OUTPUTS").PerformClick();
                    OutputUC shown = Find<OutputUC>(mainUI, "OutputUC");
                    // Zero is set equal to full, at 100. A zero span gives no scale, so the module
                    // keeps 1.6 (16000 / 10000 counts, 100.00 at 2 places).
                    Find<NumericUpDown>(shown, "numInputZero").Value = 100;
                    Apply(mainUI);
                    Assert.Equal(1.6f, ModuleFloat(standIn, 4, 2000));
                    Assert.Equal(4000f, ModuleFloat(standIn, 4, 2002));
                }
            }
        }
    }
}
