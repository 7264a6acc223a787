namespace WorkBench.UserControls.Configurator.RemoteIO
{
    /// <summary>
    /// Until the Remote I/O page (123._RemoteIO_Setup.cs) is in the build: its link type, as that
    /// file declares it, which OutputUC reads. Delete this file once that one compiles.
    /// </summary>
    public partial class RemoteIO_Setup : BaseChannelClass
    {
        public enum LinkType { RS485 = 0, CLOUD_LAN = 1, WIRELESS_LAN = 2, NULL = 3 }
    }
}
