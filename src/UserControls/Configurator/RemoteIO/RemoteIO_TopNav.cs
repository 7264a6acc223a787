using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO
{
    /// <summary>
    /// The Remote I/O tab's sub-tab strip, above the page: the setup tab, and the I/O status tab
    /// that RemoteIO_Setup shows only for the applications with remote data (3 and 4).
    /// </summary>
    public partial class RemoteIO_TopNav : UserControl
    {
        public RemoteIO_TopNav()
        {
            InitializeComponent();
        }
    }
}
