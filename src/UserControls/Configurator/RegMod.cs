using System;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Asks for a register's new value. OK writes it, Yes writes it and commits it to flash; the
    /// value is in stSaveVal. A value that does not fit the register type is refused here.
    /// </summary>
    public class RegMod : Form
    {
        /// <summary>
        /// Stays empty unless a value is accepted, so Cancel leaves it empty.
        /// </summary>
        public string stSaveVal = "";
        private string regType;

        public RegMod(int modReg, string regName, string stVal, string pRegType)
        {
            InitializeComponent();
            regType = pRegType;
            lblRegister.Text = "Register " + modReg + ": " + regName;
            lblType.Text = regType;
            txtValue.Text = stVal;
        }

        /// <summary>
        /// True when the text converts the way RegisterEdit converts values of this type, and an
        /// 8-bit value fits in 8 bits.
        /// </summary>
        public static bool IsValueForType(string text, string type)
        {
            try
            {
                switch (type)
                {
                    // A value out of range throws OverflowException and is refused. For example,
                    // "300" or "-1" for 8-bit Unsigned.
                    case "8-bit Unsigned": Convert.ToByte(text); return true;
                    case "8-bit Signed": Convert.ToSByte(text); return true;
                    case "16-bit Unsigned": Convert.ToUInt16(text); return true;
                    case "16-bit Signed": Convert.ToInt16(text); return true;
                    case "32-bit Unsigned": Convert.ToUInt32(text); return true;
                    case "32-bit Signed": Convert.ToInt32(text); return true;
                    // Parsed with the current culture, so the decimal separator follows the
                    // machine's settings.
                    case "32-bit Float": Convert.ToSingle(text); return true;
                }
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            // An empty text and any type not listed above also end here.
            return false;
        }

        private void Save(DialogResult result)
        {
            if (!IsValueForType(txtValue.Text, regType))
            {
                MyMessageBox.Show("\"" + txtValue.Text + "\" is not a valid " + regType + " value", MyMessageBox.Icons.CROSS);
                return;
            }
            // The trimmed text is stored. Whitespace around the number does not stop the
            // conversion.
            stSaveVal = txtValue.Text.Trim();
            // Setting DialogResult closes the modal dialog. A refused value returns early, so the
            // dialog stays open for correction.
            DialogResult = result;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            Save(DialogResult.OK);
        }

        private void btnWriteFlash_Click(object sender, EventArgs e)
        {
            Save(DialogResult.Yes);
        }

        private Label lblRegister;
        private Label lblType;
        private TextBox txtValue;
        private Button btnWrite;
        private Button btnWriteFlash;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnWriteFlash = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRegister
            // 
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(12, 12);
            this.lblRegister.Name = "lblRegister";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 36);
            this.lblType.Name = "lblType";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(12, 60);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(150, 20);
            this.txtValue.TabIndex = 0;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(12, 96);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 1;
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnWriteFlash
            // 
            this.btnWriteFlash.Location = new System.Drawing.Point(93, 96);
            this.btnWriteFlash.Name = "btnWriteFlash";
            this.btnWriteFlash.Size = new System.Drawing.Size(150, 23);
            this.btnWriteFlash.TabIndex = 2;
            this.btnWriteFlash.Text = "Write and Save to Flash";
            this.btnWriteFlash.Click += new System.EventHandler(this.btnWriteFlash_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(249, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // RegMod
            // 
            this.AcceptButton = this.btnWrite;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(336, 131);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnWriteFlash);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegMod";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modify Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
