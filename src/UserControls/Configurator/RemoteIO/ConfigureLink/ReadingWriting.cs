using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    /// <summary>
    /// The wizard's wait page, shown while a unit is read or written.
    /// </summary>
    public partial class ReadingWriting : UserControl
    {
        public ReadingWriting()
        {
            InitializeComponent();
        }

        public void UpdateDescription(string description)
        {
            lblDescription.Text = description;
        }
    }
}
