using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.ComClasses;
using WorkBench.Forms;
using WorkBench.RegMaps;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    public partial class ConfigureLinkUC : UserControl
    {
        #region Members

            /// <summary>
            /// Only assigned in UndoRemoteIOConfig; bgwRestoreLAN_RunWorkerCompleted closes the
            /// form hosting it, so restore must go through that method.
            /// </summary>
            ConfigureLinkUC configureLink;
        
            //Main also uses these two public variables to re-instate the LAN settings if the user undoes the configure
            public RemoteIO_Setup.LinkType linkType = RemoteIO_Setup.LinkType.NULL;
            public ReadingWriting readingWriting = new ReadingWriting();

            //Non-copied UCs
            ConnectFieldPrompt connectFieldPrompt = new ConnectFieldPrompt();
            ConnectFieldYesNo connectFieldYesNo = new ConnectFieldYesNo();

            //Copied UCs
            ModbusSetup modbusSetup = new ModbusSetup();
            CloudLANSettings cloudLANSetings = new CloudLANSettings();

            //Data classes
            XPortDataClass xportData_Control = new XPortDataClass();
            XPortDataClass xportData_Field = new XPortDataClass();
            /// <summary>
            /// Filled by ModbusSetup.GetSettFromUI and written to port 2 of both the Control and
            /// Field units in wired mode.
            /// </summary>
            byte portSett = 0;

            /// <summary>
            /// Decides in bgwWriteControl_RunWorkerCompleted whether to prompt for the Field unit
            /// or close straight away.
            /// </summary>
            bool updateField = false;

            public bool badControlReconnection = false;

            //BGWs
            public BackgroundWorker bgwReadControl = new BackgroundWorker();
            BackgroundWorker bgwWriteControl = new BackgroundWorker();
            BackgroundWorker bgwWriteField = new BackgroundWorker();
            BackgroundWorker bgwRestoreLAN = new BackgroundWorker();

            /// <summary>
            /// Captured after the Control write, while the Control unit is still on the programming
            /// cable; both later checks compare against it.
            /// </summary>
            string controlSerialNumber = "";
            string fieldSerialNumber = "";

            public bool wiredModbusSetupAltered = false; //Used by Wired to see if Wireless has altered the modbus setup and can therefore be reused as is.

        #endregion


        #region Constructor

        /// <summary>
        /// Wired flow: ModbusSetup, ConnectFieldYesNo, write Control, then optionally the Field
        /// prompt, write Field, reconnect prompt. LAN flow adds a Control read and CloudLANSettings
        /// before ConnectFieldYesNo.
        /// </summary>
        public ConfigureLinkUC()
        {
            InitializeComponent();

            ModbusSetup.NextClicked += ModbusSetup_NextClicked;
            ModbusSetup.CancelClicked += CancelClicked_Close;

            CloudLANSettings.NextClicked += CloudLANSettings_NextClicked;
            CloudLANSettings.CancelClicked += CancelClicked_Close;

            ConnectFieldYesNo.NextClicked += ConnectFieldYesNo_NextClicked;
            ConnectFieldYesNo.BackClicked += ConnectFieldYesNo_BackClicked; //For both WIRED and LAN use as they have different back destinations from this dlg.
            ConnectFieldYesNo.CancelClicked += CancelClicked_Close;

            ConnectFieldPrompt.ConnectClicked += ConnectFieldPrompt_ConnectClicked;
            ConnectFieldPrompt.CancelClicked += ConnectFieldPrompt_CancelClicked;

            bgwReadControl.DoWork += bgwReadControl_DoWork;
            bgwReadControl.RunWorkerCompleted += bgwReadControl_RunWorkerCompleted;

            bgwWriteControl.DoWork += bgwWriteControl_DoWork;
            bgwWriteControl.RunWorkerCompleted += bgwWriteControl_RunWorkerCompleted;

            bgwWriteField.DoWork += bgwWriteField_DoWork;
            bgwWriteField.RunWorkerCompleted += bgwWriteField_RunWorkerCompleted;

            bgwRestoreLAN.DoWork += bgwRestoreLAN_DoWork;
            bgwRestoreLAN.RunWorkerCompleted += bgwRestoreLAN_RunWorkerCompleted;
        }

        #endregion


        #region Events

            #region UC Cancel Events

            /// <summary>
            /// The form closes whatever happens here; badControlReconnection is true if the unit
            /// now on the cable fails validation or its serial differs from controlSerialNumber.
            /// </summary>
            void ConnectFieldPrompt_CancelClicked(object sender, EventArgs e) //Continue configure with the incorrectly connected Control ZEN16
            {
                if (!IsOwnPage(sender))
                    return;
                badControlReconnection = false; //ensures that a programming port connection will be made to the encorrectly connected Control ZEN16.

                if (!ValidateConnectionToZen16("Field " + Statix.meterName))
                    badControlReconnection = true;

                //Double-check that the correctly connected Control ZEN16 is now connected
                string temp = "";

                // If validation failed, temp stays empty and the serial read is skipped so no read
                // is attempted on a bad connection.
                if (!badControlReconnection)
                    Config_ReadWrites.ReadSerialNumberFromDevice(ref temp);

                if (temp != controlSerialNumber)
                {
                    badControlReconnection = true;
                }

                FormContainer parentForm = (FormContainer)Parent.Parent;
                parentForm.Close();
            }

        void CancelClicked_Close(object sender, EventArgs e) { if (IsOwnPage(sender)) ((FormContainer)this.Parent.Parent).Close(); }

            #endregion


            #region UC Back Events

        void ConnectFieldYesNo_BackClicked(object sender, EventArgs e) //For both WIRED and LAN use as they have different back destinations from this dlg.
        {
            if (!IsOwnPage(sender))
                return;
            // Any type other than RS485, including NULL, returns to the LAN settings page.
            if (linkType == RemoteIO_Setup.LinkType.RS485) //Wired
                UIhelper.GenLoadUCWithUC(modbusSetup, false, this);
            else //LAN
                UIhelper.GenLoadUCWithUC(cloudLANSetings, false, this);
        }

            #endregion

        #endregion//Events


        #region Methods

            #region Internal

            /// <summary>
            /// The pages' events are static and reach every instance of this control: each one
            /// acts only on its own pages.
            /// </summary>
            bool IsOwnPage(object sender)
            {
                return sender == modbusSetup || sender == cloudLANSetings || sender == connectFieldYesNo || sender == connectFieldPrompt;
            }

            public void SetupTitleImages()
            {//Selects the type of IO and loads the relevant title image onto four existing panels. 
                string type = "";

                switch (linkType)
                {
                    case RemoteIO_Setup.LinkType.RS485:
                        type = "title_Dialog_Wired.png";
                        break;
                    case RemoteIO_Setup.LinkType.CLOUD_LAN:
                        type = "title_Dialog_CloudLAN.png";
                        break;
                    case RemoteIO_Setup.LinkType.WIRELESS_LAN:
                        type = "title_Dialog_Wireless.png";
                        break;
                }

                // An unrecognised link type leaves the existing title images in place.
                if (type == "")
                    return; //No valid ch IO mode.

                Panel cloudTitle = cloudLANSetings.pnlTitle;
                Panel promptTitle = connectFieldPrompt.pnlTitle;
                Panel yesNoTitle = connectFieldYesNo.pnlTitle;
                Panel readWriteTitle = readingWriting.pnlTitle;

                // All four panels share one Image instance; Image.FromFile throws if the file is
                // missing and keeps it open while the image is alive.
                cloudTitle.BackgroundImage = promptTitle.BackgroundImage = yesNoTitle.BackgroundImage = readWriteTitle.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + type);
            }

            #region Wired

            public void LoadWired(ConfigDataContainer configData)
            {
                //Load up the existing wired config and load it onto the nonpublic_UI_Wizard.
                badControlReconnection = false; 
                modbusSetup.LoadUI(configData);
                UIhelper.GenLoadUCWithUC(modbusSetup, false, this);
            }

            #endregion


            #region LAN

                #region CloudLAN 1st stage

            public void LoadLAN() //CloudLAN and Wireless use this.
            {//Reads the IP configuration of the Control ZEN16 and loads it onto the CloudLANSettings UC (used by both CloudLAN and Wireless).
                badControlReconnection = false; 
                readingWriting.UpdateDescription("Reading your current configuration... Please wait.");
                UIhelper.GenLoadUCWithUC(readingWriting, false, this);
                bgwReadControl.RunWorkerAsync();
            }

                #endregion
            #endregion
            #endregion
        #endregion


        #region Wired Events

        void ModbusSetup_NextClicked(object sender, EventArgs e)
        {
            if (!IsOwnPage(sender))
                return;
            modbusSetup.GetSettFromUI(ref portSett);

            // Reset to No on every visit so an earlier Yes is not carried into a new pass.
            connectFieldYesNo.radUpdateField_No.Checked = true;
            connectFieldYesNo.UpdateLabels_Wired();
            UIhelper.GenLoadUCWithUC(connectFieldYesNo, false, this);
        }

        void ConnectFieldYesNo_NextClicked(object sender, EventArgs e) //Shared with LAN.
        {
            if (!IsOwnPage(sender))
                return;
            updateField = connectFieldYesNo.radUpdateField_Yes.Checked;
            readingWriting.UpdateDescription("Updating Control " + Statix.meterName + "... Please wait.");
            UIhelper.GenLoadUCWithUC(readingWriting, false, this);
            bgwWriteControl.RunWorkerAsync();
        }

        #endregion


        #region LAN Events

        #region CloudLAN 1st stage

            #region CloudLAN 1st stage BGW

        void bgwReadControl_DoWork(object sender, DoWorkEventArgs e)
        {
            // A fresh object per read, so if bridging or Connect fails the settings page shows
            // defaults rather than values from an earlier read.
            xportData_Control = new XPortDataClass();

            if (XPortComms.SetXPortBridging() && XPortComms.Connect())
            {
                XPortComms.ReadRTU(ref xportData_Control, true);
            }

            // Bridging is removed even when Connect failed, so the unit is not left bridged.
            XPortComms.RemoveXPortBridging(true);
        }

        void bgwReadControl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cloudLANSetings.LoadUIFromDataClass(xportData_Control);
            UIhelper.GenLoadUCWithUC(cloudLANSetings, false, this);
        }

            #endregion


            #region Con. 1st BGW

        void CloudLANSettings_NextClicked(object sender, EventArgs e)
        {
            if (!IsOwnPage(sender))
                return;
            if (ValidateChildren()) //Using the built-in one on UCs in order to validate that none of the masked textboxes are incomplete.
            {
                // Save first so UpdateLabels_LAN shows the slave IP just entered.
                cloudLANSetings.SaveUIToDataClass(ref xportData_Control);

                connectFieldYesNo.radUpdateField_No.Checked = true;
                connectFieldYesNo.UpdateLabels_LAN(xportData_Control.slaveIP);
                UIhelper.GenLoadUCWithUC(connectFieldYesNo, false, this);
            }
        }

            #endregion

        #endregion


        #region Common
        
        void bgwWriteControl_DoWork(object sender, DoWorkEventArgs e) //For both wired and lan
        {
            if (linkType == RemoteIO_Setup.LinkType.RS485)//Wired
            {
                ComFunctions.WritePortSettings(2, portSett);
            }
            else //LAN
            {
                if (XPortComms.SetXPortBridging() && XPortComms.Connect())
                    XPortComms.Write_RTU(xportData_Control, true);

                XPortComms.RemoveXPortBridging(true);
            }

            // Runs for both wired and LAN writes, before the completion handler reads the serial
            // number.
            System.Threading.Thread.Sleep(2000); //Give the ZEN16 some time for the new LAN to be established.
        }

        void bgwWriteControl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (updateField)
            {
                // Must be read before CloseConnections and before the user moves the cable,
                // otherwise a different unit would be read.
                Config_ReadWrites.ReadSerialNumberFromDevice(ref controlSerialNumber);//Stored for later, to check that the correct Control Room ZEN has been reconnected to.
                TcpRtuWrap.CloseConnections();
                connectFieldPrompt.isControlZEN16 = false;
                connectFieldPrompt.UpdateDescription("Unplug the programming cable from the Control Room " + Statix.meterName + " and connect it to the Field " + Statix.meterName + ".\n\nThen click 'Connect'.");
                UIhelper.GenLoadUCWithUC(connectFieldPrompt, false, this);
            }
            else
            {
                FormContainer parentForm = (FormContainer)this.Parent.Parent;
                parentForm.Close();
            }
        }


        void ConnectFieldPrompt_ConnectClicked(object sender, EventArgs e)
        {
            if (!IsOwnPage(sender))
                return;
            if (!connectFieldPrompt.isControlZEN16) //Connecting to Field Room ZEN16
            {
                if (!ValidateConnectionToZen16("Field " + Statix.meterName))
                    return;

                Config_ReadWrites.ReadSerialNumberFromDevice(ref fieldSerialNumber);
                // Catches the cable still being on the Control unit, which would otherwise be
                // overwritten with Field settings.
                if (fieldSerialNumber == controlSerialNumber)
                {
                    MyMessageBox.Show("Error: The discovered meter's serial number is the same as the Control Room " + Statix.meterName, MyMessageBox.Icons.CROSS);
                    return;
                }

                readingWriting.UpdateDescription("Updating Field " + Statix.meterName + "... Please wait.");
                UIhelper.GenLoadUCWithUC(readingWriting, false, this);

                if (linkType != RemoteIO_Setup.LinkType.RS485)
                {
                    // The Field unit takes the Control's slave IP as its own static address and is
                    // set as non-master.
                    xportData_Field.ipState = IPState.STATIC;
                    xportData_Field.ipAdd = xportData_Control.slaveIP;

                    // With a DHCP Control, its gateway and mask are not used; the Field gets a
                    // fixed gateway and mask instead.
                    if (xportData_Control.ipState == IPState.STATIC)
                    {
                        xportData_Field.defaultGateway = xportData_Control.defaultGateway;
                        xportData_Field.subnetmask = xportData_Control.subnetmask;
                    }
                    else
                    {
                        xportData_Field.defaultGateway = "0.0.0.0";
                        xportData_Field.subnetmask = "255.255.255.0";
                    }
                    xportData_Field.isMaster = false;
                }

                bgwWriteField.RunWorkerAsync();
            }

            else //Connecting to Control Room ZEN16
            {
                // Second pass of the prompt: isControlZEN16 was set true in
                // bgwWriteField_RunWorkerCompleted.
                if (!ValidateConnectionToZen16("Control Room " + Statix.meterName))
                    return;

                //Check if the discovered ZEN16 is the same one that was used in the original connection
                string temp = "";
                
                Config_ReadWrites.ReadSerialNumberFromDevice(ref temp);
                if (temp != controlSerialNumber)
                {
                    MyMessageBox.Show("Error: The discovered meter's serial number does not match the original Control Room " + Statix.meterName, MyMessageBox.Icons.CROSS);
                    return;
                }

                //Configure has been finished, the correct Control Room ZEN16 has been reconnected to and checked
                FormContainer parentForm = (FormContainer)this.Parent.Parent;
                parentForm.Close();
            }
        }


        /// <summary>
        /// Order matters: the meter type can only be read once the baud check connects, and the
        /// port is checked last.
        /// </summary>
        bool ValidateConnectionToZen16(string name)
        {//This method will simulaneously validate the connection to the connecting ZEN16 and ensure it is of the correct meter type.

            //One cannot use the normal 'ValidateConnectionViaProgPort()' as this checks against the Control Room ZEN16's serial number, which we're trying to eventually change at the end of the sequence.
            //Instead:

            //1 - validate that there is a connection to a ZEN16
            MeterType meterType = MeterType.NULL;
            if (!WorkBench.ComClasses.RTUfunctions.CheckBaud(WorkBench.ComClasses.TcpRtuWrap.baud, 222) || !ComFunctions.GetMeterType(ref meterType))//If connection attempt unsuccessful.
            {
                MyMessageBox.Show("Error: Unsuccessful connection to the " + name, MyMessageBox.Icons.CROSS);
                return false;
            }

            //2 - Validate that it is ZEN16 (meterType)
            if (meterType != MeterType.ZEN16)
            {
                MyMessageBox.Show("Error: Discovered meter is not a " + Statix.meterName, MyMessageBox.Icons.CROSS);
                return false;
            }

            //3 - Validate that it is connected via the programming port 
            int serActivePort = 0;
            
            WorkBench.ComClasses.Config_ReadWrites.ReadConnectedPort(ref serActivePort);
            if (serActivePort != 3)//3 = RS485 prog port
            {
                MyMessageBox.Show("Error: Connection has not been made through the programming port", MyMessageBox.Icons.CROSS);
                return false;
            }
            
            return true;
        }

            #region Field BGW

        void bgwWriteField_DoWork(object sender, DoWorkEventArgs e)
        {
            if (linkType == RemoteIO_Setup.LinkType.RS485)
            {
                // Station ID 1 goes on port 2 for wired and port 1 for LAN; UndoRemoteIOConfig
                // resets the same ports.
                ComFunctions.WriteStationIDForPort(2, 1);
            }
            else
            {
                ComFunctions.WriteStationIDForPort(1, 1);
            }

            string port = linkType == RemoteIO_Setup.LinkType.RS485 ? "Port 2" : "Port 1";
            TcpRtuWrap.WriteTextRegisters("Remote IO Slave - " + port, RegMap_Zen16.customMacro);//Uses no-frills method, no transform data

            if (linkType == RemoteIO_Setup.LinkType.RS485)
            {
                // Same portSett written to the Control unit, so both ends of the bus share one
                // setting.
                ComFunctions.WritePortSettings(2, portSett);

                System.Threading.Thread.Sleep(1500); //Give the ZEN16 some time for the new settings to be applied.
            }
            else //LAN
            {
                if (XPortComms.SetXPortBridging() && XPortComms.Connect())
                    XPortComms.Write_RTU(xportData_Field, false);

                // Bridging is removed even when Connect failed, so the unit is not left bridged.
                XPortComms.RemoveXPortBridging(false);
                System.Threading.Thread.Sleep(2000); //Give the ZEN16 some time for the new LAN to be established.
            }
        }

        void bgwWriteField_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Connections are dropped before the cable is moved so the next Connect validates the
            // newly attached unit.
            TcpRtuWrap.CloseConnections();
            // Switches the prompt so the next Connect click checks the reattached unit against
            // controlSerialNumber.
            connectFieldPrompt.isControlZEN16 = true;
            connectFieldPrompt.UpdateDescription("Unplug the programming cable from the Field " + Statix.meterName + " and connect it to the Control Room " + Statix.meterName + ".\n\nThen click 'Finish' to complete link setup and reestablish connection the Control Room " + Statix.meterName + ".");
            UIhelper.GenLoadUCWithUC(connectFieldPrompt, false, this);
        }
        
            #endregion

        #endregion

        #endregion


        #region Undo

        /// <summary>
        /// LAN links first restore the Control unit's LAN through a modal dialog; then any known
        /// link type gets station ID 1 and Modbus mode off on its port. RS485 skips the dialog.
        /// </summary>
        public void UndoRemoteIOConfig(MainUI mainUI)//Used by Configurator.cs
        {
            // Read from the initial config data, not the linkType field, which this local hides.
            RemoteIO_Setup.LinkType linkType = (RemoteIO_Setup.LinkType)mainUI.gConfigData_Init.configDataGen.remoteIOConnInd;

            if (linkType == RemoteIO_Setup.LinkType.CLOUD_LAN || linkType == RemoteIO_Setup.LinkType.WIRELESS_LAN)
            {
                // A new instance hosts the dialog, while this instance's worker does the restore
                // and closes that dialog.
                configureLink = new ConfigureLinkUC();

                string type = "";
                switch (linkType)
                {
                    case RemoteIO_Setup.LinkType.RS485:
                        type = "title_Dialog_Wired.png";
                        break;
                    case RemoteIO_Setup.LinkType.CLOUD_LAN:
                        type = "title_Dialog_CloudLAN.png";
                        break;
                    case RemoteIO_Setup.LinkType.WIRELESS_LAN:
                        type = "title_Dialog_Wireless.png";
                        break;
                }

                if (type != "")
                    configureLink.readingWriting.pnlTitle.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + type);

                UIhelper.GenLoadUCWithUC(configureLink.readingWriting, false, configureLink);
                FormContainer dlg = new FormContainer(configureLink, false);
                // Starting on FormShown means the form exists when the completion handler closes
                // it.
                dlg.FormShown += FormContainer_FormShown;
                dlg.UpdateTitle("Restoring Settings");
                configureLink.readingWriting.UpdateDescription("Restoring LAN settings back to default");

                // Blocks until bgwRestoreLAN completes, so the port reset below runs after the LAN
                // restore.
                dlg.ShowDialog();
            }

            //Restore Sla mode
            int port = -1;
            if (linkType == RemoteIO_Setup.LinkType.RS485)
                port = 2;
            else if (linkType == RemoteIO_Setup.LinkType.CLOUD_LAN)
                port = 1;
            else if (linkType == RemoteIO_Setup.LinkType.WIRELESS_LAN)
                port = 1;

            if (port != -1)
            {
                ComFunctions.WriteStationIDForPort(port, 1);
                ComFunctions.ToggleModbusModeForPort(port, false);
            }
        }

        void FormContainer_FormShown(object sender, EventArgs e) { RestoreLANSettings(); }

        void RestoreLANSettings() { bgwRestoreLAN.RunWorkerAsync(); }


        void bgwRestoreLAN_DoWork(object sender, DoWorkEventArgs e)
        {
            if (XPortComms.SetXPortBridging() && XPortComms.Connect())
                XPortComms.SetToModbusSlave();
            
            XPortComms.RemoveXPortBridging(false);
        }

        void bgwRestoreLAN_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the dialog hosting configureLink, not this control's own parent.
            FormContainer parentForm = (FormContainer)configureLink.Parent.Parent;
            parentForm.Close();
        }

        #endregion

    }
}
