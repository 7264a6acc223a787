using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The ZEN16's first page: the plugin pack it runs, as its base and custom macro names.
    /// </summary>
    public partial class Overview_Zen16UC : UserControl
    {
        public Overview_Zen16UC()
        {
            InitializeComponent();
        }
    }
}
