using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench
{
    /// <summary>
    /// A modal status window that runs a device task in the background and closes when it ends:
    /// g_success tells the result, err the reason of a failure and configData what was read.
    /// </summary>
    public class ReadWriteStatus : Form
    {
        public bool g_success = false;
        public string err = "";
        public ConfigDataContainer configData = new ConfigDataContainer();

        private ConTask task;
        private BackgroundWorker worker = new BackgroundWorker();

        public ReadWriteStatus(ConTask task)
        {
            this.task = task;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 70);
            Text = "Device";
            Label lblStatus = new Label();
            lblStatus.Text = "Reading the configuration from the device...";
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblStatus);
            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += (s, e) => Close();
            Shown += (s, e) => worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (task == ConTask.CONFIG_READ)
                g_success = ReadConfiguration(Statix.meterType, ref configData, ref err);
        }

        /// <summary>
        /// Reads the whole configuration of the connected meter with the readers for its type.
        /// The P2P readers address each module by station ID; the station ID is restored after.
        /// </summary>
        public static bool ReadConfiguration(MeterType meterType, ref ConfigDataContainer configData, ref string err)
        {
            byte stationID = TcpRtuWrap.stationID;
            bool success = false;
            try
            {
                switch (meterType)
                {
                    case MeterType.GF40:
                        success = Config_ReadWrites.ReadAllConfigData_GF40(ref configData, ref err);
                        break;
                    case MeterType.ZEN16:
                        success = Config_ReadWrites.ReadAllConfigData_Zen16(ref configData, ref err);
                        break;
                    case MeterType.P2P_INPUT:
                    case MeterType.P2P_OUTPUT:
                    case MeterType.P2P_REPEATER:
                        configData.configDataGen.meterType = meterType;
                        success = Config_ReadWrites.ReadGenericConfigData_Zigbee(ref configData, ref err)
                            && Config_ReadWrites.ReadAnalogInputConfigData_Zigbee(ref configData, ref err)
                            && Config_ReadWrites.ReadSetpoints_Zigbee(ref configData, ref err);
                        break;
                }
            }
            finally
            {
                TcpRtuWrap.stationID = stationID;
            }
            return success;
        }
    }
}
