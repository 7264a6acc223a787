using System.Drawing;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Placing panels and pages inside the configurator's containers.
    /// </summary>
    static class UIhelper
    {
        /// <summary>
        /// Shows the panel at (x + xpos, y) and moves y below it, so panels stack in call order.
        /// </summary>
        public static void AddPanelToUI(Panel pnl, int x, int xpos, ref int y)
        {
            pnl.Location = new Point(x + xpos, y);
            pnl.Visible = true;
            y += pnl.Height;
        }

        /// <summary>
        /// Shows the page alone in the panel, filling it.
        /// </summary>
        public static void ShowUCinPanel(Panel pnl, UserControl uc)
        {
            GenLoadUCWithUC(uc, true, pnl);
        }

        /// <summary>
        /// Puts the page in the host at its top left corner and hides the host's other children;
        /// fill docks the page to the host's size.
        /// </summary>
        public static void GenLoadUCWithUC(Control uc, bool fill, Control host)
        {
            foreach (Control child in host.Controls)
                child.Visible = false;
            uc.Parent = host;
            uc.Location = new Point(0, 0);
            if (fill)
                uc.Dock = DockStyle.Fill;
            uc.Visible = true;
            uc.BringToFront();
        }
    }
}
