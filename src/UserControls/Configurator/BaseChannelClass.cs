using System;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Base of the configurator pages that MainUI hosts: the page's edit state and its link to
    /// the help pane.
    /// </summary>
    public class BaseChannelClass : UserControl
    {
        /// <summary>
        /// False while the page fills its controls, so loading is not taken as an edit.
        /// </summary>
        public bool sensitiveApplyColor = false;
        /// <summary>
        /// The page holds edits that have not been saved to the data classes yet.
        /// </summary>
        public bool currentUIaltered = false;
        /// <summary>
        /// 1-based number of the channel, totalizer or module the page shows.
        /// </summary>
        public int selChNum = 1;
        private string selDiv = "";

        /// <summary>
        /// Raised by ValueChanged for every page, so MainUI enables Apply.
        /// </summary>
        public static event EventHandler UIaltered;

        protected void ValueChanged()
        {
            if (sensitiveApplyColor)
            {
                currentUIaltered = true;
                UIaltered?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Scrolls the help pane to the div and marks it selected; help pane errors are ignored.
        /// </summary>
        protected void ScrollToDivAndSelect(string divID)
        {
            try
            {
                MainUI mainUI = (MainUI)Parent.Parent;
                mainUI.ScrollToDiv(divID);
                mainUI.browser.Document.InvokeScript("ToggleDivSel", new object[] { divID, true });
                if (selDiv != "" && selDiv != divID)
                    mainUI.browser.Document.InvokeScript("ToggleDivSel", new object[] { selDiv, false });
                selDiv = divID;
            }
            catch
            {
            }
        }
    }
}
