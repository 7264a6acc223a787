/*
 * Wizard step that asks whether to also connect to the Field now. The host calls
 * UpdateLabels_Wired or UpdateLabels_LAN to fill in the question and note text, then listens to
 * the static Back, Next and Cancel events. The Yes and No radio buttons are public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink {
    public partial class ConnectFieldYesNo : UserControl {

        //Event Listeners
        public static event EventHandler BackClicked;
        
        /// <summary>
        /// These events are static, so the subscribers are shared by every instance, and each
        /// handler gets the raising control as sender.
        /// </summary>
        public static event EventHandler NextClicked;
        
        public static event EventHandler CancelClicked;

        //Constructor
        public ConnectFieldYesNo() {
            InitializeComponent();
        }

        //Public Methods
        public void UpdateLabels_Wired() {
            lblQuestion.Text = "Would you like to also connect to the Field " + Statix.meterName + " to set it up with these settings?";
            lblNote.Text = "You will need access to the programming port of the Field " + Statix.meterName + " in order to set it up now.\n\nIf you do not have the Field " + Statix.meterName + " at your location, please select 'No'.";
        }

        /// <summary>
        /// fieldIP goes into the question text unchanged.
        /// </summary>
        public void UpdateLabels_LAN(String fieldIP) {
            lblQuestion.Text = "Would you like to also connect to the Field " + Statix.meterName + " to set it up with the static IP " + fieldIP + "?";
            lblNote.Text = "You will need access to the programming port of the Field " + Statix.meterName + " in order to set it up now.\n\nIf you do not have the Field " + Statix.meterName + " at your location, please select 'No'.";
        }

        //Management events
        private void pnlNext_MouseClick(object sender, MouseEventArgs e) {
            // The null check skips raising the event when nobody has subscribed.
            if (NextClicked != null) { NextClicked(this, new EventArgs()); }
        }

        private void pnlBack_MouseClick(object sender, MouseEventArgs e) {
            if (BackClicked != null) { BackClicked(this, new EventArgs()); }
        }

        private void pnlCancel_MouseClick(object sender, MouseEventArgs e) {
            if (CancelClicked != null) { CancelClicked(this, new EventArgs()); }
        }

        private void radUpdateField_Yes_CheckedChanged(object sender, EventArgs e) {
            // When Yes is checked the button shows Next, otherwise it shows Finish. The designer
            // starts with No checked, so this only runs when the user toggles the choice.
            string tempFilePath = radUpdateField_Yes.Checked ? "btn_Dialog_Next.png" : "btn_Dialog_Finish.png";
            // The path is built by plain concatenation, so appDir and filePath_RemoteIO must end
            // with a separator. Image.FromFile throws if the file is missing.
            pnlNext.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + tempFilePath);
        }
    }
}
