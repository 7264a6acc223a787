/*
 * Lets the user edit graph labels held in one 54-string array that is read and written through
 * DBMethods. Slots 0–2 hold the main graph's title, X and Y text, slots 51–53 the distribution
 * graph's, and channel n (1–16) owns slots 3n to 3n+2. Clicking a channel icon saves the on-screen
 * channel fields into the array before loading the clicked channel, so edits survive switching.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    public partial class GraphLabels : UserControl
    {
        /// <summary>
        /// Replaced in the constructor by the database's array; the indexing below needs at least
        /// 54 entries.
        /// </summary>
        string[] arrstGraphLabels = new string[54];
        /// <summary>
        /// Starts at 1, so the first LoadChannel(1) sets icon 1's normal image before its selected
        /// one.
        /// </summary>
        int selectedChanNum = 1;

        public GraphLabels()
        {
            InitializeComponent();

            pnlChanIcons = new Panel[] { pnlCh1, pnlCh2, pnlCh3, pnlCh4, pnlCh5, pnlCh6, pnlCh7, pnlCh8, pnlCh9, pnlCh10, pnlCh11, pnlCh12, pnlCh13, pnlCh14, pnlCh15, pnlCh16 };
            for (int i = 0; i < 16; i++ )
            {
                // The Tag holds the 1-based channel number that pnlCh_Click reads back.
                pnlChanIcons[i].Tag = i + 1;
                pnlChanIcons[i].Click += new EventHandler(pnlCh_Click);
            }

            arrstGraphLabels = DBMethods.GetGraphLabelsFromDB();

            txtMainTitle.Text = arrstGraphLabels[0];
            txtMainX.Text = arrstGraphLabels[1];
            txtMainY.Text = arrstGraphLabels[2];

            txtDistTitle.Text = arrstGraphLabels[51];
            txtDistX.Text = arrstGraphLabels[52];
            txtDistY.Text = arrstGraphLabels[53];

            // Starts at index 1 because LoadChannel(1) below sets icon 1's image.
            for (int i = 1; i < 16; i++)
                pnlChanIcons[i].BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "btn_Graph" + (i + 1) + ".png");

            LoadChannel(1); //load default channel
        }

        public void LoadChannel(int chNum)
        {
            txtCustomTitle.Text = "";
            txtCustomY.Text = "";

            // For example, channel 2 reads slots 6, 7 and 8.
            string sTitle = arrstGraphLabels[chNum * 3 + 0];
            txtChanX.Text = arrstGraphLabels[chNum * 3 + 1];
            string sY = arrstGraphLabels[chNum * 3 + 2];

            // The marker strings stand for the channel's own name or units; any other string, even
            // an empty one, is shown as custom text.
            if (sTitle == "$CH_NAME")
                radChanNameTitle.Checked = true;
            else
            {
                radCustomTitle.Checked = true;
                txtCustomTitle.Text = sTitle;
            }

            if (sY == "$CH_UNIT")
                radChanUnitsY.Checked = true;
            else
            {
                radCustomY.Checked = true;
                txtCustomY.Text = sY;
            }

            //change currently selected button
            if (selectedChanNum != -1)
                pnlChanIcons[selectedChanNum - 1].BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "btn_Graph" + selectedChanNum + ".png");

            pnlChanIcons[chNum - 1].BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "btn_Graph" + chNum + "_Selected.png");

            selectedChanNum = chNum;
        }

        public void SaveChannel()
        {
            // Turns the radio choices back into the marker strings that LoadChannel recognises.
            string sTitle = radChanNameTitle.Checked == true ? "$CH_NAME" : txtCustomTitle.Text;
            string sY = radChanUnitsY.Checked == true ? "$CH_UNIT" : txtCustomY.Text;

            arrstGraphLabels[selectedChanNum * 3 + 0] = sTitle;
            arrstGraphLabels[selectedChanNum * 3 + 1] = txtChanX.Text;
            arrstGraphLabels[selectedChanNum * 3 + 2] = sY;
        }

        public void SaveToDatabase()
        {
            arrstGraphLabels[0] = txtMainTitle.Text;
            arrstGraphLabels[1] = txtMainX.Text;
            arrstGraphLabels[2] = txtMainY.Text;

            arrstGraphLabels[51] = txtDistTitle.Text;
            arrstGraphLabels[52] = txtDistX.Text;
            arrstGraphLabels[53] = txtDistY.Text;

            // The channel on screen reaches the array only here or when an icon is clicked.
            SaveChannel();

            DBMethods.UpdateGraphLabels(arrstGraphLabels);
        }

        void pnlCh_Click(object sender, EventArgs e)
        {
            // Saving first keeps the current channel's edits; LoadChannel then sets
            // selectedChanNum to the clicked channel.
            SaveChannel();
            int chNum = Convert.ToInt32(((Panel)sender).Tag);

            LoadChannel(chNum);
        }
    }
}
