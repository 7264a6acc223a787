using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// Stores the entered licence key (tbGenSett.Key) and says so.
    /// </summary>
    public class Registering : Form
    {
        public Registering(string key)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            Text = "Registering";

            // The key is written when the dialog is built, before it is shown. Closing the dialog
            // does not undo it.
            DBMethods.UpdateKey(key);

            Label lblStatus = new Label();
            lblStatus.Location = new Point(12, 12);
            lblStatus.Size = new Size(296, 34);
            // The message repeats the key so the user can see what was stored.
            lblStatus.Text = "The licence key " + key + " has been stored.";
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(233, 55);
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;

            Controls.AddRange(new Control[] { lblStatus, btnOK });
        }
    }
}
