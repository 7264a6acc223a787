using System;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator.Modem
{
    /// <summary>
    /// The Contacts modem tab: the eight SMS numbers alerts go to and, for SMS/Email Alerts +
    /// Data Log (application 3), the eight e-mail addresses.
    /// </summary>
    public partial class ModemContactsUC : BaseChannelClass
    {
        public ModemContactsUC()
            : base()
        {
            InitializeComponent();
        }

        public void LoadUI(int modemApp)
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Init.configDataGen;
            sensitiveApplyColor = false;
            // Hidden e-mail boxes are still filled and saved, so the addresses survive while
            // another application is chosen.
            pnlEmail.Visible = modemApp == 3;
            // SMS_Modem and email_Modem must each hold at least eight entries.
            for (int i = 0; i < 8; i++)
            {
                txtSMS[i].Text = gen.SMS_Modem[i];
                txtEmail[i].Text = gen.email_Modem[i];
            }
            sensitiveApplyColor = true;
        }

        public void SaveUItoDataClass()
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Alt.configDataGen;
            // Writes all sixteen entries into gConfigData_Alt before setting modemAltered.
            for (int i = 0; i < 8; i++)
            {
                gen.SMS_Modem[i] = txtSMS[i].Text;
                gen.email_Modem[i] = txtEmail[i].Text;
            }
            gen.modemAltered = true;
            currentUIaltered = false;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            ValueChanged();
        }
    }
}
