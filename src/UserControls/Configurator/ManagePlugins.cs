/*
 * Shows four plugin-pack choices as one-of-four radio rows and programs the chosen pack to the
 * controller. LoadUI marks the current pack from the macro names in the parent MainUI's config
 * data. Clicking any part of a row (its background, radio image or label) records the row's index
 * and raises EnableApply. SwitchPlugins_MouseClick pauses comms, runs the UpdatingPlugins dialog
 * with that index, does follow-up work based on the macros, rereads the macros from the controller
 * and resumes comms. The control must sit two levels below a MainUI, since LoadUI,
 * SwitchPlugins_MouseClick and ReInit each cast Parent.Parent to it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using WorkBench.Forms;

namespace WorkBench.UserControls.Configurator
{
    public partial class ManagePlugins : BaseChannelClass
    {

        /// <summary>
        /// These events are static, so handlers are attached to the class rather than to an
        /// instance, and each one is raised only when it has at least one handler.
        /// </summary>
        public static event EventHandler PauseComms;
        public static event EventHandler ResumeComms;
        public static event EventHandler SwitchToRemoteIOTab;
        public static event EventHandler EnableApply;

        private RemoteIO.ConfigureLink.ConfigureLinkUC configureLink;
       
        /// <summary>
        /// Index of the chosen row: 0 no plugins, 1 modem bundle, 2 control-room remote I/O, 3
        /// field remote I/O. It is passed unchanged to UpdatingPlugins.
        /// </summary>
        private int selectedRadInd = 0;

        public ManagePlugins()
		{
			InitializeComponent();

            // Replaces the short designer text with the full instructions.
            lblDesc.Text = "Select a plugin pack from the list and then click 'Switch' to program the selected plugin (or plugin bundle) to your controller.";
        }

        /// <summary>
        /// Re-raises the static event with this control as sender.
        /// </summary>
        private void SwitchingPlugins_ResumeComms(object sender, EventArgs e)
        {
            if (ResumeComms != null)
            {
                ResumeComms(this, EventArgs.Empty);
            }
        }

        private void SwitchingPlugins_PauseComms(object sender, EventArgs e)
        {
            if (PauseComms != null)
            {
                PauseComms(this, EventArgs.Empty);
            }
        }

        public void LoadUI()
        {
            MainUI mainUI = (MainUI)Parent.Parent;

            // The first match wins, so a custom macro containing both "Remote IO Master" and
            // "Remote IO Slave" selects row 2. The modem row needs both macros to match, and no
            // match selects row 0.
            if (mainUI.gConfigData_Init.configDataGen.baseMacro.Contains("A16 AirLink Boot Loader") &&
                mainUI.gConfigData_Init.configDataGen.customMacro.Contains("A16 AirLink SMS Alarms"))
            {
                RadioToggle(1);
            }
            else if (mainUI.gConfigData_Init.configDataGen.customMacro.Contains("Remote IO Master"))
            {
                RadioToggle(2);
            }
            else if (mainUI.gConfigData_Init.configDataGen.customMacro.Contains("Remote IO Slave"))
            {
                RadioToggle(3);
            }
            else
            {
                RadioToggle(0);
            }
        }

        private void NoPlugin_MouseClick(object sender, MouseEventArgs e)
        {
            RadioToggle(0);

            if (EnableApply != null)
            {
                EnableApply(this, EventArgs.Empty);
            }
        }

        private void Modem_MouseClick(object sender, MouseEventArgs e)
        {
            RadioToggle(1);

            ScrollToDivAndSelect(HTML.HTMLhelper.id_Modem);

            if (EnableApply != null)
            {
                EnableApply(this, EventArgs.Empty);
            }
        }

        private void RemoteIO_MouseClick(object sender, MouseEventArgs e)
        {
            RadioToggle(2);

            ScrollToDivAndSelect(HTML.HTMLhelper.id_RemoteIOControl);

            if (EnableApply != null)
            {
                EnableApply(this, EventArgs.Empty);
            }
        }

        private void FieldDevice_MouseClick(object sender, MouseEventArgs e)
        {
            RadioToggle(3);

            ScrollToDivAndSelect(HTML.HTMLhelper.id_RemoteIOField);

            if (EnableApply != null)
            {
                EnableApply(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stores the index and sets the on image for the matching row and the off image for the
        /// other three. An index outside 0 to 3 leaves all four off. Each call loads all four
        /// images from disk, and Image.FromFile throws if a file is missing.
        /// </summary>
        private void RadioToggle(int radInd)
        {
            selectedRadInd = radInd;

            string radNoPlugin = ((radInd == 0) ? "radio_On.png" : "radio_Off.png");
            string radModem = ((radInd == 1) ? "radio_On.png" : "radio_Off.png");
            string radRemoteIO = ((radInd == 2) ? "radio_On.png" : "radio_Off.png");
            string radFieldDevice = ((radInd == 3) ? "radio_On.png" : "radio_Off.png");

            pnlRadNoPlugin.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_WorkBench + radNoPlugin);
            pnlRadModem.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_WorkBench + radModem);
            pnlRadRemoteIO.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_WorkBench + radRemoteIO);
            pnlRadFieldDevice.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_WorkBench + radFieldDevice);
        }

        public void SwitchPlugins_MouseClick()
        {
            MainUI mainUI = (MainUI)Parent.Parent;

            if (PauseComms != null)
            {
                PauseComms(this, EventArgs.Empty);
            }

            UpdatingPlugins updatingPlugins = new UpdatingPlugins(selectedRadInd, mainUI.gConfigData_Init);
            // ShowDialog blocks until the dialog closes, so thisError is final when the checks
            // below read it.
            updatingPlugins.ShowDialog();
                       

            // This check and the next use the macro strings as they stand before ReInit rereads
            // them from the controller.
            if (updatingPlugins.thisError == UpdatingPlugins.ERRORS.NULL && mainUI.gConfigData_Init.configDataGen.customMacro.Contains("Remote IO Master"))
            {
                new RemoteIO.ConfigureLink.ConfigureLinkUC().UndoRemoteIOConfig(mainUI);
            }

            if (updatingPlugins.thisError == UpdatingPlugins.ERRORS.NULL && mainUI.gConfigData_Init.configDataGen.baseMacro.Contains("A16 AirLink Boot Loader") &&
                mainUI.gConfigData_Init.configDataGen.customMacro.Contains("A16 AirLink SMS Alarms"))
            {
                ComFunctions.RestoreLogPointers();
                ComClasses.DataLogHelper.ResetLoggedData();
            }


            //Selection must now be read from the controller so that it is up to date in the configurator
            ReInit();

            // Moves to the remote I/O tab only when row 2 was chosen and the port number is 3,
            // both read after ReInit.
            if (selectedRadInd == 2 && mainUI.gConfigData_Init.configDataGen.serialPortNumInUse == 3)
            {
                if (SwitchToRemoteIOTab != null)
                {
                    SwitchToRemoteIOTab(this, EventArgs.Empty);
                }
            }

            if (ResumeComms != null)
            {
                ResumeComms(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads 15 text registers each into the base and custom macro fields by reference, shows
        /// them on the overview page, then rebuilds the tabs from the new values.
        /// </summary>
        private void ReInit()
        {
            MainUI mainUI = (MainUI)Parent.Parent;

            //Read the macro names from the controller
            ComClasses.TcpRtuWrap.ReadTextRegisters(RegMaps.RegMap_Zen16.baseMacro, 15, ref mainUI.gConfigData_Init.configDataGen.baseMacro);
            ComClasses.TcpRtuWrap.ReadTextRegisters(RegMaps.RegMap_Zen16.customMacro, 15, ref mainUI.gConfigData_Init.configDataGen.customMacro);

            mainUI.overview_Zen16UC.lblBaseMacroValue.Text = mainUI.gConfigData_Init.configDataGen.baseMacro;
            mainUI.overview_Zen16UC.lblCustomMacroValue.Text = mainUI.gConfigData_Init.configDataGen.customMacro;

            mainUI.SetupZen16Tabs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
