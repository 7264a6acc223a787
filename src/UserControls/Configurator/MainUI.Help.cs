using System;
using WorkBench.HTML;

namespace WorkBench.UserControls.Configurator
{
    public partial class MainUI
    {
        /// <summary>
        /// Loads the help page of the tab's page into the help pane, unless it is shown already;
        /// the page then scrolls it to the settings the user clicks.
        /// </summary>
        private void ShowHelpPage(Tab tab)
        {
            string page = "";
            switch (tab)
            {
                case Tab.CHANNELS:
                    page = (gMeterType == MeterType.P2P_INPUT || gMeterType == MeterType.WG_REMOTE_ANALOG) ? HTMLhelper.urlInput_P2P : HTMLhelper.urlInput_GF40;
                    break;
                case Tab.OUTPUTS: page = HTMLhelper.urlOutput; break;
                case Tab.TOTALIZERS: page = HTMLhelper.urlTotalizers; break;
                case Tab.MODEM: page = HTMLhelper.urlModem; break;
                case Tab.REMOTE_IO: page = HTMLhelper.urlRemoteIO; break;
                case Tab.PLUGINS: page = HTMLhelper.urlPlugins; break;
            }
            if (page != "" && browser.Url != new Uri(HTMLhelper.urlDir + page))
                browser.Navigate(HTMLhelper.urlDir + page);
        }
    }
}
