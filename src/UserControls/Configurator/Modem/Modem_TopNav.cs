/*
 * Drives a strip of image-backed panels that act as tabs for the modem configurator.
 * SetupTabsForApplication chooses which tabs show for an application number and packs them left to
 * right. A click on any panel raises a matching static event. SelectTab reloads every panel's
 * background image from disk so that only the chosen tab shows its selected picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.Modem
{
    public partial class Modem_TopNav : UserControl
    {
        #region Events

        /// <summary>
        /// These events are static, so a subscriber hears clicks from every instance; the sender
        /// passed is the control, not the clicked panel.
        /// </summary>
        public static event EventHandler Modem_Click;
        public static event EventHandler DynDNS_Click;
        public static event EventHandler Contacts_Click;
        public static event EventHandler Alerts_Click;
        public static event EventHandler DataLogEmail_Click;

        #endregion //Events

        public Modem_TopNav()
        {
            InitializeComponent();
        }

        public void SetupTabsForApplication(int appNum)
        {
            // allTabs holds every panel so that any panel missing from tabs can be hidden below.
            List<Panel> allTabs = new List<Panel>(new Panel[]{ pnlTab_Modem, pnlTab_DynDNS, pnlTab_Contacts, pnlTab_Alerts, pnlTab_DataLogEmail });
            List<Panel> tabs = new List<Panel>();

            // Modem is always shown. appNum 1 adds DynDNS, 2 adds Contacts and Alerts, and 3 adds
            // those plus DataLogEmail; any other value leaves Modem alone.
            tabs.Add(pnlTab_Modem);
            switch (appNum)
            {
                case 1:
                    tabs.Add(pnlTab_DynDNS);
                    break;
                case 2:
                    tabs.Add(pnlTab_Contacts);
                    tabs.Add(pnlTab_Alerts);
                    break;
                case 3:
                    tabs.Add(pnlTab_Contacts);
                    tabs.Add(pnlTab_Alerts);
                    tabs.Add(pnlTab_DataLogEmail);
                    break;
                default:
                    break;
            }

            // Only panels missing from tabs are changed here; the panels in tabs are made visible
            // in the packing loop.
            for (int i = 0; i < allTabs.Count; i++)
            {
                bool dontHide = false;
                for (int j = 0; j < tabs.Count; j++)
                {
                    if (allTabs[i] == tabs[j])
                    {
                        dontHide = true;
                        break;
                    }
                }
                if (!dontHide) allTabs[i].Visible = false;
            }

            // Packing starts at x 20 with a 10-pixel gap and keeps each panel's designer Y. For
            // appNum 2: Modem at 20 (width 89), so Contacts goes to 20+89+10 = 119; Contacts has
            // width 95, so Alerts goes to 119+95+10 = 224.
            int x = 20;

            for(int i = 0; i < tabs.Count; i++)
            {
                tabs[i].Location = new Point(x, tabs[i].Location.Y);
                tabs[i].Visible = true;
                x += tabs[i].Width + 10;
            }
        }

        #region Click

        /// <summary>
        /// Each handler forwards the click with EventArgs.Empty; the null check skips raising when
        /// nothing has subscribed.
        /// </summary>
        private void pnlTab_Modem_MouseClick(object sender, MouseEventArgs e)
        {
            if (Modem_Click != null)
            {
                Modem_Click(this, EventArgs.Empty);
            }
        }

        private void pnlTab_DynDNS_MouseClick(object sender, MouseEventArgs e)
        {
            if (DynDNS_Click != null)
            {
                DynDNS_Click(this, EventArgs.Empty);
            }
        }

        private void pnlTab_Contacts_MouseClick(object sender, MouseEventArgs e)
        {
            if (Contacts_Click != null)
            {
                Contacts_Click(this, EventArgs.Empty);
            }
        }

        private void pnlTab_Alerts_MouseClick(object sender, MouseEventArgs e)
        {
            if (Alerts_Click != null)
            {
                Alerts_Click(this, EventArgs.Empty);
            }
        }

        private void pnlTab_DataLogEmail_MouseClick(object sender, MouseEventArgs e)
        {
            if (DataLogEmail_Click != null)
            {
                DataLogEmail_Click(this, EventArgs.Empty);
            }
        }

        #endregion //Click

        /// <summary>
        /// Each tab's file name is subTab_Modem_ plus the tab name, with "_Selected" added only for
        /// the chosen tab; DYNDNS gives subTab_Modem_DynDNS_Selected.png while the others stay
        /// plain .png. An unmatched value leaves all five unselected.
        /// </summary>
        public void SelectTab(MainUI.ModemTab modemTab)
        {
            string fileName_Tab_Modem_Modem    = "subTab_Modem_Modem";
            string fileName_Tab_Modem_DynDNS   = "subTab_Modem_DynDNS";
            string fileName_Tab_Modem_Contacts = "subTab_Modem_Contacts";
            string fileName_Tab_Modem_Alerts   = "subTab_Modem_Alerts";
            string fileName_Tab_Modem_DataLog  = "subTab_Modem_DataLog";

            switch (modemTab)
            {
                case MainUI.ModemTab.MODEM:
                    fileName_Tab_Modem_Modem += "_Selected";
                    break;
                case MainUI.ModemTab.DYNDNS:
                    fileName_Tab_Modem_DynDNS += "_Selected";
                    break;
                case MainUI.ModemTab.CONTACTS:
                    fileName_Tab_Modem_Contacts += "_Selected";
                    break;
                case MainUI.ModemTab.ALERTS:
                    fileName_Tab_Modem_Alerts += "_Selected";
                    break;
                case MainUI.ModemTab.DATALOG:
                    fileName_Tab_Modem_DataLog += "_Selected";
                    break;
                default:
                    break;
            }

            fileName_Tab_Modem_Modem    += ".png";
            fileName_Tab_Modem_DynDNS   += ".png";
            fileName_Tab_Modem_Contacts += ".png";
            fileName_Tab_Modem_Alerts   += ".png";
            fileName_Tab_Modem_DataLog  += ".png";

            // All five images are reloaded on every call, hidden tabs included, from Statix.appDir
            // plus Statix.filePath_Modem; Image.FromFile throws if a file is missing and keeps the
            // file open while the image exists.
            pnlTab_Modem.BackgroundImage    = Image.FromFile(Statix.appDir + Statix.filePath_Modem + fileName_Tab_Modem_Modem);
            pnlTab_DynDNS.BackgroundImage   = Image.FromFile(Statix.appDir + Statix.filePath_Modem + fileName_Tab_Modem_DynDNS);
            pnlTab_Contacts.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Modem + fileName_Tab_Modem_Contacts);
            pnlTab_Alerts.BackgroundImage   = Image.FromFile(Statix.appDir + Statix.filePath_Modem + fileName_Tab_Modem_Alerts);
            pnlTab_DataLogEmail.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Modem + fileName_Tab_Modem_DataLog);
        }
    }
}
