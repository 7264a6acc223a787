using WorkBench.DataClasses;

namespace WorkBench.ComClasses
{
    partial class Config_ReadWrites
    {
        /// <summary>
        /// Remote-I/O settings of the Remote IO Master pack, one register each from
        /// remoteIOSettings on, in this order: application, link type, local aux, local R1-R2,
        /// local R1-R16, remote aux, remote R1-R2, remote R1-R16, link port, Field station id.
        /// The link status bits follow them.
        /// </summary>
        const int remoteIOSettings = 0x5620;
        const int remoteIOSettingsCount = 10;
        const int remoteIOLinkStatus = 0x562A;

        /// <summary>
        /// Port settings bytes of ports 1 and 2 (8206-8207), and the port the PC talks through.
        /// </summary>
        const int portSettings = 8206;
        const int connectedPort = 8205;

        /// <summary>
        /// Reads the remote-I/O settings and the port settings bytes into configData.
        /// </summary>
        public static bool ReadRemoteIO(ref ConfigDataContainer configData)
        {
            ushort[] regs = null;
            ushort[] ports = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref regs, remoteIOSettings, remoteIOSettingsCount)
                || !TcpRtuWrap.ReadRegisterBlock(ref ports, portSettings, 2))
                return false;

            ConfigDataGen gen = configData.configDataGen;
            gen.remoteIOApp = regs[0];
            gen.remoteIOConnInd = regs[1];
            gen.localAux = regs[2];
            gen.local_R1toR2 = regs[3];
            gen.local_R1toR16 = regs[4];
            gen.remoteAux = regs[5];
            gen.remote_R1toR2 = regs[6];
            gen.remote_R1toR16 = regs[7];
            gen.serialPort = regs[8];
            gen.remoteStationID = regs[9];
            gen.port1sett = (byte)ports[0];
            gen.port2sett = (byte)ports[1];
            gen.remoteIOHasBeenRead = true;
            return true;
        }

        /// <summary>
        /// Writes what the Remote I/O page saved, when it saved something: the settings, then the
        /// Field unit's station id on the link port and the link port as Modbus master (the
        /// reverse of ConfigureLinkUC.UndoRemoteIOConfig).
        /// </summary>
        public static bool WriteAlteredRemoteIO(ConfigDataContainer configDataAlt)
        {
            ConfigDataGen gen = configDataAlt.configDataGen;
            if (!gen.remoteIOSetupAltered)
                return true;

            ushort[] regs = new ushort[] { (ushort)gen.remoteIOApp, (ushort)gen.remoteIOConnInd, gen.localAux, gen.local_R1toR2,
                gen.local_R1toR16, gen.remoteAux, gen.remote_R1toR2, gen.remote_R1toR16, gen.serialPort, gen.remoteStationID };
            if (!TcpRtuWrap.WriteRegisterBlock(remoteIOSettings, regs.Length, regs))
                return false;
            if (gen.serialPort == 0)
                return true;
            return ComFunctions.WriteStationIDForPort(gen.serialPort, (byte)gen.remoteStationID)
                && ComFunctions.ToggleModbusModeForPort(gen.serialPort, true);
        }

        /// <summary>
        /// The Control unit's link status bits (7 connected; 4 timeout, 5 CRC, 6 data error).
        /// </summary>
        public static bool ReadRemoteIOLinkStatus(ref int status)
        {
            ushort[] reg = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref reg, remoteIOLinkStatus, 1))
                return false;
            status = reg[0];
            return true;
        }

        /// <summary>
        /// The port the PC is talking through (3 = RS485 programming port).
        /// </summary>
        public static bool ReadConnectedPort(ref int port)
        {
            ushort[] reg = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref reg, connectedPort, 1))
                return false;
            port = reg[0];
            return true;
        }
    }
}
