using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// Asks for the printer and the orientation, and whether to print at once or preview first.
    /// thisSelection stays CANCEL unless Print or Preview is pressed.
    /// </summary>
    public class PrintDialog : Form
    {
        /// <summary>
        /// CANCEL is the first member, so the default of thisSelection means nothing was chosen.
        /// </summary>
        public enum selection { CANCEL, PRINT, PRINT_PREVIEW }
        public enum orientation { PORTRAIT, LANDSCAPE }

        public selection thisSelection = selection.CANCEL;
        /// <summary>
        /// Starts as LANDSCAPE to match radLandscape being checked below. Choose overwrites it from
        /// the radio buttons.
        /// </summary>
        public orientation thisOrientation = orientation.LANDSCAPE;
        public string thisPrinter = "";

        private ComboBox cmbPrinter = new ComboBox();
        private RadioButton radPortrait = new RadioButton();
        private RadioButton radLandscape = new RadioButton();

        public PrintDialog(string printerName)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 150);
            Text = "Print";

            Label lblPrinter = new Label();
            lblPrinter.Text = "Printer";
            lblPrinter.Location = new Point(12, 15);
            lblPrinter.AutoSize = true;
            cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrinter.Location = new Point(90, 12);
            cmbPrinter.Size = new Size(255, 21);
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cmbPrinter.Items.Add(printer);
            cmbPrinter.SelectedItem = printerName;
            // A printerName that is not among the installed printers leaves nothing selected, so
            // the first printer is taken instead. With no printers the list stays empty.
            if (cmbPrinter.SelectedIndex < 0 && cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = 0;

            Label lblOrientation = new Label();
            lblOrientation.Text = "Orientation";
            lblOrientation.Location = new Point(12, 50);
            lblOrientation.AutoSize = true;
            radPortrait.Text = "Portrait";
            radPortrait.Location = new Point(90, 47);
            radPortrait.AutoSize = true;
            radLandscape.Text = "Landscape";
            radLandscape.Location = new Point(200, 47);
            radLandscape.AutoSize = true;
            radLandscape.Checked = true;

            Button btnPrint = new Button();
            btnPrint.Text = "Print";
            btnPrint.Location = new Point(90, 105);
            btnPrint.Click += (s, e) => Choose(selection.PRINT);
            Button btnPreview = new Button();
            btnPreview.Text = "Preview";
            btnPreview.Location = new Point(175, 105);
            btnPreview.Click += (s, e) => Choose(selection.PRINT_PREVIEW);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(270, 105);
            // Pressing Cancel, Escape or the close box leaves thisSelection at CANCEL and
            // thisPrinter unset.
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;

            // Without a printer there is nothing to print to.
            btnPrint.Enabled = btnPreview.Enabled = cmbPrinter.Items.Count > 0;
            if (cmbPrinter.Items.Count == 0)
            {
                Label lblNoPrinter = new Label();
                lblNoPrinter.Text = "No printers are installed";
                lblNoPrinter.Location = new Point(90, 78);
                lblNoPrinter.AutoSize = true;
                Controls.Add(lblNoPrinter);
            }

            Controls.AddRange(new Control[] { lblPrinter, cmbPrinter, lblOrientation, radPortrait, radLandscape, btnPrint, btnPreview, btnCancel });
        }

        /// <summary>
        /// Only reachable from Print or Preview. Those are enabled only when a printer exists, and
        /// one is then always selected.
        /// </summary>
        private void Choose(selection chosen)
        {
            thisSelection = chosen;
            // Both radio buttons sit directly on the form, so exactly one of them is checked.
            thisOrientation = radLandscape.Checked ? orientation.LANDSCAPE : orientation.PORTRAIT;
            // The list is a DropDownList with an item preselected, so SelectedItem is not null
            // here.
            thisPrinter = cmbPrinter.SelectedItem.ToString();
            // Callers read thisSelection, thisOrientation and thisPrinter only after an OK result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
