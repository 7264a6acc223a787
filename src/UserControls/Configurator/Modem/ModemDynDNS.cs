using System;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator.Modem
{
    /// <summary>
    /// The DynDNS modem tab (Remote Access): the dynamic DNS service, host name and account.
    /// Whether dynamic DNS runs follows the application (ModemUC).
    /// </summary>
    public partial class ModemDynDNS : BaseChannelClass
    {
        public ModemDynDNS()
            : base()
        {
            InitializeComponent();
        }

        public void LoadUI()
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Init.configDataGen;
            sensitiveApplyColor = false;
            // A provider not in the list leaves none selected, and saving keeps it.
            cmbServiceProv.SelectedIndex = cmbServiceProv.Items.IndexOf(gen.dynDNSServiceProv);
            txtHostName.Text = gen.dynDNSHostName;
            txtUserName.Text = gen.dynDNSUserName;
            txtPassword.Text = gen.dynDNSPassword;
            sensitiveApplyColor = true;
        }

        public void SaveUItoDataClass()
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Alt.configDataGen;
            if (cmbServiceProv.SelectedIndex > -1)
                gen.dynDNSServiceProv = (string)cmbServiceProv.SelectedItem;
            gen.dynDNSHostName = txtHostName.Text;
            gen.dynDNSUserName = txtUserName.Text;
            gen.dynDNSPassword = txtPassword.Text;
            gen.modemAltered = true;
            currentUIaltered = false;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            ValueChanged();
        }
    }
}
