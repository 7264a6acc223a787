/*
 * Hosts a graph pane, sixteen clickable channel panels along the bottom edge and a bar-width
 * slider. A click on any channel panel is relayed through the ChClick event with that panel as
 * sender. Moving the slider rescales the bar clusters of the grandparent DataViewerUC's
 * distribution graph and asks it to redraw, so this control must sit two levels below a
 * DataViewerUC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DistGraphUC : UserControl
    {

        /// <summary>
        /// Backing delegate for ChClick. It is null while nothing is subscribed, and it is replaced
        /// as a whole on each add or remove.
        /// </summary>
        private EventHandler chClick = null;
        public System.Windows.Forms.Panel panGraphPane;
        public System.Windows.Forms.Panel pnlCh16;
        public System.Windows.Forms.Panel pnlCh15;
        public System.Windows.Forms.Panel pnlCh14;
        public System.Windows.Forms.Panel pnlCh13;
        public System.Windows.Forms.Panel pnlCh12;
        public System.Windows.Forms.Panel pnlCh11;
        public System.Windows.Forms.Panel pnlCh10;
        public System.Windows.Forms.Panel pnlCh9;
        public System.Windows.Forms.Panel pnlCh8;
        public System.Windows.Forms.Panel pnlCh7;
        public System.Windows.Forms.Panel pnlCh6;
        public System.Windows.Forms.Panel pnlCh5;
        public System.Windows.Forms.Panel pnlCh4;
        public System.Windows.Forms.Panel pnlCh3;
        public System.Windows.Forms.Panel pnlCh2;
        public System.Windows.Forms.Panel pnlCh1;
        private System.Windows.Forms.Label lblBarWidth;
        private System.Windows.Forms.TrackBar trackBar1;

        public event EventHandler ChClick
        {
            add
            {
                EventHandler handler = chClick;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    EventHandler combined = (EventHandler)System.Delegate.Combine(assumed, value);
                    // The delegate is swapped only if chClick still holds the one read; otherwise the
                    // loop retries with the newer value, so concurrent adds are not lost.
                    handler = System.Threading.Interlocked.CompareExchange(ref chClick, combined, assumed);
                }
                while ((object)handler != (object)assumed);
            }
            remove
            {
                EventHandler handler = chClick;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    // Mirrors the add loop. If value is not subscribed, Delegate.Remove returns
                    // the list unchanged, so the swap leaves chClick as it was.
                    EventHandler removed = (EventHandler)System.Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref chClick, removed, assumed);
                }
                while ((object)handler != (object)assumed);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only disposes the component container when called from Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panGraphPane = new System.Windows.Forms.Panel();
            this.pnlCh16 = new System.Windows.Forms.Panel();
            this.pnlCh15 = new System.Windows.Forms.Panel();
            this.pnlCh14 = new System.Windows.Forms.Panel();
            this.pnlCh13 = new System.Windows.Forms.Panel();
            this.pnlCh12 = new System.Windows.Forms.Panel();
            this.pnlCh11 = new System.Windows.Forms.Panel();
            this.pnlCh10 = new System.Windows.Forms.Panel();
            this.pnlCh9 = new System.Windows.Forms.Panel();
            this.pnlCh8 = new System.Windows.Forms.Panel();
            this.pnlCh7 = new System.Windows.Forms.Panel();
            this.pnlCh6 = new System.Windows.Forms.Panel();
            this.pnlCh5 = new System.Windows.Forms.Panel();
            this.pnlCh4 = new System.Windows.Forms.Panel();
            this.pnlCh3 = new System.Windows.Forms.Panel();
            this.pnlCh2 = new System.Windows.Forms.Panel();
            this.pnlCh1 = new System.Windows.Forms.Panel();
            this.lblBarWidth = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // panGraphPane
            // 
            this.panGraphPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panGraphPane.BackColor = System.Drawing.Color.Transparent;
            this.panGraphPane.Location = new System.Drawing.Point(0, 0);
            this.panGraphPane.Name = "panGraphPane";
            this.panGraphPane.Size = new System.Drawing.Size(826, 332);
            this.panGraphPane.TabIndex = 17;
            // 
            // pnlCh16
            // 
            this.pnlCh16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh16.Location = new System.Drawing.Point(483, 338);
            this.pnlCh16.Name = "pnlCh16";
            this.pnlCh16.Size = new System.Drawing.Size(26, 26);
            this.pnlCh16.TabIndex = 19;
            this.pnlCh16.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh15
            // 
            this.pnlCh15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh15.Location = new System.Drawing.Point(451, 338);
            this.pnlCh15.Name = "pnlCh15";
            this.pnlCh15.Size = new System.Drawing.Size(26, 26);
            this.pnlCh15.TabIndex = 19;
            this.pnlCh15.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh14
            // 
            this.pnlCh14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh14.Location = new System.Drawing.Point(419, 338);
            this.pnlCh14.Name = "pnlCh14";
            this.pnlCh14.Size = new System.Drawing.Size(26, 26);
            this.pnlCh14.TabIndex = 19;
            this.pnlCh14.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh13
            // 
            this.pnlCh13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh13.Location = new System.Drawing.Point(387, 338);
            this.pnlCh13.Name = "pnlCh13";
            this.pnlCh13.Size = new System.Drawing.Size(26, 26);
            this.pnlCh13.TabIndex = 19;
            this.pnlCh13.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh12
            // 
            this.pnlCh12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh12.Location = new System.Drawing.Point(355, 338);
            this.pnlCh12.Name = "pnlCh12";
            this.pnlCh12.Size = new System.Drawing.Size(26, 26);
            this.pnlCh12.TabIndex = 19;
            this.pnlCh12.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh11
            // 
            this.pnlCh11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh11.Location = new System.Drawing.Point(323, 338);
            this.pnlCh11.Name = "pnlCh11";
            this.pnlCh11.Size = new System.Drawing.Size(26, 26);
            this.pnlCh11.TabIndex = 19;
            this.pnlCh11.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh10
            // 
            this.pnlCh10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh10.Location = new System.Drawing.Point(291, 338);
            this.pnlCh10.Name = "pnlCh10";
            this.pnlCh10.Size = new System.Drawing.Size(26, 26);
            this.pnlCh10.TabIndex = 19;
            this.pnlCh10.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh9
            // 
            this.pnlCh9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh9.Location = new System.Drawing.Point(259, 338);
            this.pnlCh9.Name = "pnlCh9";
            this.pnlCh9.Size = new System.Drawing.Size(26, 26);
            this.pnlCh9.TabIndex = 19;
            this.pnlCh9.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh8
            // 
            this.pnlCh8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh8.Location = new System.Drawing.Point(227, 338);
            this.pnlCh8.Name = "pnlCh8";
            this.pnlCh8.Size = new System.Drawing.Size(26, 26);
            this.pnlCh8.TabIndex = 19;
            this.pnlCh8.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh7
            // 
            this.pnlCh7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh7.Location = new System.Drawing.Point(195, 338);
            this.pnlCh7.Name = "pnlCh7";
            this.pnlCh7.Size = new System.Drawing.Size(26, 26);
            this.pnlCh7.TabIndex = 19;
            this.pnlCh7.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh6
            // 
            this.pnlCh6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh6.Location = new System.Drawing.Point(163, 338);
            this.pnlCh6.Name = "pnlCh6";
            this.pnlCh6.Size = new System.Drawing.Size(26, 26);
            this.pnlCh6.TabIndex = 19;
            this.pnlCh6.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh5
            // 
            this.pnlCh5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh5.Location = new System.Drawing.Point(131, 338);
            this.pnlCh5.Name = "pnlCh5";
            this.pnlCh5.Size = new System.Drawing.Size(26, 26);
            this.pnlCh5.TabIndex = 19;
            this.pnlCh5.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh4
            // 
            this.pnlCh4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh4.Location = new System.Drawing.Point(99, 338);
            this.pnlCh4.Name = "pnlCh4";
            this.pnlCh4.Size = new System.Drawing.Size(26, 26);
            this.pnlCh4.TabIndex = 19;
            this.pnlCh4.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh3
            // 
            this.pnlCh3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh3.Location = new System.Drawing.Point(67, 338);
            this.pnlCh3.Name = "pnlCh3";
            this.pnlCh3.Size = new System.Drawing.Size(26, 26);
            this.pnlCh3.TabIndex = 19;
            this.pnlCh3.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh2
            // 
            this.pnlCh2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh2.Location = new System.Drawing.Point(35, 338);
            this.pnlCh2.Name = "pnlCh2";
            this.pnlCh2.Size = new System.Drawing.Size(26, 26);
            this.pnlCh2.TabIndex = 19;
            this.pnlCh2.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh1
            // 
            this.pnlCh1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh1.Location = new System.Drawing.Point(3, 338);
            this.pnlCh1.Name = "pnlCh1";
            this.pnlCh1.Size = new System.Drawing.Size(26, 26);
            this.pnlCh1.TabIndex = 18;
            this.pnlCh1.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // lblBarWidth
            // 
            this.lblBarWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarWidth.AutoSize = true;
            this.lblBarWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarWidth.Location = new System.Drawing.Point(679, 341);
            this.lblBarWidth.Name = "lblBarWidth";
            this.lblBarWidth.Size = new System.Drawing.Size(54, 13);
            this.lblBarWidth.TabIndex = 17;
            this.lblBarWidth.Text = "Bar Width";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.BackColor = System.Drawing.Color.Gainsboro;
            this.trackBar1.Location = new System.Drawing.Point(739, 336);
            this.trackBar1.Maximum = 20;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(79, 45);
            this.trackBar1.TabIndex = 16;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // DistGraphUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCh16);
            this.Controls.Add(this.panGraphPane);
            this.Controls.Add(this.pnlCh15);
            this.Controls.Add(this.pnlCh14);
            this.Controls.Add(this.pnlCh13);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.pnlCh12);
            this.Controls.Add(this.lblBarWidth);
            this.Controls.Add(this.pnlCh11);
            this.Controls.Add(this.pnlCh1);
            this.Controls.Add(this.pnlCh10);
            this.Controls.Add(this.pnlCh2);
            this.Controls.Add(this.pnlCh9);
            this.Controls.Add(this.pnlCh3);
            this.Controls.Add(this.pnlCh8);
            this.Controls.Add(this.pnlCh4);
            this.Controls.Add(this.pnlCh7);
            this.Controls.Add(this.pnlCh5);
            this.Controls.Add(this.pnlCh6);
            this.Name = "DistGraphUC";
            this.Size = new System.Drawing.Size(826, 369);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        public DistGraphUC()
        {
            InitializeComponent();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Throws if the grandparent is missing or is not a DataViewerUC.
            DataViewerUC viewer = (DataViewerUC)Parent.Parent;
            // The slider runs from 0 to 20, so val starts in that range.
            decimal val = trackBar1.Value;
            val /= 100;
            val /= 5;
            // Net scale is value × 11 / 500. For example, value 10 gives 0.1, then 0.02, then
            // 0.22, and the maximum of 20 gives 0.44.
            val += val * 10;
            viewer.zgcDist.GraphPane.BarSettings.ClusterScaleWidth = (double)val;
            viewer.RefreshDistGraph();
        }

        private void pnlCh_Click(object sender, EventArgs e)
        {
            // Passes the clicked panel as sender, which is the only way subscribers can tell which
            // channel was clicked.
            if (chClick != null)
                chClick(sender, e);
        }
    }
}
