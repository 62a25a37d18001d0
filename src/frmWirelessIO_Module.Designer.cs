namespace SyreMex
{
    partial class frmWirelessIO_Module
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
            "Radio Power",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Range",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
            "Checkin Interval",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
            "State Change Checkin",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "AI1 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            "AI2 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
            "3",
            "AI3 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
            "4",
            "AI4 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {
            "5",
            "AI1 (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {
            "6",
            "AI2 (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {
            "7",
            "AI3 (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] {
            "8",
            "AI4 (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem(new string[] {
            "9",
            "AO1 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem(new string[] {
            "10",
            "AO2 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem(new string[] {
            "11",
            "AO3 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem(new string[] {
            "12",
            "AO4 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem(new string[] {
            "13",
            "DI1",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem(new string[] {
            "14",
            "DI2",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem(new string[] {
            "15",
            "Relay 1",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem31 = new System.Windows.Forms.ListViewItem(new string[] {
            "16",
            "Relay 2",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem(new string[] {
            "17",
            "DI1 Avg Freq",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem(new string[] {
            "18",
            "DI1 Inst Freq",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem34 = new System.Windows.Forms.ListViewItem(new string[] {
            "19",
            "DI1 Counts/Min",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem35 = new System.Windows.Forms.ListViewItem(new string[] {
            "20",
            "DI2 Avg Freq",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem36 = new System.Windows.Forms.ListViewItem(new string[] {
            "21",
            "DI2 Inst Freq",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem37 = new System.Windows.Forms.ListViewItem(new string[] {
            "22",
            "DI2 Counts/Min",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem38 = new System.Windows.Forms.ListViewItem(new string[] {
            "23",
            "Battery (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem39 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "AI1 Scaled",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem40 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            "AI2 Scaled",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem41 = new System.Windows.Forms.ListViewItem(new string[] {
            "3",
            "AI3 Scaled",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem42 = new System.Windows.Forms.ListViewItem(new string[] {
            "4",
            "AI4 Scaled",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem43 = new System.Windows.Forms.ListViewItem(new string[] {
            "5",
            "Counter 1",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem44 = new System.Windows.Forms.ListViewItem(new string[] {
            "6",
            "Counter 2",
            "Unknown"}, -1);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalInputDebounceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateChangeLatchSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogSensorZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.lblradionetworkbox = new System.Windows.Forms.Label();
            this.radionetworkbox = new System.Windows.Forms.ComboBox();
            this.setradionetwork = new System.Windows.Forms.Button();
            this.lblradiogroupbox = new System.Windows.Forms.Label();
            this.radiogroupbox = new System.Windows.Forms.ComboBox();
            this.setradiogroup = new System.Windows.Forms.Button();
            this.lblradiorangebox = new System.Windows.Forms.Label();
            this.radiorangebox = new System.Windows.Forms.ComboBox();
            this.setradiorange = new System.Windows.Forms.Button();
            this.lblcheckinbox = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.setcheckininterval = new System.Windows.Forms.Button();
            this.lblnodenamebox = new System.Windows.Forms.Label();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.setnodename = new System.Windows.Forms.Button();
            this.lblmodbusidbox = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.setmodbusidBtn = new System.Windows.Forms.Button();
            this.lblstatechangebox = new System.Windows.Forms.Label();
            this.statechangebox = new System.Windows.Forms.ComboBox();
            this.setstatechange = new System.Windows.Forms.Button();
            this.lblcommfailsafetimer = new System.Windows.Forms.Label();
            this.commfailsafetimer = new System.Windows.Forms.ComboBox();
            this.setcommfailsafetimer = new System.Windows.Forms.Button();
            this.lblmesgfailsafetimer = new System.Windows.Forms.Label();
            this.mesgfailsafetimer = new System.Windows.Forms.ComboBox();
            this.setmesgfailsafetimer = new System.Windows.Forms.Button();
            this.cryptoBox = new System.Windows.Forms.GroupBox();
            this.cryptoOn = new System.Windows.Forms.CheckBox();
            this.cryptoAP = new System.Windows.Forms.CheckBox();
            this.lblcryptoKey = new System.Windows.Forms.Label();
            this.cryptoKey = new System.Windows.Forms.TextBox();
            this.cryptoSet = new System.Windows.Forms.Button();
            this.analogbox = new System.Windows.Forms.GroupBox();
            this.lblscalelow = new System.Windows.Forms.Label();
            this.lblscalehigh = new System.Windows.Forms.Label();
            this.lblscaleadjust = new System.Windows.Forms.Label();
            this.lblai0 = new System.Windows.Forms.Label();
            this.scalelow0 = new System.Windows.Forms.TextBox();
            this.scalehigh0 = new System.Windows.Forms.TextBox();
            this.adjust0 = new System.Windows.Forms.TextBox();
            this.lblai1 = new System.Windows.Forms.Label();
            this.scalelow1 = new System.Windows.Forms.TextBox();
            this.scalehigh1 = new System.Windows.Forms.TextBox();
            this.adjust1 = new System.Windows.Forms.TextBox();
            this.lblai2 = new System.Windows.Forms.Label();
            this.scalelow2 = new System.Windows.Forms.TextBox();
            this.scalehigh2 = new System.Windows.Forms.TextBox();
            this.adjust2 = new System.Windows.Forms.TextBox();
            this.lblai3 = new System.Windows.Forms.Label();
            this.scalelow3 = new System.Windows.Forms.TextBox();
            this.scalehigh3 = new System.Windows.Forms.TextBox();
            this.adjust3 = new System.Windows.Forms.TextBox();
            this.setScale = new System.Windows.Forms.Button();
            this.relayBox = new System.Windows.Forms.GroupBox();
            this.failsafe1 = new System.Windows.Forms.CheckBox();
            this.failsafe2 = new System.Windows.Forms.CheckBox();
            this.set_failsafe = new System.Windows.Forms.Button();
            this.analogoutBox = new System.Windows.Forms.GroupBox();
            this.failout0 = new System.Windows.Forms.TextBox();
            this.failout1 = new System.Windows.Forms.TextBox();
            this.failout2 = new System.Windows.Forms.TextBox();
            this.failout3 = new System.Windows.Forms.TextBox();
            this.set_fail_output = new System.Windows.Forms.Button();
            this.relayCtrlBox = new System.Windows.Forms.GroupBox();
            this.btnrelay1high = new System.Windows.Forms.Button();
            this.btnrelay1low = new System.Windows.Forms.Button();
            this.btnrelay2high = new System.Windows.Forms.Button();
            this.btnrelay2low = new System.Windows.Forms.Button();
            this.aoBox = new System.Windows.Forms.GroupBox();
            this.lblao0 = new System.Windows.Forms.Label();
            this.ao0 = new System.Windows.Forms.TextBox();
            this.setao0 = new System.Windows.Forms.Button();
            this.lblao1 = new System.Windows.Forms.Label();
            this.ao1 = new System.Windows.Forms.TextBox();
            this.setao1 = new System.Windows.Forms.Button();
            this.lblao2 = new System.Windows.Forms.Label();
            this.ao2 = new System.Windows.Forms.TextBox();
            this.setao2 = new System.Windows.Forms.Button();
            this.lblao3 = new System.Windows.Forms.Label();
            this.ao3 = new System.Windows.Forms.TextBox();
            this.setao3 = new System.Windows.Forms.Button();
            this.reportlist_16bit = new System.Windows.Forms.ListView();
            this.reg16Header = new System.Windows.Forms.ColumnHeader();
            this.name16Header = new System.Windows.Forms.ColumnHeader();
            this.value16Header = new System.Windows.Forms.ColumnHeader();
            this.reportlist_32bit = new System.Windows.Forms.ListView();
            this.reg32Header = new System.Windows.Forms.ColumnHeader();
            this.name32Header = new System.Windows.Forms.ColumnHeader();
            this.value32Header = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.mbstatuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.updateAvailable = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioupdateAvailable = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.portBox.SuspendLayout();
            this.settingsBox.SuspendLayout();
            this.cryptoBox.SuspendLayout();
            this.analogbox.SuspendLayout();
            this.relayBox.SuspendLayout();
            this.analogoutBox.SuspendLayout();
            this.relayCtrlBox.SuspendLayout();
            this.aoBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.moduleToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(944, 24);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSettingsToolStripMenuItem,
            this.loadSettingsFromFileToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Text = "Save Settings to File...";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // loadSettingsFromFileToolStripMenuItem
            // 
            this.loadSettingsFromFileToolStripMenuItem.Name = "loadSettingsFromFileToolStripMenuItem";
            this.loadSettingsFromFileToolStripMenuItem.Text = "Load Settings from File...";
            this.loadSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsFromFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // moduleToolStripMenuItem
            // 
            this.moduleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearCountersToolStripMenuItem,
            this.digitalInputDebounceToolStripMenuItem,
            this.stateChangeLatchSettingsToolStripMenuItem,
            this.analogSensorZeroToolStripMenuItem});
            this.moduleToolStripMenuItem.Name = "moduleToolStripMenuItem";
            this.moduleToolStripMenuItem.Text = "Module";
            // 
            // clearCountersToolStripMenuItem
            // 
            this.clearCountersToolStripMenuItem.Name = "clearCountersToolStripMenuItem";
            this.clearCountersToolStripMenuItem.Text = "Clear Counters";
            this.clearCountersToolStripMenuItem.Click += new System.EventHandler(this.clearCountersToolStripMenuItem_Click);
            // 
            // digitalInputDebounceToolStripMenuItem
            // 
            this.digitalInputDebounceToolStripMenuItem.Name = "digitalInputDebounceToolStripMenuItem";
            this.digitalInputDebounceToolStripMenuItem.Text = "Digital Input Debounce...";
            this.digitalInputDebounceToolStripMenuItem.Click += new System.EventHandler(this.digitalInputDebounceToolStripMenuItem_Click);
            // 
            // stateChangeLatchSettingsToolStripMenuItem
            // 
            this.stateChangeLatchSettingsToolStripMenuItem.Name = "stateChangeLatchSettingsToolStripMenuItem";
            this.stateChangeLatchSettingsToolStripMenuItem.Text = "State Change Latch Settings...";
            this.stateChangeLatchSettingsToolStripMenuItem.Click += new System.EventHandler(this.stateChangeLatchSettingsToolStripMenuItem_Click);
            // 
            // analogSensorZeroToolStripMenuItem
            // 
            this.analogSensorZeroToolStripMenuItem.Name = "analogSensorZeroToolStripMenuItem";
            this.analogSensorZeroToolStripMenuItem.Text = "Analog Sensor Zero...";
            this.analogSensorZeroToolStripMenuItem.Click += new System.EventHandler(this.analogSensorZeroToolStripMenuItem_Click);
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
            this.portBox.Text = "Serial Port";
            // 
            // comList
            // 
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(8, 20);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(120, 21);
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(134, 19);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.Text = "Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // mbcloseButton
            // 
            this.mbcloseButton.Location = new System.Drawing.Point(215, 19);
            this.mbcloseButton.Name = "mbcloseButton";
            this.mbcloseButton.Size = new System.Drawing.Size(75, 23);
            this.mbcloseButton.Text = "Close";
            this.mbcloseButton.UseVisualStyleBackColor = true;
            this.mbcloseButton.Click += new System.EventHandler(this.mbcloseButton_Click);
            // 
            // offlineButton
            // 
            this.offlineButton.Location = new System.Drawing.Point(8, 48);
            this.offlineButton.Name = "offlineButton";
            this.offlineButton.Size = new System.Drawing.Size(75, 23);
            this.offlineButton.Text = "Offline";
            this.offlineButton.UseVisualStyleBackColor = true;
            this.offlineButton.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // mbconnect
            // 
            this.mbconnect.Location = new System.Drawing.Point(134, 48);
            this.mbconnect.Name = "mbconnect";
            this.mbconnect.Size = new System.Drawing.Size(75, 23);
            this.mbconnect.Text = "Connect";
            this.mbconnect.UseVisualStyleBackColor = true;
            this.mbconnect.Click += new System.EventHandler(this.mbconnect_Click);
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(215, 48);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(75, 23);
            this.updateButton.Text = "Read Inputs";
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // mbconfiglist
            // 
            this.mbconfiglist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.settingHeader,
            this.valueHeader});
            this.mbconfiglist.FullRowSelect = true;
            this.mbconfiglist.GridLines = true;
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
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this.mbconfiglist.Location = new System.Drawing.Point(12, 116);
            this.mbconfiglist.Name = "mbconfiglist";
            this.mbconfiglist.Size = new System.Drawing.Size(300, 330);
            this.mbconfiglist.UseCompatibleStateImageBehavior = false;
            this.mbconfiglist.View = System.Windows.Forms.View.Details;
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
            this.settingsBox.Controls.Add(this.lblradionetworkbox);
            this.settingsBox.Controls.Add(this.radionetworkbox);
            this.settingsBox.Controls.Add(this.setradionetwork);
            this.settingsBox.Controls.Add(this.lblradiogroupbox);
            this.settingsBox.Controls.Add(this.radiogroupbox);
            this.settingsBox.Controls.Add(this.setradiogroup);
            this.settingsBox.Controls.Add(this.lblradiorangebox);
            this.settingsBox.Controls.Add(this.radiorangebox);
            this.settingsBox.Controls.Add(this.setradiorange);
            this.settingsBox.Controls.Add(this.lblcheckinbox);
            this.settingsBox.Controls.Add(this.checkinbox);
            this.settingsBox.Controls.Add(this.setcheckininterval);
            this.settingsBox.Controls.Add(this.lblnodenamebox);
            this.settingsBox.Controls.Add(this.nodenamebox);
            this.settingsBox.Controls.Add(this.setnodename);
            this.settingsBox.Controls.Add(this.lblmodbusidbox);
            this.settingsBox.Controls.Add(this.modbusidbox);
            this.settingsBox.Controls.Add(this.setmodbusidBtn);
            this.settingsBox.Controls.Add(this.lblstatechangebox);
            this.settingsBox.Controls.Add(this.statechangebox);
            this.settingsBox.Controls.Add(this.setstatechange);
            this.settingsBox.Controls.Add(this.lblcommfailsafetimer);
            this.settingsBox.Controls.Add(this.commfailsafetimer);
            this.settingsBox.Controls.Add(this.setcommfailsafetimer);
            this.settingsBox.Controls.Add(this.lblmesgfailsafetimer);
            this.settingsBox.Controls.Add(this.mesgfailsafetimer);
            this.settingsBox.Controls.Add(this.setmesgfailsafetimer);
            this.settingsBox.Location = new System.Drawing.Point(320, 30);
            this.settingsBox.Name = "settingsBox";
            this.settingsBox.Size = new System.Drawing.Size(300, 290);
            this.settingsBox.Text = "Module Settings";
            // 
            // lblradionetworkbox
            // 
            this.lblradionetworkbox.Location = new System.Drawing.Point(8, 25);
            this.lblradionetworkbox.Name = "lblradionetworkbox";
            this.lblradionetworkbox.Size = new System.Drawing.Size(110, 13);
            this.lblradionetworkbox.AutoSize = true;
            this.lblradionetworkbox.Text = "Radio Network";
            // 
            // radionetworkbox
            // 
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
            this.radionetworkbox.Location = new System.Drawing.Point(124, 22);
            this.radionetworkbox.Name = "radionetworkbox";
            this.radionetworkbox.Size = new System.Drawing.Size(100, 21);
            this.radionetworkbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // setradionetwork
            // 
            this.setradionetwork.Location = new System.Drawing.Point(230, 21);
            this.setradionetwork.Name = "setradionetwork";
            this.setradionetwork.Size = new System.Drawing.Size(60, 23);
            this.setradionetwork.Text = "Set";
            this.setradionetwork.UseVisualStyleBackColor = true;
            this.setradionetwork.Click += new System.EventHandler(this.setradionetwork_Click);
            // 
            // lblradiogroupbox
            // 
            this.lblradiogroupbox.Location = new System.Drawing.Point(8, 54);
            this.lblradiogroupbox.Name = "lblradiogroupbox";
            this.lblradiogroupbox.Size = new System.Drawing.Size(110, 13);
            this.lblradiogroupbox.AutoSize = true;
            this.lblradiogroupbox.Text = "Radio Group";
            // 
            // radiogroupbox
            // 
            this.radiogroupbox.FormattingEnabled = true;
            this.radiogroupbox.Location = new System.Drawing.Point(124, 51);
            this.radiogroupbox.Name = "radiogroupbox";
            this.radiogroupbox.Size = new System.Drawing.Size(100, 21);
            // 
            // setradiogroup
            // 
            this.setradiogroup.Location = new System.Drawing.Point(230, 50);
            this.setradiogroup.Name = "setradiogroup";
            this.setradiogroup.Size = new System.Drawing.Size(60, 23);
            this.setradiogroup.Text = "Set";
            this.setradiogroup.UseVisualStyleBackColor = true;
            this.setradiogroup.Click += new System.EventHandler(this.setradiogroup_Click);
            // 
            // lblradiorangebox
            // 
            this.lblradiorangebox.Location = new System.Drawing.Point(8, 83);
            this.lblradiorangebox.Name = "lblradiorangebox";
            this.lblradiorangebox.Size = new System.Drawing.Size(110, 13);
            this.lblradiorangebox.AutoSize = true;
            this.lblradiorangebox.Text = "Radio Range";
            // 
            // radiorangebox
            // 
            this.radiorangebox.FormattingEnabled = true;
            this.radiorangebox.Items.AddRange(new object[] {
            "Long Range",
            "Short Range"});
            this.radiorangebox.Location = new System.Drawing.Point(124, 80);
            this.radiorangebox.Name = "radiorangebox";
            this.radiorangebox.Size = new System.Drawing.Size(100, 21);
            this.radiorangebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // setradiorange
            // 
            this.setradiorange.Location = new System.Drawing.Point(230, 79);
            this.setradiorange.Name = "setradiorange";
            this.setradiorange.Size = new System.Drawing.Size(60, 23);
            this.setradiorange.Text = "Set";
            this.setradiorange.UseVisualStyleBackColor = true;
            this.setradiorange.Click += new System.EventHandler(this.setradiorange_Click);
            // 
            // lblcheckinbox
            // 
            this.lblcheckinbox.Location = new System.Drawing.Point(8, 112);
            this.lblcheckinbox.Name = "lblcheckinbox";
            this.lblcheckinbox.Size = new System.Drawing.Size(110, 13);
            this.lblcheckinbox.AutoSize = true;
            this.lblcheckinbox.Text = "Checkin Interval";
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
            this.checkinbox.Location = new System.Drawing.Point(124, 109);
            this.checkinbox.Name = "checkinbox";
            this.checkinbox.Size = new System.Drawing.Size(100, 21);
            // 
            // setcheckininterval
            // 
            this.setcheckininterval.Location = new System.Drawing.Point(230, 108);
            this.setcheckininterval.Name = "setcheckininterval";
            this.setcheckininterval.Size = new System.Drawing.Size(60, 23);
            this.setcheckininterval.Text = "Set";
            this.setcheckininterval.UseVisualStyleBackColor = true;
            this.setcheckininterval.Click += new System.EventHandler(this.setcheckininterval_Click);
            // 
            // lblnodenamebox
            // 
            this.lblnodenamebox.Location = new System.Drawing.Point(8, 141);
            this.lblnodenamebox.Name = "lblnodenamebox";
            this.lblnodenamebox.Size = new System.Drawing.Size(110, 13);
            this.lblnodenamebox.AutoSize = true;
            this.lblnodenamebox.Text = "Node Name";
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(124, 138);
            this.nodenamebox.Name = "nodenamebox";
            this.nodenamebox.Size = new System.Drawing.Size(100, 21);
            // 
            // setnodename
            // 
            this.setnodename.Location = new System.Drawing.Point(230, 137);
            this.setnodename.Name = "setnodename";
            this.setnodename.Size = new System.Drawing.Size(60, 23);
            this.setnodename.Text = "Set";
            this.setnodename.UseVisualStyleBackColor = true;
            this.setnodename.Click += new System.EventHandler(this.setnodename_Click);
            // 
            // lblmodbusidbox
            // 
            this.lblmodbusidbox.Location = new System.Drawing.Point(8, 170);
            this.lblmodbusidbox.Name = "lblmodbusidbox";
            this.lblmodbusidbox.Size = new System.Drawing.Size(110, 13);
            this.lblmodbusidbox.AutoSize = true;
            this.lblmodbusidbox.Text = "Modbus ID";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(124, 167);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(100, 21);
            // 
            // setmodbusidBtn
            // 
            this.setmodbusidBtn.Location = new System.Drawing.Point(230, 166);
            this.setmodbusidBtn.Name = "setmodbusidBtn";
            this.setmodbusidBtn.Size = new System.Drawing.Size(60, 23);
            this.setmodbusidBtn.Text = "Set";
            this.setmodbusidBtn.UseVisualStyleBackColor = true;
            this.setmodbusidBtn.Click += new System.EventHandler(this.setmodbusidBtn_Click);
            // 
            // lblstatechangebox
            // 
            this.lblstatechangebox.Location = new System.Drawing.Point(8, 199);
            this.lblstatechangebox.Name = "lblstatechangebox";
            this.lblstatechangebox.Size = new System.Drawing.Size(110, 13);
            this.lblstatechangebox.AutoSize = true;
            this.lblstatechangebox.Text = "State Change Checkin";
            // 
            // statechangebox
            // 
            this.statechangebox.FormattingEnabled = true;
            this.statechangebox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.statechangebox.Location = new System.Drawing.Point(124, 196);
            this.statechangebox.Name = "statechangebox";
            this.statechangebox.Size = new System.Drawing.Size(100, 21);
            this.statechangebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // setstatechange
            // 
            this.setstatechange.Location = new System.Drawing.Point(230, 195);
            this.setstatechange.Name = "setstatechange";
            this.setstatechange.Size = new System.Drawing.Size(60, 23);
            this.setstatechange.Text = "Set";
            this.setstatechange.UseVisualStyleBackColor = true;
            this.setstatechange.Click += new System.EventHandler(this.setstatechange_Click);
            // 
            // lblcommfailsafetimer
            // 
            this.lblcommfailsafetimer.Location = new System.Drawing.Point(8, 228);
            this.lblcommfailsafetimer.Name = "lblcommfailsafetimer";
            this.lblcommfailsafetimer.Size = new System.Drawing.Size(110, 13);
            this.lblcommfailsafetimer.AutoSize = true;
            this.lblcommfailsafetimer.Text = "Comm Failsafe (s)";
            // 
            // commfailsafetimer
            // 
            this.commfailsafetimer.FormattingEnabled = true;
            this.commfailsafetimer.Items.AddRange(new object[] {
            "Disabled",
            "15",
            "30",
            "60",
            "90",
            "120",
            "150",
            "180",
            "240"});
            this.commfailsafetimer.Location = new System.Drawing.Point(124, 225);
            this.commfailsafetimer.Name = "commfailsafetimer";
            this.commfailsafetimer.Size = new System.Drawing.Size(100, 21);
            this.commfailsafetimer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // setcommfailsafetimer
            // 
            this.setcommfailsafetimer.Location = new System.Drawing.Point(230, 224);
            this.setcommfailsafetimer.Name = "setcommfailsafetimer";
            this.setcommfailsafetimer.Size = new System.Drawing.Size(60, 23);
            this.setcommfailsafetimer.Text = "Set";
            this.setcommfailsafetimer.UseVisualStyleBackColor = true;
            this.setcommfailsafetimer.Click += new System.EventHandler(this.setcommfailsafetimer_Click);
            // 
            // lblmesgfailsafetimer
            // 
            this.lblmesgfailsafetimer.Location = new System.Drawing.Point(8, 257);
            this.lblmesgfailsafetimer.Name = "lblmesgfailsafetimer";
            this.lblmesgfailsafetimer.Size = new System.Drawing.Size(110, 13);
            this.lblmesgfailsafetimer.AutoSize = true;
            this.lblmesgfailsafetimer.Text = "Mesg Failsafe (s)";
            // 
            // mesgfailsafetimer
            // 
            this.mesgfailsafetimer.FormattingEnabled = true;
            this.mesgfailsafetimer.Items.AddRange(new object[] {
            "Disabled",
            "15",
            "30",
            "60",
            "90",
            "120",
            "150",
            "180",
            "240"});
            this.mesgfailsafetimer.Location = new System.Drawing.Point(124, 254);
            this.mesgfailsafetimer.Name = "mesgfailsafetimer";
            this.mesgfailsafetimer.Size = new System.Drawing.Size(100, 21);
            this.mesgfailsafetimer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // setmesgfailsafetimer
            // 
            this.setmesgfailsafetimer.Location = new System.Drawing.Point(230, 253);
            this.setmesgfailsafetimer.Name = "setmesgfailsafetimer";
            this.setmesgfailsafetimer.Size = new System.Drawing.Size(60, 23);
            this.setmesgfailsafetimer.Text = "Set";
            this.setmesgfailsafetimer.UseVisualStyleBackColor = true;
            this.setmesgfailsafetimer.Click += new System.EventHandler(this.setmesgfailsafetimer_Click);
            // 
            // cryptoBox
            // 
            this.cryptoBox.Controls.Add(this.cryptoOn);
            this.cryptoBox.Controls.Add(this.cryptoAP);
            this.cryptoBox.Controls.Add(this.lblcryptoKey);
            this.cryptoBox.Controls.Add(this.cryptoKey);
            this.cryptoBox.Controls.Add(this.cryptoSet);
            this.cryptoBox.Location = new System.Drawing.Point(320, 326);
            this.cryptoBox.Name = "cryptoBox";
            this.cryptoBox.Size = new System.Drawing.Size(300, 80);
            this.cryptoBox.Text = "Encryption";
            // 
            // cryptoOn
            // 
            this.cryptoOn.Location = new System.Drawing.Point(8, 20);
            this.cryptoOn.Name = "cryptoOn";
            this.cryptoOn.Size = new System.Drawing.Size(100, 17);
            this.cryptoOn.AutoSize = true;
            this.cryptoOn.Text = "Encryption On";
            this.cryptoOn.UseVisualStyleBackColor = true;
            // 
            // cryptoAP
            // 
            this.cryptoAP.Location = new System.Drawing.Point(124, 20);
            this.cryptoAP.Name = "cryptoAP";
            this.cryptoAP.Size = new System.Drawing.Size(90, 17);
            this.cryptoAP.AutoSize = true;
            this.cryptoAP.Text = "Write Only";
            this.cryptoAP.UseVisualStyleBackColor = true;
            // 
            // lblcryptoKey
            // 
            this.lblcryptoKey.Location = new System.Drawing.Point(8, 50);
            this.lblcryptoKey.Name = "lblcryptoKey";
            this.lblcryptoKey.Size = new System.Drawing.Size(95, 13);
            this.lblcryptoKey.AutoSize = true;
            this.lblcryptoKey.Text = "Key / Corporate ID";
            // 
            // cryptoKey
            // 
            this.cryptoKey.Location = new System.Drawing.Point(124, 47);
            this.cryptoKey.Name = "cryptoKey";
            this.cryptoKey.Size = new System.Drawing.Size(100, 20);
            // 
            // cryptoSet
            // 
            this.cryptoSet.Location = new System.Drawing.Point(230, 45);
            this.cryptoSet.Name = "cryptoSet";
            this.cryptoSet.Size = new System.Drawing.Size(60, 23);
            this.cryptoSet.Text = "Set";
            this.cryptoSet.UseVisualStyleBackColor = true;
            this.cryptoSet.Click += new System.EventHandler(this.cryptoSet_Click);
            // 
            // analogbox
            // 
            this.analogbox.Controls.Add(this.lblscalelow);
            this.analogbox.Controls.Add(this.lblscalehigh);
            this.analogbox.Controls.Add(this.lblscaleadjust);
            this.analogbox.Controls.Add(this.lblai0);
            this.analogbox.Controls.Add(this.scalelow0);
            this.analogbox.Controls.Add(this.scalehigh0);
            this.analogbox.Controls.Add(this.adjust0);
            this.analogbox.Controls.Add(this.lblai1);
            this.analogbox.Controls.Add(this.scalelow1);
            this.analogbox.Controls.Add(this.scalehigh1);
            this.analogbox.Controls.Add(this.adjust1);
            this.analogbox.Controls.Add(this.lblai2);
            this.analogbox.Controls.Add(this.scalelow2);
            this.analogbox.Controls.Add(this.scalehigh2);
            this.analogbox.Controls.Add(this.adjust2);
            this.analogbox.Controls.Add(this.lblai3);
            this.analogbox.Controls.Add(this.scalelow3);
            this.analogbox.Controls.Add(this.scalehigh3);
            this.analogbox.Controls.Add(this.adjust3);
            this.analogbox.Controls.Add(this.setScale);
            this.analogbox.Location = new System.Drawing.Point(630, 30);
            this.analogbox.Name = "analogbox";
            this.analogbox.Size = new System.Drawing.Size(300, 165);
            this.analogbox.Text = "Analog Input Scaling";
            // 
            // lblscalelow
            // 
            this.lblscalelow.Location = new System.Drawing.Point(50, 18);
            this.lblscalelow.Name = "lblscalelow";
            this.lblscalelow.Size = new System.Drawing.Size(40, 13);
            this.lblscalelow.AutoSize = true;
            this.lblscalelow.Text = "Low";
            // 
            // lblscalehigh
            // 
            this.lblscalehigh.Location = new System.Drawing.Point(120, 18);
            this.lblscalehigh.Name = "lblscalehigh";
            this.lblscalehigh.Size = new System.Drawing.Size(40, 13);
            this.lblscalehigh.AutoSize = true;
            this.lblscalehigh.Text = "High";
            // 
            // lblscaleadjust
            // 
            this.lblscaleadjust.Location = new System.Drawing.Point(190, 18);
            this.lblscaleadjust.Name = "lblscaleadjust";
            this.lblscaleadjust.Size = new System.Drawing.Size(40, 13);
            this.lblscaleadjust.AutoSize = true;
            this.lblscaleadjust.Text = "Adjust";
            // 
            // lblai0
            // 
            this.lblai0.Location = new System.Drawing.Point(8, 37);
            this.lblai0.Name = "lblai0";
            this.lblai0.Size = new System.Drawing.Size(30, 13);
            this.lblai0.AutoSize = true;
            this.lblai0.Text = "AI1";
            // 
            // scalelow0
            // 
            this.scalelow0.Location = new System.Drawing.Point(50, 34);
            this.scalelow0.Name = "scalelow0";
            this.scalelow0.Size = new System.Drawing.Size(64, 20);
            // 
            // scalehigh0
            // 
            this.scalehigh0.Location = new System.Drawing.Point(120, 34);
            this.scalehigh0.Name = "scalehigh0";
            this.scalehigh0.Size = new System.Drawing.Size(64, 20);
            // 
            // adjust0
            // 
            this.adjust0.Location = new System.Drawing.Point(190, 34);
            this.adjust0.Name = "adjust0";
            this.adjust0.Size = new System.Drawing.Size(64, 20);
            // 
            // lblai1
            // 
            this.lblai1.Location = new System.Drawing.Point(8, 63);
            this.lblai1.Name = "lblai1";
            this.lblai1.Size = new System.Drawing.Size(30, 13);
            this.lblai1.AutoSize = true;
            this.lblai1.Text = "AI2";
            // 
            // scalelow1
            // 
            this.scalelow1.Location = new System.Drawing.Point(50, 60);
            this.scalelow1.Name = "scalelow1";
            this.scalelow1.Size = new System.Drawing.Size(64, 20);
            // 
            // scalehigh1
            // 
            this.scalehigh1.Location = new System.Drawing.Point(120, 60);
            this.scalehigh1.Name = "scalehigh1";
            this.scalehigh1.Size = new System.Drawing.Size(64, 20);
            // 
            // adjust1
            // 
            this.adjust1.Location = new System.Drawing.Point(190, 60);
            this.adjust1.Name = "adjust1";
            this.adjust1.Size = new System.Drawing.Size(64, 20);
            // 
            // lblai2
            // 
            this.lblai2.Location = new System.Drawing.Point(8, 89);
            this.lblai2.Name = "lblai2";
            this.lblai2.Size = new System.Drawing.Size(30, 13);
            this.lblai2.AutoSize = true;
            this.lblai2.Text = "AI3";
            // 
            // scalelow2
            // 
            this.scalelow2.Location = new System.Drawing.Point(50, 86);
            this.scalelow2.Name = "scalelow2";
            this.scalelow2.Size = new System.Drawing.Size(64, 20);
            // 
            // scalehigh2
            // 
            this.scalehigh2.Location = new System.Drawing.Point(120, 86);
            this.scalehigh2.Name = "scalehigh2";
            this.scalehigh2.Size = new System.Drawing.Size(64, 20);
            // 
            // adjust2
            // 
            this.adjust2.Location = new System.Drawing.Point(190, 86);
            this.adjust2.Name = "adjust2";
            this.adjust2.Size = new System.Drawing.Size(64, 20);
            // 
            // lblai3
            // 
            this.lblai3.Location = new System.Drawing.Point(8, 115);
            this.lblai3.Name = "lblai3";
            this.lblai3.Size = new System.Drawing.Size(30, 13);
            this.lblai3.AutoSize = true;
            this.lblai3.Text = "AI4";
            // 
            // scalelow3
            // 
            this.scalelow3.Location = new System.Drawing.Point(50, 112);
            this.scalelow3.Name = "scalelow3";
            this.scalelow3.Size = new System.Drawing.Size(64, 20);
            // 
            // scalehigh3
            // 
            this.scalehigh3.Location = new System.Drawing.Point(120, 112);
            this.scalehigh3.Name = "scalehigh3";
            this.scalehigh3.Size = new System.Drawing.Size(64, 20);
            // 
            // adjust3
            // 
            this.adjust3.Location = new System.Drawing.Point(190, 112);
            this.adjust3.Name = "adjust3";
            this.adjust3.Size = new System.Drawing.Size(64, 20);
            // 
            // setScale
            // 
            this.setScale.Location = new System.Drawing.Point(230, 136);
            this.setScale.Name = "setScale";
            this.setScale.Size = new System.Drawing.Size(60, 23);
            this.setScale.Text = "Set";
            this.setScale.UseVisualStyleBackColor = true;
            this.setScale.Click += new System.EventHandler(this.setScale_Click);
            // 
            // relayBox
            // 
            this.relayBox.Controls.Add(this.failsafe1);
            this.relayBox.Controls.Add(this.failsafe2);
            this.relayBox.Controls.Add(this.set_failsafe);
            this.relayBox.Location = new System.Drawing.Point(630, 200);
            this.relayBox.Name = "relayBox";
            this.relayBox.Size = new System.Drawing.Size(300, 50);
            this.relayBox.Text = "Relay Failsafe";
            // 
            // failsafe1
            // 
            this.failsafe1.Location = new System.Drawing.Point(8, 22);
            this.failsafe1.Name = "failsafe1";
            this.failsafe1.Size = new System.Drawing.Size(65, 17);
            this.failsafe1.AutoSize = true;
            this.failsafe1.Text = "Relay 1";
            this.failsafe1.UseVisualStyleBackColor = true;
            // 
            // failsafe2
            // 
            this.failsafe2.Location = new System.Drawing.Point(90, 22);
            this.failsafe2.Name = "failsafe2";
            this.failsafe2.Size = new System.Drawing.Size(65, 17);
            this.failsafe2.AutoSize = true;
            this.failsafe2.Text = "Relay 2";
            this.failsafe2.UseVisualStyleBackColor = true;
            // 
            // set_failsafe
            // 
            this.set_failsafe.Location = new System.Drawing.Point(230, 18);
            this.set_failsafe.Name = "set_failsafe";
            this.set_failsafe.Size = new System.Drawing.Size(60, 23);
            this.set_failsafe.Text = "Set";
            this.set_failsafe.UseVisualStyleBackColor = true;
            this.set_failsafe.Click += new System.EventHandler(this.set_failsafe_Click);
            // 
            // analogoutBox
            // 
            this.analogoutBox.Controls.Add(this.failout0);
            this.analogoutBox.Controls.Add(this.failout1);
            this.analogoutBox.Controls.Add(this.failout2);
            this.analogoutBox.Controls.Add(this.failout3);
            this.analogoutBox.Controls.Add(this.set_fail_output);
            this.analogoutBox.Location = new System.Drawing.Point(630, 255);
            this.analogoutBox.Name = "analogoutBox";
            this.analogoutBox.Size = new System.Drawing.Size(300, 75);
            this.analogoutBox.Text = "Analog Output Failsafe (uA)";
            // 
            // failout0
            // 
            this.failout0.Location = new System.Drawing.Point(8, 20);
            this.failout0.Name = "failout0";
            this.failout0.Size = new System.Drawing.Size(50, 20);
            // 
            // failout1
            // 
            this.failout1.Location = new System.Drawing.Point(63, 20);
            this.failout1.Name = "failout1";
            this.failout1.Size = new System.Drawing.Size(50, 20);
            // 
            // failout2
            // 
            this.failout2.Location = new System.Drawing.Point(118, 20);
            this.failout2.Name = "failout2";
            this.failout2.Size = new System.Drawing.Size(50, 20);
            // 
            // failout3
            // 
            this.failout3.Location = new System.Drawing.Point(173, 20);
            this.failout3.Name = "failout3";
            this.failout3.Size = new System.Drawing.Size(50, 20);
            // 
            // set_fail_output
            // 
            this.set_fail_output.Location = new System.Drawing.Point(230, 46);
            this.set_fail_output.Name = "set_fail_output";
            this.set_fail_output.Size = new System.Drawing.Size(60, 23);
            this.set_fail_output.Text = "Set";
            this.set_fail_output.UseVisualStyleBackColor = true;
            this.set_fail_output.Click += new System.EventHandler(this.set_fail_output_Click);
            // 
            // relayCtrlBox
            // 
            this.relayCtrlBox.Controls.Add(this.btnrelay1high);
            this.relayCtrlBox.Controls.Add(this.btnrelay1low);
            this.relayCtrlBox.Controls.Add(this.btnrelay2high);
            this.relayCtrlBox.Controls.Add(this.btnrelay2low);
            this.relayCtrlBox.Location = new System.Drawing.Point(630, 335);
            this.relayCtrlBox.Name = "relayCtrlBox";
            this.relayCtrlBox.Size = new System.Drawing.Size(300, 75);
            this.relayCtrlBox.Text = "Relay Outputs";
            // 
            // btnrelay1high
            // 
            this.btnrelay1high.Location = new System.Drawing.Point(8, 18);
            this.btnrelay1high.Name = "btnrelay1high";
            this.btnrelay1high.Size = new System.Drawing.Size(85, 23);
            this.btnrelay1high.Text = "Relay 1 On";
            this.btnrelay1high.UseVisualStyleBackColor = true;
            this.btnrelay1high.Click += new System.EventHandler(this.btnrelay_Click);
            // 
            // btnrelay1low
            // 
            this.btnrelay1low.Location = new System.Drawing.Point(100, 18);
            this.btnrelay1low.Name = "btnrelay1low";
            this.btnrelay1low.Size = new System.Drawing.Size(85, 23);
            this.btnrelay1low.Text = "Relay 1 Off";
            this.btnrelay1low.UseVisualStyleBackColor = true;
            this.btnrelay1low.Click += new System.EventHandler(this.btnrelay_Click);
            // 
            // btnrelay2high
            // 
            this.btnrelay2high.Location = new System.Drawing.Point(8, 46);
            this.btnrelay2high.Name = "btnrelay2high";
            this.btnrelay2high.Size = new System.Drawing.Size(85, 23);
            this.btnrelay2high.Text = "Relay 2 On";
            this.btnrelay2high.UseVisualStyleBackColor = true;
            this.btnrelay2high.Click += new System.EventHandler(this.btnrelay_Click);
            // 
            // btnrelay2low
            // 
            this.btnrelay2low.Location = new System.Drawing.Point(100, 46);
            this.btnrelay2low.Name = "btnrelay2low";
            this.btnrelay2low.Size = new System.Drawing.Size(85, 23);
            this.btnrelay2low.Text = "Relay 2 Off";
            this.btnrelay2low.UseVisualStyleBackColor = true;
            this.btnrelay2low.Click += new System.EventHandler(this.btnrelay_Click);
            // 
            // aoBox
            // 
            this.aoBox.Controls.Add(this.lblao0);
            this.aoBox.Controls.Add(this.ao0);
            this.aoBox.Controls.Add(this.setao0);
            this.aoBox.Controls.Add(this.lblao1);
            this.aoBox.Controls.Add(this.ao1);
            this.aoBox.Controls.Add(this.setao1);
            this.aoBox.Controls.Add(this.lblao2);
            this.aoBox.Controls.Add(this.ao2);
            this.aoBox.Controls.Add(this.setao2);
            this.aoBox.Controls.Add(this.lblao3);
            this.aoBox.Controls.Add(this.ao3);
            this.aoBox.Controls.Add(this.setao3);
            this.aoBox.Location = new System.Drawing.Point(630, 415);
            this.aoBox.Name = "aoBox";
            this.aoBox.Size = new System.Drawing.Size(300, 130);
            this.aoBox.Text = "Analog Outputs (uA)";
            // 
            // lblao0
            // 
            this.lblao0.Location = new System.Drawing.Point(8, 23);
            this.lblao0.Name = "lblao0";
            this.lblao0.Size = new System.Drawing.Size(30, 13);
            this.lblao0.AutoSize = true;
            this.lblao0.Text = "AO1";
            // 
            // ao0
            // 
            this.ao0.Location = new System.Drawing.Point(50, 20);
            this.ao0.Name = "ao0";
            this.ao0.Size = new System.Drawing.Size(80, 20);
            // 
            // setao0
            // 
            this.setao0.Location = new System.Drawing.Point(140, 19);
            this.setao0.Name = "setao0";
            this.setao0.Size = new System.Drawing.Size(60, 23);
            this.setao0.Text = "Set";
            this.setao0.UseVisualStyleBackColor = true;
            this.setao0.Click += new System.EventHandler(this.setao_Click);
            // 
            // lblao1
            // 
            this.lblao1.Location = new System.Drawing.Point(8, 50);
            this.lblao1.Name = "lblao1";
            this.lblao1.Size = new System.Drawing.Size(30, 13);
            this.lblao1.AutoSize = true;
            this.lblao1.Text = "AO2";
            // 
            // ao1
            // 
            this.ao1.Location = new System.Drawing.Point(50, 47);
            this.ao1.Name = "ao1";
            this.ao1.Size = new System.Drawing.Size(80, 20);
            // 
            // setao1
            // 
            this.setao1.Location = new System.Drawing.Point(140, 46);
            this.setao1.Name = "setao1";
            this.setao1.Size = new System.Drawing.Size(60, 23);
            this.setao1.Text = "Set";
            this.setao1.UseVisualStyleBackColor = true;
            this.setao1.Click += new System.EventHandler(this.setao_Click);
            // 
            // lblao2
            // 
            this.lblao2.Location = new System.Drawing.Point(8, 77);
            this.lblao2.Name = "lblao2";
            this.lblao2.Size = new System.Drawing.Size(30, 13);
            this.lblao2.AutoSize = true;
            this.lblao2.Text = "AO3";
            // 
            // ao2
            // 
            this.ao2.Location = new System.Drawing.Point(50, 74);
            this.ao2.Name = "ao2";
            this.ao2.Size = new System.Drawing.Size(80, 20);
            // 
            // setao2
            // 
            this.setao2.Location = new System.Drawing.Point(140, 73);
            this.setao2.Name = "setao2";
            this.setao2.Size = new System.Drawing.Size(60, 23);
            this.setao2.Text = "Set";
            this.setao2.UseVisualStyleBackColor = true;
            this.setao2.Click += new System.EventHandler(this.setao_Click);
            // 
            // lblao3
            // 
            this.lblao3.Location = new System.Drawing.Point(8, 104);
            this.lblao3.Name = "lblao3";
            this.lblao3.Size = new System.Drawing.Size(30, 13);
            this.lblao3.AutoSize = true;
            this.lblao3.Text = "AO4";
            // 
            // ao3
            // 
            this.ao3.Location = new System.Drawing.Point(50, 101);
            this.ao3.Name = "ao3";
            this.ao3.Size = new System.Drawing.Size(80, 20);
            // 
            // setao3
            // 
            this.setao3.Location = new System.Drawing.Point(140, 100);
            this.setao3.Name = "setao3";
            this.setao3.Size = new System.Drawing.Size(60, 23);
            this.setao3.Text = "Set";
            this.setao3.UseVisualStyleBackColor = true;
            this.setao3.Click += new System.EventHandler(this.setao_Click);
            // 
            // reportlist_16bit
            // 
            this.reportlist_16bit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reg16Header,
            this.name16Header,
            this.value16Header});
            this.reportlist_16bit.FullRowSelect = true;
            this.reportlist_16bit.GridLines = true;
            this.reportlist_16bit.HideSelection = false;
            this.reportlist_16bit.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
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
            listViewItem30,
            listViewItem31,
            listViewItem32,
            listViewItem33,
            listViewItem34,
            listViewItem35,
            listViewItem36,
            listViewItem37,
            listViewItem38});
            this.reportlist_16bit.Location = new System.Drawing.Point(12, 452);
            this.reportlist_16bit.Name = "reportlist_16bit";
            this.reportlist_16bit.Size = new System.Drawing.Size(300, 230);
            this.reportlist_16bit.UseCompatibleStateImageBehavior = false;
            this.reportlist_16bit.View = System.Windows.Forms.View.Details;
            // 
            // reg16Header
            // 
            this.reg16Header.Text = "#";
            this.reg16Header.Width = 35;
            // 
            // name16Header
            // 
            this.name16Header.Text = "Reading";
            this.name16Header.Width = 120;
            // 
            // value16Header
            // 
            this.value16Header.Text = "Value";
            this.value16Header.Width = 120;
            // 
            // reportlist_32bit
            // 
            this.reportlist_32bit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reg32Header,
            this.name32Header,
            this.value32Header});
            this.reportlist_32bit.FullRowSelect = true;
            this.reportlist_32bit.GridLines = true;
            this.reportlist_32bit.HideSelection = false;
            this.reportlist_32bit.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem39,
            listViewItem40,
            listViewItem41,
            listViewItem42,
            listViewItem43,
            listViewItem44});
            this.reportlist_32bit.Location = new System.Drawing.Point(320, 412);
            this.reportlist_32bit.Name = "reportlist_32bit";
            this.reportlist_32bit.Size = new System.Drawing.Size(300, 133);
            this.reportlist_32bit.UseCompatibleStateImageBehavior = false;
            this.reportlist_32bit.View = System.Windows.Forms.View.Details;
            // 
            // reg32Header
            // 
            this.reg32Header.Text = "#";
            this.reg32Header.Width = 35;
            // 
            // name32Header
            // 
            this.name32Header.Text = "Reading";
            this.name32Header.Width = 120;
            // 
            // value32Header
            // 
            this.value32Header.Text = "Value";
            this.value32Header.Width = 120;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mbstatuslabel,
            this.updateAvailable,
            this.radioupdateAvailable,
            this.radioWarning});
            this.statusStrip1.Location = new System.Drawing.Point(0, 690);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(944, 22);
            // 
            // mbstatuslabel
            // 
            this.mbstatuslabel.Name = "mbstatuslabel";
            this.mbstatuslabel.Size = new System.Drawing.Size(79, 17);
            this.mbstatuslabel.Text = "Not Connected";
            // 
            // updateAvailable
            // 
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.Size = new System.Drawing.Size(150, 17);
            this.updateAvailable.Visible = false;
            this.updateAvailable.Text = "Mainboard update available";
            // 
            // radioupdateAvailable
            // 
            this.radioupdateAvailable.Name = "radioupdateAvailable";
            this.radioupdateAvailable.Size = new System.Drawing.Size(130, 17);
            this.radioupdateAvailable.Visible = false;
            this.radioupdateAvailable.Text = "Radio update available";
            // 
            // radioWarning
            // 
            this.radioWarning.Name = "radioWarning";
            this.radioWarning.Size = new System.Drawing.Size(160, 17);
            this.radioWarning.Visible = false;
            this.radioWarning.Text = "Radio firmware is sleeping";
            // 
            // frmWirelessIO_Module
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 712);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.portBox);
            this.Controls.Add(this.mbconfiglist);
            this.Controls.Add(this.settingsBox);
            this.Controls.Add(this.cryptoBox);
            this.Controls.Add(this.analogbox);
            this.Controls.Add(this.relayBox);
            this.Controls.Add(this.analogoutBox);
            this.Controls.Add(this.relayCtrlBox);
            this.Controls.Add(this.aoBox);
            this.Controls.Add(this.reportlist_16bit);
            this.Controls.Add(this.reportlist_32bit);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmWirelessIO_Module";
            this.Text = "Wireless-IO Module";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWirelessIO_Module_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.portBox.ResumeLayout(false);
            this.portBox.PerformLayout();
            this.settingsBox.ResumeLayout(false);
            this.settingsBox.PerformLayout();
            this.cryptoBox.ResumeLayout(false);
            this.cryptoBox.PerformLayout();
            this.analogbox.ResumeLayout(false);
            this.analogbox.PerformLayout();
            this.relayBox.ResumeLayout(false);
            this.relayBox.PerformLayout();
            this.analogoutBox.ResumeLayout(false);
            this.analogoutBox.PerformLayout();
            this.relayCtrlBox.ResumeLayout(false);
            this.relayCtrlBox.PerformLayout();
            this.aoBox.ResumeLayout(false);
            this.aoBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moduleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearCountersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem digitalInputDebounceToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem stateChangeLatchSettingsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem analogSensorZeroToolStripMenuItem;
        private System.Windows.Forms.GroupBox portBox;
        internal System.Windows.Forms.ComboBox comList;
        internal System.Windows.Forms.Button openButton;
        internal System.Windows.Forms.Button mbcloseButton;
        internal System.Windows.Forms.Button offlineButton;
        internal System.Windows.Forms.Button mbconnect;
        internal System.Windows.Forms.Button updateButton;
        internal System.Windows.Forms.ListView mbconfiglist;
        private System.Windows.Forms.ColumnHeader settingHeader;
        private System.Windows.Forms.ColumnHeader valueHeader;
        private System.Windows.Forms.GroupBox settingsBox;
        private System.Windows.Forms.Label lblradionetworkbox;
        internal System.Windows.Forms.ComboBox radionetworkbox;
        internal System.Windows.Forms.Button setradionetwork;
        private System.Windows.Forms.Label lblradiogroupbox;
        internal System.Windows.Forms.ComboBox radiogroupbox;
        internal System.Windows.Forms.Button setradiogroup;
        private System.Windows.Forms.Label lblradiorangebox;
        internal System.Windows.Forms.ComboBox radiorangebox;
        internal System.Windows.Forms.Button setradiorange;
        private System.Windows.Forms.Label lblcheckinbox;
        internal System.Windows.Forms.ComboBox checkinbox;
        internal System.Windows.Forms.Button setcheckininterval;
        private System.Windows.Forms.Label lblnodenamebox;
        internal System.Windows.Forms.TextBox nodenamebox;
        internal System.Windows.Forms.Button setnodename;
        private System.Windows.Forms.Label lblmodbusidbox;
        internal System.Windows.Forms.TextBox modbusidbox;
        internal System.Windows.Forms.Button setmodbusidBtn;
        private System.Windows.Forms.Label lblstatechangebox;
        internal System.Windows.Forms.ComboBox statechangebox;
        internal System.Windows.Forms.Button setstatechange;
        private System.Windows.Forms.Label lblcommfailsafetimer;
        internal System.Windows.Forms.ComboBox commfailsafetimer;
        internal System.Windows.Forms.Button setcommfailsafetimer;
        private System.Windows.Forms.Label lblmesgfailsafetimer;
        internal System.Windows.Forms.ComboBox mesgfailsafetimer;
        internal System.Windows.Forms.Button setmesgfailsafetimer;
        internal System.Windows.Forms.GroupBox cryptoBox;
        internal System.Windows.Forms.CheckBox cryptoOn;
        internal System.Windows.Forms.CheckBox cryptoAP;
        private System.Windows.Forms.Label lblcryptoKey;
        internal System.Windows.Forms.TextBox cryptoKey;
        internal System.Windows.Forms.Button cryptoSet;
        internal System.Windows.Forms.GroupBox analogbox;
        private System.Windows.Forms.Label lblscalelow;
        private System.Windows.Forms.Label lblscalehigh;
        private System.Windows.Forms.Label lblscaleadjust;
        private System.Windows.Forms.Label lblai0;
        internal System.Windows.Forms.TextBox scalelow0;
        internal System.Windows.Forms.TextBox scalehigh0;
        internal System.Windows.Forms.TextBox adjust0;
        private System.Windows.Forms.Label lblai1;
        internal System.Windows.Forms.TextBox scalelow1;
        internal System.Windows.Forms.TextBox scalehigh1;
        internal System.Windows.Forms.TextBox adjust1;
        private System.Windows.Forms.Label lblai2;
        internal System.Windows.Forms.TextBox scalelow2;
        internal System.Windows.Forms.TextBox scalehigh2;
        internal System.Windows.Forms.TextBox adjust2;
        private System.Windows.Forms.Label lblai3;
        internal System.Windows.Forms.TextBox scalelow3;
        internal System.Windows.Forms.TextBox scalehigh3;
        internal System.Windows.Forms.TextBox adjust3;
        internal System.Windows.Forms.Button setScale;
        internal System.Windows.Forms.GroupBox relayBox;
        internal System.Windows.Forms.CheckBox failsafe1;
        internal System.Windows.Forms.CheckBox failsafe2;
        internal System.Windows.Forms.Button set_failsafe;
        internal System.Windows.Forms.GroupBox analogoutBox;
        internal System.Windows.Forms.TextBox failout0;
        internal System.Windows.Forms.TextBox failout1;
        internal System.Windows.Forms.TextBox failout2;
        internal System.Windows.Forms.TextBox failout3;
        internal System.Windows.Forms.Button set_fail_output;
        private System.Windows.Forms.GroupBox relayCtrlBox;
        internal System.Windows.Forms.Button btnrelay1high;
        internal System.Windows.Forms.Button btnrelay1low;
        internal System.Windows.Forms.Button btnrelay2high;
        internal System.Windows.Forms.Button btnrelay2low;
        private System.Windows.Forms.GroupBox aoBox;
        private System.Windows.Forms.Label lblao0;
        internal System.Windows.Forms.TextBox ao0;
        internal System.Windows.Forms.Button setao0;
        private System.Windows.Forms.Label lblao1;
        internal System.Windows.Forms.TextBox ao1;
        internal System.Windows.Forms.Button setao1;
        private System.Windows.Forms.Label lblao2;
        internal System.Windows.Forms.TextBox ao2;
        internal System.Windows.Forms.Button setao2;
        private System.Windows.Forms.Label lblao3;
        internal System.Windows.Forms.TextBox ao3;
        internal System.Windows.Forms.Button setao3;
        internal System.Windows.Forms.ListView reportlist_16bit;
        private System.Windows.Forms.ColumnHeader reg16Header;
        private System.Windows.Forms.ColumnHeader name16Header;
        private System.Windows.Forms.ColumnHeader value16Header;
        internal System.Windows.Forms.ListView reportlist_32bit;
        private System.Windows.Forms.ColumnHeader reg32Header;
        private System.Windows.Forms.ColumnHeader name32Header;
        private System.Windows.Forms.ColumnHeader value32Header;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel mbstatuslabel;
        internal System.Windows.Forms.ToolStripStatusLabel updateAvailable;
        internal System.Windows.Forms.ToolStripStatusLabel radioupdateAvailable;
        internal System.Windows.Forms.ToolStripStatusLabel radioWarning;
    }
}
