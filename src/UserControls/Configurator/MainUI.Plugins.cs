using System;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The ZEN16's Overview page and its Plugins page, whose Apply switches the plugin pack. The
    /// Plugins page's events are static: each MainUI acts only on its own page's.
    /// </summary>
    public partial class MainUI
    {
        public Overview_Zen16UC overview_Zen16UC = new Overview_Zen16UC();
        private ManagePlugins managePlugins = new ManagePlugins();

        private void InitPlugins()
        {
            ManagePlugins.EnableApply += Page_EnableApply;
            ManagePlugins.PauseComms += PauseComms;
            ManagePlugins.ResumeComms += Plugins_ResumeComms;
            ManagePlugins.SwitchToRemoteIOTab += Plugins_SwitchToRemoteIOTab;
        }

        private void ShowOverviewPage()
        {
            overview_Zen16UC.lblBaseMacroValue.Text = gConfigData_Init.configDataGen.baseMacro;
            overview_Zen16UC.lblCustomMacroValue.Text = gConfigData_Init.configDataGen.customMacro;
            ShowPage(overview_Zen16UC);
        }

        private void ShowPluginsPage()
        {
            ShowPage(managePlugins);
            managePlugins.LoadUI();
        }

        private void Plugins_ResumeComms(object sender, EventArgs e)
        {
            if (sender == managePlugins)
                ResumeComms(sender, e);
        }

        private void Plugins_SwitchToRemoteIOTab(object sender, EventArgs e)
        {
            if (sender == managePlugins)
                SelectTab(Tab.REMOTE_IO);
        }
    }
}
