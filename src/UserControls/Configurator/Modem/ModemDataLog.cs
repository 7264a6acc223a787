using System;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator.Modem
{
    /// <summary>
    /// The Data Log / E-mail modem tab (application 3): where the logged data is e-mailed from
    /// and to, how often, and how many samples at most.
    /// </summary>
    public partial class ModemDataLog : BaseChannelClass
    {
        public ModemDataLog()
            : base()
        {
            InitializeComponent();
        }

        public void LoadUI()
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Init.configDataGen;
            sensitiveApplyColor = false;
            txtSendTo.Text = gen.emailSendToAdd;
            txtSentFrom.Text = gen.emailSentFromAdd;
            numUpdateIntv.Value = gen.emailUpdateIntv;
            numSampleLimit.Value = gen.emailUpdateSampleLimit;
            sensitiveApplyColor = true;
        }

        public void SaveUItoDataClass()
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Alt.configDataGen;
            gen.emailSendToAdd = txtSendTo.Text;
            gen.emailSentFromAdd = txtSentFrom.Text;
            gen.emailUpdateIntv = (short)numUpdateIntv.Value;
            gen.emailUpdateSampleLimit = (ushort)numSampleLimit.Value;
            gen.modemAltered = true;
            currentUIaltered = false;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            ValueChanged();
        }
    }
}
