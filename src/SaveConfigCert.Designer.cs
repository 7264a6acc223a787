namespace WorkBench
{
    partial class SaveConfigCert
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveConfigCert));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.txtCustPh = new System.Windows.Forms.TextBox();
            this.txtDistPh = new System.Windows.Forms.TextBox();
            this.txtDistName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCustPO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDistInv = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSalesPer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnl_mA_Btns = new System.Windows.Forms.Panel();
            this.pnl_mA_4wire = new System.Windows.Forms.Panel();
            this.pnl_mA_3wire = new System.Windows.Forms.Panel();
            this.pnl_mA_2wire = new System.Windows.Forms.Panel();
            this.pnl_mABtn = new System.Windows.Forms.Panel();
            this.pnl_0to10V_Btns = new System.Windows.Forms.Panel();
            this.pnl_0to10V_4wire = new System.Windows.Forms.Panel();
            this.pnl_0to10V_3wire = new System.Windows.Forms.Panel();
            this.pnl_0to10V_Btn = new System.Windows.Forms.Panel();
            this.pnl_neg10to10V_Btns = new System.Windows.Forms.Panel();
            this.pnl_neg10to10V_4wire = new System.Windows.Forms.Panel();
            this.pnl_neg10to10V_3wire = new System.Windows.Forms.Panel();
            this.pnl_neg10to10V_btn = new System.Windows.Forms.Panel();
            this.pnlDigiPulse_Btns = new System.Windows.Forms.Panel();
            this.pnl_NPNwithEXC_btn = new System.Windows.Forms.Panel();
            this.pnl_PNP_Btn = new System.Windows.Forms.Panel();
            this.pnl_NPN_Btn = new System.Windows.Forms.Panel();
            this.pnlWiringTitle = new System.Windows.Forms.Panel();
            this.txtCustContactPers = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlWiringTitleAndRule = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnlCreatePDF = new System.Windows.Forms.Panel();
            this.pnlCancel = new System.Windows.Forms.Panel();
            this.pnlCreateAndCancel = new System.Windows.Forms.Panel();
            this.pnl_mA_Btns.SuspendLayout();
            this.pnl_0to10V_Btns.SuspendLayout();
            this.pnl_neg10to10V_Btns.SuspendLayout();
            this.pnlDigiPulse_Btns.SuspendLayout();
            this.pnlWiringTitleAndRule.SuspendLayout();
            this.pnlCreateAndCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(379, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(379, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Ph";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(504, 74);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(200, 20);
            this.txtCustName.TabIndex = 4;
            // 
            // txtCustPh
            // 
            this.txtCustPh.Location = new System.Drawing.Point(504, 102);
            this.txtCustPh.Name = "txtCustPh";
            this.txtCustPh.Size = new System.Drawing.Size(200, 20);
            this.txtCustPh.TabIndex = 5;
            // 
            // txtDistPh
            // 
            this.txtDistPh.Location = new System.Drawing.Point(155, 102);
            this.txtDistPh.Name = "txtDistPh";
            this.txtDistPh.Size = new System.Drawing.Size(200, 20);
            this.txtDistPh.TabIndex = 1;
            // 
            // txtDistName
            // 
            this.txtDistName.Location = new System.Drawing.Point(155, 74);
            this.txtDistName.Name = "txtDistName";
            this.txtDistName.Size = new System.Drawing.Size(200, 20);
            this.txtDistName.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Ph";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 17);
            this.label6.TabIndex = 7;
            this.label6.Text = "Name";
            // 
            // txtCustPO
            // 
            this.txtCustPO.Location = new System.Drawing.Point(504, 154);
            this.txtCustPO.Name = "txtCustPO";
            this.txtCustPO.Size = new System.Drawing.Size(200, 20);
            this.txtCustPO.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(379, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 17);
            this.label7.TabIndex = 11;
            this.label7.Text = "Customer PO";
            // 
            // txtDistInv
            // 
            this.txtDistInv.Location = new System.Drawing.Point(155, 154);
            this.txtDistInv.Name = "txtDistInv";
            this.txtDistInv.Size = new System.Drawing.Size(200, 20);
            this.txtDistInv.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 17);
            this.label8.TabIndex = 13;
            this.label8.Text = "Distributor Invoice";
            // 
            // txtSalesPer
            // 
            this.txtSalesPer.Location = new System.Drawing.Point(155, 128);
            this.txtSalesPer.Name = "txtSalesPer";
            this.txtSalesPer.Size = new System.Drawing.Size(200, 20);
            this.txtSalesPer.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 129);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 15;
            this.label9.Text = "Sales Person";
            // 
            // pnl_mA_Btns
            // 
            this.pnl_mA_Btns.Controls.Add(this.pnl_mA_4wire);
            this.pnl_mA_Btns.Controls.Add(this.pnl_mA_3wire);
            this.pnl_mA_Btns.Controls.Add(this.pnl_mA_2wire);
            this.pnl_mA_Btns.Controls.Add(this.pnl_mABtn);
            this.pnl_mA_Btns.Location = new System.Drawing.Point(0, 228);
            this.pnl_mA_Btns.Name = "pnl_mA_Btns";
            this.pnl_mA_Btns.Size = new System.Drawing.Size(420, 50);
            this.pnl_mA_Btns.TabIndex = 20;
            // 
            // pnl_mA_4wire
            // 
            this.pnl_mA_4wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_mA_4wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mA_4wire.BackgroundImage")));
            this.pnl_mA_4wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_mA_4wire.Location = new System.Drawing.Point(321, 5);
            this.pnl_mA_4wire.Name = "pnl_mA_4wire";
            this.pnl_mA_4wire.Size = new System.Drawing.Size(85, 39);
            this.pnl_mA_4wire.TabIndex = 3;
            this.pnl_mA_4wire.Click += new System.EventHandler(this.pnl_mA_4wire_Click);
            // 
            // pnl_mA_3wire
            // 
            this.pnl_mA_3wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_mA_3wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mA_3wire.BackgroundImage")));
            this.pnl_mA_3wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_mA_3wire.Location = new System.Drawing.Point(230, 5);
            this.pnl_mA_3wire.Name = "pnl_mA_3wire";
            this.pnl_mA_3wire.Size = new System.Drawing.Size(85, 39);
            this.pnl_mA_3wire.TabIndex = 2;
            this.pnl_mA_3wire.Click += new System.EventHandler(this.pnl_mA_3wire_Click);
            // 
            // pnl_mA_2wire
            // 
            this.pnl_mA_2wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_mA_2wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mA_2wire.BackgroundImage")));
            this.pnl_mA_2wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_mA_2wire.Location = new System.Drawing.Point(96, 5);
            this.pnl_mA_2wire.Name = "pnl_mA_2wire";
            this.pnl_mA_2wire.Size = new System.Drawing.Size(128, 39);
            this.pnl_mA_2wire.TabIndex = 1;
            this.pnl_mA_2wire.Click += new System.EventHandler(this.pnl_mA_2wire_Click);
            // 
            // pnl_mABtn
            // 
            this.pnl_mABtn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_mABtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mABtn.BackgroundImage")));
            this.pnl_mABtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_mABtn.Location = new System.Drawing.Point(13, 5);
            this.pnl_mABtn.Name = "pnl_mABtn";
            this.pnl_mABtn.Size = new System.Drawing.Size(77, 39);
            this.pnl_mABtn.TabIndex = 0;
            this.pnl_mABtn.Click += new System.EventHandler(this.pnl_mABtn_Click);
            // 
            // pnl_0to10V_Btns
            // 
            this.pnl_0to10V_Btns.Controls.Add(this.pnl_0to10V_4wire);
            this.pnl_0to10V_Btns.Controls.Add(this.pnl_0to10V_3wire);
            this.pnl_0to10V_Btns.Controls.Add(this.pnl_0to10V_Btn);
            this.pnl_0to10V_Btns.Location = new System.Drawing.Point(0, 291);
            this.pnl_0to10V_Btns.Name = "pnl_0to10V_Btns";
            this.pnl_0to10V_Btns.Size = new System.Drawing.Size(420, 50);
            this.pnl_0to10V_Btns.TabIndex = 21;
            // 
            // pnl_0to10V_4wire
            // 
            this.pnl_0to10V_4wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_0to10V_4wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_0to10V_4wire.BackgroundImage")));
            this.pnl_0to10V_4wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_0to10V_4wire.Location = new System.Drawing.Point(181, 5);
            this.pnl_0to10V_4wire.Name = "pnl_0to10V_4wire";
            this.pnl_0to10V_4wire.Size = new System.Drawing.Size(85, 39);
            this.pnl_0to10V_4wire.TabIndex = 5;
            this.pnl_0to10V_4wire.Click += new System.EventHandler(this.pnl_0to10V_4wire_Click);
            // 
            // pnl_0to10V_3wire
            // 
            this.pnl_0to10V_3wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_0to10V_3wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_0to10V_3wire.BackgroundImage")));
            this.pnl_0to10V_3wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_0to10V_3wire.Location = new System.Drawing.Point(90, 5);
            this.pnl_0to10V_3wire.Name = "pnl_0to10V_3wire";
            this.pnl_0to10V_3wire.Size = new System.Drawing.Size(85, 39);
            this.pnl_0to10V_3wire.TabIndex = 4;
            this.pnl_0to10V_3wire.Click += new System.EventHandler(this.pnl_0to10V_3wire_Click);
            // 
            // pnl_0to10V_Btn
            // 
            this.pnl_0to10V_Btn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_0to10V_Btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_0to10V_Btn.BackgroundImage")));
            this.pnl_0to10V_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_0to10V_Btn.Location = new System.Drawing.Point(13, 5);
            this.pnl_0to10V_Btn.Name = "pnl_0to10V_Btn";
            this.pnl_0to10V_Btn.Size = new System.Drawing.Size(71, 39);
            this.pnl_0to10V_Btn.TabIndex = 1;
            this.pnl_0to10V_Btn.Click += new System.EventHandler(this.pnl_0to10V_Btn_Click);
            // 
            // pnl_neg10to10V_Btns
            // 
            this.pnl_neg10to10V_Btns.Controls.Add(this.pnl_neg10to10V_4wire);
            this.pnl_neg10to10V_Btns.Controls.Add(this.pnl_neg10to10V_3wire);
            this.pnl_neg10to10V_Btns.Controls.Add(this.pnl_neg10to10V_btn);
            this.pnl_neg10to10V_Btns.Location = new System.Drawing.Point(0, 347);
            this.pnl_neg10to10V_Btns.Name = "pnl_neg10to10V_Btns";
            this.pnl_neg10to10V_Btns.Size = new System.Drawing.Size(420, 50);
            this.pnl_neg10to10V_Btns.TabIndex = 22;
            // 
            // pnl_neg10to10V_4wire
            // 
            this.pnl_neg10to10V_4wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_neg10to10V_4wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_neg10to10V_4wire.BackgroundImage")));
            this.pnl_neg10to10V_4wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_neg10to10V_4wire.Location = new System.Drawing.Point(178, 5);
            this.pnl_neg10to10V_4wire.Name = "pnl_neg10to10V_4wire";
            this.pnl_neg10to10V_4wire.Size = new System.Drawing.Size(85, 39);
            this.pnl_neg10to10V_4wire.TabIndex = 8;
            this.pnl_neg10to10V_4wire.Click += new System.EventHandler(this.pnl_neg10to10V_4wire_Click);
            // 
            // pnl_neg10to10V_3wire
            // 
            this.pnl_neg10to10V_3wire.BackColor = System.Drawing.Color.Transparent;
            this.pnl_neg10to10V_3wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_neg10to10V_3wire.BackgroundImage")));
            this.pnl_neg10to10V_3wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_neg10to10V_3wire.Location = new System.Drawing.Point(87, 5);
            this.pnl_neg10to10V_3wire.Name = "pnl_neg10to10V_3wire";
            this.pnl_neg10to10V_3wire.Size = new System.Drawing.Size(85, 39);
            this.pnl_neg10to10V_3wire.TabIndex = 7;
            this.pnl_neg10to10V_3wire.Click += new System.EventHandler(this.pnl_neg10to10V_3wire_Click);
            // 
            // pnl_neg10to10V_btn
            // 
            this.pnl_neg10to10V_btn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_neg10to10V_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_neg10to10V_btn.BackgroundImage")));
            this.pnl_neg10to10V_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_neg10to10V_btn.Location = new System.Drawing.Point(13, 5);
            this.pnl_neg10to10V_btn.Name = "pnl_neg10to10V_btn";
            this.pnl_neg10to10V_btn.Size = new System.Drawing.Size(68, 39);
            this.pnl_neg10to10V_btn.TabIndex = 6;
            this.pnl_neg10to10V_btn.Click += new System.EventHandler(this.pnl_neg10to10V_btn_Click);
            // 
            // pnlDigiPulse_Btns
            // 
            this.pnlDigiPulse_Btns.Controls.Add(this.pnl_NPNwithEXC_btn);
            this.pnlDigiPulse_Btns.Controls.Add(this.pnl_PNP_Btn);
            this.pnlDigiPulse_Btns.Controls.Add(this.pnl_NPN_Btn);
            this.pnlDigiPulse_Btns.Location = new System.Drawing.Point(0, 403);
            this.pnlDigiPulse_Btns.Name = "pnlDigiPulse_Btns";
            this.pnlDigiPulse_Btns.Size = new System.Drawing.Size(420, 50);
            this.pnlDigiPulse_Btns.TabIndex = 23;
            // 
            // pnl_NPNwithEXC_btn
            // 
            this.pnl_NPNwithEXC_btn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_NPNwithEXC_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_NPNwithEXC_btn.BackgroundImage")));
            this.pnl_NPNwithEXC_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_NPNwithEXC_btn.Location = new System.Drawing.Point(108, 5);
            this.pnl_NPNwithEXC_btn.Name = "pnl_NPNwithEXC_btn";
            this.pnl_NPNwithEXC_btn.Size = new System.Drawing.Size(75, 39);
            this.pnl_NPNwithEXC_btn.TabIndex = 9;
            this.pnl_NPNwithEXC_btn.Click += new System.EventHandler(this.pnl_NPNwithEXC_btn_Click);
            // 
            // pnl_PNP_Btn
            // 
            this.pnl_PNP_Btn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_PNP_Btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_PNP_Btn.BackgroundImage")));
            this.pnl_PNP_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_PNP_Btn.Location = new System.Drawing.Point(61, 5);
            this.pnl_PNP_Btn.Name = "pnl_PNP_Btn";
            this.pnl_PNP_Btn.Size = new System.Drawing.Size(41, 39);
            this.pnl_PNP_Btn.TabIndex = 8;
            this.pnl_PNP_Btn.Click += new System.EventHandler(this.pnl_PNP_Btn_Click);
            // 
            // pnl_NPN_Btn
            // 
            this.pnl_NPN_Btn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_NPN_Btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_NPN_Btn.BackgroundImage")));
            this.pnl_NPN_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_NPN_Btn.Location = new System.Drawing.Point(13, 5);
            this.pnl_NPN_Btn.Name = "pnl_NPN_Btn";
            this.pnl_NPN_Btn.Size = new System.Drawing.Size(42, 39);
            this.pnl_NPN_Btn.TabIndex = 7;
            this.pnl_NPN_Btn.Click += new System.EventHandler(this.pnl_NPN_Btn_Click);
            // 
            // pnlWiringTitle
            // 
            this.pnlWiringTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlWiringTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWiringTitle.BackgroundImage")));
            this.pnlWiringTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlWiringTitle.Location = new System.Drawing.Point(13, 21);
            this.pnlWiringTitle.Name = "pnlWiringTitle";
            this.pnlWiringTitle.Size = new System.Drawing.Size(89, 13);
            this.pnlWiringTitle.TabIndex = 24;
            // 
            // txtCustContactPers
            // 
            this.txtCustContactPers.Location = new System.Drawing.Point(504, 129);
            this.txtCustContactPers.Name = "txtCustContactPers";
            this.txtCustContactPers.Size = new System.Drawing.Size(200, 20);
            this.txtCustContactPers.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(379, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 17);
            this.label11.TabIndex = 17;
            this.label11.Text = "Contact Person";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(13, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 16);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Location = new System.Drawing.Point(13, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(691, 1);
            this.panel2.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(13, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(60, 13);
            this.panel3.TabIndex = 21;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(382, 52);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(54, 13);
            this.panel4.TabIndex = 22;
            // 
            // pnlWiringTitleAndRule
            // 
            this.pnlWiringTitleAndRule.Controls.Add(this.panel6);
            this.pnlWiringTitleAndRule.Controls.Add(this.pnlWiringTitle);
            this.pnlWiringTitleAndRule.Location = new System.Drawing.Point(0, 188);
            this.pnlWiringTitleAndRule.Name = "pnlWiringTitleAndRule";
            this.pnlWiringTitleAndRule.Size = new System.Drawing.Size(420, 40);
            this.pnlWiringTitleAndRule.TabIndex = 25;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gray;
            this.panel6.Location = new System.Drawing.Point(13, 7);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(393, 1);
            this.panel6.TabIndex = 25;
            // 
            // pnlCreatePDF
            // 
            this.pnlCreatePDF.BackColor = System.Drawing.Color.Transparent;
            this.pnlCreatePDF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCreatePDF.BackgroundImage")));
            this.pnlCreatePDF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCreatePDF.Location = new System.Drawing.Point(162, 5);
            this.pnlCreatePDF.Name = "pnlCreatePDF";
            this.pnlCreatePDF.Size = new System.Drawing.Size(116, 36);
            this.pnlCreatePDF.TabIndex = 9;
            this.pnlCreatePDF.Click += new System.EventHandler(this.pnlCreatePDF_Click);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackColor = System.Drawing.Color.Transparent;
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCancel.Location = new System.Drawing.Point(67, 5);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(89, 36);
            this.pnlCancel.TabIndex = 8;
            this.pnlCancel.Click += new System.EventHandler(this.pnlCancel_Click);
            // 
            // pnlCreateAndCancel
            // 
            this.pnlCreateAndCancel.Controls.Add(this.pnlCancel);
            this.pnlCreateAndCancel.Controls.Add(this.pnlCreatePDF);
            this.pnlCreateAndCancel.Location = new System.Drawing.Point(426, 228);
            this.pnlCreateAndCancel.Name = "pnlCreateAndCancel";
            this.pnlCreateAndCancel.Size = new System.Drawing.Size(289, 50);
            this.pnlCreateAndCancel.TabIndex = 28;
            // 
            // SaveConfigCert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 460);
            this.Controls.Add(this.pnlCreateAndCancel);
            this.Controls.Add(this.pnlWiringTitleAndRule);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlDigiPulse_Btns);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnl_neg10to10V_Btns);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtCustContactPers);
            this.Controls.Add(this.pnl_0to10V_Btns);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pnl_mA_Btns);
            this.Controls.Add(this.txtSalesPer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDistName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDistPh);
            this.Controls.Add(this.txtDistInv);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCustName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCustPO);
            this.Controls.Add(this.txtCustPh);
            this.Name = "SaveConfigCert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnl_mA_Btns.ResumeLayout(false);
            this.pnl_0to10V_Btns.ResumeLayout(false);
            this.pnl_neg10to10V_Btns.ResumeLayout(false);
            this.pnlDigiPulse_Btns.ResumeLayout(false);
            this.pnlWiringTitleAndRule.ResumeLayout(false);
            this.pnlCreateAndCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.TextBox txtCustPh;
        private System.Windows.Forms.TextBox txtDistPh;
        private System.Windows.Forms.TextBox txtDistName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCustPO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDistInv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSalesPer;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnl_mA_Btns;
        private System.Windows.Forms.Panel pnl_0to10V_Btns;
        private System.Windows.Forms.Panel pnl_neg10to10V_Btns;
        private System.Windows.Forms.Panel pnl_mA_2wire;
        private System.Windows.Forms.Panel pnl_mABtn;
        private System.Windows.Forms.Panel pnlDigiPulse_Btns;
        private System.Windows.Forms.Panel pnl_mA_4wire;
        private System.Windows.Forms.Panel pnl_mA_3wire;
        private System.Windows.Forms.Panel pnl_0to10V_Btn;
        private System.Windows.Forms.Panel pnl_0to10V_4wire;
        private System.Windows.Forms.Panel pnl_0to10V_3wire;
        private System.Windows.Forms.Panel pnl_neg10to10V_4wire;
        private System.Windows.Forms.Panel pnl_neg10to10V_3wire;
        private System.Windows.Forms.Panel pnl_neg10to10V_btn;
        private System.Windows.Forms.Panel pnl_NPNwithEXC_btn;
        private System.Windows.Forms.Panel pnl_PNP_Btn;
        private System.Windows.Forms.Panel pnl_NPN_Btn;
        private System.Windows.Forms.Panel pnlWiringTitle;
        private System.Windows.Forms.TextBox txtCustContactPers;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlWiringTitleAndRule;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel pnlCreatePDF;
        private System.Windows.Forms.Panel pnlCancel;
        private System.Windows.Forms.Panel pnlCreateAndCancel;
    }
}
