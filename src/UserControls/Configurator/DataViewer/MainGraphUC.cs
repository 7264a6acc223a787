/*
 * Hosts a ZedGraph chart over the upper area, with a bottom row of sixteen small click panels and
 * two panels for all and none. The control has no graph logic of its own. Each chart zoom, scroll,
 * mouse-move and mouse-leave notification, and each panel click, is passed on through a public
 * event that a parent can handle. The zoom and scroll handlers drop the ZoomState values and pass
 * EventArgs.Empty. The mouse and click handlers pass on the original sender and arguments.
 */
using System;
using System.Drawing;


using ZedGraph;

using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public class MainGraphUC : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Public so the parent can fill and set up the chart directly; it is anchored on all four
        /// sides, so it resizes with the control.
        /// </summary>
        public ZedGraph.ZedGraphControl zgcMain;
        private System.Windows.Forms.Label lblVisibleMains;
        /// <summary>
        /// All sixteen channel panels share pnlCh_Click, so a ChClick subscriber must tell them
        /// apart by the sender panel.
        /// </summary>
        public Panel pnlCh16;
        public Panel pnlCh15;
        public Panel pnlCh14;
        public Panel pnlCh13;
        public Panel pnlCh12;
        public Panel pnlCh11;
        public Panel pnlCh10;
        public Panel pnlCh9;
        public Panel pnlCh8;
        public Panel pnlCh7;
        public Panel pnlCh6;
        public Panel pnlCh5;
        public Panel pnlCh4;
        public Panel pnlCh3;
        public Panel pnlCh2;
        public Panel pnlCh1;
        public Panel pnlNone;
        public Panel pnlAll;

        public MainGraphUC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned parts; the child
            // controls are disposed by the base call.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainGraphUC));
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
            this.pnlNone = new System.Windows.Forms.Panel();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.zgcMain = new ZedGraph.ZedGraphControl();
            this.lblVisibleMains = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlCh16
            // 
            this.pnlCh16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh16.Location = new System.Drawing.Point(554, 340);
            this.pnlCh16.Name = "pnlCh16";
            this.pnlCh16.Size = new System.Drawing.Size(26, 26);
            this.pnlCh16.TabIndex = 73;
            this.pnlCh16.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh15
            // 
            this.pnlCh15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh15.Location = new System.Drawing.Point(525, 340);
            this.pnlCh15.Name = "pnlCh15";
            this.pnlCh15.Size = new System.Drawing.Size(26, 26);
            this.pnlCh15.TabIndex = 79;
            this.pnlCh15.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh14
            // 
            this.pnlCh14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh14.Location = new System.Drawing.Point(496, 340);
            this.pnlCh14.Name = "pnlCh14";
            this.pnlCh14.Size = new System.Drawing.Size(26, 26);
            this.pnlCh14.TabIndex = 78;
            this.pnlCh14.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh13
            // 
            this.pnlCh13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh13.Location = new System.Drawing.Point(467, 340);
            this.pnlCh13.Name = "pnlCh13";
            this.pnlCh13.Size = new System.Drawing.Size(26, 26);
            this.pnlCh13.TabIndex = 77;
            this.pnlCh13.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh12
            // 
            this.pnlCh12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh12.Location = new System.Drawing.Point(438, 340);
            this.pnlCh12.Name = "pnlCh12";
            this.pnlCh12.Size = new System.Drawing.Size(26, 26);
            this.pnlCh12.TabIndex = 80;
            this.pnlCh12.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh11
            // 
            this.pnlCh11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh11.Location = new System.Drawing.Point(409, 340);
            this.pnlCh11.Name = "pnlCh11";
            this.pnlCh11.Size = new System.Drawing.Size(26, 26);
            this.pnlCh11.TabIndex = 83;
            this.pnlCh11.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh10
            // 
            this.pnlCh10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh10.Location = new System.Drawing.Point(380, 340);
            this.pnlCh10.Name = "pnlCh10";
            this.pnlCh10.Size = new System.Drawing.Size(26, 26);
            this.pnlCh10.TabIndex = 82;
            this.pnlCh10.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh9
            // 
            this.pnlCh9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh9.Location = new System.Drawing.Point(351, 340);
            this.pnlCh9.Name = "pnlCh9";
            this.pnlCh9.Size = new System.Drawing.Size(26, 26);
            this.pnlCh9.TabIndex = 81;
            this.pnlCh9.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh8
            // 
            this.pnlCh8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh8.Location = new System.Drawing.Point(322, 340);
            this.pnlCh8.Name = "pnlCh8";
            this.pnlCh8.Size = new System.Drawing.Size(26, 26);
            this.pnlCh8.TabIndex = 76;
            this.pnlCh8.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh7
            // 
            this.pnlCh7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh7.Location = new System.Drawing.Point(293, 340);
            this.pnlCh7.Name = "pnlCh7";
            this.pnlCh7.Size = new System.Drawing.Size(26, 26);
            this.pnlCh7.TabIndex = 71;
            this.pnlCh7.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh6
            // 
            this.pnlCh6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh6.Location = new System.Drawing.Point(264, 340);
            this.pnlCh6.Name = "pnlCh6";
            this.pnlCh6.Size = new System.Drawing.Size(26, 26);
            this.pnlCh6.TabIndex = 70;
            this.pnlCh6.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh5
            // 
            this.pnlCh5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh5.Location = new System.Drawing.Point(235, 340);
            this.pnlCh5.Name = "pnlCh5";
            this.pnlCh5.Size = new System.Drawing.Size(26, 26);
            this.pnlCh5.TabIndex = 69;
            this.pnlCh5.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh4
            // 
            this.pnlCh4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh4.Location = new System.Drawing.Point(206, 340);
            this.pnlCh4.Name = "pnlCh4";
            this.pnlCh4.Size = new System.Drawing.Size(26, 26);
            this.pnlCh4.TabIndex = 72;
            this.pnlCh4.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh3
            // 
            this.pnlCh3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh3.Location = new System.Drawing.Point(177, 340);
            this.pnlCh3.Name = "pnlCh3";
            this.pnlCh3.Size = new System.Drawing.Size(26, 26);
            this.pnlCh3.TabIndex = 75;
            this.pnlCh3.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh2
            // 
            this.pnlCh2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh2.Location = new System.Drawing.Point(148, 340);
            this.pnlCh2.Name = "pnlCh2";
            this.pnlCh2.Size = new System.Drawing.Size(26, 26);
            this.pnlCh2.TabIndex = 74;
            this.pnlCh2.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlCh1
            // 
            this.pnlCh1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCh1.Location = new System.Drawing.Point(119, 340);
            this.pnlCh1.Name = "pnlCh1";
            this.pnlCh1.Size = new System.Drawing.Size(26, 26);
            this.pnlCh1.TabIndex = 68;
            this.pnlCh1.Click += new System.EventHandler(this.pnlCh_Click);
            // 
            // pnlNone
            // 
            this.pnlNone.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.pnlNone.BackColor = System.Drawing.Color.Transparent;
            this.pnlNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNone.BackgroundImage")));
            this.pnlNone.Location = new System.Drawing.Point(754, 340);
            this.pnlNone.Name = "pnlNone";
            this.pnlNone.Size = new System.Drawing.Size(69, 26);
            this.pnlNone.TabIndex = 67;
            this.pnlNone.Click += new System.EventHandler(this.pnlNone_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.pnlAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAll.BackgroundImage")));
            this.pnlAll.Location = new System.Drawing.Point(698, 340);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(53, 26);
            this.pnlAll.TabIndex = 66;
            this.pnlAll.Click += new System.EventHandler(this.pnlAll_Click);
            // 
            // zgcMain
            // 
            this.zgcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zgcMain.Location = new System.Drawing.Point(0, 0);
            this.zgcMain.Name = "zgcMain";
            this.zgcMain.ScrollGrace = 0;
            this.zgcMain.ScrollMaxX = 0;
            this.zgcMain.ScrollMaxY = 0;
            this.zgcMain.ScrollMaxY2 = 0;
            this.zgcMain.ScrollMinX = 0;
            this.zgcMain.ScrollMinY = 0;
            this.zgcMain.ScrollMinY2 = 0;
            this.zgcMain.Size = new System.Drawing.Size(823, 334);
            this.zgcMain.TabIndex = 64;
            this.zgcMain.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zgcMain_ZoomEvent);
            this.zgcMain.ScrollDoneEvent += new ZedGraph.ZedGraphControl.ScrollDoneHandler(this.zgcMain_ScrollDoneEvent);
            this.zgcMain.ScrollProgressEvent += new ZedGraph.ZedGraphControl.ScrollProgressHandler(this.zgcMain_ScrollProgressEvent);
            this.zgcMain.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zgcMain_MouseMoveEvent);
            this.zgcMain.MouseLeave += new System.EventHandler(this.zgcMain_MouseLeave);
            // 
            // lblVisibleMains
            // 
            this.lblVisibleMains.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVisibleMains.AutoSize = true;
            this.lblVisibleMains.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVisibleMains.ForeColor = System.Drawing.Color.Black;
            this.lblVisibleMains.Location = new System.Drawing.Point(6, 344);
            this.lblVisibleMains.Name = "lblVisibleMains";
            this.lblVisibleMains.Size = new System.Drawing.Size(112, 17);
            this.lblVisibleMains.TabIndex = 65;
            this.lblVisibleMains.Text = "Visible Channels";
            // 
            // MainGraphUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCh16);
            this.Controls.Add(this.pnlCh15);
            this.Controls.Add(this.pnlCh14);
            this.Controls.Add(this.pnlCh13);
            this.Controls.Add(this.pnlCh12);
            this.Controls.Add(this.pnlCh11);
            this.Controls.Add(this.pnlCh10);
            this.Controls.Add(this.pnlCh9);
            this.Controls.Add(this.pnlCh8);
            this.Controls.Add(this.pnlCh7);
            this.Controls.Add(this.pnlCh6);
            this.Controls.Add(this.pnlCh5);
            this.Controls.Add(this.pnlCh4);
            this.Controls.Add(this.pnlCh3);
            this.Controls.Add(this.pnlCh2);
            this.Controls.Add(this.pnlCh1);
            this.Controls.Add(this.pnlNone);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.zgcMain);
            this.Controls.Add(this.lblVisibleMains);
            this.Name = "MainGraphUC";
            this.Size = new System.Drawing.Size(826, 369);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Share With Parent
        #region Events
        public event EventHandler AllClick;
        public event EventHandler NoneClick;
        public event EventHandler ChClick;

        public event EventHandler GenZoomPanEvent;
        public event EventHandler ScrollDoneEvent;
        public event EventHandler ScrollProgressEvent;
        public event MouseEventHandler MouseMoveEvent;
        /// <summary>
        /// This hides Control.MouseLeave, and the handler below raises it when the pointer leaves
        /// the chart, not the user control itself.
        /// </summary>
        public new event EventHandler MouseLeave;
        #endregion

        #region Event MainGraph
        /// <summary>
        /// Both zoom states are discarded and the chart is passed as sender, so subscribers must
        /// read the new axis ranges from the chart.
        /// </summary>
        private void zgcMain_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (GenZoomPanEvent != null)
                GenZoomPanEvent(sender, EventArgs.Empty);
        }

        private void zgcMain_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            if (ScrollDoneEvent != null)
                ScrollDoneEvent(sender, EventArgs.Empty);
        }

        private void zgcMain_ScrollProgressEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            if (ScrollProgressEvent != null)
                ScrollProgressEvent(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Returning false tells ZedGraph the move was not handled, so its default mouse behavior
        /// still runs after subscribers.
        /// </summary>
        private bool zgcMain_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (MouseMoveEvent != null)
                MouseMoveEvent(sender, e);

            return false;
        }

        private void zgcMain_MouseLeave(object sender, EventArgs e)
        {
            if (MouseLeave != null)
                MouseLeave(sender, e);
        }
        #endregion

        #region Events LegendChannels
        private void pnlAll_Click(object sender, EventArgs e)
        {
            if (AllClick != null)
                AllClick(sender, e);
        }

        private void pnlNone_Click(object sender, EventArgs e)
        {
            if (NoneClick != null)
                NoneClick(sender, e);
        }

        private void pnlCh_Click(object sender, EventArgs e)
        {
            if (ChClick != null)
                ChClick(sender, e);
        }
        #endregion
        #endregion
    }
}
