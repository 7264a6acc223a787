/*
 * Collapses and expands a channel sidebar: clicking the corner panel calls ToggleSideNav_Ch, which
 * picks width and icon from the expanded flag, flips it, raises the shared live-value event, then
 * shows the header strip only when expanded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    public partial class SideNavCh_Zen16 : UserControl
    {
        /// <summary>
        /// Static, so a toggle on any instance fires every handler attached to this event.
        /// </summary>
        public static event EventHandler UpdateLiveVals;
        public bool sideNavIsExp_Ch = true;

        public SideNavCh_Zen16()
        {
            InitializeComponent();
        }

        private void pnlExpSidebar_Ch_Click(object sender, EventArgs e)
        {
            ToggleSideNav_Ch();
        }

        public void ToggleSideNav_Ch()
        {
                // Expanded shrinks to 43 pixels, collapsed grows to 325; width and icon both read
                // the old flag, before it flips.
                int newWidth = sideNavIsExp_Ch ? 43 : 325;
                this.Size = new System.Drawing.Size(newWidth, this.Height);
                string iconImageFileName = sideNavIsExp_Ch ? "btn_Expand_Out.png" : "btn_Expand_In.png";
                pnlExpSidebar_Ch.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_WorkBench + iconImageFileName);
                sideNavIsExp_Ch = !sideNavIsExp_Ch;

                // Now that sidebar is loaded, update the live vals
                if (UpdateLiveVals != null)
                    UpdateLiveVals(this, EventArgs.Empty);

                pnlHeaderSidebar.Visible = sideNavIsExp_Ch;
                Helper.InvalidateAndRefreshControl(this);
                Application.DoEvents();
        }

    }
}
