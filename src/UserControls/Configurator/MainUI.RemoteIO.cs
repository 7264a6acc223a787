using System;
using WorkBench.ComClasses;
using WorkBench.UserControls.Configurator.RemoteIO;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Remote I/O tab: its sub-tab strip above the setup page, the page's link wizard events,
    /// Apply, and the link status read while the page shows. The page's events are static: each
    /// MainUI acts only on its own page's.
    /// </summary>
    public partial class MainUI
    {
        public RemoteIO_TopNav remoteIO_TopNav = new RemoteIO_TopNav();
        private RemoteIO_Setup remoteIO_Setup = new RemoteIO_Setup();

        private void InitRemoteIO()
        {
            RemoteIO_Setup.EnableApply += Page_EnableApply;
            RemoteIO_Setup.PauseComms += PauseComms;
            RemoteIO_Setup.ResumeComms += RemoteIO_ResumeComms;
            RemoteIO_Setup.Disconnect += RemoteIO_Disconnect;
        }

        /// <summary>
        /// The strip sits at the top of the page area and the page below it; showing another page
        /// hides both.
        /// </summary>
        private void ShowRemoteIOPage()
        {
            ShowPage(remoteIO_Setup);
            remoteIO_TopNav.Parent = pnlPage;
            remoteIO_TopNav.Location = new System.Drawing.Point(0, 0);
            remoteIO_TopNav.Visible = true;
            remoteIO_Setup.Top = remoteIO_TopNav.Height;
            if (!remoteIO_Setup.LoadRemoteIOData())
                MyMessageBox.Show("Error reading from the device", MyMessageBox.Icons.CROSS);
        }

        private bool WriteRemoteIOPage()
        {
            remoteIO_Setup.SaveUI();
            return Config_ReadWrites.WriteAlteredRemoteIO(gConfigData_Alt);
        }

        private void PollRemoteIOLinkStatus()
        {
            int status = 0;
            if (currTab == Tab.REMOTE_IO && Config_ReadWrites.ReadRemoteIOLinkStatus(ref status))
            {
                remoteIO_Setup.linkStatus = status;
                remoteIO_Setup.UpdateLinkStatus();
            }
        }

        /// <summary>
        /// The link wizard closes the link while the cable is moved between the units; once the
        /// Control Room unit is back it is opened again.
        /// </summary>
        private void RemoteIO_ResumeComms(object sender, EventArgs e)
        {
            if (sender != remoteIO_Setup)
                return;
            if (!TcpRtuWrap.isConnected)
                TcpRtuWrap.OpenConnections();
            ResumeComms(sender, e);
        }

        /// <summary>
        /// Another unit than the Control Room one was left on the cable.
        /// </summary>
        private void RemoteIO_Disconnect(object sender, EventArgs e)
        {
            if (sender == remoteIO_Setup)
                Disconnect();
        }
    }
}
