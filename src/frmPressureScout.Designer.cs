namespace SyreMex
{
    partial class frmPressureScout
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specGravityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blUpdateAvailable = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbPort = new System.Windows.Forms.GroupBox();
            this.comList = new System.Windows.Forms.ComboBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.Label();
            this.btnRefreshInfo = new System.Windows.Forms.Button();
            this.btnApplyAllSettings = new System.Windows.Forms.Button();
            this.btnUpdateRegisters = new System.Windows.Forms.Button();
            this.colSetting = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.a2configlist = new System.Windows.Forms.ListView();
            this.gbSettingsRadio = new System.Windows.Forms.GroupBox();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.cbRadioNetwork = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cbRadioGroup = new System.Windows.Forms.ComboBox();
            this.cryptoOn = new System.Windows.Forms.CheckBox();
            this.cryptoHide = new System.Windows.Forms.CheckBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.cryptoKey = new System.Windows.Forms.TextBox();
            this.gbSettingsDevice = new System.Windows.Forms.GroupBox();
            this.lblModbusId = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.lblNodeName = new System.Windows.Forms.Label();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.lblCheckin = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.lblSample = new System.Windows.Forms.Label();
            this.samplebox = new System.Windows.Forms.ComboBox();
            this.lblBattLife = new System.Windows.Forms.Label();
            this.lblBattLifeBox = new System.Windows.Forms.Label();
            this.gbAlarms = new System.Windows.Forms.GroupBox();
            this.chkbxAlarmHi = new System.Windows.Forms.CheckBox();
            this.alarmHiVal = new System.Windows.Forms.TextBox();
            this.chkbxAlarmLo = new System.Windows.Forms.CheckBox();
            this.alarmLoVal = new System.Windows.Forms.TextBox();
            this.gbScale = new System.Windows.Forms.GroupBox();
            this.lblScaleLow = new System.Windows.Forms.Label();
            this.txtScaleLow = new System.Windows.Forms.TextBox();
            this.lblScaleHigh = new System.Windows.Forms.Label();
            this.txtScaleHigh = new System.Windows.Forms.TextBox();
            this.lblScaleOffset = new System.Windows.Forms.Label();
            this.txtScaleOffset = new System.Windows.Forms.TextBox();
            this.gbSensor = new System.Windows.Forms.GroupBox();
            this.lblGain = new System.Windows.Forms.Label();
            this.txtGain = new System.Windows.Forms.TextBox();
            this.btnSetGain = new System.Windows.Forms.Button();
            this.lblWait = new System.Windows.Forms.Label();
            this.txtWait = new System.Windows.Forms.TextBox();
            this.btnSetWait = new System.Windows.Forms.Button();
            this.colRegister = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colRegValue = new System.Windows.Forms.ColumnHeader();
            this.a2registerlist = new System.Windows.Forms.ListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.gbPort.SuspendLayout();
            this.gbSettingsRadio.SuspendLayout();
            this.gbSettingsDevice.SuspendLayout();
            this.gbAlarms.SuspendLayout();
            this.gbScale.SuspendLayout();
            this.gbSensor.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.sensorToolStripMenuItem,
            this.blUpdateAvailable,
            this.radioStateMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsFromFileToolStripMenuItem,
            this.saveSettingsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadSettingsFromFileToolStripMenuItem
            // 
            this.loadSettingsFromFileToolStripMenuItem.Name = "loadSettingsFromFileToolStripMenuItem";
            this.loadSettingsFromFileToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.loadSettingsFromFileToolStripMenuItem.Text = "Load Settings From File...";
            this.loadSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsFromFileToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings To File...";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.radioStatsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // radioStatsToolStripMenuItem
            // 
            this.radioStatsToolStripMenuItem.Name = "radioStatsToolStripMenuItem";
            this.radioStatsToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.radioStatsToolStripMenuItem.Text = "Radio Stats...";
            this.radioStatsToolStripMenuItem.Click += new System.EventHandler(this.radioStatsToolStripMenuItem_Click);
            // 
            // sensorToolStripMenuItem
            // 
            this.sensorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrationToolStripMenuItem,
            this.zeroToolStripMenuItem,
            this.specGravityToolStripMenuItem});
            this.sensorToolStripMenuItem.Name = "sensorToolStripMenuItem";
            this.sensorToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.sensorToolStripMenuItem.Text = "Sensor";
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.calibrationToolStripMenuItem.Text = "Calibration...";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // zeroToolStripMenuItem
            // 
            this.zeroToolStripMenuItem.Name = "zeroToolStripMenuItem";
            this.zeroToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.zeroToolStripMenuItem.Text = "Zero / Deadband...";
            this.zeroToolStripMenuItem.Click += new System.EventHandler(this.zeroToolStripMenuItem_Click);
            // 
            // specGravityToolStripMenuItem
            // 
            this.specGravityToolStripMenuItem.Name = "specGravityToolStripMenuItem";
            this.specGravityToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.specGravityToolStripMenuItem.Text = "Specific Gravity...";
            this.specGravityToolStripMenuItem.Click += new System.EventHandler(this.specGravityToolStripMenuItem_Click);
            // 
            // blUpdateAvailable
            // 
            this.blUpdateAvailable.ForeColor = System.Drawing.Color.Green;
            this.blUpdateAvailable.Name = "blUpdateAvailable";
            this.blUpdateAvailable.Size = new System.Drawing.Size(230, 22);
            this.blUpdateAvailable.Text = "Bootloader Update Available";
            this.blUpdateAvailable.Visible = false;
            this.blUpdateAvailable.Click += new System.EventHandler(this.blUpdateAvailable_Click);
            // 
            // radioStateMenuItem
            // 
            this.radioStateMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radioStateMenuItem.Name = "radioStateMenuItem";
            this.radioStateMenuItem.Size = new System.Drawing.Size(230, 22);
            this.radioStateMenuItem.Text = "Unknown";
            this.radioStateMenuItem.Click += new System.EventHandler(this.btnRadioState_Click);
            // 
            // gbPort
            // 
            this.gbPort.Controls.Add(this.comList);
            this.gbPort.Controls.Add(this.refreshButton);
            this.gbPort.Controls.Add(this.openButton);
            this.gbPort.Controls.Add(this.closeButton);
            this.gbPort.Controls.Add(this.comStatus);
            this.gbPort.Location = new System.Drawing.Point(12, 30);
            this.gbPort.Name = "gbPort";
            this.gbPort.Size = new System.Drawing.Size(736, 50);
            this.gbPort.TabIndex = 1;
            this.gbPort.Text = "Connection";
            // 
            // comList
            // 
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(6, 20);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(121, 21);
            this.comList.TabIndex = 0;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(133, 19);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 1;
            this.refreshButton.Text = "Rescan";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(214, 19);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.TabIndex = 2;
            this.openButton.Text = "Connect";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Enabled = false;
            this.closeButton.Location = new System.Drawing.Point(295, 19);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Disconnect";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.AutoSize = true;
            this.comStatus.Location = new System.Drawing.Point(380, 24);
            this.comStatus.Name = "comStatus";
            this.comStatus.Size = new System.Drawing.Size(79, 13);
            this.comStatus.TabIndex = 4;
            this.comStatus.Text = "Not Connected";
            // 
            // btnRefreshInfo
            // 
            this.btnRefreshInfo.Location = new System.Drawing.Point(12, 88);
            this.btnRefreshInfo.Name = "btnRefreshInfo";
            this.btnRefreshInfo.Size = new System.Drawing.Size(120, 23);
            this.btnRefreshInfo.TabIndex = 2;
            this.btnRefreshInfo.Text = "Refresh";
            this.btnRefreshInfo.UseVisualStyleBackColor = true;
            this.btnRefreshInfo.Click += new System.EventHandler(this.btnRefreshInfo_Click);
            // 
            // btnApplyAllSettings
            // 
            this.btnApplyAllSettings.Location = new System.Drawing.Point(138, 88);
            this.btnApplyAllSettings.Name = "btnApplyAllSettings";
            this.btnApplyAllSettings.Size = new System.Drawing.Size(120, 23);
            this.btnApplyAllSettings.TabIndex = 3;
            this.btnApplyAllSettings.Text = "Apply Settings";
            this.btnApplyAllSettings.UseVisualStyleBackColor = true;
            this.btnApplyAllSettings.Click += new System.EventHandler(this.btnApplyAllSettings_Click);
            // 
            // btnUpdateRegisters
            // 
            this.btnUpdateRegisters.Location = new System.Drawing.Point(264, 88);
            this.btnUpdateRegisters.Name = "btnUpdateRegisters";
            this.btnUpdateRegisters.Size = new System.Drawing.Size(180, 23);
            this.btnUpdateRegisters.TabIndex = 4;
            this.btnUpdateRegisters.Text = "Update Reported Sensor Values";
            this.btnUpdateRegisters.UseVisualStyleBackColor = true;
            this.btnUpdateRegisters.Click += new System.EventHandler(this.btnUpdateRegisters_Click);
            // 
            // colSetting
            // 
            this.colSetting.Name = "colSetting";
            this.colSetting.Text = "Setting";
            this.colSetting.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Name = "colValue";
            this.colValue.Text = "Value";
            this.colValue.Width = 180;
            // 
            // a2configlist
            // 
            this.a2configlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSetting,
            this.colValue});
            this.a2configlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] { "Device", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "Firmware", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "Radio", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "Address", "Unknown" })});
            this.a2configlist.FullRowSelect = true;
            this.a2configlist.HideSelection = false;
            this.a2configlist.Location = new System.Drawing.Point(12, 118);
            this.a2configlist.Name = "a2configlist";
            this.a2configlist.Size = new System.Drawing.Size(300, 100);
            this.a2configlist.TabIndex = 5;
            this.a2configlist.UseCompatibleStateImageBehavior = false;
            this.a2configlist.View = System.Windows.Forms.View.Details;
            // 
            // gbSettingsRadio
            // 
            this.gbSettingsRadio.Controls.Add(this.lblNetwork);
            this.gbSettingsRadio.Controls.Add(this.cbRadioNetwork);
            this.gbSettingsRadio.Controls.Add(this.lblGroup);
            this.gbSettingsRadio.Controls.Add(this.cbRadioGroup);
            this.gbSettingsRadio.Controls.Add(this.cryptoOn);
            this.gbSettingsRadio.Controls.Add(this.cryptoHide);
            this.gbSettingsRadio.Controls.Add(this.lblKey);
            this.gbSettingsRadio.Controls.Add(this.cryptoKey);
            this.gbSettingsRadio.Location = new System.Drawing.Point(318, 118);
            this.gbSettingsRadio.Name = "gbSettingsRadio";
            this.gbSettingsRadio.Size = new System.Drawing.Size(430, 100);
            this.gbSettingsRadio.TabIndex = 6;
            this.gbSettingsRadio.Text = "Radio Settings";
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(6, 22);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(46, 13);
            this.lblNetwork.TabIndex = 0;
            this.lblNetwork.Text = "Network";
            // 
            // cbRadioNetwork
            // 
            this.cbRadioNetwork.Items.AddRange(new object[] {
            "Network 1",
            "Network 2",
            "Network 3",
            "Network 4",
            "Network 5",
            "Network 6",
            "Network 7",
            "Network 8"});
            this.cbRadioNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRadioNetwork.FormattingEnabled = true;
            this.cbRadioNetwork.Location = new System.Drawing.Point(80, 19);
            this.cbRadioNetwork.Name = "cbRadioNetwork";
            this.cbRadioNetwork.Size = new System.Drawing.Size(120, 21);
            this.cbRadioNetwork.TabIndex = 1;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(210, 22);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(34, 13);
            this.lblGroup.TabIndex = 2;
            this.lblGroup.Text = "Group";
            // 
            // cbRadioGroup
            // 
            this.cbRadioGroup.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cbRadioGroup.FormattingEnabled = true;
            this.cbRadioGroup.Location = new System.Drawing.Point(260, 19);
            this.cbRadioGroup.Name = "cbRadioGroup";
            this.cbRadioGroup.Size = new System.Drawing.Size(60, 21);
            this.cbRadioGroup.TabIndex = 3;
            // 
            // cryptoOn
            // 
            this.cryptoOn.AutoSize = true;
            this.cryptoOn.Location = new System.Drawing.Point(9, 48);
            this.cryptoOn.Name = "cryptoOn";
            this.cryptoOn.Size = new System.Drawing.Size(80, 17);
            this.cryptoOn.TabIndex = 4;
            this.cryptoOn.Text = "Encryption";
            this.cryptoOn.UseVisualStyleBackColor = true;
            // 
            // cryptoHide
            // 
            this.cryptoHide.AutoSize = true;
            this.cryptoHide.Location = new System.Drawing.Point(110, 48);
            this.cryptoHide.Name = "cryptoHide";
            this.cryptoHide.Size = new System.Drawing.Size(130, 17);
            this.cryptoHide.TabIndex = 5;
            this.cryptoHide.Text = "Hide key (write only)";
            this.cryptoHide.UseVisualStyleBackColor = true;
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(6, 74);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(88, 13);
            this.lblKey.TabIndex = 6;
            this.lblKey.Text = "Key / Corp. ID";
            // 
            // cryptoKey
            // 
            this.cryptoKey.Location = new System.Drawing.Point(100, 71);
            this.cryptoKey.Name = "cryptoKey";
            this.cryptoKey.Size = new System.Drawing.Size(220, 20);
            this.cryptoKey.TabIndex = 7;
            // 
            // gbSettingsDevice
            // 
            this.gbSettingsDevice.Controls.Add(this.lblModbusId);
            this.gbSettingsDevice.Controls.Add(this.modbusidbox);
            this.gbSettingsDevice.Controls.Add(this.lblNodeName);
            this.gbSettingsDevice.Controls.Add(this.nodenamebox);
            this.gbSettingsDevice.Controls.Add(this.lblCheckin);
            this.gbSettingsDevice.Controls.Add(this.checkinbox);
            this.gbSettingsDevice.Controls.Add(this.lblSample);
            this.gbSettingsDevice.Controls.Add(this.samplebox);
            this.gbSettingsDevice.Controls.Add(this.lblBattLife);
            this.gbSettingsDevice.Controls.Add(this.lblBattLifeBox);
            this.gbSettingsDevice.Location = new System.Drawing.Point(12, 224);
            this.gbSettingsDevice.Name = "gbSettingsDevice";
            this.gbSettingsDevice.Size = new System.Drawing.Size(736, 80);
            this.gbSettingsDevice.TabIndex = 7;
            this.gbSettingsDevice.Text = "Device Settings";
            // 
            // lblModbusId
            // 
            this.lblModbusId.AutoSize = true;
            this.lblModbusId.Location = new System.Drawing.Point(6, 22);
            this.lblModbusId.Name = "lblModbusId";
            this.lblModbusId.Size = new System.Drawing.Size(58, 13);
            this.lblModbusId.TabIndex = 0;
            this.lblModbusId.Text = "Modbus ID";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(90, 19);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(60, 20);
            this.modbusidbox.TabIndex = 1;
            // 
            // lblNodeName
            // 
            this.lblNodeName.AutoSize = true;
            this.lblNodeName.Location = new System.Drawing.Point(160, 22);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new System.Drawing.Size(28, 13);
            this.lblNodeName.TabIndex = 2;
            this.lblNodeName.Text = "Name";
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(210, 19);
            this.nodenamebox.Name = "nodenamebox";
            this.nodenamebox.Size = new System.Drawing.Size(100, 20);
            this.nodenamebox.TabIndex = 3;
            // 
            // lblCheckin
            // 
            this.lblCheckin.AutoSize = true;
            this.lblCheckin.Location = new System.Drawing.Point(320, 22);
            this.lblCheckin.Name = "lblCheckin";
            this.lblCheckin.Size = new System.Drawing.Size(52, 13);
            this.lblCheckin.TabIndex = 4;
            this.lblCheckin.Text = "Check-in";
            // 
            // checkinbox
            // 
            this.checkinbox.Items.AddRange(new object[] {
            "1 minute",
            "2 minutes",
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes",
            "5 seconds",
            "15 seconds",
            "30 seconds"});
            this.checkinbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkinbox.FormattingEnabled = true;
            this.checkinbox.Location = new System.Drawing.Point(380, 19);
            this.checkinbox.Name = "checkinbox";
            this.checkinbox.Size = new System.Drawing.Size(110, 21);
            this.checkinbox.TabIndex = 5;
            // 
            // lblSample
            // 
            this.lblSample.AutoSize = true;
            this.lblSample.Location = new System.Drawing.Point(500, 22);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(40, 13);
            this.lblSample.TabIndex = 6;
            this.lblSample.Text = "Sample";
            // 
            // samplebox
            // 
            this.samplebox.Items.AddRange(new object[] {
            "5 seconds",
            "15 seconds",
            "30 seconds",
            "1 minute",
            "2 minutes",
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes"});
            this.samplebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.samplebox.FormattingEnabled = true;
            this.samplebox.Location = new System.Drawing.Point(560, 19);
            this.samplebox.Name = "samplebox";
            this.samplebox.Size = new System.Drawing.Size(110, 21);
            this.samplebox.TabIndex = 7;
            this.samplebox.SelectedIndexChanged += new System.EventHandler(this.samplebox_SelectedIndexChanged);
            // 
            // lblBattLife
            // 
            this.lblBattLife.AutoSize = true;
            this.lblBattLife.Location = new System.Drawing.Point(6, 52);
            this.lblBattLife.Name = "lblBattLife";
            this.lblBattLife.Size = new System.Drawing.Size(82, 13);
            this.lblBattLife.TabIndex = 8;
            this.lblBattLife.Text = "Battery Life:";
            // 
            // lblBattLifeBox
            // 
            this.lblBattLifeBox.AutoSize = true;
            this.lblBattLifeBox.Location = new System.Drawing.Point(90, 52);
            this.lblBattLifeBox.Name = "lblBattLifeBox";
            this.lblBattLifeBox.Size = new System.Drawing.Size(46, 13);
            this.lblBattLifeBox.TabIndex = 9;
            this.lblBattLifeBox.Text = "Unknown";
            // 
            // gbAlarms
            // 
            this.gbAlarms.Controls.Add(this.chkbxAlarmHi);
            this.gbAlarms.Controls.Add(this.alarmHiVal);
            this.gbAlarms.Controls.Add(this.chkbxAlarmLo);
            this.gbAlarms.Controls.Add(this.alarmLoVal);
            this.gbAlarms.Location = new System.Drawing.Point(12, 310);
            this.gbAlarms.Name = "gbAlarms";
            this.gbAlarms.Size = new System.Drawing.Size(240, 80);
            this.gbAlarms.TabIndex = 8;
            this.gbAlarms.Text = "Alarms";
            // 
            // chkbxAlarmHi
            // 
            this.chkbxAlarmHi.AutoSize = true;
            this.chkbxAlarmHi.Location = new System.Drawing.Point(9, 20);
            this.chkbxAlarmHi.Name = "chkbxAlarmHi";
            this.chkbxAlarmHi.Size = new System.Drawing.Size(80, 17);
            this.chkbxAlarmHi.TabIndex = 0;
            this.chkbxAlarmHi.Text = "High Alarm";
            this.chkbxAlarmHi.UseVisualStyleBackColor = true;
            // 
            // alarmHiVal
            // 
            this.alarmHiVal.Location = new System.Drawing.Point(110, 18);
            this.alarmHiVal.Name = "alarmHiVal";
            this.alarmHiVal.Size = new System.Drawing.Size(100, 20);
            this.alarmHiVal.TabIndex = 1;
            this.alarmHiVal.TextChanged += new System.EventHandler(this.alarmHiVal_TextChanged);
            // 
            // chkbxAlarmLo
            // 
            this.chkbxAlarmLo.AutoSize = true;
            this.chkbxAlarmLo.Location = new System.Drawing.Point(9, 48);
            this.chkbxAlarmLo.Name = "chkbxAlarmLo";
            this.chkbxAlarmLo.Size = new System.Drawing.Size(80, 17);
            this.chkbxAlarmLo.TabIndex = 2;
            this.chkbxAlarmLo.Text = "Low Alarm";
            this.chkbxAlarmLo.UseVisualStyleBackColor = true;
            // 
            // alarmLoVal
            // 
            this.alarmLoVal.Location = new System.Drawing.Point(110, 46);
            this.alarmLoVal.Name = "alarmLoVal";
            this.alarmLoVal.Size = new System.Drawing.Size(100, 20);
            this.alarmLoVal.TabIndex = 3;
            this.alarmLoVal.TextChanged += new System.EventHandler(this.alarmLoVal_TextChanged);
            // 
            // gbScale
            // 
            this.gbScale.Controls.Add(this.lblScaleLow);
            this.gbScale.Controls.Add(this.txtScaleLow);
            this.gbScale.Controls.Add(this.lblScaleHigh);
            this.gbScale.Controls.Add(this.txtScaleHigh);
            this.gbScale.Controls.Add(this.lblScaleOffset);
            this.gbScale.Controls.Add(this.txtScaleOffset);
            this.gbScale.Location = new System.Drawing.Point(258, 310);
            this.gbScale.Name = "gbScale";
            this.gbScale.Size = new System.Drawing.Size(240, 80);
            this.gbScale.TabIndex = 9;
            this.gbScale.Text = "Scaling";
            // 
            // lblScaleLow
            // 
            this.lblScaleLow.AutoSize = true;
            this.lblScaleLow.Location = new System.Drawing.Point(6, 22);
            this.lblScaleLow.Name = "lblScaleLow";
            this.lblScaleLow.Size = new System.Drawing.Size(22, 13);
            this.lblScaleLow.TabIndex = 0;
            this.lblScaleLow.Text = "Low";
            // 
            // txtScaleLow
            // 
            this.txtScaleLow.Location = new System.Drawing.Point(50, 19);
            this.txtScaleLow.Name = "txtScaleLow";
            this.txtScaleLow.Size = new System.Drawing.Size(60, 20);
            this.txtScaleLow.TabIndex = 1;
            // 
            // lblScaleHigh
            // 
            this.lblScaleHigh.AutoSize = true;
            this.lblScaleHigh.Location = new System.Drawing.Point(120, 22);
            this.lblScaleHigh.Name = "lblScaleHigh";
            this.lblScaleHigh.Size = new System.Drawing.Size(28, 13);
            this.lblScaleHigh.TabIndex = 2;
            this.lblScaleHigh.Text = "High";
            // 
            // txtScaleHigh
            // 
            this.txtScaleHigh.Location = new System.Drawing.Point(165, 19);
            this.txtScaleHigh.Name = "txtScaleHigh";
            this.txtScaleHigh.Size = new System.Drawing.Size(60, 20);
            this.txtScaleHigh.TabIndex = 3;
            // 
            // lblScaleOffset
            // 
            this.lblScaleOffset.AutoSize = true;
            this.lblScaleOffset.Location = new System.Drawing.Point(6, 50);
            this.lblScaleOffset.Name = "lblScaleOffset";
            this.lblScaleOffset.Size = new System.Drawing.Size(40, 13);
            this.lblScaleOffset.TabIndex = 4;
            this.lblScaleOffset.Text = "Offset";
            // 
            // txtScaleOffset
            // 
            this.txtScaleOffset.Location = new System.Drawing.Point(50, 47);
            this.txtScaleOffset.Name = "txtScaleOffset";
            this.txtScaleOffset.Size = new System.Drawing.Size(60, 20);
            this.txtScaleOffset.TabIndex = 5;
            // 
            // gbSensor
            // 
            this.gbSensor.Controls.Add(this.lblGain);
            this.gbSensor.Controls.Add(this.txtGain);
            this.gbSensor.Controls.Add(this.btnSetGain);
            this.gbSensor.Controls.Add(this.lblWait);
            this.gbSensor.Controls.Add(this.txtWait);
            this.gbSensor.Controls.Add(this.btnSetWait);
            this.gbSensor.Location = new System.Drawing.Point(504, 310);
            this.gbSensor.Name = "gbSensor";
            this.gbSensor.Size = new System.Drawing.Size(244, 80);
            this.gbSensor.TabIndex = 10;
            this.gbSensor.Text = "Sensor";
            // 
            // lblGain
            // 
            this.lblGain.AutoSize = true;
            this.lblGain.Location = new System.Drawing.Point(6, 22);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(70, 13);
            this.lblGain.TabIndex = 0;
            this.lblGain.Text = "Gain factor";
            // 
            // txtGain
            // 
            this.txtGain.Location = new System.Drawing.Point(100, 19);
            this.txtGain.Name = "txtGain";
            this.txtGain.Size = new System.Drawing.Size(60, 20);
            this.txtGain.TabIndex = 1;
            // 
            // btnSetGain
            // 
            this.btnSetGain.Location = new System.Drawing.Point(166, 17);
            this.btnSetGain.Name = "btnSetGain";
            this.btnSetGain.Size = new System.Drawing.Size(70, 23);
            this.btnSetGain.TabIndex = 2;
            this.btnSetGain.Text = "Set";
            this.btnSetGain.UseVisualStyleBackColor = true;
            this.btnSetGain.Click += new System.EventHandler(this.btnSetGain_Click);
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.Location = new System.Drawing.Point(6, 50);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(94, 13);
            this.lblWait.TabIndex = 3;
            this.lblWait.Text = "Warm-up (x50ms)";
            // 
            // txtWait
            // 
            this.txtWait.Location = new System.Drawing.Point(100, 47);
            this.txtWait.Name = "txtWait";
            this.txtWait.Size = new System.Drawing.Size(60, 20);
            this.txtWait.TabIndex = 4;
            // 
            // btnSetWait
            // 
            this.btnSetWait.Location = new System.Drawing.Point(166, 45);
            this.btnSetWait.Name = "btnSetWait";
            this.btnSetWait.Size = new System.Drawing.Size(70, 23);
            this.btnSetWait.TabIndex = 5;
            this.btnSetWait.Text = "Set";
            this.btnSetWait.UseVisualStyleBackColor = true;
            this.btnSetWait.Click += new System.EventHandler(this.btnSetWait_Click);
            // 
            // colRegister
            // 
            this.colRegister.Name = "colRegister";
            this.colRegister.Text = "Register";
            this.colRegister.Width = 90;
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.Text = "Name";
            this.colName.Width = 220;
            // 
            // colRegValue
            // 
            this.colRegValue.Name = "colRegValue";
            this.colRegValue.Text = "Value";
            this.colRegValue.Width = 150;
            // 
            // a2registerlist
            // 
            this.a2registerlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRegister,
            this.colName,
            this.colRegValue});
            this.a2registerlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] { "", "Sensor (mV)", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Pressure (PSI)", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Pressure (PSI x100)", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Alarm 1", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Alarm 2", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Low Battery", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Sensor Span", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Error Status", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Pressure (PSI, float)", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Scaled Value", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Alarm Threshold High", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Alarm Threshold Low", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Low Battery Flag", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Battery", "Unknown" })});
            this.a2registerlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.a2registerlist.FullRowSelect = true;
            this.a2registerlist.HideSelection = false;
            this.a2registerlist.Location = new System.Drawing.Point(12, 396);
            this.a2registerlist.Name = "a2registerlist";
            this.a2registerlist.Size = new System.Drawing.Size(736, 214);
            this.a2registerlist.TabIndex = 11;
            this.a2registerlist.UseCompatibleStateImageBehavior = false;
            this.a2registerlist.View = System.Windows.Forms.View.Details;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 618);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(760, 22);
            this.statusStrip1.TabIndex = 12;
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(79, 17);
            this.statuslabel.Text = "Not Connected";
            this.statuslabel.TextChanged += new System.EventHandler(this.statuslabel_TextChanged);
            // 
            // frmPressureScout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 640);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(776, 679);
            this.Text = "Pressure Scout";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.a2registerlist);
            this.Controls.Add(this.gbSensor);
            this.Controls.Add(this.gbScale);
            this.Controls.Add(this.gbAlarms);
            this.Controls.Add(this.gbSettingsDevice);
            this.Controls.Add(this.gbSettingsRadio);
            this.Controls.Add(this.a2configlist);
            this.Controls.Add(this.btnUpdateRegisters);
            this.Controls.Add(this.btnApplyAllSettings);
            this.Controls.Add(this.btnRefreshInfo);
            this.Controls.Add(this.gbPort);
            this.Controls.Add(this.menuStrip1);
            this.Name = "frmPressureScout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPressureScout_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbSensor.ResumeLayout(false);
            this.gbSensor.PerformLayout();
            this.gbScale.ResumeLayout(false);
            this.gbScale.PerformLayout();
            this.gbAlarms.ResumeLayout(false);
            this.gbAlarms.PerformLayout();
            this.gbSettingsDevice.ResumeLayout(false);
            this.gbSettingsDevice.PerformLayout();
            this.gbSettingsRadio.ResumeLayout(false);
            this.gbSettingsRadio.PerformLayout();
            this.gbPort.ResumeLayout(false);
            this.gbPort.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sensorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zeroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specGravityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioStateMenuItem;
        private System.Windows.Forms.GroupBox gbPort;
        private System.Windows.Forms.Button btnRefreshInfo;
        private System.Windows.Forms.Button btnApplyAllSettings;
        private System.Windows.Forms.Button btnUpdateRegisters;
        private System.Windows.Forms.ColumnHeader colSetting;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ListView a2configlist;
        private System.Windows.Forms.GroupBox gbSettingsRadio;
        private System.Windows.Forms.Label lblNetwork;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.GroupBox gbSettingsDevice;
        private System.Windows.Forms.Label lblModbusId;
        private System.Windows.Forms.Label lblNodeName;
        private System.Windows.Forms.Label lblCheckin;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.ComboBox samplebox;
        private System.Windows.Forms.Label lblBattLife;
        private System.Windows.Forms.GroupBox gbAlarms;
        private System.Windows.Forms.CheckBox chkbxAlarmHi;
        private System.Windows.Forms.TextBox alarmHiVal;
        private System.Windows.Forms.CheckBox chkbxAlarmLo;
        private System.Windows.Forms.TextBox alarmLoVal;
        private System.Windows.Forms.GroupBox gbScale;
        private System.Windows.Forms.Label lblScaleLow;
        private System.Windows.Forms.TextBox txtScaleLow;
        private System.Windows.Forms.Label lblScaleHigh;
        private System.Windows.Forms.TextBox txtScaleHigh;
        private System.Windows.Forms.Label lblScaleOffset;
        private System.Windows.Forms.TextBox txtScaleOffset;
        private System.Windows.Forms.GroupBox gbSensor;
        private System.Windows.Forms.Label lblGain;
        private System.Windows.Forms.TextBox txtGain;
        private System.Windows.Forms.Button btnSetGain;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.TextBox txtWait;
        private System.Windows.Forms.Button btnSetWait;
        private System.Windows.Forms.ColumnHeader colRegister;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colRegValue;
        private System.Windows.Forms.ListView a2registerlist;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
