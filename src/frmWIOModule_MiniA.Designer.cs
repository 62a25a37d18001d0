namespace SyreMex
{
    partial class frmWIOModule_MiniA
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
            "AI1 (uA)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "AI1 (mV)",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "AI1 Scaled",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "DI1",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "DI2",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "Counter 1",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "Counter 2",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "Relay 1",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "Relay 2",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "Battery (mV)",
            "Unknown"}, -1);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDeviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeRadioFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalInputDebounceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateChangeLatchSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogSensorZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCounter1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCounter2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fenleTecWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbPort = new System.Windows.Forms.GroupBox();
            this.comList = new System.Windows.Forms.ComboBox();
            this.btnOpenPort = new System.Windows.Forms.Button();
            this.btnClosePort = new System.Windows.Forms.Button();
            this.btnOffline = new System.Windows.Forms.Button();
            this.btnRefreshInfo = new System.Windows.Forms.Button();
            this.btnApplyAllSettings = new System.Windows.Forms.Button();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lblcbRadioNetwork = new System.Windows.Forms.Label();
            this.cbRadioNetwork = new System.Windows.Forms.ComboBox();
            this.lblcbRadioGroup = new System.Windows.Forms.Label();
            this.cbRadioGroup = new System.Windows.Forms.ComboBox();
            this.lblcbRadioMode = new System.Windows.Forms.Label();
            this.cbRadioMode = new System.Windows.Forms.ComboBox();
            this.lblcbRadioRange = new System.Windows.Forms.Label();
            this.cbRadioRange = new System.Windows.Forms.ComboBox();
            this.lblcbCheckin = new System.Windows.Forms.Label();
            this.cbCheckin = new System.Windows.Forms.ComboBox();
            this.lblcbStateChange = new System.Windows.Forms.Label();
            this.cbStateChange = new System.Windows.Forms.ComboBox();
            this.lbltbNodeName = new System.Windows.Forms.Label();
            this.tbNodeName = new System.Windows.Forms.TextBox();
            this.lblmodbusidbox = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.gbEncryption = new System.Windows.Forms.GroupBox();
            this.chkCryptoOn = new System.Windows.Forms.CheckBox();
            this.cryptoHide = new System.Windows.Forms.CheckBox();
            this.cryptoHelp = new System.Windows.Forms.Button();
            this.lblPassphrase = new System.Windows.Forms.Label();
            this.tbPassphrase = new System.Windows.Forms.TextBox();
            this.gbScaling = new System.Windows.Forms.GroupBox();
            this.lbltbScaleLow = new System.Windows.Forms.Label();
            this.tbScaleLow = new System.Windows.Forms.TextBox();
            this.lbltbScaleHigh = new System.Windows.Forms.Label();
            this.tbScaleHigh = new System.Windows.Forms.TextBox();
            this.lbltbScaleAdj = new System.Windows.Forms.Label();
            this.tbScaleAdj = new System.Windows.Forms.TextBox();
            this.gbFailsafe = new System.Windows.Forms.GroupBox();
            this.lblcbCommFailSafeTime = new System.Windows.Forms.Label();
            this.cbCommFailSafeTime = new System.Windows.Forms.ComboBox();
            this.lblcbMsgFailSafeTime = new System.Windows.Forms.Label();
            this.cbMsgFailSafeTime = new System.Windows.Forms.ComboBox();
            this.gbRelayOutputs = new System.Windows.Forms.GroupBox();
            this.chkFailsafe1 = new System.Windows.Forms.CheckBox();
            this.chkFailsafe2 = new System.Windows.Forms.CheckBox();
            this.gbRelays = new System.Windows.Forms.GroupBox();
            this.btnRelay1 = new System.Windows.Forms.Button();
            this.btnRelay2 = new System.Windows.Forms.Button();
            this.reportlist = new System.Windows.Forms.ListView();
            this.readingHeader = new System.Windows.Forms.ColumnHeader();
            this.valueHeader = new System.Windows.Forms.ColumnHeader();
            this.btnForceCheckin = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.mbstatuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.updateAvailable = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioupdateAvailable = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.gbPort.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.gbEncryption.SuspendLayout();
            this.gbScaling.SuspendLayout();
            this.gbFailsafe.SuspendLayout();
            this.gbRelayOutputs.SuspendLayout();
            this.gbRelays.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.moduleToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(694, 24);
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
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.openDeviceManagerToolStripMenuItem,
            this.upgradeMainboardFirmwareToolStripMenuItem,
            this.upgradeRadioFirmwareToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // openDeviceManagerToolStripMenuItem
            // 
            this.openDeviceManagerToolStripMenuItem.Name = "openDeviceManagerToolStripMenuItem";
            this.openDeviceManagerToolStripMenuItem.Text = "Open Device Manager";
            this.openDeviceManagerToolStripMenuItem.Click += new System.EventHandler(this.openDeviceManagerToolStripMenuItem_Click);
            // 
            // upgradeMainboardFirmwareToolStripMenuItem
            // 
            this.upgradeMainboardFirmwareToolStripMenuItem.Name = "upgradeMainboardFirmwareToolStripMenuItem";
            this.upgradeMainboardFirmwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware...";
            this.upgradeMainboardFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFirmwareToolStripMenuItem_Click);
            // 
            // upgradeRadioFirmwareToolStripMenuItem
            // 
            this.upgradeRadioFirmwareToolStripMenuItem.Name = "upgradeRadioFirmwareToolStripMenuItem";
            this.upgradeRadioFirmwareToolStripMenuItem.Text = "Upgrade Radio Firmware...";
            this.upgradeRadioFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeRadioFirmwareToolStripMenuItem_Click);
            // 
            // moduleToolStripMenuItem
            // 
            this.moduleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.digitalInputDebounceToolStripMenuItem,
            this.stateChangeLatchSettingsToolStripMenuItem,
            this.analogSensorZeroToolStripMenuItem,
            this.clearCountersToolStripMenuItem});
            this.moduleToolStripMenuItem.Name = "moduleToolStripMenuItem";
            this.moduleToolStripMenuItem.Text = "Module";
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
            // clearCountersToolStripMenuItem
            // 
            this.clearCountersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearCounter1ToolStripMenuItem,
            this.clearCounter2ToolStripMenuItem,
            this.clearAllCountersToolStripMenuItem});
            this.clearCountersToolStripMenuItem.Name = "clearCountersToolStripMenuItem";
            this.clearCountersToolStripMenuItem.Text = "Clear Counters";
            // 
            // clearCounter1ToolStripMenuItem
            // 
            this.clearCounter1ToolStripMenuItem.Name = "clearCounter1ToolStripMenuItem";
            this.clearCounter1ToolStripMenuItem.Text = "Counter 1";
            this.clearCounter1ToolStripMenuItem.Click += new System.EventHandler(this.clearCounter1ToolStripMenuItem_Click);
            // 
            // clearCounter2ToolStripMenuItem
            // 
            this.clearCounter2ToolStripMenuItem.Name = "clearCounter2ToolStripMenuItem";
            this.clearCounter2ToolStripMenuItem.Text = "Counter 2";
            this.clearCounter2ToolStripMenuItem.Click += new System.EventHandler(this.clearCounter2ToolStripMenuItem_Click);
            // 
            // clearAllCountersToolStripMenuItem
            // 
            this.clearAllCountersToolStripMenuItem.Name = "clearAllCountersToolStripMenuItem";
            this.clearAllCountersToolStripMenuItem.Text = "All Counters";
            this.clearAllCountersToolStripMenuItem.Click += new System.EventHandler(this.clearAllCountersToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.firmwareDownloadToolStripMenuItem,
            this.fenleTecWebsiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // firmwareDownloadToolStripMenuItem
            // 
            this.firmwareDownloadToolStripMenuItem.Name = "firmwareDownloadToolStripMenuItem";
            this.firmwareDownloadToolStripMenuItem.Text = "Firmware Download";
            this.firmwareDownloadToolStripMenuItem.Click += new System.EventHandler(this.firmwareDownloadToolStripMenuItem_Click);
            // 
            // fenleTecWebsiteToolStripMenuItem
            // 
            this.fenleTecWebsiteToolStripMenuItem.Name = "fenleTecWebsiteToolStripMenuItem";
            this.fenleTecWebsiteToolStripMenuItem.Text = "Website";
            this.fenleTecWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fenleTecWebsiteToolStripMenuItem_Click);
            // 
            // gbPort
            // 
            this.gbPort.Controls.Add(this.comList);
            this.gbPort.Controls.Add(this.btnOpenPort);
            this.gbPort.Controls.Add(this.btnClosePort);
            this.gbPort.Controls.Add(this.btnOffline);
            this.gbPort.Controls.Add(this.btnRefreshInfo);
            this.gbPort.Controls.Add(this.btnApplyAllSettings);
            this.gbPort.Location = new System.Drawing.Point(12, 30);
            this.gbPort.Name = "gbPort";
            this.gbPort.Size = new System.Drawing.Size(330, 80);
            this.gbPort.Text = "Serial Port";
            // 
            // comList
            // 
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(8, 20);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(120, 21);
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.Location = new System.Drawing.Point(134, 19);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.Size = new System.Drawing.Size(90, 23);
            this.btnOpenPort.Text = "Open";
            this.btnOpenPort.UseVisualStyleBackColor = true;
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // btnClosePort
            // 
            this.btnClosePort.Location = new System.Drawing.Point(230, 19);
            this.btnClosePort.Name = "btnClosePort";
            this.btnClosePort.Size = new System.Drawing.Size(90, 23);
            this.btnClosePort.Enabled = false;
            this.btnClosePort.Text = "Close";
            this.btnClosePort.UseVisualStyleBackColor = true;
            this.btnClosePort.Click += new System.EventHandler(this.btnClosePort_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.Location = new System.Drawing.Point(8, 48);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new System.Drawing.Size(90, 23);
            this.btnOffline.Text = "Offline";
            this.btnOffline.UseVisualStyleBackColor = true;
            this.btnOffline.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // btnRefreshInfo
            // 
            this.btnRefreshInfo.Location = new System.Drawing.Point(134, 48);
            this.btnRefreshInfo.Name = "btnRefreshInfo";
            this.btnRefreshInfo.Size = new System.Drawing.Size(90, 23);
            this.btnRefreshInfo.Text = "Refresh";
            this.btnRefreshInfo.UseVisualStyleBackColor = true;
            this.btnRefreshInfo.Click += new System.EventHandler(this.btnRefreshInfo_Click);
            // 
            // btnApplyAllSettings
            // 
            this.btnApplyAllSettings.Location = new System.Drawing.Point(230, 48);
            this.btnApplyAllSettings.Name = "btnApplyAllSettings";
            this.btnApplyAllSettings.Size = new System.Drawing.Size(90, 23);
            this.btnApplyAllSettings.Text = "Apply Settings";
            this.btnApplyAllSettings.UseVisualStyleBackColor = true;
            this.btnApplyAllSettings.Click += new System.EventHandler(this.btnApplyAllSettings_Click);
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.lblcbRadioNetwork);
            this.gbSettings.Controls.Add(this.cbRadioNetwork);
            this.gbSettings.Controls.Add(this.lblcbRadioGroup);
            this.gbSettings.Controls.Add(this.cbRadioGroup);
            this.gbSettings.Controls.Add(this.lblcbRadioMode);
            this.gbSettings.Controls.Add(this.cbRadioMode);
            this.gbSettings.Controls.Add(this.lblcbRadioRange);
            this.gbSettings.Controls.Add(this.cbRadioRange);
            this.gbSettings.Controls.Add(this.lblcbCheckin);
            this.gbSettings.Controls.Add(this.cbCheckin);
            this.gbSettings.Controls.Add(this.lblcbStateChange);
            this.gbSettings.Controls.Add(this.cbStateChange);
            this.gbSettings.Controls.Add(this.lbltbNodeName);
            this.gbSettings.Controls.Add(this.tbNodeName);
            this.gbSettings.Controls.Add(this.lblmodbusidbox);
            this.gbSettings.Controls.Add(this.modbusidbox);
            this.gbSettings.Location = new System.Drawing.Point(12, 116);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(330, 240);
            this.gbSettings.Text = "Settings";
            // 
            // lblcbRadioNetwork
            // 
            this.lblcbRadioNetwork.Location = new System.Drawing.Point(8, 25);
            this.lblcbRadioNetwork.Name = "lblcbRadioNetwork";
            this.lblcbRadioNetwork.Size = new System.Drawing.Size(110, 13);
            this.lblcbRadioNetwork.AutoSize = true;
            this.lblcbRadioNetwork.Text = "Radio Network";
            // 
            // cbRadioNetwork
            // 
            this.cbRadioNetwork.FormattingEnabled = true;
            this.cbRadioNetwork.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbRadioNetwork.Location = new System.Drawing.Point(140, 22);
            this.cbRadioNetwork.Name = "cbRadioNetwork";
            this.cbRadioNetwork.Size = new System.Drawing.Size(180, 21);
            this.cbRadioNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblcbRadioGroup
            // 
            this.lblcbRadioGroup.Location = new System.Drawing.Point(8, 52);
            this.lblcbRadioGroup.Name = "lblcbRadioGroup";
            this.lblcbRadioGroup.Size = new System.Drawing.Size(110, 13);
            this.lblcbRadioGroup.AutoSize = true;
            this.lblcbRadioGroup.Text = "Radio Group";
            // 
            // cbRadioGroup
            // 
            this.cbRadioGroup.FormattingEnabled = true;
            this.cbRadioGroup.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbRadioGroup.Location = new System.Drawing.Point(140, 49);
            this.cbRadioGroup.Name = "cbRadioGroup";
            this.cbRadioGroup.Size = new System.Drawing.Size(180, 21);
            // 
            // lblcbRadioMode
            // 
            this.lblcbRadioMode.Location = new System.Drawing.Point(8, 79);
            this.lblcbRadioMode.Name = "lblcbRadioMode";
            this.lblcbRadioMode.Size = new System.Drawing.Size(110, 13);
            this.lblcbRadioMode.AutoSize = true;
            this.lblcbRadioMode.Text = "Radio Mode";
            // 
            // cbRadioMode
            // 
            this.cbRadioMode.FormattingEnabled = true;
            this.cbRadioMode.Location = new System.Drawing.Point(140, 76);
            this.cbRadioMode.Name = "cbRadioMode";
            this.cbRadioMode.Size = new System.Drawing.Size(180, 21);
            this.cbRadioMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblcbRadioRange
            // 
            this.lblcbRadioRange.Location = new System.Drawing.Point(8, 106);
            this.lblcbRadioRange.Name = "lblcbRadioRange";
            this.lblcbRadioRange.Size = new System.Drawing.Size(110, 13);
            this.lblcbRadioRange.AutoSize = true;
            this.lblcbRadioRange.Text = "Radio Range";
            // 
            // cbRadioRange
            // 
            this.cbRadioRange.FormattingEnabled = true;
            this.cbRadioRange.Items.AddRange(new object[] {
            "Long Range",
            "Short Range"});
            this.cbRadioRange.Location = new System.Drawing.Point(140, 103);
            this.cbRadioRange.Name = "cbRadioRange";
            this.cbRadioRange.Size = new System.Drawing.Size(180, 21);
            this.cbRadioRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblcbCheckin
            // 
            this.lblcbCheckin.Location = new System.Drawing.Point(8, 133);
            this.lblcbCheckin.Name = "lblcbCheckin";
            this.lblcbCheckin.Size = new System.Drawing.Size(110, 13);
            this.lblcbCheckin.AutoSize = true;
            this.lblcbCheckin.Text = "Checkin Interval";
            // 
            // cbCheckin
            // 
            this.cbCheckin.FormattingEnabled = true;
            this.cbCheckin.Items.AddRange(new object[] {
            "1 minute",
            "2 minutes",
            "4.5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes",
            "5 seconds",
            "15 seconds"});
            this.cbCheckin.Location = new System.Drawing.Point(140, 130);
            this.cbCheckin.Name = "cbCheckin";
            this.cbCheckin.Size = new System.Drawing.Size(180, 21);
            // 
            // lblcbStateChange
            // 
            this.lblcbStateChange.Location = new System.Drawing.Point(8, 160);
            this.lblcbStateChange.Name = "lblcbStateChange";
            this.lblcbStateChange.Size = new System.Drawing.Size(110, 13);
            this.lblcbStateChange.AutoSize = true;
            this.lblcbStateChange.Text = "State Change Checkin";
            // 
            // cbStateChange
            // 
            this.cbStateChange.FormattingEnabled = true;
            this.cbStateChange.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cbStateChange.Location = new System.Drawing.Point(140, 157);
            this.cbStateChange.Name = "cbStateChange";
            this.cbStateChange.Size = new System.Drawing.Size(180, 21);
            this.cbStateChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbltbNodeName
            // 
            this.lbltbNodeName.Location = new System.Drawing.Point(8, 187);
            this.lbltbNodeName.Name = "lbltbNodeName";
            this.lbltbNodeName.Size = new System.Drawing.Size(110, 13);
            this.lbltbNodeName.AutoSize = true;
            this.lbltbNodeName.Text = "Node Name";
            // 
            // tbNodeName
            // 
            this.tbNodeName.Location = new System.Drawing.Point(140, 184);
            this.tbNodeName.Name = "tbNodeName";
            this.tbNodeName.Size = new System.Drawing.Size(180, 21);
            // 
            // lblmodbusidbox
            // 
            this.lblmodbusidbox.Location = new System.Drawing.Point(8, 214);
            this.lblmodbusidbox.Name = "lblmodbusidbox";
            this.lblmodbusidbox.Size = new System.Drawing.Size(110, 13);
            this.lblmodbusidbox.AutoSize = true;
            this.lblmodbusidbox.Text = "Modbus ID";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(140, 211);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(180, 21);
            // 
            // gbEncryption
            // 
            this.gbEncryption.Controls.Add(this.chkCryptoOn);
            this.gbEncryption.Controls.Add(this.cryptoHide);
            this.gbEncryption.Controls.Add(this.cryptoHelp);
            this.gbEncryption.Controls.Add(this.lblPassphrase);
            this.gbEncryption.Controls.Add(this.tbPassphrase);
            this.gbEncryption.Location = new System.Drawing.Point(12, 362);
            this.gbEncryption.Name = "gbEncryption";
            this.gbEncryption.Size = new System.Drawing.Size(330, 80);
            this.gbEncryption.Text = "Encryption";
            // 
            // chkCryptoOn
            // 
            this.chkCryptoOn.Location = new System.Drawing.Point(8, 20);
            this.chkCryptoOn.Name = "chkCryptoOn";
            this.chkCryptoOn.Size = new System.Drawing.Size(80, 17);
            this.chkCryptoOn.AutoSize = true;
            this.chkCryptoOn.Text = "Encryption";
            this.chkCryptoOn.UseVisualStyleBackColor = true;
            this.chkCryptoOn.CheckedChanged += new System.EventHandler(this.cryptoOn_CheckedChanged);
            // 
            // cryptoHide
            // 
            this.cryptoHide.Location = new System.Drawing.Point(140, 20);
            this.cryptoHide.Name = "cryptoHide";
            this.cryptoHide.Size = new System.Drawing.Size(80, 17);
            this.cryptoHide.AutoSize = true;
            this.cryptoHide.Visible = false;
            this.cryptoHide.Text = "Write Only";
            this.cryptoHide.UseVisualStyleBackColor = true;
            // 
            // cryptoHelp
            // 
            this.cryptoHelp.Location = new System.Drawing.Point(290, 16);
            this.cryptoHelp.Name = "cryptoHelp";
            this.cryptoHelp.Size = new System.Drawing.Size(30, 23);
            this.cryptoHelp.Text = "?";
            this.cryptoHelp.UseVisualStyleBackColor = true;
            this.cryptoHelp.Click += new System.EventHandler(this.cryptoHelp_Click);
            // 
            // lblPassphrase
            // 
            this.lblPassphrase.Location = new System.Drawing.Point(8, 50);
            this.lblPassphrase.Name = "lblPassphrase";
            this.lblPassphrase.Size = new System.Drawing.Size(70, 13);
            this.lblPassphrase.AutoSize = true;
            this.lblPassphrase.Text = "Corporate ID:";
            // 
            // tbPassphrase
            // 
            this.tbPassphrase.Location = new System.Drawing.Point(140, 47);
            this.tbPassphrase.Name = "tbPassphrase";
            this.tbPassphrase.Size = new System.Drawing.Size(180, 20);
            this.tbPassphrase.TextChanged += new System.EventHandler(this.tbPassphrase_TextChanged);
            // 
            // gbScaling
            // 
            this.gbScaling.Controls.Add(this.lbltbScaleLow);
            this.gbScaling.Controls.Add(this.tbScaleLow);
            this.gbScaling.Controls.Add(this.lbltbScaleHigh);
            this.gbScaling.Controls.Add(this.tbScaleHigh);
            this.gbScaling.Controls.Add(this.lbltbScaleAdj);
            this.gbScaling.Controls.Add(this.tbScaleAdj);
            this.gbScaling.Location = new System.Drawing.Point(350, 30);
            this.gbScaling.Name = "gbScaling";
            this.gbScaling.Size = new System.Drawing.Size(330, 100);
            this.gbScaling.Text = "Analog Input Scaling (AI1)";
            // 
            // lbltbScaleLow
            // 
            this.lbltbScaleLow.Location = new System.Drawing.Point(8, 23);
            this.lbltbScaleLow.Name = "lbltbScaleLow";
            this.lbltbScaleLow.Size = new System.Drawing.Size(70, 13);
            this.lbltbScaleLow.AutoSize = true;
            this.lbltbScaleLow.Text = "Scale Low";
            // 
            // tbScaleLow
            // 
            this.tbScaleLow.Location = new System.Drawing.Point(140, 20);
            this.tbScaleLow.Name = "tbScaleLow";
            this.tbScaleLow.Size = new System.Drawing.Size(180, 20);
            this.tbScaleLow.TextChanged += new System.EventHandler(this.tbScaleLow_TextChanged);
            // 
            // lbltbScaleHigh
            // 
            this.lbltbScaleHigh.Location = new System.Drawing.Point(8, 49);
            this.lbltbScaleHigh.Name = "lbltbScaleHigh";
            this.lbltbScaleHigh.Size = new System.Drawing.Size(70, 13);
            this.lbltbScaleHigh.AutoSize = true;
            this.lbltbScaleHigh.Text = "Scale High";
            // 
            // tbScaleHigh
            // 
            this.tbScaleHigh.Location = new System.Drawing.Point(140, 46);
            this.tbScaleHigh.Name = "tbScaleHigh";
            this.tbScaleHigh.Size = new System.Drawing.Size(180, 20);
            this.tbScaleHigh.TextChanged += new System.EventHandler(this.tbScaleHigh_TextChanged);
            // 
            // lbltbScaleAdj
            // 
            this.lbltbScaleAdj.Location = new System.Drawing.Point(8, 75);
            this.lbltbScaleAdj.Name = "lbltbScaleAdj";
            this.lbltbScaleAdj.Size = new System.Drawing.Size(70, 13);
            this.lbltbScaleAdj.AutoSize = true;
            this.lbltbScaleAdj.Text = "Scale Adjust";
            // 
            // tbScaleAdj
            // 
            this.tbScaleAdj.Location = new System.Drawing.Point(140, 72);
            this.tbScaleAdj.Name = "tbScaleAdj";
            this.tbScaleAdj.Size = new System.Drawing.Size(180, 20);
            this.tbScaleAdj.TextChanged += new System.EventHandler(this.tbScaleAdj_TextChanged);
            // 
            // gbFailsafe
            // 
            this.gbFailsafe.Controls.Add(this.lblcbCommFailSafeTime);
            this.gbFailsafe.Controls.Add(this.cbCommFailSafeTime);
            this.gbFailsafe.Controls.Add(this.lblcbMsgFailSafeTime);
            this.gbFailsafe.Controls.Add(this.cbMsgFailSafeTime);
            this.gbFailsafe.Controls.Add(this.gbRelayOutputs);
            this.gbFailsafe.Location = new System.Drawing.Point(350, 136);
            this.gbFailsafe.Name = "gbFailsafe";
            this.gbFailsafe.Size = new System.Drawing.Size(330, 130);
            this.gbFailsafe.Text = "Relay Failsafe";
            // 
            // lblcbCommFailSafeTime
            // 
            this.lblcbCommFailSafeTime.Location = new System.Drawing.Point(8, 23);
            this.lblcbCommFailSafeTime.Name = "lblcbCommFailSafeTime";
            this.lblcbCommFailSafeTime.Size = new System.Drawing.Size(100, 13);
            this.lblcbCommFailSafeTime.AutoSize = true;
            this.lblcbCommFailSafeTime.Text = "Comm Failsafe (s)";
            // 
            // cbCommFailSafeTime
            // 
            this.cbCommFailSafeTime.FormattingEnabled = true;
            this.cbCommFailSafeTime.Items.AddRange(new object[] {
            "Disabled",
            "15",
            "30",
            "60",
            "90",
            "120",
            "150",
            "180",
            "240"});
            this.cbCommFailSafeTime.Location = new System.Drawing.Point(140, 20);
            this.cbCommFailSafeTime.Name = "cbCommFailSafeTime";
            this.cbCommFailSafeTime.Size = new System.Drawing.Size(180, 21);
            this.cbCommFailSafeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommFailSafeTime.SelectedIndexChanged += new System.EventHandler(this.cbCommFailSafeTime_SelectedIndexChanged);
            // 
            // lblcbMsgFailSafeTime
            // 
            this.lblcbMsgFailSafeTime.Location = new System.Drawing.Point(8, 50);
            this.lblcbMsgFailSafeTime.Name = "lblcbMsgFailSafeTime";
            this.lblcbMsgFailSafeTime.Size = new System.Drawing.Size(100, 13);
            this.lblcbMsgFailSafeTime.AutoSize = true;
            this.lblcbMsgFailSafeTime.Text = "Mesg Failsafe (s)";
            // 
            // cbMsgFailSafeTime
            // 
            this.cbMsgFailSafeTime.FormattingEnabled = true;
            this.cbMsgFailSafeTime.Items.AddRange(new object[] {
            "Disabled",
            "15",
            "30",
            "60",
            "90",
            "120",
            "150",
            "180",
            "240"});
            this.cbMsgFailSafeTime.Location = new System.Drawing.Point(140, 47);
            this.cbMsgFailSafeTime.Name = "cbMsgFailSafeTime";
            this.cbMsgFailSafeTime.Size = new System.Drawing.Size(180, 21);
            this.cbMsgFailSafeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMsgFailSafeTime.SelectedIndexChanged += new System.EventHandler(this.cbMsgFailSafeTime_SelectedIndexChanged);
            // 
            // gbRelayOutputs
            // 
            this.gbRelayOutputs.Controls.Add(this.chkFailsafe1);
            this.gbRelayOutputs.Controls.Add(this.chkFailsafe2);
            this.gbRelayOutputs.Location = new System.Drawing.Point(8, 74);
            this.gbRelayOutputs.Name = "gbRelayOutputs";
            this.gbRelayOutputs.Size = new System.Drawing.Size(312, 48);
            this.gbRelayOutputs.Text = "Relays driven by failsafe";
            // 
            // chkFailsafe1
            // 
            this.chkFailsafe1.Location = new System.Drawing.Point(8, 20);
            this.chkFailsafe1.Name = "chkFailsafe1";
            this.chkFailsafe1.Size = new System.Drawing.Size(65, 17);
            this.chkFailsafe1.AutoSize = true;
            this.chkFailsafe1.Text = "Relay 1";
            this.chkFailsafe1.UseVisualStyleBackColor = true;
            this.chkFailsafe1.CheckedChanged += new System.EventHandler(this.ChkFailsafe1_CheckedChanged);
            // 
            // chkFailsafe2
            // 
            this.chkFailsafe2.Location = new System.Drawing.Point(132, 20);
            this.chkFailsafe2.Name = "chkFailsafe2";
            this.chkFailsafe2.Size = new System.Drawing.Size(65, 17);
            this.chkFailsafe2.AutoSize = true;
            this.chkFailsafe2.Text = "Relay 2";
            this.chkFailsafe2.UseVisualStyleBackColor = true;
            this.chkFailsafe2.CheckedChanged += new System.EventHandler(this.ChkFailsafe2_CheckedChanged);
            // 
            // gbRelays
            // 
            this.gbRelays.Controls.Add(this.btnRelay1);
            this.gbRelays.Controls.Add(this.btnRelay2);
            this.gbRelays.Location = new System.Drawing.Point(350, 272);
            this.gbRelays.Name = "gbRelays";
            this.gbRelays.Size = new System.Drawing.Size(330, 55);
            this.gbRelays.Text = "Relay Outputs";
            // 
            // btnRelay1
            // 
            this.btnRelay1.Location = new System.Drawing.Point(8, 20);
            this.btnRelay1.Name = "btnRelay1";
            this.btnRelay1.Size = new System.Drawing.Size(150, 23);
            this.btnRelay1.Text = "Energize Relay 1";
            this.btnRelay1.UseVisualStyleBackColor = true;
            this.btnRelay1.Click += new System.EventHandler(this.BtnRelay1_Click);
            // 
            // btnRelay2
            // 
            this.btnRelay2.Location = new System.Drawing.Point(170, 20);
            this.btnRelay2.Name = "btnRelay2";
            this.btnRelay2.Size = new System.Drawing.Size(150, 23);
            this.btnRelay2.Text = "Energize Relay 2";
            this.btnRelay2.UseVisualStyleBackColor = true;
            this.btnRelay2.Click += new System.EventHandler(this.BtnRelay2_Click);
            // 
            // reportlist
            // 
            this.reportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.readingHeader,
            this.valueHeader});
            this.reportlist.FullRowSelect = true;
            this.reportlist.GridLines = true;
            this.reportlist.HideSelection = false;
            this.reportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10});
            this.reportlist.Location = new System.Drawing.Point(350, 333);
            this.reportlist.Name = "reportlist";
            this.reportlist.Size = new System.Drawing.Size(330, 180);
            this.reportlist.UseCompatibleStateImageBehavior = false;
            this.reportlist.View = System.Windows.Forms.View.Details;
            // 
            // readingHeader
            // 
            this.readingHeader.Text = "Reading";
            this.readingHeader.Width = 150;
            // 
            // valueHeader
            // 
            this.valueHeader.Text = "Value";
            this.valueHeader.Width = 150;
            // 
            // btnForceCheckin
            // 
            this.btnForceCheckin.Location = new System.Drawing.Point(12, 448);
            this.btnForceCheckin.Name = "btnForceCheckin";
            this.btnForceCheckin.Size = new System.Drawing.Size(100, 23);
            this.btnForceCheckin.Text = "Read Inputs";
            this.btnForceCheckin.UseVisualStyleBackColor = true;
            this.btnForceCheckin.Click += new System.EventHandler(this.btnForceCheckin_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mbstatuslabel,
            this.updateAvailable,
            this.radioupdateAvailable,
            this.radioWarning});
            this.statusStrip1.Location = new System.Drawing.Point(0, 518);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(694, 22);
            // 
            // mbstatuslabel
            // 
            this.mbstatuslabel.Name = "mbstatuslabel";
            this.mbstatuslabel.Size = new System.Drawing.Size(79, 17);
            this.mbstatuslabel.Text = "Not Connected";
            this.mbstatuslabel.TextChanged += new System.EventHandler(this.mbstatuslabel_TextChanged);
            // 
            // updateAvailable
            // 
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.Size = new System.Drawing.Size(150, 17);
            this.updateAvailable.IsLink = true;
            this.updateAvailable.Visible = false;
            this.updateAvailable.Text = "Mainboard update available";
            this.updateAvailable.Click += new System.EventHandler(this.updateAvailable_Click);
            // 
            // radioupdateAvailable
            // 
            this.radioupdateAvailable.Name = "radioupdateAvailable";
            this.radioupdateAvailable.Size = new System.Drawing.Size(130, 17);
            this.radioupdateAvailable.IsLink = true;
            this.radioupdateAvailable.Visible = false;
            this.radioupdateAvailable.Text = "Radio update available";
            this.radioupdateAvailable.Click += new System.EventHandler(this.radioupdateAvailable_Click);
            // 
            // radioWarning
            // 
            this.radioWarning.Name = "radioWarning";
            this.radioWarning.Size = new System.Drawing.Size(160, 17);
            this.radioWarning.IsLink = true;
            this.radioWarning.Visible = false;
            this.radioWarning.Text = "Radio firmware is sleeping";
            this.radioWarning.Click += new System.EventHandler(this.radioWarning_Click);
            // 
            // frmWIOModule_MiniA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 540);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.gbPort);
            this.Controls.Add(this.gbSettings);
            this.Controls.Add(this.gbEncryption);
            this.Controls.Add(this.gbScaling);
            this.Controls.Add(this.gbFailsafe);
            this.Controls.Add(this.gbRelays);
            this.Controls.Add(this.reportlist);
            this.Controls.Add(this.btnForceCheckin);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmWIOModule_MiniA";
            this.Text = "Wireless-IO Module Mini-A";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWirelessIO_Module_FormClosing);
            this.Shown += new System.EventHandler(this.frmWirelessIO_Module_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbPort.ResumeLayout(false);
            this.gbPort.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.gbEncryption.ResumeLayout(false);
            this.gbEncryption.PerformLayout();
            this.gbScaling.ResumeLayout(false);
            this.gbScaling.PerformLayout();
            this.gbFailsafe.ResumeLayout(false);
            this.gbFailsafe.PerformLayout();
            this.gbRelayOutputs.ResumeLayout(false);
            this.gbRelayOutputs.PerformLayout();
            this.gbRelays.ResumeLayout(false);
            this.gbRelays.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem openDeviceManagerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem upgradeMainboardFirmwareToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem upgradeRadioFirmwareToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem moduleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem digitalInputDebounceToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem stateChangeLatchSettingsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem analogSensorZeroToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearCountersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearCounter1ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearCounter2ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearAllCountersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem firmwareDownloadToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fenleTecWebsiteToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbPort;
        internal System.Windows.Forms.ComboBox comList;
        internal System.Windows.Forms.Button btnOpenPort;
        internal System.Windows.Forms.Button btnClosePort;
        internal System.Windows.Forms.Button btnOffline;
        internal System.Windows.Forms.Button btnRefreshInfo;
        internal System.Windows.Forms.Button btnApplyAllSettings;
        internal System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Label lblcbRadioNetwork;
        internal System.Windows.Forms.ComboBox cbRadioNetwork;
        private System.Windows.Forms.Label lblcbRadioGroup;
        internal System.Windows.Forms.ComboBox cbRadioGroup;
        private System.Windows.Forms.Label lblcbRadioMode;
        internal System.Windows.Forms.ComboBox cbRadioMode;
        private System.Windows.Forms.Label lblcbRadioRange;
        internal System.Windows.Forms.ComboBox cbRadioRange;
        private System.Windows.Forms.Label lblcbCheckin;
        internal System.Windows.Forms.ComboBox cbCheckin;
        private System.Windows.Forms.Label lblcbStateChange;
        internal System.Windows.Forms.ComboBox cbStateChange;
        private System.Windows.Forms.Label lbltbNodeName;
        internal System.Windows.Forms.TextBox tbNodeName;
        private System.Windows.Forms.Label lblmodbusidbox;
        internal System.Windows.Forms.TextBox modbusidbox;
        internal System.Windows.Forms.GroupBox gbEncryption;
        internal System.Windows.Forms.CheckBox chkCryptoOn;
        internal System.Windows.Forms.CheckBox cryptoHide;
        internal System.Windows.Forms.Button cryptoHelp;
        internal System.Windows.Forms.Label lblPassphrase;
        internal System.Windows.Forms.TextBox tbPassphrase;
        internal System.Windows.Forms.GroupBox gbScaling;
        private System.Windows.Forms.Label lbltbScaleLow;
        internal System.Windows.Forms.TextBox tbScaleLow;
        private System.Windows.Forms.Label lbltbScaleHigh;
        internal System.Windows.Forms.TextBox tbScaleHigh;
        private System.Windows.Forms.Label lbltbScaleAdj;
        internal System.Windows.Forms.TextBox tbScaleAdj;
        internal System.Windows.Forms.GroupBox gbFailsafe;
        private System.Windows.Forms.Label lblcbCommFailSafeTime;
        internal System.Windows.Forms.ComboBox cbCommFailSafeTime;
        private System.Windows.Forms.Label lblcbMsgFailSafeTime;
        internal System.Windows.Forms.ComboBox cbMsgFailSafeTime;
        internal System.Windows.Forms.GroupBox gbRelayOutputs;
        internal System.Windows.Forms.CheckBox chkFailsafe1;
        internal System.Windows.Forms.CheckBox chkFailsafe2;
        internal System.Windows.Forms.GroupBox gbRelays;
        internal System.Windows.Forms.Button btnRelay1;
        internal System.Windows.Forms.Button btnRelay2;
        internal System.Windows.Forms.ListView reportlist;
        private System.Windows.Forms.ColumnHeader readingHeader;
        private System.Windows.Forms.ColumnHeader valueHeader;
        internal System.Windows.Forms.Button btnForceCheckin;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel mbstatuslabel;
        internal System.Windows.Forms.ToolStripStatusLabel updateAvailable;
        internal System.Windows.Forms.ToolStripStatusLabel radioupdateAvailable;
        internal System.Windows.Forms.ToolStripStatusLabel radioWarning;
    }
}
