/*
 * Hosts the data-viewer settings content, where three image tabs switch which of three child
 * controls is visible inside pnlContent. The constructor builds the data source and graph settings
 * controls, parents all three children into pnlContent and shows the data source first. TabClick
 * keeps one child visible and swaps the tab images to mark the selected tab. pnlDone_Click saves
 * the labels and graph settings before closing the enclosing FormContainer with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    public partial class SettingsMainContainer : UserControl
    {
        private Panel pnlContent;
        private Panel pnlDone;
        private Panel pnlDataSource;
        private Panel pnlGraphLabels;
        private Panel pnlGen;
        public DataSourceAndRange dataSource;
        private GraphSettUC graphSett;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsMainContainer));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlDone = new System.Windows.Forms.Panel();
            this.pnlDataSource = new System.Windows.Forms.Panel();
            this.pnlGraphLabels = new System.Windows.Forms.Panel();
            this.pnlGen = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Location = new System.Drawing.Point(0, 35);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(534, 326);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlDone
            // 
            this.pnlDone.BackColor = System.Drawing.Color.Transparent;
            this.pnlDone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDone.BackgroundImage")));
            this.pnlDone.Location = new System.Drawing.Point(441, 374);
            this.pnlDone.Name = "pnlDone";
            this.pnlDone.Size = new System.Drawing.Size(83, 36);
            this.pnlDone.TabIndex = 1;
            this.pnlDone.Click += new System.EventHandler(this.pnlDone_Click);
            // 
            // pnlDataSource
            // 
            this.pnlDataSource.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDataSource.BackgroundImage")));
            this.pnlDataSource.Location = new System.Drawing.Point(15, 8);
            this.pnlDataSource.Name = "pnlDataSource";
            this.pnlDataSource.Size = new System.Drawing.Size(109, 27);
            this.pnlDataSource.TabIndex = 2;
            this.pnlDataSource.Click += new System.EventHandler(this.pnlDataSource_Click);
            // 
            // pnlGraphLabels
            // 
            this.pnlGraphLabels.BackColor = System.Drawing.Color.Transparent;
            this.pnlGraphLabels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlGraphLabels.BackgroundImage")));
            this.pnlGraphLabels.Location = new System.Drawing.Point(130, 8);
            this.pnlGraphLabels.Name = "pnlGraphLabels";
            this.pnlGraphLabels.Size = new System.Drawing.Size(119, 27);
            this.pnlGraphLabels.TabIndex = 3;
            this.pnlGraphLabels.Click += new System.EventHandler(this.pnlGraphLabels_Click);
            // 
            // pnlGen
            // 
            this.pnlGen.BackColor = System.Drawing.Color.Transparent;
            this.pnlGen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlGen.BackgroundImage")));
            this.pnlGen.Location = new System.Drawing.Point(255, 8);
            this.pnlGen.Name = "pnlGen";
            this.pnlGen.Size = new System.Drawing.Size(136, 27);
            this.pnlGen.TabIndex = 4;
            this.pnlGen.Click += new System.EventHandler(this.pnlGen_Click);
            // 
            // SettingsMainContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlGen);
            this.Controls.Add(this.pnlGraphLabels);
            this.Controls.Add(this.pnlDataSource);
            this.Controls.Add(this.pnlDone);
            this.Name = "SettingsMainContainer";
            this.Size = new System.Drawing.Size(534, 420);
            this.ResumeLayout(false);

        }

        #region classFuncs

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// sourceType and isConnected go straight to DataSourceAndRange. graphLabels already exists
        /// here because field initializers run before the constructor body, wherever they appear in
        /// the class.
        /// </summary>
        public SettingsMainContainer(SourceType sourceType, bool isConnected)
        {
            InitializeComponent();

            dataSource = new DataSourceAndRange(sourceType, isConnected);
            graphSett = new GraphSettUC();

            dataSource.Parent = pnlContent;
            graphLabels.Parent = pnlContent;
            graphSett.Parent = pnlContent;

            dataSource.Visible = true;
            graphLabels.Visible = graphSett.Visible = false;
        }

        #endregion

        private void pnlDataSource_Click(object sender, EventArgs e)
        {
            TabClick(0);
        }

        private void pnlGraphLabels_Click(object sender, EventArgs e)
        {
            TabClick(1);
        }


        private void pnlGen_Click(object sender, EventArgs e)
        {
            TabClick(2);
        }

        private void TabClick(int tabInd)
        {
            // Every child is hidden first, so an index outside 0 to 2 leaves the content empty and
            // all tabs unselected.
            dataSource.Visible = graphLabels.Visible = graphSett.Visible = false;

            // Example: tabInd 1 loads subTab_DV_Settings_Labels_Selected.png for the labels tab
            // and the plain .png names for the other two tabs.
            string imgDataSource = "subTab_DV_Settings_DataSrc", imgGraphLabels = "subTab_DV_Settings_Labels", imgGen = "subTab_DV_Settings_Gen";

            switch (tabInd)
            {
                case 0:
                    dataSource.Visible = true;
                    imgDataSource += "_Selected";
                    break;
                case 1:
                    graphLabels.Visible = true;
                    imgGraphLabels += "_Selected";
                    break;
                case 2:
                    graphSett.Visible = true;
                    imgGen += "_Selected";
                    break;
            }
            
            imgDataSource += ".png";
            imgGraphLabels += ".png";
            imgGen += ".png";
            
            pnlDataSource.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + imgDataSource);
            pnlGraphLabels.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + imgGraphLabels);
            pnlGen.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + imgGen);
        }        

        private GraphLabels graphLabels = new GraphLabels();

        #region databaseStuff
        /// <summary>
        /// Both saves finish before the dialog closes. The cast requires this control to sit
        /// exactly two levels below a FormContainer.
        /// </summary>
        private void pnlDone_Click(object sender, EventArgs e)
        {
            //save graph labels to database
            graphLabels.SaveToDatabase();

            //save graph settings to class and database
            GraphSettClass.SaveGraphSettToClassAndDB(graphSett);

            //close form
            FormContainer frmSettings = (FormContainer)this.Parent.Parent;
            frmSettings.DialogResult = DialogResult.OK;
            frmSettings.Close();
        }
        #endregion
    }
}
