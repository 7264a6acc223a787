/*
 * Drives the Remote I/O setup page: the user picks one of four applications and a connection type,
 * and the page shows the matching diagram, a link-status bar and a configure-link button, then
 * offers Apply through a static event. LoadRemoteIOData takes the settings from MainUI's
 * gConfigData_Init, calling Config_ReadWrites.ReadRemoteIO first if they have not been read,
 * copies them into gConfigData_Alt and fills the controls while Apply stays suppressed. SaveUI
 * later writes the choices into gConfigData_Alt. Most methods cast Parent.Parent to MainUI, so the
 * control must sit two levels below one. ConfigureLink runs a modal wizard bracketed by PauseComms
 * and then ResumeComms or Disconnect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WorkBench;
using WorkBench.ComClasses;
using WorkBench.DataClasses;
using WorkBench.UserControls.Configurator;
using WorkBench.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO
{
    public partial class RemoteIO_Setup : BaseChannelClass
    {
        #region Components

        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox cmbLocal_Aux;
        internal System.Windows.Forms.ComboBox cmbLocal_R1toR2;
        internal System.Windows.Forms.ComboBox cmbLocal_R1toR16;
        internal System.Windows.Forms.ComboBox cmbRemote_R1toR16;
        internal System.Windows.Forms.ComboBox cmbRemote_R1toR2;
        internal System.Windows.Forms.ComboBox cmbRemote_Aux;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Panel pnlUnderbar;
        internal Label lblRemoteIOConfig;
        internal System.Windows.Forms.ComboBox cmbApplication;
        internal System.Windows.Forms.Panel pnlAppDiagram;
        internal System.Windows.Forms.Panel pnlLinkStatus;
        internal System.Windows.Forms.ComboBox cmbConnectionType;
        internal System.Windows.Forms.Label lblConnType;
        internal System.Windows.Forms.Panel pnlConfigureLink;
        internal System.Windows.Forms.Panel pnlStatusDesc;
        internal System.Windows.Forms.Label lblStatusDesc;
        internal System.Windows.Forms.Panel pnlStatusIcon;

        #endregion Components

        #region Automatic components
        internal System.Windows.Forms.Panel pnlOldUI;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer components only when called with disposing true, then always
        /// disposes the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The item order in each combo is what the stored
        /// configDataGen indices mean: cmbApplication index 0 is stored as remoteIOApp 1, and
        /// localAux 1 selects "Remote Inputs 1-16". The six register combos sit in pnlOldUI and all
        /// send SelectedIndexChanged to Gen_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteIO_Setup));
            this.pnlOldUI = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbLocal_Aux = new System.Windows.Forms.ComboBox();
            this.cmbLocal_R1toR2 = new System.Windows.Forms.ComboBox();
            this.cmbLocal_R1toR16 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbRemote_Aux = new System.Windows.Forms.ComboBox();
            this.cmbRemote_R1toR2 = new System.Windows.Forms.ComboBox();
            this.cmbRemote_R1toR16 = new System.Windows.Forms.ComboBox();
            this.pnlAppDiagram = new System.Windows.Forms.Panel();
            this.pnlLinkStatus = new System.Windows.Forms.Panel();
            this.cmbApplication = new System.Windows.Forms.ComboBox();
            this.lblRemoteIOConfig = new System.Windows.Forms.Label();
            this.pnlUnderbar = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbConnectionType = new System.Windows.Forms.ComboBox();
            this.lblConnType = new System.Windows.Forms.Label();
            this.pnlConfigureLink = new System.Windows.Forms.Panel();
            this.pnlStatusDesc = new System.Windows.Forms.Panel();
            this.lblStatusDesc = new System.Windows.Forms.Label();
            this.pnlStatusIcon = new System.Windows.Forms.Panel();
            this.pnlOldUI.SuspendLayout();
            this.pnlAppDiagram.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlStatusDesc.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOldUI
            // 
            this.pnlOldUI.Controls.Add(this.label1);
            this.pnlOldUI.Controls.Add(this.label2);
            this.pnlOldUI.Controls.Add(this.label3);
            this.pnlOldUI.Controls.Add(this.label4);
            this.pnlOldUI.Controls.Add(this.label5);
            this.pnlOldUI.Controls.Add(this.cmbLocal_Aux);
            this.pnlOldUI.Controls.Add(this.cmbLocal_R1toR2);
            this.pnlOldUI.Controls.Add(this.cmbLocal_R1toR16);
            this.pnlOldUI.Controls.Add(this.label8);
            this.pnlOldUI.Controls.Add(this.label7);
            this.pnlOldUI.Controls.Add(this.label6);
            this.pnlOldUI.Controls.Add(this.cmbRemote_Aux);
            this.pnlOldUI.Controls.Add(this.cmbRemote_R1toR2);
            this.pnlOldUI.Controls.Add(this.cmbRemote_R1toR16);
            this.pnlOldUI.Location = new System.Drawing.Point(20, 375);
            this.pnlOldUI.Name = "pnlOldUI";
            this.pnlOldUI.Size = new System.Drawing.Size(535, 150);
            this.pnlOldUI.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Local Master";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Remote";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(109, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Auxiliary Registers";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(109, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Relays R1 & R2 (Zen-16)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(109, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Relays R1 - R16 (ZEN-RIO)";
            // 
            // cmbLocal_Aux
            // 
            this.cmbLocal_Aux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocal_Aux.FormattingEnabled = true;
            this.cmbLocal_Aux.Items.AddRange(new object[] {
            "Disabled",
            "Remote Inputs 1-16",
            "Remote Totals 1-10",
            "Remote Counters 1-4",
            "Remote Totals 1-10 & Counters 1-4"});
            this.cmbLocal_Aux.Location = new System.Drawing.Point(262, 2);
            this.cmbLocal_Aux.Name = "cmbLocal_Aux";
            this.cmbLocal_Aux.Size = new System.Drawing.Size(198, 21);
            this.cmbLocal_Aux.TabIndex = 5;
            this.cmbLocal_Aux.SelectedIndexChanged += new System.EventHandler(this.Gen_SelectedIndexChanged);
            // 
            // cmbLocal_R1toR2
            // 
            this.cmbLocal_R1toR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocal_R1toR2.FormattingEnabled = true;
            this.cmbLocal_R1toR2.Items.AddRange(new object[] {
            "Disabled",
            "DI 1 & DI 2 on Remote ZEN-16",
            "DI 1 & DI 2 on Remote ZEN-RIO"});
            this.cmbLocal_R1toR2.Location = new System.Drawing.Point(262, 26);
            this.cmbLocal_R1toR2.Name = "cmbLocal_R1toR2";
            this.cmbLocal_R1toR2.Size = new System.Drawing.Size(198, 21);
            this.cmbLocal_R1toR2.TabIndex = 6;
            this.cmbLocal_R1toR2.SelectedIndexChanged += new System.EventHandler(this.Gen_SelectedIndexChanged);
            // 
            // cmbLocal_R1toR16
            // 
            this.cmbLocal_R1toR16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocal_R1toR16.FormattingEnabled = true;
            this.cmbLocal_R1toR16.Items.AddRange(new object[] {
            "Disabled",
            "DI 1 - DI 4 on Remote ZEN-16",
            "DI 1 - DI 16 on Remote ZEN-RIO"});
            this.cmbLocal_R1toR16.Location = new System.Drawing.Point(262, 49);
            this.cmbLocal_R1toR16.Name = "cmbLocal_R1toR16";
            this.cmbLocal_R1toR16.Size = new System.Drawing.Size(198, 21);
            this.cmbLocal_R1toR16.TabIndex = 7;
            this.cmbLocal_R1toR16.SelectedIndexChanged += new System.EventHandler(this.Gen_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(109, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Auxiliary Registers";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(109, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Relays R1 & R2 (Zen-16)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(109, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Relays R1 - R16 (ZEN-RIO)";
            // 
            // cmbRemote_Aux
            // 
            this.cmbRemote_Aux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemote_Aux.FormattingEnabled = true;
            this.cmbRemote_Aux.Items.AddRange(new object[] {
            "Disabled",
            "Local Inputs 1-16",
            "Local Totals 1-10",
            "Local Counters 1-4",
            "Local Totals 1-10 & Counters 1-4"});
            this.cmbRemote_Aux.Location = new System.Drawing.Point(262, 78);
            this.cmbRemote_Aux.Name = "cmbRemote_Aux";
            this.cmbRemote_Aux.Size = new System.Drawing.Size(198, 21);
            this.cmbRemote_Aux.TabIndex = 11;
            this.cmbRemote_Aux.SelectedIndexChanged += new System.EventHandler(this.Gen_SelectedIndexChanged);
            // 
            // cmbRemote_R1toR2
            // 
            this.cmbRemote_R1toR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemote_R1toR2.FormattingEnabled = true;
            this.cmbRemote_R1toR2.Items.AddRange(new object[] {
            "Disabled",
            "DI 1 & DI 2 on Local ZEN-16",
            "DI 1 & DI 2 on Local ZEN-RIO"});
            this.cmbRemote_R1toR2.Location = new System.Drawing.Point(262, 102);
            this.cmbRemote_R1toR2.Name = "cmbRemote_R1toR2";
            this.cmbRemote_R1toR2.Size = new System.Drawing.Size(198, 21);
            this.cmbRemote_R1toR2.TabIndex = 12;
            this.cmbRemote_R1toR2.SelectedIndexChanged += new System.EventHandler(this.Gen_SelectedIndexChanged);
            // 
            // cmbRemote_R1toR16
            // 
            this.cmbRemote_R1toR16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemote_R1toR16.FormattingEnabled = true;
            this.cmbRemote_R1toR16.Items.AddRange(new object[] {
            "Disabled",
            "DI 1 - DI 4 on Local ZEN-16",
            "DI 1 - DI 16 on Local ZEN-RIO"});
            this.cmbRemote_R1toR16.Location = new System.Drawing.Point(262, 125);
            this.cmbRemote_R1toR16.Name = "cmbRemote_R1toR16";
            this.cmbRemote_R1toR16.Size = new System.Drawing.Size(198, 21);
            this.cmbRemote_R1toR16.TabIndex = 13;
            this.cmbRemote_R1toR16.SelectedIndexChanged += new System.EventHandler(this.Gen_SelectedIndexChanged);
            // 
            // pnlAppDiagram
            // 
            this.pnlAppDiagram.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAppDiagram.BackgroundImage")));
            this.pnlAppDiagram.Controls.Add(this.pnlLinkStatus);
            this.pnlAppDiagram.Location = new System.Drawing.Point(20, 144);
            this.pnlAppDiagram.Name = "pnlAppDiagram";
            this.pnlAppDiagram.Size = new System.Drawing.Size(435, 139);
            this.pnlAppDiagram.TabIndex = 21;
            // 
            // pnlLinkStatus
            // 
            this.pnlLinkStatus.BackColor = System.Drawing.Color.Transparent;
            this.pnlLinkStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLinkStatus.BackgroundImage")));
            this.pnlLinkStatus.Location = new System.Drawing.Point(177, 19);
            this.pnlLinkStatus.Name = "pnlLinkStatus";
            this.pnlLinkStatus.Size = new System.Drawing.Size(116, 43);
            this.pnlLinkStatus.TabIndex = 0;
            // 
            // cmbApplication
            // 
            this.cmbApplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApplication.FormattingEnabled = true;
            this.cmbApplication.Items.AddRange(new object[] {
            "4-20mA Bridge",
            "Mixed Signal Bridge",
            "Expanded Bridge",
            "Remote Data Collector"});
            this.cmbApplication.Location = new System.Drawing.Point(187, 84);
            this.cmbApplication.Name = "cmbApplication";
            this.cmbApplication.Size = new System.Drawing.Size(155, 21);
            this.cmbApplication.TabIndex = 0;
            this.cmbApplication.SelectedIndexChanged += new System.EventHandler(this.cmbApplication_SelectedIndexChanged);
            // 
            // lblRemoteIOConfig
            // 
            this.lblRemoteIOConfig.AutoSize = true;
            this.lblRemoteIOConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoteIOConfig.Location = new System.Drawing.Point(17, 85);
            this.lblRemoteIOConfig.Name = "lblRemoteIOConfig";
            this.lblRemoteIOConfig.Size = new System.Drawing.Size(167, 17);
            this.lblRemoteIOConfig.TabIndex = 16;
            this.lblRemoteIOConfig.Text = "Remote I/O Configuration";
            this.lblRemoteIOConfig.Click += new System.EventHandler(this.lblRemoteIOConfig_Click);
            // 
            // pnlUnderbar
            // 
            this.pnlUnderbar.BackColor = System.Drawing.Color.DarkGray;
            this.pnlUnderbar.Location = new System.Drawing.Point(20, 76);
            this.pnlUnderbar.Name = "pnlUnderbar";
            this.pnlUnderbar.Size = new System.Drawing.Size(435, 1);
            this.pnlUnderbar.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label9);
            this.panel1.Location = new System.Drawing.Point(20, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 33);
            this.panel1.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(259, 26);
            this.label9.TabIndex = 0;
            this.label9.Text = "Remote I/O Configuration";
            // 
            // cmbConnectionType
            // 
            this.cmbConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionType.FormattingEnabled = true;
            this.cmbConnectionType.Items.AddRange(new object[] {
            "Wired RS485",
            "Cloud or LAN",
            "Wireless LAN"});
            this.cmbConnectionType.Location = new System.Drawing.Point(187, 109);
            this.cmbConnectionType.Name = "cmbConnectionType";
            this.cmbConnectionType.Size = new System.Drawing.Size(155, 21);
            this.cmbConnectionType.TabIndex = 36;
            this.cmbConnectionType.SelectedIndexChanged += new System.EventHandler(this.cmbConnectionType_SelectedIndexChanged);
            // 
            // lblConnType
            // 
            this.lblConnType.AutoSize = true;
            this.lblConnType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnType.Location = new System.Drawing.Point(17, 110);
            this.lblConnType.Name = "lblConnType";
            this.lblConnType.Size = new System.Drawing.Size(115, 17);
            this.lblConnType.TabIndex = 37;
            this.lblConnType.Text = "Connection Type";
            this.lblConnType.Click += new System.EventHandler(this.lblConnType_Click);
            // 
            // pnlConfigureLink
            // 
            this.pnlConfigureLink.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfigureLink.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlConfigureLink.BackgroundImage")));
            this.pnlConfigureLink.Location = new System.Drawing.Point(20, 322);
            this.pnlConfigureLink.Name = "pnlConfigureLink";
            this.pnlConfigureLink.Size = new System.Drawing.Size(119, 28);
            this.pnlConfigureLink.TabIndex = 38;
            this.pnlConfigureLink.Click += new System.EventHandler(this.pnlConfigureLink_Click);
            // 
            // pnlStatusDesc
            // 
            this.pnlStatusDesc.BackColor = System.Drawing.Color.LightGray;
            this.pnlStatusDesc.Controls.Add(this.lblStatusDesc);
            this.pnlStatusDesc.Controls.Add(this.pnlStatusIcon);
            this.pnlStatusDesc.Location = new System.Drawing.Point(20, 289);
            this.pnlStatusDesc.Name = "pnlStatusDesc";
            this.pnlStatusDesc.Size = new System.Drawing.Size(435, 27);
            this.pnlStatusDesc.TabIndex = 39;
            // 
            // lblStatusDesc
            // 
            this.lblStatusDesc.AutoSize = true;
            this.lblStatusDesc.Location = new System.Drawing.Point(28, 6);
            this.lblStatusDesc.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblStatusDesc.Name = "lblStatusDesc";
            this.lblStatusDesc.Size = new System.Drawing.Size(60, 13);
            this.lblStatusDesc.TabIndex = 1;
            this.lblStatusDesc.Text = "Loading ....";
            // 
            // pnlStatusIcon
            // 
            this.pnlStatusIcon.BackColor = System.Drawing.Color.Transparent;
            this.pnlStatusIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlStatusIcon.BackgroundImage")));
            this.pnlStatusIcon.Location = new System.Drawing.Point(7, 6);
            this.pnlStatusIcon.Name = "pnlStatusIcon";
            this.pnlStatusIcon.Size = new System.Drawing.Size(15, 15);
            this.pnlStatusIcon.TabIndex = 0;
            // 
            // RemoteIO_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlStatusDesc);
            this.Controls.Add(this.pnlConfigureLink);
            this.Controls.Add(this.pnlOldUI);
            this.Controls.Add(this.pnlAppDiagram);
            this.Controls.Add(this.cmbConnectionType);
            this.Controls.Add(this.lblConnType);
            this.Controls.Add(this.cmbApplication);
            this.Controls.Add(this.lblRemoteIOConfig);
            this.Controls.Add(this.pnlUnderbar);
            this.Controls.Add(this.panel1);
            this.Name = "RemoteIO_Setup";
            this.Size = new System.Drawing.Size(605, 565);
            this.pnlOldUI.ResumeLayout(false);
            this.pnlOldUI.PerformLayout();
            this.pnlAppDiagram.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlStatusDesc.ResumeLayout(false);
            this.pnlStatusDesc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Automatic components


        #region Publicly exposed events

        //These are for parent to subscribe to. I think it would be cleaner for parent to pass me a ref that exposes
        //these events and then I manage my own subscriptions. But this works for now with less code, until a need for
        //code level segragation has been identified

        public static event System.EventHandler EnableApply;
        /// <summary>
        /// Static, so subscribers receive these from every instance of this control.
        /// </summary>
        public static event System.EventHandler PauseComms;
        /// <summary>
        /// Raised by ConfigureLink once the wizard closes without badControlReconnection set.
        /// </summary>
        public static event System.EventHandler ResumeComms;
        /// <summary>
        /// Raised instead of ResumeComms when configureLink reports badControlReconnection.
        /// </summary>
        public static event System.EventHandler Disconnect;

        #endregion Publicly exposed events
        // PUBLIC ENUMS ------------------------------------------------------------------

        public enum LinkType
        {
            /// <summary>
            /// These values equal the cmbConnectionType indices and are stored as remoteIOConnInd,
            /// so reordering them changes the meaning of saved settings. NULL has no combo entry.
            /// </summary>
            RS485 = 0,
            CLOUD_LAN = 1,
            WIRELESS_LAN = 2,
            /// <summary>
            /// Also set on load when serialPort is 0, and saved by SaveUI as 3 if it is still the
            /// selected type.
            /// </summary>
            NULL = 3
        }

        // private vars ------------------------------------------------------------------
        LinkType selectedLinkType = LinkType.RS485;
        /// <summary>
        /// Bit field read by UpdateLinkStatus: bit 7 means connected, and bits 4 to 6 give the
        /// failure reasons.
        /// </summary>
        public int linkStatus = 0;

        // subforms and submenus
        ConfigureLink.ConfigureLinkUC configureLink = new ConfigureLink.ConfigureLinkUC();
        /// <summary>
        /// Replaced by a new container on every ConfigureLink call.
        /// </summary>
        private Forms.FormContainer formContainer;

        #region Public methods called on this event by parent, set by (parent) MainUI

        public RemoteIO_Setup()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The legacy register combos stay hidden but are still filled on load, and their
            // changes still reach Gen_EnableApply.
            pnlOldUI.Visible = false;
        }

        public void CustomiseHTML()
        {
            MainUI m = (MainUI)this.Parent.Parent;
            string linkText = "";
        }

        /// <summary>
        /// Returns false only when the remote I/O read fails; otherwise it fills the controls from
        /// gConfigData_Init and returns true.
        /// </summary>
        public bool LoadRemoteIOData()
        {
            // Requires this control to sit two levels below MainUI; otherwise the cast or Parent
            // access throws.
            MainUI m = (MainUI)this.Parent.Parent;
            ConfigDataContainer configInit = m.gConfigData_Init;

            sensitiveApplyColor = false; // disables "apply" button blue colour

            if (configInit.configDataGen.remoteIOHasBeenRead == false)
            {
                // A failed read returns before gConfigData_Alt is replaced, so the previous
                // working copy stays.
                if (Config_ReadWrites.ReadRemoteIO(ref configInit) == false)
                    return false;
            }

            // after hasbeenread should be updated or not - put a working copy to be edited in gConfigData_Alt
            m.gConfigData_Alt = new ConfigDataContainer(configInit); // notice this consumes the _Init for edit use now

            // Stored values are used directly as indices, so each must lie in its combo's range, 0
            // to 4 for the Aux lists and 0 to 2 for the relay lists, or the setter throws. Each
            // assignment raises Gen_SelectedIndexChanged, which does nothing while
            // sensitiveApplyColor is false.
            cmbLocal_Aux.SelectedIndex = configInit.configDataGen.localAux;
            cmbLocal_R1toR2.SelectedIndex = configInit.configDataGen.local_R1toR2;
            cmbLocal_R1toR16.SelectedIndex = configInit.configDataGen.local_R1toR16;
            cmbRemote_Aux.SelectedIndex = configInit.configDataGen.remoteAux;
            cmbRemote_R1toR2.SelectedIndex = configInit.configDataGen.remote_R1toR2;
            cmbRemote_R1toR16.SelectedIndex = configInit.configDataGen.remote_R1toR16;

            // load new UI layout into app diagram panel
            if (configInit.configDataGen.remoteIOApp > 0)
            {
                // remoteIOApp is stored 1-based (1 to 4) against the 0-based cmbApplication index.
                // A value of 0 leaves the combo unselected. Setting the index here also runs
                // cmbApplication_SelectedIndexChanged, but that cannot enable Apply while
                // sensitiveApplyColor is false.
                cmbApplication.SelectedIndex = (configInit.configDataGen.remoteIOApp - 1);
            }

            // Called for every value, so 0 also hides the panels; if the index assignment above
            // changed the selection, the handler has already run it once with the same number.
            LoadUIForApp(configInit.configDataGen.remoteIOApp);

            // if application 3 or 4 show the remote data capability
            if (configInit.configDataGen.remoteIOApp == 3 || configInit.configDataGen.remoteIOApp == 4)
            {
                // Applications 3 and 4 show the top-nav I/O status panel; all others hide it.
                m.remoteIO_TopNav.pnl_IOStatus.Visible = true;
            }
            else
            {
                m.remoteIO_TopNav.pnl_IOStatus.Visible = false;
            }


            // populate link type
            if (configInit.configDataGen.serialPort == 0) // if port 0 is selected no remote io module is detected so set 
            {
                // With LinkType.NULL, UpdateLinkStatus returns early, so the status images and
                // text stay as they were.
                LoadConnectionType(LinkType.NULL);
            }
            else
            {
                // remoteIOConnInd holds the LinkType value, which is also the cmbConnectionType
                // index. LoadConnectionType runs first because assigning an unchanged
                // SelectedIndex raises no event, and the status would otherwise not refresh.
                LoadConnectionType((RemoteIO_Setup.LinkType)configInit.configDataGen.remoteIOConnInd);

                // try and set correct index
                try
                {
                    // A stored index outside 0 to 2 throws here and is swallowed. The combo then
                    // keeps its previous selection, while selectedLinkType holds the cast value.
                    this.cmbConnectionType.SelectedIndex = configInit.configDataGen.remoteIOConnInd;
                }
                catch
                {
                }
            }

            CustomiseHTML();

            // Turned back on only at the end, so nothing set during loading counts as a user
            // change.
            sensitiveApplyColor = true;
            return true;
        }


        /// <summary>
        /// Writes the page's choices into gConfigData_Alt only; gConfigData_Init is not changed
        /// here.
        /// </summary>
        public void SaveUI()
        {
            MainUI m = (MainUI)this.Parent.Parent;
            ConfigDataContainer configInit = m.gConfigData_Init;
            ConfigDataContainer configAlt = m.gConfigData_Alt;

            // Apps 1 and 2 share one register layout. The hidden combos are never read; their
            // values come only from the application choice. With no application selected, nothing
            // here or remoteIOApp is written.
            if (cmbApplication.SelectedIndex == 0 || cmbApplication.SelectedIndex == 1)
            {
                configAlt.configDataGen.localAux = 1;   //Remote inputs 1-16
                configAlt.configDataGen.local_R1toR2 = 0;   //disabled
                configAlt.configDataGen.local_R1toR16 = 0;   //disabled
                configAlt.configDataGen.remoteAux = 0;   //disabled
                configAlt.configDataGen.remote_R1toR2 = 0;   //disabled
                configAlt.configDataGen.remote_R1toR16 = 0;   //disabled
            }
            else if (cmbApplication.SelectedIndex == 2)
            {
                // App 3 (index 2) maps R1 to R16 both ways: item 2 is "DI 1 - DI 16 on Remote
                // ZEN-RIO" on the local side and "DI 1 - DI 16 on Local ZEN-RIO" on the remote
                // side.
                configAlt.configDataGen.localAux = 1;
                configAlt.configDataGen.local_R1toR2 = 0;   //disabled
                configAlt.configDataGen.local_R1toR16 = 2;   //inputs 1 - 16
                configAlt.configDataGen.remoteAux = 0;   //disabled
                configAlt.configDataGen.remote_R1toR2 = 0;   //disabled
                configAlt.configDataGen.remote_R1toR16 = 2;   //inputs 1 - 16
            }
            else if (cmbApplication.SelectedIndex == 3)
            {
                // App 4 (index 3) matches app 3 except that the remote R1 to R16 mapping stays
                // disabled.
                configAlt.configDataGen.localAux = 1;
                configAlt.configDataGen.local_R1toR2 = 0;   //disabled
                configAlt.configDataGen.local_R1toR16 = 2;   //inputs 1 - 16
                configAlt.configDataGen.remoteAux = 0;   //disabled
                configAlt.configDataGen.remote_R1toR2 = 0;   //disabled
                configAlt.configDataGen.remote_R1toR16 = 0;   //disabled
            }


            // Saved 1-based, e.g. index 2 is stored as remoteIOApp 3, matching the minus one
            // applied on load.
            if (cmbApplication.SelectedIndex > -1)
                configAlt.configDataGen.remoteIOApp = cmbApplication.SelectedIndex + 1;

            // serialPort 2 is used for RS485 and 1 for either LAN type. On load, 0 means no link.
            // For LinkType.NULL, serialPort keeps its previous value.
            if (selectedLinkType == LinkType.RS485)
            {
                configAlt.configDataGen.serialPort = 2; // SerialPortENUM.RS485 serial port = RS485
            }
            else if (selectedLinkType == LinkType.CLOUD_LAN || selectedLinkType == LinkType.WIRELESS_LAN)
            {
                configAlt.configDataGen.serialPort = 1; // Ethernet port    
            }

            // The enum value equals the combo index, so the load path can put it straight back
            // into cmbConnectionType.
            configAlt.configDataGen.remoteIOConnInd = (int)selectedLinkType;
            // The station ID is always written as 1.
            configAlt.configDataGen.remoteStationID = 1;
            configAlt.configDataGen.remoteIOSetupAltered = true;
            // Once cleared, another edit has to pass Gen_EnableApply before the page counts as
            // altered again.
            currentUIaltered = false;
        }

        #endregion Public methods called on this event by parent, set by (parent) MainUI

        // events methods -----------------------------------------------------------

        private void Gen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the six register combos in pnlOldUI.
            Gen_EnableApply();
        }

        public void Gen_EnableApply()
        {
            // Apply is offered only once both an application and a connection type are chosen.
            if ((sensitiveApplyColor) && (cmbApplication.SelectedIndex > -1) && (cmbConnectionType.SelectedIndex > -1))
            {
                // EnableApply is static, so every subscriber receives it with this instance as
                // sender.
                currentUIaltered = true;
                if (EnableApply != null)
                    EnableApply(this, EventArgs.Empty);
            }
        }

        // new setup methods -----------------------------------------------------------

        private void cmbApplication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 becomes app 0, which hides the diagram panels.
            LoadUIForApp(cmbApplication.SelectedIndex + 1);
            // The help pane is scrolled to the chosen application before Apply is checked.
            ApplicationHTMLScroll();
            Gen_EnableApply();
        }

        private void lblRemoteIOConfig_Click(object sender, EventArgs e)
        {
            ApplicationHTMLScroll();
        }

        /// <summary>
        /// Maps combo indices 0 to 3 to the four application anchors in HTMLhelper.
        /// </summary>
        private void ApplicationHTMLScroll()
        {
            string anchorPost = "";

            switch (cmbApplication.SelectedIndex)
            {
                case 0: anchorPost = HTML.HTMLhelper.id_App1; break;
                case 1: anchorPost = HTML.HTMLhelper.id_App2; break;
                case 2: anchorPost = HTML.HTMLhelper.id_App3; break;
                case 3: anchorPost = HTML.HTMLhelper.id_App4; break;
            }

            // With no application selected the anchor stays empty and no scroll happens.
            if (anchorPost != "")
                ScrollToDivAndSelect(anchorPost);
        }

        private void cmbConnectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LinkType linkType = LinkType.NULL;
            // SelectedIndex -1 yields NULL, and the handler stops before scrolling or changing the
            // link.
            GetLinkTypeFromComboBox(ref linkType);
            if (linkType == LinkType.NULL)
                return;

            // Scrolls the help first, then LoadConnectionType stores the type and redraws the
            // status bar, and then Apply is checked.
            ConnTypeHTMLScroll(linkType);

            LoadConnectionType(linkType);
            Gen_EnableApply();
        }

        /// <summary>
        /// Scrolls the help to the current connection type without changing the selection or the
        /// status.
        /// </summary>
        private void lblConnType_Click(object sender, EventArgs e)
        {
            LinkType linkType = LinkType.NULL;
            GetLinkTypeFromComboBox(ref linkType);
            if (linkType == LinkType.NULL)
                return;

            ConnTypeHTMLScroll(linkType);
        }

        private void GetLinkTypeFromComboBox(ref LinkType linkType)
        {
            // Reset first, so any index other than 0, 1 or 2 yields NULL whatever the caller
            // passed in.
            linkType = LinkType.NULL;
            int index = cmbConnectionType.SelectedIndex;
            if (index == 0)
                linkType = LinkType.RS485;
            else if (index == 1)
                linkType = LinkType.CLOUD_LAN;
            else if (index == 2)
                linkType = LinkType.WIRELESS_LAN;
        }

        /// <summary>
        /// A NULL type leaves the anchor empty and it is still passed on, so both callers filter
        /// NULL out before calling.
        /// </summary>
        private void ConnTypeHTMLScroll(LinkType linkType)
        {
            string anchorPost = "";

            switch (linkType)
            {
                case LinkType.RS485: anchorPost = HTML.HTMLhelper.id_WiredRS485; break;
                case LinkType.CLOUD_LAN: anchorPost = HTML.HTMLhelper.id_CloudLAN; break;
                case LinkType.WIRELESS_LAN: anchorPost = HTML.HTMLhelper.id_WirelessLAN; break;
            }


            ScrollToDivAndSelect(anchorPost);
        }

        /// <summary>
        /// Redraws the link picture, icon and text for selectedLinkType, and needs a MainUI two
        /// levels up. A type differing from the saved one shows Disconnected; otherwise bit 7 of
        /// linkStatus shows Connected; otherwise Failed with at most one reason, tested as bit 4,
        /// then 5, then 6. Example: 0x30 has bits 4 and 5 set, so only the timeout text is added,
        /// while 0x80 shows Connected.
        /// </summary>
        public void UpdateLinkStatus()
        {
            MainUI m = (MainUI)this.Parent.Parent;

            string iconFilename = "";
            string statusText = "";
            string statusBackground = "";
            if (selectedLinkType == LinkType.RS485)
            {
                statusBackground = "remIO_Conn_Wired";
            }
            else if (selectedLinkType == LinkType.CLOUD_LAN)
            {
                statusBackground = "remIO_Conn_Cloud";
            }
            else if (selectedLinkType == LinkType.WIRELESS_LAN)
            {
                statusBackground = "remIO_Conn_Wireless";
            }
            else
                return;

            // A selection that differs from the one saved in gConfigData_Init shows Disconnected,
            // whatever linkStatus says.
            if (m.gConfigData_Init.configDataGen.remoteIOConnInd != (int)selectedLinkType)
            {
                statusBackground += "_Disconnected";
                iconFilename = "icon_GreyCross.png";
                statusText = "Not connected. Select your connection type and then click 'Apply' to connect. Click 'Configure Link' to launch the connection wizard.";
            }
            else if (Helper.IsBitSet(7, (uint)linkStatus) == true)
            {
                statusBackground += "_Connected";
                iconFilename = "icon_GreenTick.png";
                statusText = "Connected";
            }
            else 
            {
                statusBackground += "_Failed";
                iconFilename = "icon_RedCross.png";
                statusText = "Connected failed. ";
                if (Helper.IsBitSet(4, (uint)linkStatus) == true)
                {
                    statusText += "Message timeout. No response received from Field Device.";
                }
                else if (Helper.IsBitSet(5, (uint)linkStatus) == true)
                {
                    statusText += "CRC error. Response from Field Device received with CRC checksum error.";
                }
                else if (Helper.IsBitSet(6, (uint)linkStatus) == true)
                {
                    statusText += "Data error. Modbus attempted to read/write incorrect data type to Field Device"; 
                }
            }

            statusBackground += ".png"; // terminate

            // The name is built from parts, e.g. "remIO_Conn_Wired_Connected.png". Image.FromFile
            // throws if the file is absent and keeps the file open while the image lives.
            pnlLinkStatus.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + statusBackground);

            if (iconFilename != "")
            {
                pnlStatusIcon.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + iconFilename);
                lblStatusDesc.Text = statusText;
                // lblStatusDesc auto-sizes and wraps at 400 px, so the grey panel grows with the
                // text plus 14 px of padding.
                pnlStatusDesc.Size = new Size(this.pnlStatusDesc.Width, this.lblStatusDesc.Height + 14);

            }

            // Must follow the resize above, because the configure-link position depends on the
            // status panel height.
            SetupStatusAndConfigureLinkButtonPositions();
        }

        public void LoadUIForApp(int appNum)
        {
            // Any appNum outside 1 to 4, including 0 from an unselected combo, hides the diagram,
            // status and configure-link panels.
            if (appNum < 1 || appNum > 4)
            {

                this.pnlAppDiagram.Visible = this.pnlStatusDesc.Visible = this.pnlConfigureLink.Visible = false; ;
            }
            else
            {
                this.pnlAppDiagram.Visible = this.pnlStatusDesc.Visible = this.pnlConfigureLink.Visible = true;

                // appNum 3 builds "remIO_App3.png", loaded from the RemoteIO image folder.
                string bgName = "remIO_App";
                bgName += appNum.ToString();
                bgName += ".png";
                int diagramHeigt = 0;

                switch (appNum)
                {
                    case 1:
                        // Heights match each app's diagram image; the width stays 435.
                        diagramHeigt = 139;
                        break;
                    case 2:
                        diagramHeigt = 139;
                        break;
                    case 3:
                        diagramHeigt = 223;
                        break;
                    case 4:
                        diagramHeigt = 213;
                        break;
                }


                this.pnlAppDiagram.Size = new Size(435, diagramHeigt);
                this.pnlAppDiagram.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_RemoteIO + bgName);

                // Moves the status bar and button to follow the new diagram height.
                SetupStatusAndConfigureLinkButtonPositions();
            }
        }

        private void SetupStatusAndConfigureLinkButtonPositions()
        {
            // Stacks the status bar directly under the diagram and the configure-link button 10 px
            // below it. For app 3 the diagram sits at Y 144 with height 223, so the status starts
            // at 367; with height 27 the button lands at 404.
            this.pnlStatusDesc.Location = new Point(this.pnlStatusDesc.Location.X, this.pnlAppDiagram.Location.Y + this.pnlAppDiagram.Height);
            this.pnlConfigureLink.Location = new Point(this.pnlConfigureLink.Location.X, this.pnlStatusDesc.Location.Y + this.pnlStatusDesc.Height + 10);

        }

        /// <summary>
        /// The only place in this control that sets selectedLinkType, and it always refreshes the
        /// status display.
        /// </summary>
        private void LoadConnectionType(LinkType linkType)
        {
            selectedLinkType = linkType;
            UpdateLinkStatus();
        }

        private void pnlConfigureLink_Click(object sender, EventArgs e)
        {
            ConfigureLink();
        }

        /// <summary>
        /// Opens the link wizard modally for the current connection type. With no type selected,
        /// configureLink keeps its previous linkType and the container's title is not updated.
        /// </summary>
        public void ConfigureLink()
        {
            if (cmbConnectionType.SelectedIndex == 0) // wired RS485 link
            {
                configureLink.linkType = LinkType.RS485;
            }
            else if (cmbConnectionType.SelectedIndex == 1)
            {
                configureLink.linkType = LinkType.CLOUD_LAN;
            }
            else if (cmbConnectionType.SelectedIndex == 2)
            {
                configureLink.linkType = LinkType.WIRELESS_LAN;
            }

            configureLink.SetupTitleImages();

            formContainer = new Forms.FormContainer(configureLink, false); // don't show r-click menu
            // A new container is built on each call, but configureLink is the same instance
            // throughout, so its fields carry over between wizard runs.
            formContainer.FormShown += new EventHandler(FormContainer_FormShown);


            switch (cmbConnectionType.SelectedIndex)
            {
                case 0:
                    formContainer.UpdateTitle("RS485 Link Setup");
                    break;
                case 1:
                    formContainer.UpdateTitle("Cloud/LAN Link Setup");
                    break;
                case 2:
                    formContainer.UpdateTitle("Wireless LAN Link Setup");
                    break;
            }



            // Blocks until the wizard closes. Comms were paused in FormContainer_FormShown, and
            // exactly one of Disconnect or ResumeComms follows here.
            formContainer.ShowDialog();

            // badControlReconnection is read from the wizard after it closes and decides which
            // static event is raised.
            if (configureLink.badControlReconnection)
            {
                if (Disconnect != null)
                    Disconnect(this, EventArgs.Empty);
            }
            else
            {
                if (ResumeComms != null)
                    ResumeComms(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Runs when the wizard's container is shown, so comms are paused while the window is up
        /// and before the wizard's fields are loaded; needs a MainUI two levels up.
        /// </summary>
        private void FormContainer_FormShown(object sender, EventArgs e)
        {
            MainUI m = (MainUI)this.Parent.Parent;
            ConfigDataContainer configInit = m.gConfigData_Init;

            if (PauseComms != null)
                PauseComms(this, EventArgs.Empty);

            // The wired wizard loads from the saved gConfigData_Init; both LAN types share
            // LoadLAN.
            if (configureLink.linkType == LinkType.RS485)
            {
                configureLink.LoadWired(configInit);
            }
            else
                configureLink.LoadLAN();
        }



    }
}
