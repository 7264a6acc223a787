using System;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator.Modem
{
    /// <summary>
    /// The Alerts modem tab: SMS and e-mail alerts on or off, the four alert texts and alarm
    /// masks, how often and how many times an SMS is sent, and the day's start and end.
    /// </summary>
    public partial class ModemAlertsUC : BaseChannelClass
    {
        public ModemAlertsUC()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads from gConfigData_Init; the control must sit two levels below MainUI or the cast
        /// throws.
        /// </summary>
        public void LoadUI()
        {
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Init.configDataGen;
            // Every assignment below raises Value_Changed, so sensitiveApplyColor stays false
            // until all fields are set.
            sensitiveApplyColor = false;
            // Any nonzero byte shows as checked; saving writes back only 0 or 1.
            chkSmsAlarmEnable.Checked = gen.smsAlarmEnable != 0;
            chkEmailAlarmEnable.Checked = gen.emailAlarmEnable != 0;
            string[] texts = { gen.smsAlarmText1, gen.smsAlarmText2, gen.smsAlarmText3, gen.smsAlarmText4 };
            ushort[] masks = { gen.alarmMask1, gen.alarmMask2, gen.alarmMask3, gen.alarmMask4 };
            for (int i = 0; i < 4; i++)
            {
                txtSmsText[i].Text = texts[i];
                // Maximum 65535 spans the whole ushort range, so no stored mask can be out of
                // range.
                numAlarmMask[i].Value = masks[i];
            }
            numSmsAttempts.Value = gen.smsAttempts;
            numSmsInterval.Value = gen.smsInterval;
            numStartOfDay.Value = gen.startOfDay;
            numEndOfDay.Value = gen.endOfDay;
            sensitiveApplyColor = true;
        }

        public void SaveUItoDataClass()
        {
            // Saves into gConfigData_Alt, not the Init copy LoadUI reads.
            ConfigDataGen gen = ((MainUI)Parent.Parent).gConfigData_Alt.configDataGen;
            gen.smsAlarmEnable = (byte)(chkSmsAlarmEnable.Checked ? 1 : 0);
            gen.emailAlarmEnable = (byte)(chkEmailAlarmEnable.Checked ? 1 : 0);
            gen.smsAlarmText1 = txtSmsText[0].Text;
            gen.smsAlarmText2 = txtSmsText[1].Text;
            gen.smsAlarmText3 = txtSmsText[2].Text;
            gen.smsAlarmText4 = txtSmsText[3].Text;
            gen.alarmMask1 = (ushort)numAlarmMask[0].Value;
            gen.alarmMask2 = (ushort)numAlarmMask[1].Value;
            gen.alarmMask3 = (ushort)numAlarmMask[2].Value;
            gen.alarmMask4 = (ushort)numAlarmMask[3].Value;
            // Maximum 255 on both controls keeps these byte casts from overflowing.
            gen.smsAttempts = (byte)numSmsAttempts.Value;
            gen.smsInterval = (byte)numSmsInterval.Value;
            gen.startOfDay = (ushort)numStartOfDay.Value;
            gen.endOfDay = (ushort)numEndOfDay.Value;
            gen.modemAltered = true;
            currentUIaltered = false;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            ValueChanged();
        }
    }
}
