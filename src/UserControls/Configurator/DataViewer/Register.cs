using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// Shows how much of the trial is left, or that it has expired, and takes a licence key.
    /// The result is Yes only when Register is pressed with a key that VerifyKey accepts.
    /// </summary>
    public class Register : Form
    {
        public string thisKey = "";

        private TextBox txtKey = new TextBox();

        /// <summary>
        /// daysRemain is -1 when the trial has expired.
        /// </summary>
        public Register(bool expired, int daysRemain)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 140);
            Text = "Register";

            Label lblStatus = new Label();
            lblStatus.Location = new Point(12, 12);
            lblStatus.Size = new Size(356, 34);
            // daysRemain is shown only while the trial runs. A value of 1 gives the singular
            // "day".
            lblStatus.Text = expired
                ? "The 30-day trial has expired. Enter a licence key to go on using the software."
                : "Trial version: " + daysRemain + (daysRemain == 1 ? " day" : " days") + " remaining. Enter a licence key to register.";

            Label lblKey = new Label();
            lblKey.Text = "Licence key";
            lblKey.Location = new Point(12, 61);
            lblKey.AutoSize = true;
            txtKey.Location = new Point(100, 58);
            txtKey.Size = new Size(268, 20);

            Button btnRegister = new Button();
            btnRegister.Text = "Register";
            btnRegister.Location = new Point(188, 100);
            btnRegister.Click += btnRegister_Click;
            Button btnCancel = new Button();
            btnCancel.Text = expired ? "Exit" : "Continue trial";
            btnCancel.Location = new Point(273, 100);
            btnCancel.Size = new Size(95, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { lblStatus, lblKey, txtKey, btnRegister, btnCancel });
        }

        private void btnRegister_Click(object sender, System.EventArgs e)
        {
            // A blank or all-space key is refused before VerifyKey is called.
            if (txtKey.Text.Trim() == "")
            {
                MyMessageBox.Show("Please enter a licence key", MyMessageBox.Icons.EXCLAMATION);
                return;
            }
            bool verified = false;
            // The key is trimmed before checking, so stray spaces from pasting do not make a good
            // key fail.
            try { verified = DataViewerUC.VerifyKey(txtKey.Text.Trim()); }
            catch (System.Exception) { }
            if (!verified)
            {
                MyMessageBox.Show("The licence key is not valid", MyMessageBox.Icons.EXCLAMATION);
                return;
            }
            // The stored key is the same trimmed text that passed VerifyKey.
            thisKey = txtKey.Text.Trim();
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}
