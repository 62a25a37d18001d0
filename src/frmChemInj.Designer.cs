namespace SyreMex
{
    partial class frmChemInj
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Device Type",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Modbus ID",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Node Name",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Link",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "AP Firmware",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Firmware",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "Node Address",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "Corporate ID",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Mode",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Network",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Group",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Range",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
            "Checkin Interval",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
            "1100",
            "Operating Mode",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
            "1101",
            "Pump On Time (POT)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
            "1102",
            "Pump Off Interval (POI)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
            "1103",
            "Production Rate (bbl/hr)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
            "1104",
            "Dosing Amount (ppm)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
            "1105",
            "Error Status",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {
            "1106",
            "Calculated POT",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {
            "1107",
            "Calculated POI",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {
            "1108",
            "Hours Since Calibration",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] {
            "1109",
            "Internal Temperature (C)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem(new string[] {
            "1110",
            "Analog Input (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem(new string[] {
            "1111",
            "Analog Input (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem(new string[] {
            "1112",
            "Tank Level (in)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem(new string[] {
            "1114",
            "Analog Scaled",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem(new string[] {
            "1116",
            "Tank Volume (gal)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem(new string[] {
            "1118",
            "Volume Pumped This Period (gal)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem(new string[] {
            "1120",
            "Volume Pumped Last Period (gal)",
            "Unknown"}, -1);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oilModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gasModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portBox = new System.Windows.Forms.GroupBox();
            this.comList = new System.Windows.Forms.ComboBox();
            this.openButton = new System.Windows.Forms.Button();
            this.mbcloseButton = new System.Windows.Forms.Button();
            this.offlineButton = new System.Windows.Forms.Button();
            this.mbconnect = new System.Windows.Forms.Button();
            this.updateButton = new System.Windows.Forms.Button();
            this.mbconfiglist = new System.Windows.Forms.ListView();
            this.settingHeader = new System.Windows.Forms.ColumnHeader();
            this.valueHeader = new System.Windows.Forms.ColumnHeader();
            this.settingsBox = new System.Windows.Forms.GroupBox();
            this.lblnetwork = new System.Windows.Forms.Label();
            this.radionetworkbox = new System.Windows.Forms.ComboBox();
            this.setradionetwork = new System.Windows.Forms.Button();
            this.lblgroup = new System.Windows.Forms.Label();
            this.radiogroupbox = new System.Windows.Forms.ComboBox();
            this.setradiogroup = new System.Windows.Forms.Button();
            this.lblrange = new System.Windows.Forms.Label();
            this.radiorangebox = new System.Windows.Forms.ComboBox();
            this.setradiorange = new System.Windows.Forms.Button();
            this.lblcheckin = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.setcheckininterval = new System.Windows.Forms.Button();
            this.lblnodename = new System.Windows.Forms.Label();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.setnodename = new System.Windows.Forms.Button();
            this.lblmodbusid = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.setmodbus = new System.Windows.Forms.Button();
            this.lblbaud = new System.Windows.Forms.Label();
            this.baudbox = new System.Windows.Forms.ComboBox();
            this.setbaud = new System.Windows.Forms.Button();
            this.lbluart = new System.Windows.Forms.Label();
            this.uartbox = new System.Windows.Forms.ComboBox();
            this.setuart = new System.Windows.Forms.Button();
            this.cicreglabel = new System.Windows.Forms.Label();
            this.controller0 = new System.Windows.Forms.RadioButton();
            this.controller1 = new System.Windows.Forms.RadioButton();
            this.reportlist = new System.Windows.Forms.ListView();
            this.regHeader = new System.Windows.Forms.ColumnHeader();
            this.nameHeader = new System.Windows.Forms.ColumnHeader();
            this.dataHeader = new System.Windows.Forms.ColumnHeader();
            this.relayBox = new System.Windows.Forms.GroupBox();
            this.lblpump = new System.Windows.Forms.Label();
            this.pumpStatus = new System.Windows.Forms.Label();
            this.pumpOn = new System.Windows.Forms.Button();
            this.pumpOff = new System.Windows.Forms.Button();
            this.lblvalve = new System.Windows.Forms.Label();
            this.valveStatus = new System.Windows.Forms.Label();
            this.valveOpen = new System.Windows.Forms.Button();
            this.valveClose = new System.Windows.Forms.Button();
            this.lblaux = new System.Windows.Forms.Label();
            this.auxStatus = new System.Windows.Forms.Label();
            this.auxOn = new System.Windows.Forms.Button();
            this.auxOff = new System.Windows.Forms.Button();
            this.lblcal = new System.Windows.Forms.Label();
            this.pumpCalStatus = new System.Windows.Forms.Label();
            this.stopCalibration = new System.Windows.Forms.Button();
            this.errorBox = new System.Windows.Forms.GroupBox();
            this.errorlabel = new System.Windows.Forms.Label();
            this.errorBits = new System.Windows.Forms.Label();
            this.calerrorlabel = new System.Windows.Forms.Label();
            this.calerrorBits = new System.Windows.Forms.Label();
            this.cicparams_o = new System.Windows.Forms.GroupBox();
            this.forceCal_o = new System.Windows.Forms.Button();
            this.cicparams_g = new System.Windows.Forms.GroupBox();
            this.clockBox = new System.Windows.Forms.GroupBox();
            this.clocklabel = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.mbstatuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.portBox.SuspendLayout();
            this.settingsBox.SuspendLayout();
            this.relayBox.SuspendLayout();
            this.errorBox.SuspendLayout();
            this.cicparams_o.SuspendLayout();
            this.clockBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(792, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oilModeToolStripMenuItem,
            this.gasModeToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Text = "Mode";
            // 
            // oilModeToolStripMenuItem
            // 
            this.oilModeToolStripMenuItem.Checked = true;
            this.oilModeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oilModeToolStripMenuItem.Name = "oilModeToolStripMenuItem";
            this.oilModeToolStripMenuItem.Text = "Oil (Liquid Phase)";
            this.oilModeToolStripMenuItem.Click += new System.EventHandler(this.oilModeToolStripMenuItem_Click);
            // 
            // gasModeToolStripMenuItem
            // 
            this.gasModeToolStripMenuItem.Name = "gasModeToolStripMenuItem";
            this.gasModeToolStripMenuItem.Text = "Gas Phase";
            this.gasModeToolStripMenuItem.Click += new System.EventHandler(this.gasModeToolStripMenuItem_Click);
            // 
            // portBox
            // 
            this.portBox.Controls.Add(this.comList);
            this.portBox.Controls.Add(this.openButton);
            this.portBox.Controls.Add(this.mbcloseButton);
            this.portBox.Controls.Add(this.offlineButton);
            this.portBox.Controls.Add(this.mbconnect);
            this.portBox.Controls.Add(this.updateButton);
            this.portBox.Location = new System.Drawing.Point(12, 30);
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(300, 80);
            this.portBox.TabIndex = 1;
            this.portBox.TabStop = false;
            this.portBox.Text = "Serial Port";
            // 
            // comList
            // 
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(8, 20);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(120, 21);
            this.comList.TabIndex = 2;
            // 
            // openButton
            // 
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Location = new System.Drawing.Point(134, 19);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.TabIndex = 3;
            this.openButton.Text = "Open";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // mbcloseButton
            // 
            this.mbcloseButton.UseVisualStyleBackColor = true;
            this.mbcloseButton.Location = new System.Drawing.Point(215, 19);
            this.mbcloseButton.Name = "mbcloseButton";
            this.mbcloseButton.Size = new System.Drawing.Size(75, 23);
            this.mbcloseButton.TabIndex = 4;
            this.mbcloseButton.Text = "Close";
            this.mbcloseButton.Click += new System.EventHandler(this.mbcloseButton_Click);
            // 
            // offlineButton
            // 
            this.offlineButton.UseVisualStyleBackColor = true;
            this.offlineButton.Location = new System.Drawing.Point(8, 48);
            this.offlineButton.Name = "offlineButton";
            this.offlineButton.Size = new System.Drawing.Size(75, 23);
            this.offlineButton.TabIndex = 5;
            this.offlineButton.Text = "Offline";
            this.offlineButton.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // mbconnect
            // 
            this.mbconnect.UseVisualStyleBackColor = true;
            this.mbconnect.Location = new System.Drawing.Point(134, 48);
            this.mbconnect.Name = "mbconnect";
            this.mbconnect.Size = new System.Drawing.Size(75, 23);
            this.mbconnect.TabIndex = 6;
            this.mbconnect.Text = "Connect";
            this.mbconnect.Click += new System.EventHandler(this.mbconnect_Click);
            // 
            // updateButton
            // 
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Location = new System.Drawing.Point(215, 48);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(75, 23);
            this.updateButton.TabIndex = 7;
            this.updateButton.Text = "Update";
            // 
            // mbconfiglist
            // 
            this.mbconfiglist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.settingHeader,
            this.valueHeader});
            this.mbconfiglist.FullRowSelect = true;
            this.mbconfiglist.GridLines = true;
            this.mbconfiglist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mbconfiglist.HideSelection = false;
            this.mbconfiglist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13});
            this.mbconfiglist.MultiSelect = false;
            this.mbconfiglist.UseCompatibleStateImageBehavior = false;
            this.mbconfiglist.View = System.Windows.Forms.View.Details;
            this.mbconfiglist.Location = new System.Drawing.Point(12, 116);
            this.mbconfiglist.Name = "mbconfiglist";
            this.mbconfiglist.Size = new System.Drawing.Size(300, 250);
            this.mbconfiglist.TabIndex = 8;
            // 
            // settingHeader
            // 
            this.settingHeader.Text = "Setting";
            this.settingHeader.Width = 130;
            // 
            // valueHeader
            // 
            this.valueHeader.Text = "Value";
            this.valueHeader.Width = 150;
            // 
            // settingsBox
            // 
            this.settingsBox.Controls.Add(this.lblnetwork);
            this.settingsBox.Controls.Add(this.radionetworkbox);
            this.settingsBox.Controls.Add(this.setradionetwork);
            this.settingsBox.Controls.Add(this.lblgroup);
            this.settingsBox.Controls.Add(this.radiogroupbox);
            this.settingsBox.Controls.Add(this.setradiogroup);
            this.settingsBox.Controls.Add(this.lblrange);
            this.settingsBox.Controls.Add(this.radiorangebox);
            this.settingsBox.Controls.Add(this.setradiorange);
            this.settingsBox.Controls.Add(this.lblcheckin);
            this.settingsBox.Controls.Add(this.checkinbox);
            this.settingsBox.Controls.Add(this.setcheckininterval);
            this.settingsBox.Controls.Add(this.lblnodename);
            this.settingsBox.Controls.Add(this.nodenamebox);
            this.settingsBox.Controls.Add(this.setnodename);
            this.settingsBox.Controls.Add(this.lblmodbusid);
            this.settingsBox.Controls.Add(this.modbusidbox);
            this.settingsBox.Controls.Add(this.setmodbus);
            this.settingsBox.Controls.Add(this.lblbaud);
            this.settingsBox.Controls.Add(this.baudbox);
            this.settingsBox.Controls.Add(this.setbaud);
            this.settingsBox.Controls.Add(this.lbluart);
            this.settingsBox.Controls.Add(this.uartbox);
            this.settingsBox.Controls.Add(this.setuart);
            this.settingsBox.Location = new System.Drawing.Point(12, 372);
            this.settingsBox.Name = "settingsBox";
            this.settingsBox.Size = new System.Drawing.Size(300, 256);
            this.settingsBox.TabIndex = 9;
            this.settingsBox.TabStop = false;
            this.settingsBox.Text = "Settings";
            // 
            // lblnetwork
            // 
            this.lblnetwork.AutoSize = true;
            this.lblnetwork.Location = new System.Drawing.Point(8, 23);
            this.lblnetwork.Name = "lblnetwork";
            this.lblnetwork.Size = new System.Drawing.Size(60, 13);
            this.lblnetwork.TabIndex = 10;
            this.lblnetwork.Text = "Radio Network:";
            // 
            // radionetworkbox
            // 
            this.radionetworkbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radionetworkbox.FormattingEnabled = true;
            this.radionetworkbox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.radionetworkbox.Location = new System.Drawing.Point(104, 20);
            this.radionetworkbox.Name = "radionetworkbox";
            this.radionetworkbox.Size = new System.Drawing.Size(110, 21);
            this.radionetworkbox.TabIndex = 11;
            // 
            // setradionetwork
            // 
            this.setradionetwork.UseVisualStyleBackColor = true;
            this.setradionetwork.Location = new System.Drawing.Point(220, 19);
            this.setradionetwork.Name = "setradionetwork";
            this.setradionetwork.Size = new System.Drawing.Size(70, 23);
            this.setradionetwork.TabIndex = 12;
            this.setradionetwork.Text = "Set";
            this.setradionetwork.Click += new System.EventHandler(this.setradionetwork_Click);
            // 
            // lblgroup
            // 
            this.lblgroup.AutoSize = true;
            this.lblgroup.Location = new System.Drawing.Point(8, 52);
            this.lblgroup.Name = "lblgroup";
            this.lblgroup.Size = new System.Drawing.Size(60, 13);
            this.lblgroup.TabIndex = 13;
            this.lblgroup.Text = "Radio Group:";
            // 
            // radiogroupbox
            // 
            this.radiogroupbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radiogroupbox.FormattingEnabled = true;
            this.radiogroupbox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.radiogroupbox.Location = new System.Drawing.Point(104, 49);
            this.radiogroupbox.Name = "radiogroupbox";
            this.radiogroupbox.Size = new System.Drawing.Size(110, 21);
            this.radiogroupbox.TabIndex = 14;
            // 
            // setradiogroup
            // 
            this.setradiogroup.UseVisualStyleBackColor = true;
            this.setradiogroup.Location = new System.Drawing.Point(220, 48);
            this.setradiogroup.Name = "setradiogroup";
            this.setradiogroup.Size = new System.Drawing.Size(70, 23);
            this.setradiogroup.TabIndex = 15;
            this.setradiogroup.Text = "Set";
            this.setradiogroup.Click += new System.EventHandler(this.setradiogroup_Click);
            // 
            // lblrange
            // 
            this.lblrange.AutoSize = true;
            this.lblrange.Location = new System.Drawing.Point(8, 81);
            this.lblrange.Name = "lblrange";
            this.lblrange.Size = new System.Drawing.Size(60, 13);
            this.lblrange.TabIndex = 16;
            this.lblrange.Text = "Radio Range:";
            // 
            // radiorangebox
            // 
            this.radiorangebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radiorangebox.FormattingEnabled = true;
            this.radiorangebox.Items.AddRange(new object[] {
            "Long Range",
            "Short Range"});
            this.radiorangebox.Location = new System.Drawing.Point(104, 78);
            this.radiorangebox.Name = "radiorangebox";
            this.radiorangebox.Size = new System.Drawing.Size(110, 21);
            this.radiorangebox.TabIndex = 17;
            // 
            // setradiorange
            // 
            this.setradiorange.UseVisualStyleBackColor = true;
            this.setradiorange.Location = new System.Drawing.Point(220, 77);
            this.setradiorange.Name = "setradiorange";
            this.setradiorange.Size = new System.Drawing.Size(70, 23);
            this.setradiorange.TabIndex = 18;
            this.setradiorange.Text = "Set";
            this.setradiorange.Click += new System.EventHandler(this.setradiorange_Click);
            // 
            // lblcheckin
            // 
            this.lblcheckin.AutoSize = true;
            this.lblcheckin.Location = new System.Drawing.Point(8, 110);
            this.lblcheckin.Name = "lblcheckin";
            this.lblcheckin.Size = new System.Drawing.Size(60, 13);
            this.lblcheckin.TabIndex = 19;
            this.lblcheckin.Text = "Checkin Interval:";
            // 
            // checkinbox
            // 
            this.checkinbox.FormattingEnabled = true;
            this.checkinbox.Items.AddRange(new object[] {
            "1 minute",
            "2 minutes",
            "4.5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes",
            "5 seconds",
            "15 seconds"});
            this.checkinbox.Location = new System.Drawing.Point(104, 107);
            this.checkinbox.Name = "checkinbox";
            this.checkinbox.Size = new System.Drawing.Size(110, 21);
            this.checkinbox.TabIndex = 20;
            // 
            // setcheckininterval
            // 
            this.setcheckininterval.UseVisualStyleBackColor = true;
            this.setcheckininterval.Location = new System.Drawing.Point(220, 106);
            this.setcheckininterval.Name = "setcheckininterval";
            this.setcheckininterval.Size = new System.Drawing.Size(70, 23);
            this.setcheckininterval.TabIndex = 21;
            this.setcheckininterval.Text = "Set";
            this.setcheckininterval.Click += new System.EventHandler(this.setcheckin_Click);
            // 
            // lblnodename
            // 
            this.lblnodename.AutoSize = true;
            this.lblnodename.Location = new System.Drawing.Point(8, 139);
            this.lblnodename.Name = "lblnodename";
            this.lblnodename.Size = new System.Drawing.Size(60, 13);
            this.lblnodename.TabIndex = 22;
            this.lblnodename.Text = "Node Name:";
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(104, 136);
            this.nodenamebox.Name = "nodenamebox";
            this.nodenamebox.Size = new System.Drawing.Size(110, 20);
            this.nodenamebox.TabIndex = 23;
            // 
            // setnodename
            // 
            this.setnodename.UseVisualStyleBackColor = true;
            this.setnodename.Location = new System.Drawing.Point(220, 135);
            this.setnodename.Name = "setnodename";
            this.setnodename.Size = new System.Drawing.Size(70, 23);
            this.setnodename.TabIndex = 24;
            this.setnodename.Text = "Set";
            this.setnodename.Click += new System.EventHandler(this.setnodename_Click);
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(8, 168);
            this.lblmodbusid.Name = "lblmodbusid";
            this.lblmodbusid.Size = new System.Drawing.Size(60, 13);
            this.lblmodbusid.TabIndex = 25;
            this.lblmodbusid.Text = "Modbus ID:";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(104, 165);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(110, 20);
            this.modbusidbox.TabIndex = 26;
            // 
            // setmodbus
            // 
            this.setmodbus.UseVisualStyleBackColor = true;
            this.setmodbus.Location = new System.Drawing.Point(220, 164);
            this.setmodbus.Name = "setmodbus";
            this.setmodbus.Size = new System.Drawing.Size(70, 23);
            this.setmodbus.TabIndex = 27;
            this.setmodbus.Text = "Set";
            this.setmodbus.Click += new System.EventHandler(this.setmodbusid_Click);
            // 
            // lblbaud
            // 
            this.lblbaud.AutoSize = true;
            this.lblbaud.Location = new System.Drawing.Point(8, 197);
            this.lblbaud.Name = "lblbaud";
            this.lblbaud.Size = new System.Drawing.Size(60, 13);
            this.lblbaud.TabIndex = 28;
            this.lblbaud.Text = "Baud Rate:";
            // 
            // baudbox
            // 
            this.baudbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudbox.FormattingEnabled = true;
            this.baudbox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600"});
            this.baudbox.Location = new System.Drawing.Point(104, 194);
            this.baudbox.Name = "baudbox";
            this.baudbox.Size = new System.Drawing.Size(110, 21);
            this.baudbox.TabIndex = 29;
            // 
            // setbaud
            // 
            this.setbaud.UseVisualStyleBackColor = true;
            this.setbaud.Location = new System.Drawing.Point(220, 193);
            this.setbaud.Name = "setbaud";
            this.setbaud.Size = new System.Drawing.Size(70, 23);
            this.setbaud.TabIndex = 30;
            this.setbaud.Text = "Set";
            this.setbaud.Click += new System.EventHandler(this.setbaud_Click);
            // 
            // lbluart
            // 
            this.lbluart.AutoSize = true;
            this.lbluart.Location = new System.Drawing.Point(8, 226);
            this.lbluart.Name = "lbluart";
            this.lbluart.Size = new System.Drawing.Size(60, 13);
            this.lbluart.TabIndex = 31;
            this.lbluart.Text = "UART Mode:";
            // 
            // uartbox
            // 
            this.uartbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uartbox.FormattingEnabled = true;
            this.uartbox.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1",
            "8N2",
            "8E2",
            "8O2"});
            this.uartbox.Location = new System.Drawing.Point(104, 223);
            this.uartbox.Name = "uartbox";
            this.uartbox.Size = new System.Drawing.Size(110, 21);
            this.uartbox.TabIndex = 32;
            // 
            // setuart
            // 
            this.setuart.UseVisualStyleBackColor = true;
            this.setuart.Location = new System.Drawing.Point(220, 222);
            this.setuart.Name = "setuart";
            this.setuart.Size = new System.Drawing.Size(70, 23);
            this.setuart.TabIndex = 33;
            this.setuart.Text = "Set";
            this.setuart.Click += new System.EventHandler(this.setuart_Click);
            // 
            // cicreglabel
            // 
            this.cicreglabel.AutoSize = true;
            this.cicreglabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cicreglabel.Location = new System.Drawing.Point(320, 32);
            this.cicreglabel.Name = "cicreglabel";
            this.cicreglabel.Size = new System.Drawing.Size(60, 13);
            this.cicreglabel.TabIndex = 34;
            this.cicreglabel.Text = "Chemical Injection Controller 1";
            // 
            // controller0
            // 
            this.controller0.AutoSize = true;
            this.controller0.Checked = true;
            this.controller0.UseVisualStyleBackColor = true;
            this.controller0.Location = new System.Drawing.Point(320, 52);
            this.controller0.Name = "controller0";
            this.controller0.Size = new System.Drawing.Size(90, 17);
            this.controller0.TabIndex = 35;
            this.controller0.Text = "Controller 1";
            this.controller0.CheckedChanged += new System.EventHandler(this.controller_CheckedChanged);
            // 
            // controller1
            // 
            this.controller1.AutoSize = true;
            this.controller1.UseVisualStyleBackColor = true;
            this.controller1.Location = new System.Drawing.Point(420, 52);
            this.controller1.Name = "controller1";
            this.controller1.Size = new System.Drawing.Size(90, 17);
            this.controller1.TabIndex = 36;
            this.controller1.Text = "Controller 2";
            this.controller1.CheckedChanged += new System.EventHandler(this.controller_CheckedChanged);
            // 
            // reportlist
            // 
            this.reportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.regHeader,
            this.nameHeader,
            this.dataHeader});
            this.reportlist.FullRowSelect = true;
            this.reportlist.GridLines = true;
            this.reportlist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.reportlist.HideSelection = false;
            this.reportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20,
            listViewItem21,
            listViewItem22,
            listViewItem23,
            listViewItem24,
            listViewItem25,
            listViewItem26,
            listViewItem27,
            listViewItem28,
            listViewItem29,
            listViewItem30});
            this.reportlist.MultiSelect = false;
            this.reportlist.UseCompatibleStateImageBehavior = false;
            this.reportlist.View = System.Windows.Forms.View.Details;
            this.reportlist.Location = new System.Drawing.Point(320, 76);
            this.reportlist.Name = "reportlist";
            this.reportlist.Size = new System.Drawing.Size(460, 290);
            this.reportlist.TabIndex = 37;
            // 
            // regHeader
            // 
            this.regHeader.Text = "Register";
            this.regHeader.Width = 65;
            // 
            // nameHeader
            // 
            this.nameHeader.Text = "Description";
            this.nameHeader.Width = 230;
            // 
            // dataHeader
            // 
            this.dataHeader.Text = "Value";
            this.dataHeader.Width = 140;
            // 
            // relayBox
            // 
            this.relayBox.Controls.Add(this.lblpump);
            this.relayBox.Controls.Add(this.pumpStatus);
            this.relayBox.Controls.Add(this.pumpOn);
            this.relayBox.Controls.Add(this.pumpOff);
            this.relayBox.Controls.Add(this.lblvalve);
            this.relayBox.Controls.Add(this.valveStatus);
            this.relayBox.Controls.Add(this.valveOpen);
            this.relayBox.Controls.Add(this.valveClose);
            this.relayBox.Controls.Add(this.lblaux);
            this.relayBox.Controls.Add(this.auxStatus);
            this.relayBox.Controls.Add(this.auxOn);
            this.relayBox.Controls.Add(this.auxOff);
            this.relayBox.Controls.Add(this.lblcal);
            this.relayBox.Controls.Add(this.pumpCalStatus);
            this.relayBox.Controls.Add(this.stopCalibration);
            this.relayBox.Location = new System.Drawing.Point(320, 372);
            this.relayBox.Name = "relayBox";
            this.relayBox.Size = new System.Drawing.Size(225, 140);
            this.relayBox.TabIndex = 38;
            this.relayBox.TabStop = false;
            this.relayBox.Text = "Relay Status";
            // 
            // lblpump
            // 
            this.lblpump.AutoSize = true;
            this.lblpump.Location = new System.Drawing.Point(6, 27);
            this.lblpump.Name = "lblpump";
            this.lblpump.Size = new System.Drawing.Size(60, 13);
            this.lblpump.TabIndex = 39;
            this.lblpump.Text = "Pump:";
            // 
            // pumpStatus
            // 
            this.pumpStatus.AutoSize = true;
            this.pumpStatus.Location = new System.Drawing.Point(72, 27);
            this.pumpStatus.Name = "pumpStatus";
            this.pumpStatus.Size = new System.Drawing.Size(60, 13);
            this.pumpStatus.TabIndex = 40;
            this.pumpStatus.Text = "OFF";
            // 
            // pumpOn
            // 
            this.pumpOn.UseVisualStyleBackColor = true;
            this.pumpOn.Location = new System.Drawing.Point(124, 22);
            this.pumpOn.Name = "pumpOn";
            this.pumpOn.Size = new System.Drawing.Size(45, 23);
            this.pumpOn.TabIndex = 41;
            this.pumpOn.Text = "On";
            // 
            // pumpOff
            // 
            this.pumpOff.UseVisualStyleBackColor = true;
            this.pumpOff.Location = new System.Drawing.Point(172, 22);
            this.pumpOff.Name = "pumpOff";
            this.pumpOff.Size = new System.Drawing.Size(45, 23);
            this.pumpOff.TabIndex = 42;
            this.pumpOff.Text = "Off";
            // 
            // lblvalve
            // 
            this.lblvalve.AutoSize = true;
            this.lblvalve.Location = new System.Drawing.Point(6, 56);
            this.lblvalve.Name = "lblvalve";
            this.lblvalve.Size = new System.Drawing.Size(60, 13);
            this.lblvalve.TabIndex = 43;
            this.lblvalve.Text = "Valve:";
            // 
            // valveStatus
            // 
            this.valveStatus.AutoSize = true;
            this.valveStatus.Location = new System.Drawing.Point(72, 56);
            this.valveStatus.Name = "valveStatus";
            this.valveStatus.Size = new System.Drawing.Size(60, 13);
            this.valveStatus.TabIndex = 44;
            this.valveStatus.Text = "OPEN";
            // 
            // valveOpen
            // 
            this.valveOpen.UseVisualStyleBackColor = true;
            this.valveOpen.Location = new System.Drawing.Point(124, 51);
            this.valveOpen.Name = "valveOpen";
            this.valveOpen.Size = new System.Drawing.Size(45, 23);
            this.valveOpen.TabIndex = 45;
            this.valveOpen.Text = "Open";
            // 
            // valveClose
            // 
            this.valveClose.UseVisualStyleBackColor = true;
            this.valveClose.Location = new System.Drawing.Point(172, 51);
            this.valveClose.Name = "valveClose";
            this.valveClose.Size = new System.Drawing.Size(45, 23);
            this.valveClose.TabIndex = 46;
            this.valveClose.Text = "Close";
            // 
            // lblaux
            // 
            this.lblaux.AutoSize = true;
            this.lblaux.Location = new System.Drawing.Point(6, 85);
            this.lblaux.Name = "lblaux";
            this.lblaux.Size = new System.Drawing.Size(60, 13);
            this.lblaux.TabIndex = 47;
            this.lblaux.Text = "Aux:";
            // 
            // auxStatus
            // 
            this.auxStatus.AutoSize = true;
            this.auxStatus.Location = new System.Drawing.Point(72, 85);
            this.auxStatus.Name = "auxStatus";
            this.auxStatus.Size = new System.Drawing.Size(60, 13);
            this.auxStatus.TabIndex = 48;
            this.auxStatus.Text = "OFF";
            // 
            // auxOn
            // 
            this.auxOn.UseVisualStyleBackColor = true;
            this.auxOn.Location = new System.Drawing.Point(124, 80);
            this.auxOn.Name = "auxOn";
            this.auxOn.Size = new System.Drawing.Size(45, 23);
            this.auxOn.TabIndex = 49;
            this.auxOn.Text = "On";
            // 
            // auxOff
            // 
            this.auxOff.UseVisualStyleBackColor = true;
            this.auxOff.Location = new System.Drawing.Point(172, 80);
            this.auxOff.Name = "auxOff";
            this.auxOff.Size = new System.Drawing.Size(45, 23);
            this.auxOff.TabIndex = 50;
            this.auxOff.Text = "Off";
            // 
            // lblcal
            // 
            this.lblcal.AutoSize = true;
            this.lblcal.Location = new System.Drawing.Point(6, 114);
            this.lblcal.Name = "lblcal";
            this.lblcal.Size = new System.Drawing.Size(60, 13);
            this.lblcal.TabIndex = 51;
            this.lblcal.Text = "Calibration:";
            // 
            // pumpCalStatus
            // 
            this.pumpCalStatus.AutoSize = true;
            this.pumpCalStatus.Location = new System.Drawing.Point(72, 114);
            this.pumpCalStatus.Name = "pumpCalStatus";
            this.pumpCalStatus.Size = new System.Drawing.Size(60, 13);
            this.pumpCalStatus.TabIndex = 52;
            this.pumpCalStatus.Text = "IDLE";
            // 
            // stopCalibration
            // 
            this.stopCalibration.UseVisualStyleBackColor = true;
            this.stopCalibration.Location = new System.Drawing.Point(124, 109);
            this.stopCalibration.Name = "stopCalibration";
            this.stopCalibration.Size = new System.Drawing.Size(45, 23);
            this.stopCalibration.TabIndex = 53;
            this.stopCalibration.Text = "Stop";
            // 
            // errorBox
            // 
            this.errorBox.Controls.Add(this.errorlabel);
            this.errorBox.Controls.Add(this.errorBits);
            this.errorBox.Controls.Add(this.calerrorlabel);
            this.errorBox.Controls.Add(this.calerrorBits);
            this.errorBox.Location = new System.Drawing.Point(555, 372);
            this.errorBox.Name = "errorBox";
            this.errorBox.Size = new System.Drawing.Size(225, 140);
            this.errorBox.TabIndex = 54;
            this.errorBox.TabStop = false;
            this.errorBox.Text = "Errors";
            // 
            // errorlabel
            // 
            this.errorlabel.AutoSize = true;
            this.errorlabel.Location = new System.Drawing.Point(6, 18);
            this.errorlabel.Name = "errorlabel";
            this.errorlabel.Size = new System.Drawing.Size(60, 13);
            this.errorlabel.TabIndex = 55;
            this.errorlabel.Text = "Operating Errors:";
            // 
            // errorBits
            // 
            this.errorBits.Location = new System.Drawing.Point(6, 34);
            this.errorBits.Name = "errorBits";
            this.errorBits.Size = new System.Drawing.Size(213, 36);
            this.errorBits.TabIndex = 56;
            this.errorBits.Text = "Unknown";
            // 
            // calerrorlabel
            // 
            this.calerrorlabel.AutoSize = true;
            this.calerrorlabel.Location = new System.Drawing.Point(6, 74);
            this.calerrorlabel.Name = "calerrorlabel";
            this.calerrorlabel.Size = new System.Drawing.Size(60, 13);
            this.calerrorlabel.TabIndex = 57;
            this.calerrorlabel.Text = "Calibration Errors:";
            // 
            // calerrorBits
            // 
            this.calerrorBits.Location = new System.Drawing.Point(6, 90);
            this.calerrorBits.Name = "calerrorBits";
            this.calerrorBits.Size = new System.Drawing.Size(213, 44);
            this.calerrorBits.TabIndex = 58;
            this.calerrorBits.Text = "Unknown";
            // 
            // cicparams_o
            // 
            this.cicparams_o.Controls.Add(this.forceCal_o);
            this.cicparams_o.Location = new System.Drawing.Point(320, 518);
            this.cicparams_o.Name = "cicparams_o";
            this.cicparams_o.Size = new System.Drawing.Size(225, 110);
            this.cicparams_o.TabIndex = 59;
            this.cicparams_o.TabStop = false;
            this.cicparams_o.Text = "Oil Parameters";
            // 
            // forceCal_o
            // 
            this.forceCal_o.UseVisualStyleBackColor = true;
            this.forceCal_o.Location = new System.Drawing.Point(8, 20);
            this.forceCal_o.Name = "forceCal_o";
            this.forceCal_o.Size = new System.Drawing.Size(120, 23);
            this.forceCal_o.TabIndex = 60;
            this.forceCal_o.Text = "Force Calibration";
            // 
            // cicparams_g
            // 
            this.cicparams_g.Visible = false;
            this.cicparams_g.Location = new System.Drawing.Point(320, 518);
            this.cicparams_g.Name = "cicparams_g";
            this.cicparams_g.Size = new System.Drawing.Size(225, 110);
            this.cicparams_g.TabIndex = 61;
            this.cicparams_g.TabStop = false;
            this.cicparams_g.Text = "Gas Parameters";
            // 
            // clockBox
            // 
            this.clockBox.Controls.Add(this.clocklabel);
            this.clockBox.Location = new System.Drawing.Point(555, 518);
            this.clockBox.Name = "clockBox";
            this.clockBox.Size = new System.Drawing.Size(225, 110);
            this.clockBox.TabIndex = 62;
            this.clockBox.TabStop = false;
            this.clockBox.Text = "Controller Clock";
            // 
            // clocklabel
            // 
            this.clocklabel.AutoSize = true;
            this.clocklabel.Location = new System.Drawing.Point(8, 24);
            this.clocklabel.Name = "clocklabel";
            this.clocklabel.Size = new System.Drawing.Size(60, 13);
            this.clocklabel.TabIndex = 63;
            this.clocklabel.Text = "Unknown";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mbstatuslabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 64;
            // 
            // mbstatuslabel
            // 
            this.mbstatuslabel.Name = "mbstatuslabel";
            this.mbstatuslabel.Size = new System.Drawing.Size(77, 17);
            this.mbstatuslabel.Text = "Not Connected";
            // 
            // frmChemInj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 660);
            this.Controls.Add(this.portBox);
            this.Controls.Add(this.mbconfiglist);
            this.Controls.Add(this.settingsBox);
            this.Controls.Add(this.cicreglabel);
            this.Controls.Add(this.controller0);
            this.Controls.Add(this.controller1);
            this.Controls.Add(this.reportlist);
            this.Controls.Add(this.relayBox);
            this.Controls.Add(this.errorBox);
            this.Controls.Add(this.cicparams_o);
            this.Controls.Add(this.cicparams_g);
            this.Controls.Add(this.clockBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmChemInj";
            this.Text = "Chemical Injection Controller V3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChemInj_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.portBox.ResumeLayout(false);
            this.portBox.PerformLayout();
            this.settingsBox.ResumeLayout(false);
            this.settingsBox.PerformLayout();
            this.relayBox.ResumeLayout(false);
            this.relayBox.PerformLayout();
            this.errorBox.ResumeLayout(false);
            this.errorBox.PerformLayout();
            this.cicparams_o.ResumeLayout(false);
            this.clockBox.ResumeLayout(false);
            this.clockBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oilModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gasModeToolStripMenuItem;
        private System.Windows.Forms.GroupBox portBox;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button mbcloseButton;
        private System.Windows.Forms.Button offlineButton;
        private System.Windows.Forms.Button mbconnect;
        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.ListView mbconfiglist;
        private System.Windows.Forms.ColumnHeader settingHeader;
        private System.Windows.Forms.ColumnHeader valueHeader;
        private System.Windows.Forms.GroupBox settingsBox;
        private System.Windows.Forms.Label lblnetwork;
        private System.Windows.Forms.ComboBox radionetworkbox;
        private System.Windows.Forms.Button setradionetwork;
        private System.Windows.Forms.Label lblgroup;
        private System.Windows.Forms.ComboBox radiogroupbox;
        private System.Windows.Forms.Button setradiogroup;
        private System.Windows.Forms.Label lblrange;
        private System.Windows.Forms.ComboBox radiorangebox;
        private System.Windows.Forms.Button setradiorange;
        private System.Windows.Forms.Label lblcheckin;
        private System.Windows.Forms.ComboBox checkinbox;
        private System.Windows.Forms.Button setcheckininterval;
        private System.Windows.Forms.Label lblnodename;
        private System.Windows.Forms.TextBox nodenamebox;
        private System.Windows.Forms.Button setnodename;
        private System.Windows.Forms.Label lblmodbusid;
        private System.Windows.Forms.TextBox modbusidbox;
        private System.Windows.Forms.Button setmodbus;
        private System.Windows.Forms.Label lblbaud;
        private System.Windows.Forms.ComboBox baudbox;
        private System.Windows.Forms.Button setbaud;
        private System.Windows.Forms.Label lbluart;
        private System.Windows.Forms.ComboBox uartbox;
        private System.Windows.Forms.Button setuart;
        private System.Windows.Forms.Label cicreglabel;
        private System.Windows.Forms.RadioButton controller0;
        private System.Windows.Forms.RadioButton controller1;
        private System.Windows.Forms.ListView reportlist;
        private System.Windows.Forms.ColumnHeader regHeader;
        private System.Windows.Forms.ColumnHeader nameHeader;
        private System.Windows.Forms.ColumnHeader dataHeader;
        private System.Windows.Forms.GroupBox relayBox;
        private System.Windows.Forms.Label lblpump;
        private System.Windows.Forms.Label pumpStatus;
        private System.Windows.Forms.Button pumpOn;
        private System.Windows.Forms.Button pumpOff;
        private System.Windows.Forms.Label lblvalve;
        private System.Windows.Forms.Label valveStatus;
        private System.Windows.Forms.Button valveOpen;
        private System.Windows.Forms.Button valveClose;
        private System.Windows.Forms.Label lblaux;
        private System.Windows.Forms.Label auxStatus;
        private System.Windows.Forms.Button auxOn;
        private System.Windows.Forms.Button auxOff;
        private System.Windows.Forms.Label lblcal;
        private System.Windows.Forms.Label pumpCalStatus;
        private System.Windows.Forms.Button stopCalibration;
        private System.Windows.Forms.GroupBox errorBox;
        private System.Windows.Forms.Label errorlabel;
        private System.Windows.Forms.Label errorBits;
        private System.Windows.Forms.Label calerrorlabel;
        private System.Windows.Forms.Label calerrorBits;
        private System.Windows.Forms.GroupBox cicparams_o;
        private System.Windows.Forms.Button forceCal_o;
        private System.Windows.Forms.GroupBox cicparams_g;
        private System.Windows.Forms.GroupBox clockBox;
        private System.Windows.Forms.Label clocklabel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel mbstatuslabel;
    }
}
