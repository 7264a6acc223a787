using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    public partial class SidenavCh_R_And_DO : UserControl
    {
        public Panel[] arrPnlCh; //Exclusively for use when general functions (e.g. UpdateTriggerStatus()) are being applied to both channel panels and relay panels.

        public SidenavCh_R_And_DO()
        {
            InitializeComponent();

            // Built after InitializeComponent so the panels exist; index 0 is pnlCh1, index 3 is
            // pnlCh4.
            arrPnlCh = new Panel[] { pnlCh1, pnlCh2, pnlCh3, pnlCh4 };
        }
    }
}
