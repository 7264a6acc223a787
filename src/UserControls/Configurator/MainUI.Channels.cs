using System;
using System.Windows.Forms;
using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Channels page (GF40: its one input; ZEN16: the channel chosen on the side bar), its
    /// Apply and counter reset, and the ZEN16 side bar with the channels' live values, from which
    /// an output module opens on the Outputs page.
    /// </summary>
    public partial class MainUI
    {
        private ChannelsUC channelsUC;
        private SideNavCh_Zen16 sideNavCh;
        /// <summary>
        /// The input channel the Channels page shows; 0 until one is chosen.
        /// </summary>
        private int selChannel = 0;

        private void ShowChannelsPage()
        {
            if (channelsUC == null)
            {
                channelsUC = new ChannelsUC();
                ChannelsUC.EnableApply += Page_EnableApply;
                ChannelsUC.PauseComms += PauseComms;
                ChannelsUC.ResumeComms += ResumeComms;
                // The events are static: a closed window stops listening.
                Disposed += (s, e) =>
                {
                    ChannelsUC.EnableApply -= Page_EnableApply;
                    ChannelsUC.PauseComms -= PauseComms;
                    ChannelsUC.ResumeComms -= ResumeComms;
                };
            }
            int index = gConfigData_Init.GetIMdataIndexUsingChanNum(selChannel);
            if (index == -1 || gConfigData_Init.listIMdata[index].imType == IMtype.OUT_ISO)
            {
                IMdataClass input = gConfigData_Init.listIMdata.Find(im => im.imType != IMtype.OUT_ISO);
                if (input == null)
                    return;
                selChannel = input.chNum;
            }
            ShowPage(channelsUC);
            channelsUC.LoadChannel(selChannel);
        }

        /// <summary>
        /// Saves the page's pending edits, then writes every edited module and, on a GF40, the
        /// analogue output scaling when it was edited.
        /// </summary>
        private bool WriteChannels()
        {
            if (channelsUC.currentUIaltered)
                channelsUC.SaveUItoDataClass();
            if (!Config_ReadWrites.WriteAlteredIOModules(ref gConfigData_Init, ref gConfigData_Alt))
                return false;
            if (gMeterType == MeterType.GF40 && gConfigData_Alt.configDataGen.analogOutputAltered)
                return Config_ReadWrites.WriteAO_GF40(gConfigData_Alt.configDataGen);
            return true;
        }

        /// <summary>
        /// The ZEN16 side bar in pnlSide, with the names and units of the present modules; other
        /// meters, and no meter, have none.
        /// </summary>
        private void SetupSideNav()
        {
            if (gMeterType != MeterType.ZEN16)
            {
                pnlSide.Width = 0;
                return;
            }
            if (sideNavCh == null)
            {
                sideNavCh = new SideNavCh_Zen16();
                sideNavCh.Dock = DockStyle.Left;
                sideNavCh.SizeChanged += (s, e) => pnlSide.Width = sideNavCh.Width;
                pnlSide.Controls.Add(sideNavCh);
                SideNavCh_Zen16.UpdateLiveVals += SideNav_UpdateLiveVals;
                Disposed += (s, e) => SideNavCh_Zen16.UpdateLiveVals -= SideNav_UpdateLiveVals;
                for (int n = 1; n <= 16; n++)
                    foreach (Control ch in new Control[] { SideNavControl("pnlCh", n), SideNavControl("pnlChBG", n) })
                    {
                        ch.Tag = n;
                        ch.Click += SideNavCh_Click;
                        foreach (Control label in ch.Controls)
                        {
                            label.Tag = n;
                            label.Click += SideNavCh_Click;
                        }
                    }
            }
            foreach (Control bar in pnlSide.Controls)
                bar.Visible = bar == sideNavCh;
            pnlSide.Width = sideNavCh.Width;
            for (int n = 1; n <= 16; n++)
            {
                int index = gConfigData_Init.GetIMdataIndexUsingChanNum(n);
                SideNavControl("pnlCh", n).Visible = SideNavControl("pnlChBG", n).Visible = index != -1;
                if (index == -1)
                    continue;
                SideNavControl("lblChName", n).Text = gConfigData_Init.listIMdata[index].name;
                SideNavControl("lblEngUnit", n).Text = gConfigData_Init.listIMdata[index].engUnits;
                SideNavControl("lblChVal", n).Text = "";
            }
        }

        private Control SideNavControl(string name, int chNum)
        {
            return sideNavCh.Controls.Find(name + chNum, true)[0];
        }

        /// <summary>
        /// A channel of the side bar opens on the Channels page, an output module on the Outputs
        /// page.
        /// </summary>
        private void SideNavCh_Click(object sender, EventArgs e)
        {
            int chNum = (int)((Control)sender).Tag;
            int index = gConfigData_Init.GetIMdataIndexUsingChanNum(chNum);
            if (index == -1)
                return;
            if (gConfigData_Init.listIMdata[index].imType == IMtype.OUT_ISO)
            {
                selOutput = chNum;
                SelectTab(Tab.OUTPUTS);
                return;
            }
            selChannel = chNum;
            SelectTab(Tab.CHANNELS);
        }

        private void SideNav_UpdateLiveVals(object sender, EventArgs e)
        {
            if (TcpRtuWrap.isConnected)
                PollChannels();
        }

        /// <summary>
        /// Carries out a pending counter reset, then reads the ZEN16's input values into the side
        /// bar and the shown channel's current value.
        /// </summary>
        internal void PollChannels()
        {
            if (resetPending_IM)
                ResetChannelValue();
            if (gMeterType != MeterType.ZEN16 || sideNavCh == null)
                return;
            int[] values = null;
            if (!Config_ReadWrites.ReadIMvalues_Zen16(ref values))
                return;
            foreach (IMdataClass im in gConfigData_Init.listIMdata)
            {
                string value = Helper.FormatValStringWithDP(values[im.chNum - 1].ToString(), im.decimalPlaces);
                SideNavControl("lblChVal", im.chNum).Text = value;
                if (channelsUC != null && currTab == Tab.CHANNELS && channelsUC.selChNum == im.chNum)
                    channelsUC.lblCurrentValue.Text = value;
            }
        }

        /// <summary>
        /// Sets the shown counter channel to the reset value the page holds.
        /// </summary>
        private void ResetChannelValue()
        {
            resetPending_IM = false;
            NumericUpDown num = channelsUC.numResetValIMs;
            int value = (int)(num.Value * (decimal)Math.Pow(10, num.DecimalPlaces));
            if (!Config_ReadWrites.ResetIMval(channelsUC.selChNum, value))
                MyMessageBox.Show("Error resetting the counter value", MyMessageBox.Icons.CROSS);
        }
    }
}
