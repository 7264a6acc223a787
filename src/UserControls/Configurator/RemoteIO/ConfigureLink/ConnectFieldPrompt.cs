using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// Asks the user to move the programming cable to the Field unit ('Connect') or back to the
    /// Control Room unit ('Finish').
    /// </summary>
    public partial class ConnectFieldPrompt : UserControl
    {
        /// <summary>
        /// Static, like ConnectFieldYesNo's: raised with this page as sender.
        /// </summary>
        public static event EventHandler ConnectClicked;
        public static event EventHandler CancelClicked;

        private bool controlZEN16 = false;

        public ConnectFieldPrompt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True once the Field unit is written and the cable goes back to the Control Room unit.
        /// </summary>
        public bool isControlZEN16
        {
            get { return controlZEN16; }
            set
            {
                controlZEN16 = value;
                string tempFilePath = value ? "btn_Dialog_Finish.png" : "btn_Dialog_Connect.png";
                pnlConnect.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + tempFilePath);
            }
        }

        public void UpdateDescription(string description)
        {
            lblDescription.Text = description;
        }

        private void pnlConnect_MouseClick(object sender, MouseEventArgs e)
        {
            if (ConnectClicked != null) { ConnectClicked(this, EventArgs.Empty); }
        }

        private void pnlCancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (CancelClicked != null) { CancelClicked(this, EventArgs.Empty); }
        }
    }
}
