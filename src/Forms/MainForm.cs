using System.Drawing;
using System.Windows.Forms;
using WorkBench.UserControls.Configurator;

namespace WorkBench.Forms
{
    /// <summary>
    /// The program's window; it holds the main control.
    /// </summary>
    public class MainForm : Form
    {
        public MainUI mainUI;

        public MainForm(bool autoLoad)
        {
            Text = Statix.softwareName;
            ClientSize = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;
            mainUI = new MainUI();
            mainUI.Dock = DockStyle.Fill;
            Controls.Add(mainUI);
        }
    }
}
