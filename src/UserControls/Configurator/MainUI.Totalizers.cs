using System;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Totalizers page: totalizers 1-10, chosen in a list in the side area, their Apply, live
    /// value and reset.
    /// </summary>
    public partial class MainUI
    {
        private TotalizersUC totalizersUC;
        private ListBox lstTotalizers;
        /// <summary>
        /// The totalizer the page shows.
        /// </summary>
        private int selTotalizer = 1;

        private void ShowTotalizersPage()
        {
            // The page and its list are built on the first show and reused.
            if (totalizersUC == null)
            {
                totalizersUC = new TotalizersUC();
                lstTotalizers = new ListBox();
                lstTotalizers.Dock = DockStyle.Left;
                // Lets the docked list fill the side area exactly instead of snapping to whole
                // rows.
                lstTotalizers.IntegralHeight = false;
                lstTotalizers.Width = 180;
                lstTotalizers.Name = "lstTotalizers";
                lstTotalizers.SelectedIndexChanged += lstTotalizers_SelectedIndexChanged;
                pnlSide.Controls.Add(lstTotalizers);
            }
            foreach (Control bar in pnlSide.Controls)
                bar.Visible = bar == lstTotalizers;
            pnlSide.Width = lstTotalizers.Width;
            ShowPage(totalizersUC);
            // Runs before the list is filled below, which needs the names this read brings.
            if (!totalizersUC.LoadTot(selTotalizer))
                MyMessageBox.Show("Error reading totalizer " + selTotalizer, MyMessageBox.Icons.CROSS);

            // The names are read with the first totalizer.
            lstTotalizers.SelectedIndexChanged -= lstTotalizers_SelectedIndexChanged;
            // The handler is detached while the list is refilled, so setting SelectedIndex does
            // not load the totalizer again.
            lstTotalizers.Items.Clear();
            foreach (TotDataClass tot in gConfigData_Init.listTotData)
                lstTotalizers.Items.Add(tot.chNum + "  " + tot.name);
            // selTotalizer counts from 1, the list from 0: totalizer 3 is index 2. listTotData
            // must hold at least selTotalizer entries.
            lstTotalizers.SelectedIndex = selTotalizer - 1;
            lstTotalizers.SelectedIndexChanged += lstTotalizers_SelectedIndexChanged;
        }

        private void lstTotalizers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 comes when the list is cleared or nothing is selected.
            if (lstTotalizers.SelectedIndex == -1)
                return;
            selTotalizer = lstTotalizers.SelectedIndex + 1;
            if (!totalizersUC.LoadTot(selTotalizer))
                MyMessageBox.Show("Error reading totalizer " + selTotalizer, MyMessageBox.Icons.CROSS);
        }

        /// <summary>
        /// Saves the page's pending edits, then writes every edited totalizer.
        /// </summary>
        private bool WriteTotalizers()
        {
            if (totalizersUC.currentUIaltered)
                totalizersUC.SaveUItoDataClass_Tot();
            return Config_ReadWrites.WriteAlteredTotalizers(ref gConfigData_Init, ref gConfigData_Alt);
        }

        /// <summary>
        /// Carries out a pending totalizer reset, then shows the shown totalizer's present value.
        /// </summary>
        internal void PollTotalizers()
        {
            if (totalizersUC == null)
                return;
            // The reset runs whichever tab is shown; only the live value waits for the Totalizers
            // tab.
            if (resetPending_Tot)
            {
                // Cleared first, so a failed reset is reported once and not retried.
                resetPending_Tot = false;
                NumericUpDown num = totalizersUC.numTotResetValue;
                // The value is sent as a whole number: 12.5 with 2 decimal places gives 1250. The
                // cast drops digits beyond DecimalPlaces.
                int value = (int)(num.Value * (decimal)Math.Pow(10, num.DecimalPlaces));
                if (!Config_ReadWrites.ResetCounter(totalizersUC.selChNum, value))
                    MyMessageBox.Show("Error resetting the totalizer", MyMessageBox.Icons.CROSS);
            }
            uint[] values = null;
            if (currTab != Tab.TOTALIZERS || !Config_ReadWrites.ReadTotValues_Zen16(ref values))
                return;
            // selChNum counts from 1 and both lists from 0, so totalizer 1 is at [0].
            int dp = gConfigData_Init.listTotData[totalizersUC.selChNum - 1].decimalPlaces;
            // The raw count is shown with the totalizer's decimal places.
            totalizersUC.lblCurrValue.Text = Helper.FormatValStringWithDP(values[totalizersUC.selChNum - 1].ToString(), dp);
        }
    }
}
