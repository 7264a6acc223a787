namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    partial class GraphLabels
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtCustomY;
        private System.Windows.Forms.RadioButton radCustomY;
        private System.Windows.Forms.RadioButton radChanUnitsY;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtCustomTitle;
        private System.Windows.Forms.RadioButton radCustomTitle;
        private System.Windows.Forms.RadioButton radChanNameTitle;
        private System.Windows.Forms.TextBox txtChanX;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlCh1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnlCh2;
        private System.Windows.Forms.TextBox txtDistTitle;
        private System.Windows.Forms.Panel pnlCh3;
        private System.Windows.Forms.TextBox txtDistX;
        private System.Windows.Forms.Panel pnlCh4;
        private System.Windows.Forms.TextBox txtDistY;
        private System.Windows.Forms.Panel pnlCh5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlCh6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlCh7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlCh8;
        private System.Windows.Forms.TextBox txtMainTitle;
        private System.Windows.Forms.Panel pnlCh9;
        private System.Windows.Forms.TextBox txtMainX;
        private System.Windows.Forms.Panel pnlCh10;
        private System.Windows.Forms.TextBox txtMainY;
        private System.Windows.Forms.Panel pnlCh11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlCh12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlCh13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlCh14;
        private System.Windows.Forms.Panel pnlCh16;
        private System.Windows.Forms.Panel pnlCh15;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlMainGraphUnderline;
        private System.Windows.Forms.Panel pnlDistGraphUnderline;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel[] pnlChanIcons;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphLabels));
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtCustomY = new System.Windows.Forms.TextBox();
            this.radCustomY = new System.Windows.Forms.RadioButton();
            this.radChanUnitsY = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCustomTitle = new System.Windows.Forms.TextBox();
            this.radCustomTitle = new System.Windows.Forms.RadioButton();
            this.radChanNameTitle = new System.Windows.Forms.RadioButton();
            this.txtChanX = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlCh1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlCh2 = new System.Windows.Forms.Panel();
            this.txtDistTitle = new System.Windows.Forms.TextBox();
            this.pnlCh3 = new System.Windows.Forms.Panel();
            this.txtDistX = new System.Windows.Forms.TextBox();
            this.pnlCh4 = new System.Windows.Forms.Panel();
            this.txtDistY = new System.Windows.Forms.TextBox();
            this.pnlCh5 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlCh6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlCh7 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlCh8 = new System.Windows.Forms.Panel();
            this.txtMainTitle = new System.Windows.Forms.TextBox();
            this.pnlCh9 = new System.Windows.Forms.Panel();
            this.txtMainX = new System.Windows.Forms.TextBox();
            this.pnlCh10 = new System.Windows.Forms.Panel();
            this.txtMainY = new System.Windows.Forms.TextBox();
            this.pnlCh11 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlCh12 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlCh13 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlCh14 = new System.Windows.Forms.Panel();
            this.pnlCh16 = new System.Windows.Forms.Panel();
            this.pnlCh15 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlMainGraphUnderline = new System.Windows.Forms.Panel();
            this.pnlDistGraphUnderline = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtCustomY);
            this.panel2.Controls.Add(this.radCustomY);
            this.panel2.Controls.Add(this.radChanUnitsY);
            this.panel2.Location = new System.Drawing.Point(65, 270);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 52);
            this.panel2.TabIndex = 89;
            // 
            // txtCustomY
            // 
            this.txtCustomY.Location = new System.Drawing.Point(74, 25);
            this.txtCustomY.Name = "txtCustomY";
            this.txtCustomY.Size = new System.Drawing.Size(169, 20);
            this.txtCustomY.TabIndex = 52;
            // 
            // radCustomY
            // 
            this.radCustomY.AutoSize = true;
            this.radCustomY.Location = new System.Drawing.Point(8, 26);
            this.radCustomY.Name = "radCustomY";
            this.radCustomY.Size = new System.Drawing.Size(60, 17);
            this.radCustomY.TabIndex = 51;
            this.radCustomY.TabStop = true;
            this.radCustomY.Text = "Custom";
            this.radCustomY.UseVisualStyleBackColor = true;
            // 
            // radChanUnitsY
            // 
            this.radChanUnitsY.AutoSize = true;
            this.radChanUnitsY.Location = new System.Drawing.Point(8, 3);
            this.radChanUnitsY.Name = "radChanUnitsY";
            this.radChanUnitsY.Size = new System.Drawing.Size(91, 17);
            this.radChanUnitsY.TabIndex = 50;
            this.radChanUnitsY.TabStop = true;
            this.radChanUnitsY.Text = "Channel Units";
            this.radChanUnitsY.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCustomTitle);
            this.panel1.Controls.Add(this.radCustomTitle);
            this.panel1.Controls.Add(this.radChanNameTitle);
            this.panel1.Location = new System.Drawing.Point(65, 182);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 56);
            this.panel1.TabIndex = 88;
            // 
            // txtCustomTitle
            // 
            this.txtCustomTitle.Location = new System.Drawing.Point(74, 29);
            this.txtCustomTitle.Name = "txtCustomTitle";
            this.txtCustomTitle.Size = new System.Drawing.Size(169, 20);
            this.txtCustomTitle.TabIndex = 49;
            // 
            // radCustomTitle
            // 
            this.radCustomTitle.AutoSize = true;
            this.radCustomTitle.Location = new System.Drawing.Point(8, 30);
            this.radCustomTitle.Name = "radCustomTitle";
            this.radCustomTitle.Size = new System.Drawing.Size(60, 17);
            this.radCustomTitle.TabIndex = 1;
            this.radCustomTitle.TabStop = true;
            this.radCustomTitle.Text = "Custom";
            this.radCustomTitle.UseVisualStyleBackColor = true;
            // 
            // radChanNameTitle
            // 
            this.radChanNameTitle.AutoSize = true;
            this.radChanNameTitle.Location = new System.Drawing.Point(8, 7);
            this.radChanNameTitle.Name = "radChanNameTitle";
            this.radChanNameTitle.Size = new System.Drawing.Size(95, 17);
            this.radChanNameTitle.TabIndex = 0;
            this.radChanNameTitle.TabStop = true;
            this.radChanNameTitle.Text = "Channel Name";
            this.radChanNameTitle.UseVisualStyleBackColor = true;
            // 
            // txtChanX
            // 
            this.txtChanX.Location = new System.Drawing.Point(75, 244);
            this.txtChanX.Name = "txtChanX";
            this.txtChanX.Size = new System.Drawing.Size(185, 20);
            this.txtChanX.TabIndex = 87;
            this.txtChanX.Text = "Date Time";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(29, 273);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 86;
            this.label10.Text = "Y Axis:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(29, 246);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 85;
            this.label11.Text = "X Axis:";
            // 
            // pnlCh1
            // 
            this.pnlCh1.Location = new System.Drawing.Point(13, 150);
            this.pnlCh1.Name = "pnlCh1";
            this.pnlCh1.Size = new System.Drawing.Size(26, 26);
            this.pnlCh1.TabIndex = 56;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(29, 191);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 84;
            this.label12.Text = "Title:";
            // 
            // pnlCh2
            // 
            this.pnlCh2.Location = new System.Drawing.Point(41, 150);
            this.pnlCh2.Name = "pnlCh2";
            this.pnlCh2.Size = new System.Drawing.Size(26, 26);
            this.pnlCh2.TabIndex = 67;
            // 
            // txtDistTitle
            // 
            this.txtDistTitle.Location = new System.Drawing.Point(318, 39);
            this.txtDistTitle.Name = "txtDistTitle";
            this.txtDistTitle.Size = new System.Drawing.Size(151, 20);
            this.txtDistTitle.TabIndex = 83;
            this.txtDistTitle.Text = "Distribution";
            // 
            // pnlCh3
            // 
            this.pnlCh3.Location = new System.Drawing.Point(69, 150);
            this.pnlCh3.Name = "pnlCh3";
            this.pnlCh3.Size = new System.Drawing.Size(26, 26);
            this.pnlCh3.TabIndex = 59;
            // 
            // txtDistX
            // 
            this.txtDistX.Location = new System.Drawing.Point(318, 63);
            this.txtDistX.Name = "txtDistX";
            this.txtDistX.Size = new System.Drawing.Size(151, 20);
            this.txtDistX.TabIndex = 82;
            this.txtDistX.Text = "Value";
            // 
            // pnlCh4
            // 
            this.pnlCh4.Location = new System.Drawing.Point(97, 150);
            this.pnlCh4.Name = "pnlCh4";
            this.pnlCh4.Size = new System.Drawing.Size(26, 26);
            this.pnlCh4.TabIndex = 63;
            // 
            // txtDistY
            // 
            this.txtDistY.Location = new System.Drawing.Point(318, 86);
            this.txtDistY.Name = "txtDistY";
            this.txtDistY.Size = new System.Drawing.Size(151, 20);
            this.txtDistY.TabIndex = 81;
            this.txtDistY.Text = "Count";
            // 
            // pnlCh5
            // 
            this.pnlCh5.Location = new System.Drawing.Point(125, 150);
            this.pnlCh5.Name = "pnlCh5";
            this.pnlCh5.Size = new System.Drawing.Size(26, 26);
            this.pnlCh5.TabIndex = 62;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(272, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 80;
            this.label7.Text = "Y Axis:";
            // 
            // pnlCh6
            // 
            this.pnlCh6.Location = new System.Drawing.Point(153, 150);
            this.pnlCh6.Name = "pnlCh6";
            this.pnlCh6.Size = new System.Drawing.Size(26, 26);
            this.pnlCh6.TabIndex = 60;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(272, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 79;
            this.label8.Text = "X Axis:";
            // 
            // pnlCh7
            // 
            this.pnlCh7.Location = new System.Drawing.Point(181, 150);
            this.pnlCh7.Name = "pnlCh7";
            this.pnlCh7.Size = new System.Drawing.Size(26, 26);
            this.pnlCh7.TabIndex = 61;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(272, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 78;
            this.label9.Text = "Title:";
            // 
            // pnlCh8
            // 
            this.pnlCh8.Location = new System.Drawing.Point(209, 150);
            this.pnlCh8.Name = "pnlCh8";
            this.pnlCh8.Size = new System.Drawing.Size(26, 26);
            this.pnlCh8.TabIndex = 57;
            // 
            // txtMainTitle
            // 
            this.txtMainTitle.Location = new System.Drawing.Point(56, 39);
            this.txtMainTitle.Name = "txtMainTitle";
            this.txtMainTitle.Size = new System.Drawing.Size(151, 20);
            this.txtMainTitle.TabIndex = 77;
            this.txtMainTitle.Text = "All Channels";
            // 
            // pnlCh9
            // 
            this.pnlCh9.Location = new System.Drawing.Point(237, 150);
            this.pnlCh9.Name = "pnlCh9";
            this.pnlCh9.Size = new System.Drawing.Size(26, 26);
            this.pnlCh9.TabIndex = 58;
            // 
            // txtMainX
            // 
            this.txtMainX.Location = new System.Drawing.Point(56, 63);
            this.txtMainX.Name = "txtMainX";
            this.txtMainX.Size = new System.Drawing.Size(151, 20);
            this.txtMainX.TabIndex = 76;
            this.txtMainX.Text = "Date Time";
            // 
            // pnlCh10
            // 
            this.pnlCh10.Location = new System.Drawing.Point(265, 150);
            this.pnlCh10.Name = "pnlCh10";
            this.pnlCh10.Size = new System.Drawing.Size(26, 26);
            this.pnlCh10.TabIndex = 65;
            // 
            // txtMainY
            // 
            this.txtMainY.Location = new System.Drawing.Point(56, 86);
            this.txtMainY.Name = "txtMainY";
            this.txtMainY.Size = new System.Drawing.Size(151, 20);
            this.txtMainY.TabIndex = 75;
            this.txtMainY.Text = "Value";
            // 
            // pnlCh11
            // 
            this.pnlCh11.Location = new System.Drawing.Point(293, 150);
            this.pnlCh11.Name = "pnlCh11";
            this.pnlCh11.Size = new System.Drawing.Size(26, 26);
            this.pnlCh11.TabIndex = 64;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 74;
            this.label6.Text = "Y Axis:";
            // 
            // pnlCh12
            // 
            this.pnlCh12.Location = new System.Drawing.Point(321, 150);
            this.pnlCh12.Name = "pnlCh12";
            this.pnlCh12.Size = new System.Drawing.Size(26, 26);
            this.pnlCh12.TabIndex = 66;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 73;
            this.label5.Text = "X Axis:";
            // 
            // pnlCh13
            // 
            this.pnlCh13.Location = new System.Drawing.Point(349, 150);
            this.pnlCh13.Name = "pnlCh13";
            this.pnlCh13.Size = new System.Drawing.Size(26, 26);
            this.pnlCh13.TabIndex = 69;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 72;
            this.label4.Text = "Title:";
            // 
            // pnlCh14
            // 
            this.pnlCh14.Location = new System.Drawing.Point(377, 150);
            this.pnlCh14.Name = "pnlCh14";
            this.pnlCh14.Size = new System.Drawing.Size(26, 26);
            this.pnlCh14.TabIndex = 68;
            // 
            // pnlCh16
            // 
            this.pnlCh16.Location = new System.Drawing.Point(433, 150);
            this.pnlCh16.Name = "pnlCh16";
            this.pnlCh16.Size = new System.Drawing.Size(26, 26);
            this.pnlCh16.TabIndex = 70;
            // 
            // pnlCh15
            // 
            this.pnlCh15.Location = new System.Drawing.Point(405, 150);
            this.pnlCh15.Name = "pnlCh15";
            this.pnlCh15.Size = new System.Drawing.Size(26, 26);
            this.pnlCh15.TabIndex = 71;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Location = new System.Drawing.Point(13, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(71, 13);
            this.panel3.TabIndex = 90;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Location = new System.Drawing.Point(275, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(112, 13);
            this.panel4.TabIndex = 91;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.Location = new System.Drawing.Point(13, 123);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(96, 13);
            this.panel5.TabIndex = 92;
            // 
            // pnlMainGraphUnderline
            // 
            this.pnlMainGraphUnderline.BackColor = System.Drawing.Color.Gray;
            this.pnlMainGraphUnderline.Location = new System.Drawing.Point(13, 27);
            this.pnlMainGraphUnderline.Name = "pnlMainGraphUnderline";
            this.pnlMainGraphUnderline.Size = new System.Drawing.Size(247, 1);
            this.pnlMainGraphUnderline.TabIndex = 93;
            // 
            // pnlDistGraphUnderline
            // 
            this.pnlDistGraphUnderline.BackColor = System.Drawing.Color.Gray;
            this.pnlDistGraphUnderline.Location = new System.Drawing.Point(275, 27);
            this.pnlDistGraphUnderline.Name = "pnlDistGraphUnderline";
            this.pnlDistGraphUnderline.Size = new System.Drawing.Size(247, 1);
            this.pnlDistGraphUnderline.TabIndex = 94;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gray;
            this.panel6.Location = new System.Drawing.Point(13, 140);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(509, 1);
            this.panel6.TabIndex = 95;
            // 
            // GraphLabels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.pnlDistGraphUnderline);
            this.Controls.Add(this.pnlMainGraphUnderline);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtChanX);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pnlCh1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pnlCh2);
            this.Controls.Add(this.txtDistTitle);
            this.Controls.Add(this.pnlCh3);
            this.Controls.Add(this.txtDistX);
            this.Controls.Add(this.pnlCh4);
            this.Controls.Add(this.txtDistY);
            this.Controls.Add(this.pnlCh5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pnlCh6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pnlCh7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pnlCh8);
            this.Controls.Add(this.txtMainTitle);
            this.Controls.Add(this.pnlCh9);
            this.Controls.Add(this.txtMainX);
            this.Controls.Add(this.pnlCh10);
            this.Controls.Add(this.txtMainY);
            this.Controls.Add(this.pnlCh11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pnlCh12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pnlCh13);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlCh14);
            this.Controls.Add(this.pnlCh16);
            this.Controls.Add(this.pnlCh15);
            this.Name = "GraphLabels";
            this.Size = new System.Drawing.Size(534, 325);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
