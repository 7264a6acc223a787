namespace WorkBench.UserControls.Configurator
{
    partial class SideNavCh_Zen16
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SideNavCh_Zen16));
            this.pnlExpSidebar_Ch = new System.Windows.Forms.Panel();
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
            this.pnlChBG16 = new System.Windows.Forms.Panel();
            this.lblChName16 = new System.Windows.Forms.Label();
            this.lblChVal16 = new System.Windows.Forms.Label();
            this.lblEngUnit16 = new System.Windows.Forms.Label();
            this.pnlChBG15 = new System.Windows.Forms.Panel();
            this.lblChName15 = new System.Windows.Forms.Label();
            this.lblChVal15 = new System.Windows.Forms.Label();
            this.lblEngUnit15 = new System.Windows.Forms.Label();
            this.pnlChBG14 = new System.Windows.Forms.Panel();
            this.lblChName14 = new System.Windows.Forms.Label();
            this.lblChVal14 = new System.Windows.Forms.Label();
            this.lblEngUnit14 = new System.Windows.Forms.Label();
            this.pnlChBG13 = new System.Windows.Forms.Panel();
            this.lblChName13 = new System.Windows.Forms.Label();
            this.lblChVal13 = new System.Windows.Forms.Label();
            this.lblEngUnit13 = new System.Windows.Forms.Label();
            this.pnlChBG12 = new System.Windows.Forms.Panel();
            this.lblChName12 = new System.Windows.Forms.Label();
            this.lblChVal12 = new System.Windows.Forms.Label();
            this.lblEngUnit12 = new System.Windows.Forms.Label();
            this.pnlChBG11 = new System.Windows.Forms.Panel();
            this.lblChName11 = new System.Windows.Forms.Label();
            this.lblChVal11 = new System.Windows.Forms.Label();
            this.lblEngUnit11 = new System.Windows.Forms.Label();
            this.pnlChBG10 = new System.Windows.Forms.Panel();
            this.lblChName10 = new System.Windows.Forms.Label();
            this.lblChVal10 = new System.Windows.Forms.Label();
            this.lblEngUnit10 = new System.Windows.Forms.Label();
            this.pnlChBG9 = new System.Windows.Forms.Panel();
            this.lblChName9 = new System.Windows.Forms.Label();
            this.lblChVal9 = new System.Windows.Forms.Label();
            this.lblEngUnit9 = new System.Windows.Forms.Label();
            this.pnlChBG8 = new System.Windows.Forms.Panel();
            this.lblChName8 = new System.Windows.Forms.Label();
            this.lblChVal8 = new System.Windows.Forms.Label();
            this.lblEngUnit8 = new System.Windows.Forms.Label();
            this.pnlChBG7 = new System.Windows.Forms.Panel();
            this.lblChName7 = new System.Windows.Forms.Label();
            this.lblChVal7 = new System.Windows.Forms.Label();
            this.lblEngUnit7 = new System.Windows.Forms.Label();
            this.pnlChBG6 = new System.Windows.Forms.Panel();
            this.lblChName6 = new System.Windows.Forms.Label();
            this.lblChVal6 = new System.Windows.Forms.Label();
            this.lblEngUnit6 = new System.Windows.Forms.Label();
            this.pnlChBG5 = new System.Windows.Forms.Panel();
            this.lblChName5 = new System.Windows.Forms.Label();
            this.lblChVal5 = new System.Windows.Forms.Label();
            this.lblEngUnit5 = new System.Windows.Forms.Label();
            this.pnlChBG4 = new System.Windows.Forms.Panel();
            this.lblChName4 = new System.Windows.Forms.Label();
            this.lblChVal4 = new System.Windows.Forms.Label();
            this.lblEngUnit4 = new System.Windows.Forms.Label();
            this.pnlChBG3 = new System.Windows.Forms.Panel();
            this.lblChName3 = new System.Windows.Forms.Label();
            this.lblChVal3 = new System.Windows.Forms.Label();
            this.lblEngUnit3 = new System.Windows.Forms.Label();
            this.pnlChBG2 = new System.Windows.Forms.Panel();
            this.lblChName2 = new System.Windows.Forms.Label();
            this.lblChVal2 = new System.Windows.Forms.Label();
            this.lblEngUnit2 = new System.Windows.Forms.Label();
            this.pnlChBG1 = new System.Windows.Forms.Panel();
            this.lblChName1 = new System.Windows.Forms.Label();
            this.lblChVal1 = new System.Windows.Forms.Label();
            this.lblEngUnit1 = new System.Windows.Forms.Label();
            this.pnlExpColBG_Ch = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSideBar = new System.Windows.Forms.Panel();
            this.pnlHeaderSidebar = new System.Windows.Forms.Panel();
            this.pnlChBG16.SuspendLayout();
            this.pnlChBG15.SuspendLayout();
            this.pnlChBG14.SuspendLayout();
            this.pnlChBG13.SuspendLayout();
            this.pnlChBG12.SuspendLayout();
            this.pnlChBG11.SuspendLayout();
            this.pnlChBG10.SuspendLayout();
            this.pnlChBG9.SuspendLayout();
            this.pnlChBG8.SuspendLayout();
            this.pnlChBG7.SuspendLayout();
            this.pnlChBG6.SuspendLayout();
            this.pnlChBG5.SuspendLayout();
            this.pnlChBG4.SuspendLayout();
            this.pnlChBG3.SuspendLayout();
            this.pnlChBG2.SuspendLayout();
            this.pnlChBG1.SuspendLayout();
            this.pnlExpColBG_Ch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExpSidebar_Ch
            // 
            this.pnlExpSidebar_Ch.BackColor = System.Drawing.Color.Transparent;
            this.pnlExpSidebar_Ch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlExpSidebar_Ch.BackgroundImage")));
            this.pnlExpSidebar_Ch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlExpSidebar_Ch.Location = new System.Drawing.Point(0, 0);
            this.pnlExpSidebar_Ch.Name = "pnlExpSidebar_Ch";
            this.pnlExpSidebar_Ch.Size = new System.Drawing.Size(43, 28);
            this.pnlExpSidebar_Ch.TabIndex = 0;
            this.pnlExpSidebar_Ch.Click += new System.EventHandler(this.pnlExpSidebar_Ch_Click);
            // 
            // pnlCh16
            // 
            this.pnlCh16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh16.BackgroundImage")));
            this.pnlCh16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh16.Location = new System.Drawing.Point(4, 438);
            this.pnlCh16.Name = "pnlCh16";
            this.pnlCh16.Size = new System.Drawing.Size(34, 27);
            this.pnlCh16.TabIndex = 30;
            // 
            // pnlCh15
            // 
            this.pnlCh15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh15.BackgroundImage")));
            this.pnlCh15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh15.Location = new System.Drawing.Point(4, 411);
            this.pnlCh15.Name = "pnlCh15";
            this.pnlCh15.Size = new System.Drawing.Size(34, 27);
            this.pnlCh15.TabIndex = 19;
            // 
            // pnlCh14
            // 
            this.pnlCh14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh14.BackgroundImage")));
            this.pnlCh14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh14.Location = new System.Drawing.Point(4, 384);
            this.pnlCh14.Name = "pnlCh14";
            this.pnlCh14.Size = new System.Drawing.Size(34, 27);
            this.pnlCh14.TabIndex = 18;
            // 
            // pnlCh13
            // 
            this.pnlCh13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh13.BackgroundImage")));
            this.pnlCh13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh13.Location = new System.Drawing.Point(4, 357);
            this.pnlCh13.Name = "pnlCh13";
            this.pnlCh13.Size = new System.Drawing.Size(34, 27);
            this.pnlCh13.TabIndex = 17;
            // 
            // pnlCh12
            // 
            this.pnlCh12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh12.BackgroundImage")));
            this.pnlCh12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh12.Location = new System.Drawing.Point(4, 330);
            this.pnlCh12.Name = "pnlCh12";
            this.pnlCh12.Size = new System.Drawing.Size(34, 27);
            this.pnlCh12.TabIndex = 16;
            // 
            // pnlCh11
            // 
            this.pnlCh11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh11.BackgroundImage")));
            this.pnlCh11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh11.Location = new System.Drawing.Point(4, 303);
            this.pnlCh11.Name = "pnlCh11";
            this.pnlCh11.Size = new System.Drawing.Size(34, 27);
            this.pnlCh11.TabIndex = 15;
            // 
            // pnlCh10
            // 
            this.pnlCh10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh10.BackgroundImage")));
            this.pnlCh10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh10.Location = new System.Drawing.Point(4, 276);
            this.pnlCh10.Name = "pnlCh10";
            this.pnlCh10.Size = new System.Drawing.Size(34, 27);
            this.pnlCh10.TabIndex = 14;
            // 
            // pnlCh9
            // 
            this.pnlCh9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh9.BackgroundImage")));
            this.pnlCh9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh9.Location = new System.Drawing.Point(4, 249);
            this.pnlCh9.Name = "pnlCh9";
            this.pnlCh9.Size = new System.Drawing.Size(34, 27);
            this.pnlCh9.TabIndex = 13;
            // 
            // pnlCh8
            // 
            this.pnlCh8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh8.BackgroundImage")));
            this.pnlCh8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh8.Location = new System.Drawing.Point(4, 222);
            this.pnlCh8.Name = "pnlCh8";
            this.pnlCh8.Size = new System.Drawing.Size(34, 27);
            this.pnlCh8.TabIndex = 12;
            // 
            // pnlCh7
            // 
            this.pnlCh7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh7.BackgroundImage")));
            this.pnlCh7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh7.Location = new System.Drawing.Point(4, 195);
            this.pnlCh7.Name = "pnlCh7";
            this.pnlCh7.Size = new System.Drawing.Size(34, 27);
            this.pnlCh7.TabIndex = 11;
            // 
            // pnlCh6
            // 
            this.pnlCh6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh6.BackgroundImage")));
            this.pnlCh6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh6.Location = new System.Drawing.Point(4, 168);
            this.pnlCh6.Name = "pnlCh6";
            this.pnlCh6.Size = new System.Drawing.Size(34, 27);
            this.pnlCh6.TabIndex = 10;
            // 
            // pnlCh5
            // 
            this.pnlCh5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh5.BackgroundImage")));
            this.pnlCh5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh5.Location = new System.Drawing.Point(4, 141);
            this.pnlCh5.Name = "pnlCh5";
            this.pnlCh5.Size = new System.Drawing.Size(34, 27);
            this.pnlCh5.TabIndex = 9;
            // 
            // pnlCh4
            // 
            this.pnlCh4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh4.BackgroundImage")));
            this.pnlCh4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh4.Location = new System.Drawing.Point(4, 114);
            this.pnlCh4.Name = "pnlCh4";
            this.pnlCh4.Size = new System.Drawing.Size(34, 27);
            this.pnlCh4.TabIndex = 8;
            // 
            // pnlCh3
            // 
            this.pnlCh3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh3.BackgroundImage")));
            this.pnlCh3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh3.Location = new System.Drawing.Point(4, 87);
            this.pnlCh3.Name = "pnlCh3";
            this.pnlCh3.Size = new System.Drawing.Size(34, 27);
            this.pnlCh3.TabIndex = 7;
            // 
            // pnlCh2
            // 
            this.pnlCh2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh2.BackgroundImage")));
            this.pnlCh2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh2.Location = new System.Drawing.Point(4, 60);
            this.pnlCh2.Name = "pnlCh2";
            this.pnlCh2.Size = new System.Drawing.Size(34, 27);
            this.pnlCh2.TabIndex = 6;
            // 
            // pnlCh1
            // 
            this.pnlCh1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCh1.BackgroundImage")));
            this.pnlCh1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCh1.Location = new System.Drawing.Point(4, 33);
            this.pnlCh1.Name = "pnlCh1";
            this.pnlCh1.Size = new System.Drawing.Size(34, 27);
            this.pnlCh1.TabIndex = 4;
            // 
            // pnlChBG16
            // 
            this.pnlChBG16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG16.Controls.Add(this.lblChName16);
            this.pnlChBG16.Controls.Add(this.lblChVal16);
            this.pnlChBG16.Controls.Add(this.lblEngUnit16);
            this.pnlChBG16.Location = new System.Drawing.Point(38, 438);
            this.pnlChBG16.Name = "pnlChBG16";
            this.pnlChBG16.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG16.TabIndex = 95;
            this.pnlChBG16.Visible = false;
            // 
            // lblChName16
            // 
            this.lblChName16.AutoSize = true;
            this.lblChName16.Location = new System.Drawing.Point(14, 7);
            this.lblChName16.Name = "lblChName16";
            this.lblChName16.Size = new System.Drawing.Size(35, 13);
            this.lblChName16.TabIndex = 62;
            this.lblChName16.Text = "Name";
            // 
            // lblChVal16
            // 
            this.lblChVal16.AutoSize = true;
            this.lblChVal16.Location = new System.Drawing.Point(110, 7);
            this.lblChVal16.Name = "lblChVal16";
            this.lblChVal16.Size = new System.Drawing.Size(57, 13);
            this.lblChVal16.TabIndex = 63;
            this.lblChVal16.Text = "Live Value";
            // 
            // lblEngUnit16
            // 
            this.lblEngUnit16.AutoSize = true;
            this.lblEngUnit16.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit16.Name = "lblEngUnit16";
            this.lblEngUnit16.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit16.TabIndex = 79;
            this.lblEngUnit16.Text = "Unit";
            // 
            // pnlChBG15
            // 
            this.pnlChBG15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG15.Controls.Add(this.lblChName15);
            this.pnlChBG15.Controls.Add(this.lblChVal15);
            this.pnlChBG15.Controls.Add(this.lblEngUnit15);
            this.pnlChBG15.Location = new System.Drawing.Point(38, 411);
            this.pnlChBG15.Name = "pnlChBG15";
            this.pnlChBG15.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG15.TabIndex = 94;
            this.pnlChBG15.Visible = false;
            // 
            // lblChName15
            // 
            this.lblChName15.AutoSize = true;
            this.lblChName15.Location = new System.Drawing.Point(14, 7);
            this.lblChName15.Name = "lblChName15";
            this.lblChName15.Size = new System.Drawing.Size(35, 13);
            this.lblChName15.TabIndex = 60;
            this.lblChName15.Text = "Name";
            // 
            // lblChVal15
            // 
            this.lblChVal15.AutoSize = true;
            this.lblChVal15.Location = new System.Drawing.Point(110, 7);
            this.lblChVal15.Name = "lblChVal15";
            this.lblChVal15.Size = new System.Drawing.Size(57, 13);
            this.lblChVal15.TabIndex = 61;
            this.lblChVal15.Text = "Live Value";
            // 
            // lblEngUnit15
            // 
            this.lblEngUnit15.AutoSize = true;
            this.lblEngUnit15.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit15.Name = "lblEngUnit15";
            this.lblEngUnit15.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit15.TabIndex = 78;
            this.lblEngUnit15.Text = "Unit";
            // 
            // pnlChBG14
            // 
            this.pnlChBG14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG14.Controls.Add(this.lblChName14);
            this.pnlChBG14.Controls.Add(this.lblChVal14);
            this.pnlChBG14.Controls.Add(this.lblEngUnit14);
            this.pnlChBG14.Location = new System.Drawing.Point(38, 384);
            this.pnlChBG14.Name = "pnlChBG14";
            this.pnlChBG14.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG14.TabIndex = 93;
            this.pnlChBG14.Visible = false;
            // 
            // lblChName14
            // 
            this.lblChName14.AutoSize = true;
            this.lblChName14.Location = new System.Drawing.Point(14, 7);
            this.lblChName14.Name = "lblChName14";
            this.lblChName14.Size = new System.Drawing.Size(35, 13);
            this.lblChName14.TabIndex = 58;
            this.lblChName14.Text = "Name";
            // 
            // lblChVal14
            // 
            this.lblChVal14.AutoSize = true;
            this.lblChVal14.Location = new System.Drawing.Point(110, 7);
            this.lblChVal14.Name = "lblChVal14";
            this.lblChVal14.Size = new System.Drawing.Size(57, 13);
            this.lblChVal14.TabIndex = 59;
            this.lblChVal14.Text = "Live Value";
            // 
            // lblEngUnit14
            // 
            this.lblEngUnit14.AutoSize = true;
            this.lblEngUnit14.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit14.Name = "lblEngUnit14";
            this.lblEngUnit14.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit14.TabIndex = 77;
            this.lblEngUnit14.Text = "Unit";
            // 
            // pnlChBG13
            // 
            this.pnlChBG13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG13.Controls.Add(this.lblChName13);
            this.pnlChBG13.Controls.Add(this.lblChVal13);
            this.pnlChBG13.Controls.Add(this.lblEngUnit13);
            this.pnlChBG13.Location = new System.Drawing.Point(38, 357);
            this.pnlChBG13.Name = "pnlChBG13";
            this.pnlChBG13.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG13.TabIndex = 92;
            this.pnlChBG13.Visible = false;
            // 
            // lblChName13
            // 
            this.lblChName13.AutoSize = true;
            this.lblChName13.Location = new System.Drawing.Point(14, 7);
            this.lblChName13.Name = "lblChName13";
            this.lblChName13.Size = new System.Drawing.Size(35, 13);
            this.lblChName13.TabIndex = 56;
            this.lblChName13.Text = "Name";
            // 
            // lblChVal13
            // 
            this.lblChVal13.AutoSize = true;
            this.lblChVal13.Location = new System.Drawing.Point(110, 7);
            this.lblChVal13.Name = "lblChVal13";
            this.lblChVal13.Size = new System.Drawing.Size(57, 13);
            this.lblChVal13.TabIndex = 57;
            this.lblChVal13.Text = "Live Value";
            // 
            // lblEngUnit13
            // 
            this.lblEngUnit13.AutoSize = true;
            this.lblEngUnit13.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit13.Name = "lblEngUnit13";
            this.lblEngUnit13.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit13.TabIndex = 76;
            this.lblEngUnit13.Text = "Unit";
            // 
            // pnlChBG12
            // 
            this.pnlChBG12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG12.Controls.Add(this.lblChName12);
            this.pnlChBG12.Controls.Add(this.lblChVal12);
            this.pnlChBG12.Controls.Add(this.lblEngUnit12);
            this.pnlChBG12.Location = new System.Drawing.Point(38, 330);
            this.pnlChBG12.Name = "pnlChBG12";
            this.pnlChBG12.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG12.TabIndex = 91;
            this.pnlChBG12.Visible = false;
            // 
            // lblChName12
            // 
            this.lblChName12.AutoSize = true;
            this.lblChName12.Location = new System.Drawing.Point(14, 7);
            this.lblChName12.Name = "lblChName12";
            this.lblChName12.Size = new System.Drawing.Size(35, 13);
            this.lblChName12.TabIndex = 54;
            this.lblChName12.Text = "Name";
            // 
            // lblChVal12
            // 
            this.lblChVal12.AutoSize = true;
            this.lblChVal12.Location = new System.Drawing.Point(110, 7);
            this.lblChVal12.Name = "lblChVal12";
            this.lblChVal12.Size = new System.Drawing.Size(57, 13);
            this.lblChVal12.TabIndex = 55;
            this.lblChVal12.Text = "Live Value";
            // 
            // lblEngUnit12
            // 
            this.lblEngUnit12.AutoSize = true;
            this.lblEngUnit12.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit12.Name = "lblEngUnit12";
            this.lblEngUnit12.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit12.TabIndex = 75;
            this.lblEngUnit12.Text = "Unit";
            // 
            // pnlChBG11
            // 
            this.pnlChBG11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG11.Controls.Add(this.lblChName11);
            this.pnlChBG11.Controls.Add(this.lblChVal11);
            this.pnlChBG11.Controls.Add(this.lblEngUnit11);
            this.pnlChBG11.Location = new System.Drawing.Point(38, 303);
            this.pnlChBG11.Name = "pnlChBG11";
            this.pnlChBG11.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG11.TabIndex = 90;
            this.pnlChBG11.Visible = false;
            // 
            // lblChName11
            // 
            this.lblChName11.AutoSize = true;
            this.lblChName11.Location = new System.Drawing.Point(14, 7);
            this.lblChName11.Name = "lblChName11";
            this.lblChName11.Size = new System.Drawing.Size(35, 13);
            this.lblChName11.TabIndex = 52;
            this.lblChName11.Text = "Name";
            // 
            // lblChVal11
            // 
            this.lblChVal11.AutoSize = true;
            this.lblChVal11.Location = new System.Drawing.Point(110, 7);
            this.lblChVal11.Name = "lblChVal11";
            this.lblChVal11.Size = new System.Drawing.Size(57, 13);
            this.lblChVal11.TabIndex = 53;
            this.lblChVal11.Text = "Live Value";
            // 
            // lblEngUnit11
            // 
            this.lblEngUnit11.AutoSize = true;
            this.lblEngUnit11.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit11.Name = "lblEngUnit11";
            this.lblEngUnit11.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit11.TabIndex = 74;
            this.lblEngUnit11.Text = "Unit";
            // 
            // pnlChBG10
            // 
            this.pnlChBG10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG10.Controls.Add(this.lblChName10);
            this.pnlChBG10.Controls.Add(this.lblChVal10);
            this.pnlChBG10.Controls.Add(this.lblEngUnit10);
            this.pnlChBG10.Location = new System.Drawing.Point(38, 276);
            this.pnlChBG10.Name = "pnlChBG10";
            this.pnlChBG10.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG10.TabIndex = 89;
            this.pnlChBG10.Visible = false;
            // 
            // lblChName10
            // 
            this.lblChName10.AutoSize = true;
            this.lblChName10.Location = new System.Drawing.Point(14, 7);
            this.lblChName10.Name = "lblChName10";
            this.lblChName10.Size = new System.Drawing.Size(35, 13);
            this.lblChName10.TabIndex = 50;
            this.lblChName10.Text = "Name";
            // 
            // lblChVal10
            // 
            this.lblChVal10.AutoSize = true;
            this.lblChVal10.Location = new System.Drawing.Point(110, 7);
            this.lblChVal10.Name = "lblChVal10";
            this.lblChVal10.Size = new System.Drawing.Size(57, 13);
            this.lblChVal10.TabIndex = 51;
            this.lblChVal10.Text = "Live Value";
            // 
            // lblEngUnit10
            // 
            this.lblEngUnit10.AutoSize = true;
            this.lblEngUnit10.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit10.Name = "lblEngUnit10";
            this.lblEngUnit10.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit10.TabIndex = 73;
            this.lblEngUnit10.Text = "Unit";
            // 
            // pnlChBG9
            // 
            this.pnlChBG9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG9.Controls.Add(this.lblChName9);
            this.pnlChBG9.Controls.Add(this.lblChVal9);
            this.pnlChBG9.Controls.Add(this.lblEngUnit9);
            this.pnlChBG9.Location = new System.Drawing.Point(38, 249);
            this.pnlChBG9.Name = "pnlChBG9";
            this.pnlChBG9.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG9.TabIndex = 88;
            this.pnlChBG9.Visible = false;
            // 
            // lblChName9
            // 
            this.lblChName9.AutoSize = true;
            this.lblChName9.Location = new System.Drawing.Point(14, 7);
            this.lblChName9.Name = "lblChName9";
            this.lblChName9.Size = new System.Drawing.Size(35, 13);
            this.lblChName9.TabIndex = 48;
            this.lblChName9.Text = "Name";
            // 
            // lblChVal9
            // 
            this.lblChVal9.AutoSize = true;
            this.lblChVal9.Location = new System.Drawing.Point(110, 7);
            this.lblChVal9.Name = "lblChVal9";
            this.lblChVal9.Size = new System.Drawing.Size(57, 13);
            this.lblChVal9.TabIndex = 49;
            this.lblChVal9.Text = "Live Value";
            // 
            // lblEngUnit9
            // 
            this.lblEngUnit9.AutoSize = true;
            this.lblEngUnit9.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit9.Name = "lblEngUnit9";
            this.lblEngUnit9.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit9.TabIndex = 72;
            this.lblEngUnit9.Text = "Unit";
            // 
            // pnlChBG8
            // 
            this.pnlChBG8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG8.Controls.Add(this.lblChName8);
            this.pnlChBG8.Controls.Add(this.lblChVal8);
            this.pnlChBG8.Controls.Add(this.lblEngUnit8);
            this.pnlChBG8.Location = new System.Drawing.Point(38, 222);
            this.pnlChBG8.Name = "pnlChBG8";
            this.pnlChBG8.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG8.TabIndex = 87;
            this.pnlChBG8.Visible = false;
            // 
            // lblChName8
            // 
            this.lblChName8.AutoSize = true;
            this.lblChName8.Location = new System.Drawing.Point(14, 7);
            this.lblChName8.Name = "lblChName8";
            this.lblChName8.Size = new System.Drawing.Size(35, 13);
            this.lblChName8.TabIndex = 46;
            this.lblChName8.Text = "Name";
            // 
            // lblChVal8
            // 
            this.lblChVal8.AutoSize = true;
            this.lblChVal8.Location = new System.Drawing.Point(110, 7);
            this.lblChVal8.Name = "lblChVal8";
            this.lblChVal8.Size = new System.Drawing.Size(57, 13);
            this.lblChVal8.TabIndex = 47;
            this.lblChVal8.Text = "Live Value";
            // 
            // lblEngUnit8
            // 
            this.lblEngUnit8.AutoSize = true;
            this.lblEngUnit8.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit8.Name = "lblEngUnit8";
            this.lblEngUnit8.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit8.TabIndex = 71;
            this.lblEngUnit8.Text = "Unit";
            // 
            // pnlChBG7
            // 
            this.pnlChBG7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG7.Controls.Add(this.lblChName7);
            this.pnlChBG7.Controls.Add(this.lblChVal7);
            this.pnlChBG7.Controls.Add(this.lblEngUnit7);
            this.pnlChBG7.Location = new System.Drawing.Point(38, 195);
            this.pnlChBG7.Name = "pnlChBG7";
            this.pnlChBG7.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG7.TabIndex = 86;
            this.pnlChBG7.Visible = false;
            // 
            // lblChName7
            // 
            this.lblChName7.AutoSize = true;
            this.lblChName7.Location = new System.Drawing.Point(14, 7);
            this.lblChName7.Name = "lblChName7";
            this.lblChName7.Size = new System.Drawing.Size(35, 13);
            this.lblChName7.TabIndex = 44;
            this.lblChName7.Text = "Name";
            // 
            // lblChVal7
            // 
            this.lblChVal7.AutoSize = true;
            this.lblChVal7.Location = new System.Drawing.Point(110, 7);
            this.lblChVal7.Name = "lblChVal7";
            this.lblChVal7.Size = new System.Drawing.Size(57, 13);
            this.lblChVal7.TabIndex = 45;
            this.lblChVal7.Text = "Live Value";
            // 
            // lblEngUnit7
            // 
            this.lblEngUnit7.AutoSize = true;
            this.lblEngUnit7.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit7.Name = "lblEngUnit7";
            this.lblEngUnit7.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit7.TabIndex = 70;
            this.lblEngUnit7.Text = "Unit";
            // 
            // pnlChBG6
            // 
            this.pnlChBG6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG6.Controls.Add(this.lblChName6);
            this.pnlChBG6.Controls.Add(this.lblChVal6);
            this.pnlChBG6.Controls.Add(this.lblEngUnit6);
            this.pnlChBG6.Location = new System.Drawing.Point(38, 168);
            this.pnlChBG6.Name = "pnlChBG6";
            this.pnlChBG6.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG6.TabIndex = 85;
            this.pnlChBG6.Visible = false;
            // 
            // lblChName6
            // 
            this.lblChName6.AutoSize = true;
            this.lblChName6.Location = new System.Drawing.Point(14, 7);
            this.lblChName6.Name = "lblChName6";
            this.lblChName6.Size = new System.Drawing.Size(35, 13);
            this.lblChName6.TabIndex = 42;
            this.lblChName6.Text = "Name";
            // 
            // lblChVal6
            // 
            this.lblChVal6.AutoSize = true;
            this.lblChVal6.Location = new System.Drawing.Point(110, 7);
            this.lblChVal6.Name = "lblChVal6";
            this.lblChVal6.Size = new System.Drawing.Size(57, 13);
            this.lblChVal6.TabIndex = 43;
            this.lblChVal6.Text = "Live Value";
            // 
            // lblEngUnit6
            // 
            this.lblEngUnit6.AutoSize = true;
            this.lblEngUnit6.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit6.Name = "lblEngUnit6";
            this.lblEngUnit6.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit6.TabIndex = 69;
            this.lblEngUnit6.Text = "Unit";
            // 
            // pnlChBG5
            // 
            this.pnlChBG5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG5.Controls.Add(this.lblChName5);
            this.pnlChBG5.Controls.Add(this.lblChVal5);
            this.pnlChBG5.Controls.Add(this.lblEngUnit5);
            this.pnlChBG5.Location = new System.Drawing.Point(38, 141);
            this.pnlChBG5.Name = "pnlChBG5";
            this.pnlChBG5.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG5.TabIndex = 84;
            this.pnlChBG5.Visible = false;
            // 
            // lblChName5
            // 
            this.lblChName5.AutoSize = true;
            this.lblChName5.Location = new System.Drawing.Point(14, 7);
            this.lblChName5.Name = "lblChName5";
            this.lblChName5.Size = new System.Drawing.Size(35, 13);
            this.lblChName5.TabIndex = 40;
            this.lblChName5.Text = "Name";
            // 
            // lblChVal5
            // 
            this.lblChVal5.AutoSize = true;
            this.lblChVal5.Location = new System.Drawing.Point(110, 7);
            this.lblChVal5.Name = "lblChVal5";
            this.lblChVal5.Size = new System.Drawing.Size(57, 13);
            this.lblChVal5.TabIndex = 41;
            this.lblChVal5.Text = "Live Value";
            // 
            // lblEngUnit5
            // 
            this.lblEngUnit5.AutoSize = true;
            this.lblEngUnit5.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit5.Name = "lblEngUnit5";
            this.lblEngUnit5.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit5.TabIndex = 68;
            this.lblEngUnit5.Text = "Unit";
            // 
            // pnlChBG4
            // 
            this.pnlChBG4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG4.Controls.Add(this.lblChName4);
            this.pnlChBG4.Controls.Add(this.lblChVal4);
            this.pnlChBG4.Controls.Add(this.lblEngUnit4);
            this.pnlChBG4.Location = new System.Drawing.Point(38, 114);
            this.pnlChBG4.Name = "pnlChBG4";
            this.pnlChBG4.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG4.TabIndex = 83;
            this.pnlChBG4.Visible = false;
            // 
            // lblChName4
            // 
            this.lblChName4.AutoSize = true;
            this.lblChName4.Location = new System.Drawing.Point(14, 7);
            this.lblChName4.Name = "lblChName4";
            this.lblChName4.Size = new System.Drawing.Size(35, 13);
            this.lblChName4.TabIndex = 38;
            this.lblChName4.Text = "Name";
            // 
            // lblChVal4
            // 
            this.lblChVal4.AutoSize = true;
            this.lblChVal4.Location = new System.Drawing.Point(110, 7);
            this.lblChVal4.Name = "lblChVal4";
            this.lblChVal4.Size = new System.Drawing.Size(57, 13);
            this.lblChVal4.TabIndex = 39;
            this.lblChVal4.Text = "Live Value";
            // 
            // lblEngUnit4
            // 
            this.lblEngUnit4.AutoSize = true;
            this.lblEngUnit4.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit4.Name = "lblEngUnit4";
            this.lblEngUnit4.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit4.TabIndex = 67;
            this.lblEngUnit4.Text = "Unit";
            // 
            // pnlChBG3
            // 
            this.pnlChBG3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG3.Controls.Add(this.lblChName3);
            this.pnlChBG3.Controls.Add(this.lblChVal3);
            this.pnlChBG3.Controls.Add(this.lblEngUnit3);
            this.pnlChBG3.Location = new System.Drawing.Point(38, 87);
            this.pnlChBG3.Name = "pnlChBG3";
            this.pnlChBG3.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG3.TabIndex = 82;
            this.pnlChBG3.Visible = false;
            // 
            // lblChName3
            // 
            this.lblChName3.AutoSize = true;
            this.lblChName3.Location = new System.Drawing.Point(14, 7);
            this.lblChName3.Name = "lblChName3";
            this.lblChName3.Size = new System.Drawing.Size(35, 13);
            this.lblChName3.TabIndex = 36;
            this.lblChName3.Text = "Name";
            // 
            // lblChVal3
            // 
            this.lblChVal3.AutoSize = true;
            this.lblChVal3.Location = new System.Drawing.Point(110, 7);
            this.lblChVal3.Name = "lblChVal3";
            this.lblChVal3.Size = new System.Drawing.Size(57, 13);
            this.lblChVal3.TabIndex = 37;
            this.lblChVal3.Text = "Live Value";
            // 
            // lblEngUnit3
            // 
            this.lblEngUnit3.AutoSize = true;
            this.lblEngUnit3.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit3.Name = "lblEngUnit3";
            this.lblEngUnit3.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit3.TabIndex = 66;
            this.lblEngUnit3.Text = "Unit";
            // 
            // pnlChBG2
            // 
            this.pnlChBG2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG2.Controls.Add(this.lblChName2);
            this.pnlChBG2.Controls.Add(this.lblChVal2);
            this.pnlChBG2.Controls.Add(this.lblEngUnit2);
            this.pnlChBG2.Location = new System.Drawing.Point(38, 60);
            this.pnlChBG2.Name = "pnlChBG2";
            this.pnlChBG2.Size = new System.Drawing.Size(267, 27);
            this.pnlChBG2.TabIndex = 81;
            this.pnlChBG2.Visible = false;
            // 
            // lblChName2
            // 
            this.lblChName2.AutoSize = true;
            this.lblChName2.Location = new System.Drawing.Point(14, 7);
            this.lblChName2.Name = "lblChName2";
            this.lblChName2.Size = new System.Drawing.Size(35, 13);
            this.lblChName2.TabIndex = 34;
            this.lblChName2.Text = "Name";
            // 
            // lblChVal2
            // 
            this.lblChVal2.AutoSize = true;
            this.lblChVal2.Location = new System.Drawing.Point(110, 7);
            this.lblChVal2.Name = "lblChVal2";
            this.lblChVal2.Size = new System.Drawing.Size(57, 13);
            this.lblChVal2.TabIndex = 35;
            this.lblChVal2.Text = "Live Value";
            // 
            // lblEngUnit2
            // 
            this.lblEngUnit2.AutoSize = true;
            this.lblEngUnit2.Location = new System.Drawing.Point(193, 7);
            this.lblEngUnit2.Name = "lblEngUnit2";
            this.lblEngUnit2.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit2.TabIndex = 65;
            this.lblEngUnit2.Text = "Unit";
            // 
            // pnlChBG1
            // 
            this.pnlChBG1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChBG1.Controls.Add(this.lblChName1);
            this.pnlChBG1.Controls.Add(this.lblChVal1);
            this.pnlChBG1.Controls.Add(this.lblEngUnit1);
            this.pnlChBG1.Location = new System.Drawing.Point(38, 27);
            this.pnlChBG1.Name = "pnlChBG1";
            this.pnlChBG1.Size = new System.Drawing.Size(267, 33);
            this.pnlChBG1.TabIndex = 80;
            this.pnlChBG1.Visible = false;
            // 
            // lblChName1
            // 
            this.lblChName1.AutoSize = true;
            this.lblChName1.Location = new System.Drawing.Point(14, 13);
            this.lblChName1.Name = "lblChName1";
            this.lblChName1.Size = new System.Drawing.Size(35, 13);
            this.lblChName1.TabIndex = 32;
            this.lblChName1.Text = "Name";
            // 
            // lblChVal1
            // 
            this.lblChVal1.AutoSize = true;
            this.lblChVal1.Location = new System.Drawing.Point(110, 13);
            this.lblChVal1.Name = "lblChVal1";
            this.lblChVal1.Size = new System.Drawing.Size(57, 13);
            this.lblChVal1.TabIndex = 33;
            this.lblChVal1.Text = "Live Value";
            // 
            // lblEngUnit1
            // 
            this.lblEngUnit1.AutoSize = true;
            this.lblEngUnit1.Location = new System.Drawing.Point(193, 13);
            this.lblEngUnit1.Name = "lblEngUnit1";
            this.lblEngUnit1.Size = new System.Drawing.Size(26, 13);
            this.lblEngUnit1.TabIndex = 64;
            this.lblEngUnit1.Text = "Unit";
            // 
            // pnlExpColBG_Ch
            // 
            this.pnlExpColBG_Ch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpColBG_Ch.Controls.Add(this.label22);
            this.pnlExpColBG_Ch.Controls.Add(this.label2);
            this.pnlExpColBG_Ch.Controls.Add(this.label1);
            this.pnlExpColBG_Ch.Location = new System.Drawing.Point(43, 0);
            this.pnlExpColBG_Ch.Name = "pnlExpColBG_Ch";
            this.pnlExpColBG_Ch.Size = new System.Drawing.Size(262, 27);
            this.pnlExpColBG_Ch.TabIndex = 31;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(188, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 13);
            this.label22.TabIndex = 65;
            this.label22.Text = "Unit";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(105, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Live Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // pnlSideBar
            // 
            this.pnlSideBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSideBar.BackColor = System.Drawing.Color.Gray;
            this.pnlSideBar.Location = new System.Drawing.Point(309, 0);
            this.pnlSideBar.Name = "pnlSideBar";
            this.pnlSideBar.Size = new System.Drawing.Size(1, 506);
            this.pnlSideBar.TabIndex = 96;
            // 
            // pnlHeaderSidebar
            // 
            this.pnlHeaderSidebar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderSidebar.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSidebar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeaderSidebar.BackgroundImage")));
            this.pnlHeaderSidebar.Location = new System.Drawing.Point(305, 0);
            this.pnlHeaderSidebar.Name = "pnlHeaderSidebar";
            this.pnlHeaderSidebar.Size = new System.Drawing.Size(5, 28);
            this.pnlHeaderSidebar.TabIndex = 97;
            // 
            // SideNavCh_Zen16
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSideBar);
            this.Controls.Add(this.pnlHeaderSidebar);
            this.Controls.Add(this.pnlChBG16);
            this.Controls.Add(this.pnlExpColBG_Ch);
            this.Controls.Add(this.pnlExpSidebar_Ch);
            this.Controls.Add(this.pnlChBG15);
            this.Controls.Add(this.pnlCh1);
            this.Controls.Add(this.pnlChBG14);
            this.Controls.Add(this.pnlCh2);
            this.Controls.Add(this.pnlChBG13);
            this.Controls.Add(this.pnlCh3);
            this.Controls.Add(this.pnlChBG12);
            this.Controls.Add(this.pnlCh4);
            this.Controls.Add(this.pnlChBG11);
            this.Controls.Add(this.pnlCh5);
            this.Controls.Add(this.pnlChBG10);
            this.Controls.Add(this.pnlCh6);
            this.Controls.Add(this.pnlChBG9);
            this.Controls.Add(this.pnlCh7);
            this.Controls.Add(this.pnlChBG8);
            this.Controls.Add(this.pnlCh8);
            this.Controls.Add(this.pnlChBG7);
            this.Controls.Add(this.pnlCh9);
            this.Controls.Add(this.pnlChBG6);
            this.Controls.Add(this.pnlCh10);
            this.Controls.Add(this.pnlChBG5);
            this.Controls.Add(this.pnlCh11);
            this.Controls.Add(this.pnlChBG4);
            this.Controls.Add(this.pnlCh12);
            this.Controls.Add(this.pnlChBG3);
            this.Controls.Add(this.pnlCh13);
            this.Controls.Add(this.pnlChBG2);
            this.Controls.Add(this.pnlCh14);
            this.Controls.Add(this.pnlChBG1);
            this.Controls.Add(this.pnlCh15);
            this.Controls.Add(this.pnlCh16);
            this.Name = "SideNavCh_Zen16";
            this.Size = new System.Drawing.Size(310, 506);
            this.pnlChBG16.ResumeLayout(false);
            this.pnlChBG16.PerformLayout();
            this.pnlChBG15.ResumeLayout(false);
            this.pnlChBG15.PerformLayout();
            this.pnlChBG14.ResumeLayout(false);
            this.pnlChBG14.PerformLayout();
            this.pnlChBG13.ResumeLayout(false);
            this.pnlChBG13.PerformLayout();
            this.pnlChBG12.ResumeLayout(false);
            this.pnlChBG12.PerformLayout();
            this.pnlChBG11.ResumeLayout(false);
            this.pnlChBG11.PerformLayout();
            this.pnlChBG10.ResumeLayout(false);
            this.pnlChBG10.PerformLayout();
            this.pnlChBG9.ResumeLayout(false);
            this.pnlChBG9.PerformLayout();
            this.pnlChBG8.ResumeLayout(false);
            this.pnlChBG8.PerformLayout();
            this.pnlChBG7.ResumeLayout(false);
            this.pnlChBG7.PerformLayout();
            this.pnlChBG6.ResumeLayout(false);
            this.pnlChBG6.PerformLayout();
            this.pnlChBG5.ResumeLayout(false);
            this.pnlChBG5.PerformLayout();
            this.pnlChBG4.ResumeLayout(false);
            this.pnlChBG4.PerformLayout();
            this.pnlChBG3.ResumeLayout(false);
            this.pnlChBG3.PerformLayout();
            this.pnlChBG2.ResumeLayout(false);
            this.pnlChBG2.PerformLayout();
            this.pnlChBG1.ResumeLayout(false);
            this.pnlChBG1.PerformLayout();
            this.pnlExpColBG_Ch.ResumeLayout(false);
            this.pnlExpColBG_Ch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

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
        public System.Windows.Forms.Panel pnlChBG16;
        public System.Windows.Forms.Label lblChName16;
        public System.Windows.Forms.Label lblChVal16;
        public System.Windows.Forms.Label lblEngUnit16;
        public System.Windows.Forms.Panel pnlChBG15;
        public System.Windows.Forms.Label lblChName15;
        public System.Windows.Forms.Label lblChVal15;
        public System.Windows.Forms.Label lblEngUnit15;
        public System.Windows.Forms.Panel pnlChBG14;
        public System.Windows.Forms.Label lblChName14;
        public System.Windows.Forms.Label lblChVal14;
        public System.Windows.Forms.Label lblEngUnit14;
        public System.Windows.Forms.Panel pnlChBG13;
        public System.Windows.Forms.Label lblChName13;
        public System.Windows.Forms.Label lblChVal13;
        public System.Windows.Forms.Label lblEngUnit13;
        public System.Windows.Forms.Panel pnlChBG12;
        public System.Windows.Forms.Label lblChName12;
        public System.Windows.Forms.Label lblChVal12;
        public System.Windows.Forms.Label lblEngUnit12;
        public System.Windows.Forms.Panel pnlChBG11;
        public System.Windows.Forms.Label lblChName11;
        public System.Windows.Forms.Label lblChVal11;
        public System.Windows.Forms.Label lblEngUnit11;
        public System.Windows.Forms.Panel pnlChBG10;
        public System.Windows.Forms.Label lblChName10;
        public System.Windows.Forms.Label lblChVal10;
        public System.Windows.Forms.Label lblEngUnit10;
        public System.Windows.Forms.Panel pnlChBG9;
        public System.Windows.Forms.Label lblChName9;
        public System.Windows.Forms.Label lblChVal9;
        public System.Windows.Forms.Label lblEngUnit9;
        public System.Windows.Forms.Panel pnlChBG8;
        public System.Windows.Forms.Label lblChName8;
        public System.Windows.Forms.Label lblChVal8;
        public System.Windows.Forms.Label lblEngUnit8;
        public System.Windows.Forms.Panel pnlChBG7;
        public System.Windows.Forms.Label lblChName7;
        public System.Windows.Forms.Label lblChVal7;
        public System.Windows.Forms.Label lblEngUnit7;
        public System.Windows.Forms.Panel pnlChBG6;
        public System.Windows.Forms.Label lblChName6;
        public System.Windows.Forms.Label lblChVal6;
        public System.Windows.Forms.Label lblEngUnit6;
        public System.Windows.Forms.Panel pnlChBG5;
        public System.Windows.Forms.Label lblChName5;
        public System.Windows.Forms.Label lblChVal5;
        public System.Windows.Forms.Label lblEngUnit5;
        public System.Windows.Forms.Panel pnlChBG4;
        public System.Windows.Forms.Label lblChName4;
        public System.Windows.Forms.Label lblChVal4;
        public System.Windows.Forms.Label lblEngUnit4;
        public System.Windows.Forms.Panel pnlChBG3;
        public System.Windows.Forms.Label lblChName3;
        public System.Windows.Forms.Label lblChVal3;
        public System.Windows.Forms.Label lblEngUnit3;
        public System.Windows.Forms.Panel pnlChBG2;
        public System.Windows.Forms.Label lblChName2;
        public System.Windows.Forms.Label lblChVal2;
        public System.Windows.Forms.Label lblEngUnit2;
        public System.Windows.Forms.Panel pnlChBG1;
        public System.Windows.Forms.Label lblChName1;
        public System.Windows.Forms.Label lblChVal1;
        public System.Windows.Forms.Label lblEngUnit1;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel pnlSideBar;
        public System.Windows.Forms.Panel pnlExpColBG_Ch;
        private System.Windows.Forms.Panel pnlExpSidebar_Ch;
        private System.Windows.Forms.Panel pnlHeaderSidebar;
    }
}
