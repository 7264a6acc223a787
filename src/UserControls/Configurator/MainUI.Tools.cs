using System;
using System.IO;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Tools menu: the register editor, the configuration certificate, and saving the
    /// device's configuration to a file and opening one as the pending configuration.
    /// </summary>
    public partial class MainUI
    {
        private const string configFileFilter = "Configuration files (*.cfg)|*.cfg|All files (*.*)|*.*";

        private MenuStrip menuMain;
        internal ToolStripMenuItem mnuRegisterEdit;
        internal ToolStripMenuItem mnuConfigCert;
        internal ToolStripMenuItem mnuSaveConfig;
        internal ToolStripMenuItem mnuOpenConfig;

        /// <summary>
        /// The configuration opened from a file, for as long as it is the pending one.
        /// </summary>
        private ConfigDataContainer openedConfig = null;

        private void SetupTools()
        {
            mnuRegisterEdit = new ToolStripMenuItem("Register Edit...", null, mnuRegisterEdit_Click);
            mnuConfigCert = new ToolStripMenuItem("Configuration Certificate...", null, mnuConfigCert_Click);
            mnuSaveConfig = new ToolStripMenuItem("Save Configuration...", null, mnuSaveConfig_Click);
            mnuOpenConfig = new ToolStripMenuItem("Open Configuration...", null, mnuOpenConfig_Click);
            ToolStripMenuItem mnuTools = new ToolStripMenuItem("Tools");
            mnuTools.DropDownItems.AddRange(new ToolStripItem[] { mnuRegisterEdit, mnuConfigCert, mnuSaveConfig, mnuOpenConfig });
            mnuTools.DropDownOpening += mnuTools_DropDownOpening;
            menuMain = new MenuStrip();
            menuMain.Items.Add(mnuTools);
            Controls.Add(menuMain);

            RegisterEdit.ToggleComms += RegisterEdit_ToggleComms;
            Disposed += (s, e) => RegisterEdit.ToggleComms -= RegisterEdit_ToggleComms;
        }

        /// <summary>
        /// The certificate is made for a GF40; configuration files need a connected device.
        /// </summary>
        private void mnuTools_DropDownOpening(object sender, EventArgs e)
        {
            mnuConfigCert.Enabled = gMeterType == MeterType.GF40;
            mnuSaveConfig.Enabled = mnuOpenConfig.Enabled = gMeterType != MeterType.NULL;
        }

        private void mnuRegisterEdit_Click(object sender, EventArgs e)
        {
            using (RegisterEdit form = new RegisterEdit(gMeterType))
                form.ShowDialog();
        }

        /// <summary>
        /// The register editor pauses the live values while it reads or writes.
        /// </summary>
        private void RegisterEdit_ToggleComms(object sender, EventArgs e)
        {
            if (((MyEventsArgs)e).toggleOn)
                ResumeComms(sender, e);
            else
                PauseComms(sender, e);
        }

        private void mnuConfigCert_Click(object sender, EventArgs e)
        {
            InstallConfigCertFolder();
            using (SaveConfigCert form = new SaveConfigCert(gConfigData_Init))
                form.ShowDialog();
        }

        /// <summary>
        /// The certificate links to its style sheet and images in the data folder: the ones that
        /// ship beside the program are copied there, where they are not yet.
        /// </summary>
        private static void InstallConfigCertFolder()
        {
            string source = Statix.appDir + "config-cert";
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Statix.appDataDir + "config-cert" + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (!File.Exists(target))
                    File.Copy(file, target);
            }
        }

        private void mnuSaveConfig_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = configFileFilter;
                if (dialog.ShowDialog() == DialogResult.OK && !SaveConfigFile(dialog.FileName))
                    MyMessageBox.Show("Error saving the configuration to " + dialog.FileName, MyMessageBox.Icons.CROSS);
            }
        }

        private void mnuOpenConfig_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = configFileFilter;
                string err = "";
                if (dialog.ShowDialog() == DialogResult.OK && !OpenConfigFile(dialog.FileName, ref err))
                    MyMessageBox.Show(err, MyMessageBox.Icons.CROSS);
            }
        }

        /// <summary>
        /// Saves the configuration read from the device to a file.
        /// </summary>
        internal bool SaveConfigFile(string fileName)
        {
            return XMLWrite.WriteDataClass<ConfigDataContainer>(gConfigData_Init, fileName);
        }

        /// <summary>
        /// Opens a configuration file of the connected meter's type as the pending configuration
        /// and shows the page from it; Apply writes it. False with the reason in err.
        /// </summary>
        internal bool OpenConfigFile(string fileName, ref string err)
        {
            object data = null;
            try
            {
                XMLWrite.ReadDataClass<ConfigDataContainer>(fileName, ref data);
            }
            catch (Exception)
            {
                err = "Error reading the configuration from " + fileName;
                return false;
            }
            ConfigDataContainer config = (ConfigDataContainer)data;
            if (config.configDataGen.meterType != gMeterType)
            {
                err = "The file holds the configuration of a " + config.configDataGen.meterType + ", not of a " + gMeterType;
                return false;
            }
            // Apply writes all of it that was read from the device: the modem settings and each
            // totalizer are read only once their page shows them.
            config.configDataGen.SetAllWriteFlags();
            config.configDataGen.modemAltered = config.configDataGen.modemHasBeenRead;
            config.listTotData.RemoveAll(tot => !tot.hasBeenRead);
            gConfigData_Alt = openedConfig = config;
            btnApply.Enabled = true;
            SelectTab(currTab);
            // The Modem and Remote I/O pages start a new working copy as they show.
            gConfigData_Alt = config;
            return true;
        }

        /// <summary>
        /// Writes the configuration opened from a file while it is still the pending one, with the
        /// writers that Apply uses for the meter's pages.
        /// </summary>
        private bool WriteOpenedConfig()
        {
            if (openedConfig == null || gConfigData_Alt != openedConfig)
                return true;
            openedConfig = null;
            ConfigDataGen gen = gConfigData_Alt.configDataGen;
            if (!Config_ReadWrites.WriteAlteredIOModules(ref gConfigData_Init, ref gConfigData_Alt))
                return false;
            if (gMeterType == MeterType.GF40)
                return Config_ReadWrites.WriteAO_GF40(gen);
            return gMeterType != MeterType.ZEN16
                || (Config_ReadWrites.WriteAlteredTotalizers(ref gConfigData_Init, ref gConfigData_Alt)
                && (!gen.modemAltered || Config_ReadWrites.WriteAlteredModem(gConfigData_Init, gConfigData_Alt))
                && Config_ReadWrites.WriteAlteredRemoteIO(gConfigData_Alt));
        }
    }
}
