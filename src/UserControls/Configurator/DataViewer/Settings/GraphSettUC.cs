using System;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    /// <summary>
    /// The general settings page: it shows GraphSettClass; GraphSettClass.SaveGraphSettToClassAndDB
    /// takes the edits back.
    /// </summary>
    public class GraphSettUC : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Internal so GraphSettClass.SaveGraphSettToClassAndDB can read the edited values back.
        /// </summary>
        internal CheckBox chkAutoScroll;
        internal NumericUpDown numAutoScrollRange;
        private Label lblAutoScrollRange;
        internal CheckBox chkLineBreak;
        internal NumericUpDown numLineBreak;
        private Label lblLineBreak;
        internal CheckBox chkExcludeUnder;
        internal NumericUpDown numExcludeUnder;
        internal CheckBox chkExcludeOver;
        internal NumericUpDown numExcludeOver;
        internal CheckBox chkAutoDownload;
        internal CheckBox chkDownloadPreview;
        internal NumericUpDown numPreviewSamples;
        private Label lblPreviewSamples;

        public GraphSettUC()
        {
            InitializeComponent();

            // Each stored value is passed through Fit before it is shown.
            chkAutoScroll.Checked = GraphSettClass.autoScroll;
            // Auto-scroll is shown in seconds, 1 to 604800 (7 days). The line break is shown in
            // minutes.
            numAutoScrollRange.Value = Fit(numAutoScrollRange, (decimal)GraphSettClass.autoScrollRange.TotalSeconds);
            chkLineBreak.Checked = GraphSettClass.lineBreakEnabled;
            numLineBreak.Value = Fit(numLineBreak, (decimal)GraphSettClass.lineBreakRange.TotalMinutes);
            chkExcludeUnder.Checked = GraphSettClass.excludeUnderEnabled;
            // The exclude limits allow −1000000 to 1000000 with two decimals. A stored value
            // outside that range shows as the nearer limit.
            numExcludeUnder.Value = Fit(numExcludeUnder, (decimal)GraphSettClass.excludeUnderVal);
            chkExcludeOver.Checked = GraphSettClass.excludeOverEnabled;
            numExcludeOver.Value = Fit(numExcludeOver, (decimal)GraphSettClass.excludeOverVal);
            chkAutoDownload.Checked = GraphSettClass.autoDownload;
            chkDownloadPreview.Checked = GraphSettClass.downloadPreview;
            numPreviewSamples.Value = Fit(numPreviewSamples, GraphSettClass.previewSamples);
        }

        /// <summary>
        /// Clamps value into num's Minimum..Maximum, since setting Value outside them throws.
        /// Example: 0 on a control with minimum 1 gives 1.
        /// </summary>
        private static decimal Fit(NumericUpDown num, decimal value)
        {
            return Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkAutoScroll = new System.Windows.Forms.CheckBox();
            this.numAutoScrollRange = new System.Windows.Forms.NumericUpDown();
            this.lblAutoScrollRange = new System.Windows.Forms.Label();
            this.chkLineBreak = new System.Windows.Forms.CheckBox();
            this.numLineBreak = new System.Windows.Forms.NumericUpDown();
            this.lblLineBreak = new System.Windows.Forms.Label();
            this.chkExcludeUnder = new System.Windows.Forms.CheckBox();
            this.numExcludeUnder = new System.Windows.Forms.NumericUpDown();
            this.chkExcludeOver = new System.Windows.Forms.CheckBox();
            this.numExcludeOver = new System.Windows.Forms.NumericUpDown();
            this.chkAutoDownload = new System.Windows.Forms.CheckBox();
            this.chkDownloadPreview = new System.Windows.Forms.CheckBox();
            this.numPreviewSamples = new System.Windows.Forms.NumericUpDown();
            this.lblPreviewSamples = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoScrollRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeUnder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreviewSamples)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAutoScroll
            // 
            this.chkAutoScroll.AutoSize = true;
            this.chkAutoScroll.Location = new System.Drawing.Point(15, 15);
            this.chkAutoScroll.Name = "chkAutoScroll";
            this.chkAutoScroll.TabIndex = 0;
            this.chkAutoScroll.Text = "Auto-scroll live graphs over the last";
            // 
            // numAutoScrollRange
            // 
            this.numAutoScrollRange.Location = new System.Drawing.Point(260, 13);
            this.numAutoScrollRange.Maximum = new decimal(new int[] { 604800, 0, 0, 0 });
            this.numAutoScrollRange.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAutoScrollRange.Name = "numAutoScrollRange";
            this.numAutoScrollRange.Size = new System.Drawing.Size(80, 20);
            this.numAutoScrollRange.TabIndex = 1;
            this.numAutoScrollRange.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // lblAutoScrollRange
            // 
            this.lblAutoScrollRange.AutoSize = true;
            this.lblAutoScrollRange.Location = new System.Drawing.Point(345, 16);
            this.lblAutoScrollRange.Name = "lblAutoScrollRange";
            this.lblAutoScrollRange.Text = "seconds";
            // 
            // chkLineBreak
            // 
            this.chkLineBreak.AutoSize = true;
            this.chkLineBreak.Location = new System.Drawing.Point(15, 50);
            this.chkLineBreak.Name = "chkLineBreak";
            this.chkLineBreak.TabIndex = 2;
            this.chkLineBreak.Text = "Break lines where samples are more than";
            // 
            // numLineBreak
            // 
            this.numLineBreak.Location = new System.Drawing.Point(260, 48);
            this.numLineBreak.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numLineBreak.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLineBreak.Name = "numLineBreak";
            this.numLineBreak.Size = new System.Drawing.Size(80, 20);
            this.numLineBreak.TabIndex = 3;
            this.numLineBreak.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblLineBreak
            // 
            this.lblLineBreak.AutoSize = true;
            this.lblLineBreak.Location = new System.Drawing.Point(345, 51);
            this.lblLineBreak.Name = "lblLineBreak";
            this.lblLineBreak.Text = "minutes apart";
            // 
            // chkExcludeUnder
            // 
            this.chkExcludeUnder.AutoSize = true;
            this.chkExcludeUnder.Location = new System.Drawing.Point(15, 85);
            this.chkExcludeUnder.Name = "chkExcludeUnder";
            this.chkExcludeUnder.TabIndex = 4;
            this.chkExcludeUnder.Text = "Exclude values under";
            // 
            // numExcludeUnder
            // 
            this.numExcludeUnder.DecimalPlaces = 2;
            this.numExcludeUnder.Location = new System.Drawing.Point(260, 83);
            this.numExcludeUnder.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numExcludeUnder.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numExcludeUnder.Name = "numExcludeUnder";
            this.numExcludeUnder.Size = new System.Drawing.Size(80, 20);
            this.numExcludeUnder.TabIndex = 5;
            // 
            // chkExcludeOver
            // 
            this.chkExcludeOver.AutoSize = true;
            this.chkExcludeOver.Location = new System.Drawing.Point(15, 120);
            this.chkExcludeOver.Name = "chkExcludeOver";
            this.chkExcludeOver.TabIndex = 6;
            this.chkExcludeOver.Text = "Exclude values over";
            // 
            // numExcludeOver
            // 
            this.numExcludeOver.DecimalPlaces = 2;
            this.numExcludeOver.Location = new System.Drawing.Point(260, 118);
            this.numExcludeOver.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numExcludeOver.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numExcludeOver.Name = "numExcludeOver";
            this.numExcludeOver.Size = new System.Drawing.Size(80, 20);
            this.numExcludeOver.TabIndex = 7;
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.AutoSize = true;
            this.chkAutoDownload.Location = new System.Drawing.Point(15, 165);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.TabIndex = 8;
            this.chkAutoDownload.Text = "Download the device's log automatically";
            // 
            // chkDownloadPreview
            // 
            this.chkDownloadPreview.AutoSize = true;
            this.chkDownloadPreview.Location = new System.Drawing.Point(15, 200);
            this.chkDownloadPreview.Name = "chkDownloadPreview";
            this.chkDownloadPreview.TabIndex = 9;
            this.chkDownloadPreview.Text = "Preview the log before downloading:";
            // 
            // numPreviewSamples
            // 
            this.numPreviewSamples.Location = new System.Drawing.Point(260, 198);
            this.numPreviewSamples.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numPreviewSamples.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPreviewSamples.Name = "numPreviewSamples";
            this.numPreviewSamples.Size = new System.Drawing.Size(80, 20);
            this.numPreviewSamples.TabIndex = 10;
            this.numPreviewSamples.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblPreviewSamples
            // 
            this.lblPreviewSamples.AutoSize = true;
            this.lblPreviewSamples.Location = new System.Drawing.Point(345, 201);
            this.lblPreviewSamples.Name = "lblPreviewSamples";
            this.lblPreviewSamples.Text = "samples";
            // 
            // GraphSettUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAutoScroll);
            this.Controls.Add(this.numAutoScrollRange);
            this.Controls.Add(this.lblAutoScrollRange);
            this.Controls.Add(this.chkLineBreak);
            this.Controls.Add(this.numLineBreak);
            this.Controls.Add(this.lblLineBreak);
            this.Controls.Add(this.chkExcludeUnder);
            this.Controls.Add(this.numExcludeUnder);
            this.Controls.Add(this.chkExcludeOver);
            this.Controls.Add(this.numExcludeOver);
            this.Controls.Add(this.chkAutoDownload);
            this.Controls.Add(this.chkDownloadPreview);
            this.Controls.Add(this.numPreviewSamples);
            this.Controls.Add(this.lblPreviewSamples);
            this.Name = "GraphSettUC";
            this.Size = new System.Drawing.Size(534, 326);
            ((System.ComponentModel.ISupportInitialize)(this.numAutoScrollRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineBreak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeUnder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExcludeOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreviewSamples)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
