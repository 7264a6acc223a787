using System;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    /// <summary>
    /// The per-channel graphs: a grid the host fills with one chart per channel, and channel,
    /// show-all and hide-all buttons that raise their own events for the host.
    /// </summary>
    public class ChGraphsUC : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public TableLayoutPanel tableLayoutPanelSubs;
        private Label lblVisibleSubs;
        public Panel pnlCh1, pnlCh2, pnlCh3, pnlCh4, pnlCh5, pnlCh6, pnlCh7, pnlCh8;
        public Panel pnlCh9, pnlCh10, pnlCh11, pnlCh12, pnlCh13, pnlCh14, pnlCh15, pnlCh16;
        public Panel pnlNone;
        public Panel pnlAll;

        public event EventHandler AllClick;
        public event EventHandler NoneClick;
        public event EventHandler ChClick;

        public ChGraphsUC()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Channel panels sit at x = 119 + 29 * i, 26 wide with a 3 px gap; pnlCh16 is at 119 + 29
        /// * 15 = 554. They take tab indexes 2 to 17, before pnlAll 18 and pnlNone 19.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelSubs = new System.Windows.Forms.TableLayoutPanel();
            this.lblVisibleSubs = new System.Windows.Forms.Label();
            this.pnlCh1 = new System.Windows.Forms.Panel();
            this.pnlCh2 = new System.Windows.Forms.Panel();
            this.pnlCh3 = new System.Windows.Forms.Panel();
            this.pnlCh4 = new System.Windows.Forms.Panel();
            this.pnlCh5 = new System.Windows.Forms.Panel();
            this.pnlCh6 = new System.Windows.Forms.Panel();
            this.pnlCh7 = new System.Windows.Forms.Panel();
            this.pnlCh8 = new System.Windows.Forms.Panel();
            this.pnlCh9 = new System.Windows.Forms.Panel();
            this.pnlCh10 = new System.Windows.Forms.Panel();
            this.pnlCh11 = new System.Windows.Forms.Panel();
            this.pnlCh12 = new System.Windows.Forms.Panel();
            this.pnlCh13 = new System.Windows.Forms.Panel();
            this.pnlCh14 = new System.Windows.Forms.Panel();
            this.pnlCh15 = new System.Windows.Forms.Panel();
            this.pnlCh16 = new System.Windows.Forms.Panel();
            this.pnlNone = new System.Windows.Forms.Panel();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // tableLayoutPanelSubs
            // 
            this.tableLayoutPanelSubs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelSubs.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSubs.Name = "tableLayoutPanelSubs";
            this.tableLayoutPanelSubs.Size = new System.Drawing.Size(823, 334);
            this.tableLayoutPanelSubs.TabIndex = 0;
            // 
            // lblVisibleSubs
            // 
            this.lblVisibleSubs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVisibleSubs.AutoSize = true;
            this.lblVisibleSubs.Location = new System.Drawing.Point(6, 344);
            this.lblVisibleSubs.Name = "lblVisibleSubs";
            this.lblVisibleSubs.TabIndex = 1;
            this.lblVisibleSubs.Text = "Channel Graphs";
            // 
            // pnlCh1 .. pnlCh16
            // 
            System.Windows.Forms.Panel[] channelPanels = { this.pnlCh1, this.pnlCh2, this.pnlCh3, this.pnlCh4, this.pnlCh5, this.pnlCh6, this.pnlCh7, this.pnlCh8,
                this.pnlCh9, this.pnlCh10, this.pnlCh11, this.pnlCh12, this.pnlCh13, this.pnlCh14, this.pnlCh15, this.pnlCh16 };
            for (int i = 0; i < channelPanels.Length; i++)
            {
                channelPanels[i].Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                channelPanels[i].Location = new System.Drawing.Point(119 + 29 * i, 340);
                channelPanels[i].Name = "pnlCh" + (i + 1);
                channelPanels[i].Size = new System.Drawing.Size(26, 26);
                channelPanels[i].TabIndex = 2 + i;
                channelPanels[i].Click += new System.EventHandler(this.pnlCh_Click);
            }
            // 
            // pnlNone
            // 
            this.pnlNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNone.Location = new System.Drawing.Point(754, 340);
            this.pnlNone.Name = "pnlNone";
            this.pnlNone.Size = new System.Drawing.Size(69, 26);
            this.pnlNone.TabIndex = 19;
            this.pnlNone.Click += new System.EventHandler(this.pnlNone_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAll.Location = new System.Drawing.Point(698, 340);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(53, 26);
            this.pnlAll.TabIndex = 18;
            this.pnlAll.Click += new System.EventHandler(this.pnlAll_Click);
            // 
            // ChGraphsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelSubs);
            this.Controls.Add(this.lblVisibleSubs);
            this.Controls.AddRange(channelPanels);
            this.Controls.Add(this.pnlNone);
            this.Controls.Add(this.pnlAll);
            this.Name = "ChGraphsUC";
            this.Size = new System.Drawing.Size(826, 369);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void pnlAll_Click(object sender, EventArgs e)
        {
            // No handler may be attached; the clicked panel, not this control, is passed on as
            // sender.
            if (AllClick != null)
                AllClick(sender, e);
        }

        private void pnlNone_Click(object sender, EventArgs e)
        {
            if (NoneClick != null)
                NoneClick(sender, e);
        }

        /// <summary>
        /// All sixteen channel panels share this handler; the host tells them apart by sender.
        /// </summary>
        private void pnlCh_Click(object sender, EventArgs e)
        {
            // sender is the clicked pnlChN, so the host compares it with the public pnlCh1 to
            // pnlCh16 fields.
            if (ChClick != null)
                ChClick(sender, e);
        }
    }
}
