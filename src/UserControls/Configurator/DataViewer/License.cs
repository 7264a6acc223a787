using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// Shows the terms the software is used under.
    /// </summary>
    public class License : Form
    {
        public License()
        {
            // A fixed border with no minimize or maximize box keeps the dialog at the size its
            // controls are laid out for.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 220);
            Text = "License";

            TextBox txtLicense = new TextBox();
            txtLicense.Multiline = true;
            txtLicense.ReadOnly = true;
            txtLicense.ScrollBars = ScrollBars.Vertical;
            txtLicense.Location = new Point(12, 12);
            txtLicense.Size = new Size(396, 160);
            // A multiline TextBox breaks lines only at "\r\n", not at a bare "\n".
            txtLicense.Text = "This software is licensed, not sold, for use with its maker's devices.\r\n\r\n"
                + "It may be evaluated free of charge for 30 days from its installation. Using it after "
                + "the trial period requires a licence key, entered under Help > Register.\r\n\r\n"
                + "The software is provided as is, without warranty of any kind.";

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(333, 185);
            // With DialogResult set, a click closes a modal dialog as OK without a handler;
            // AcceptButton makes Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;

            Controls.AddRange(new Control[] { txtLicense, btnOK });
        }
    }
}
