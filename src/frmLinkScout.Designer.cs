namespace SyreMex
{
    partial class frmLinkScout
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
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFimrwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDeviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hartAddressingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hartDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fenleTecWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAvailable = new System.Windows.Forms.ToolStripMenuItem();
            this.blUpdateAvailable = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbPort = new System.Windows.Forms.GroupBox();
            this.comList = new System.Windows.Forms.ComboBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.btnOffline = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.Label();
            this.btnRefreshInfo = new System.Windows.Forms.Button();
            this.btnApplyAllSettings = new System.Windows.Forms.Button();
            this.btnUpdateRegisters = new System.Windows.Forms.Button();
            this.colSetting = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.configlist = new System.Windows.Forms.ListView();
            this.gbSettingsRadio = new System.Windows.Forms.GroupBox();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.cbRadioNetwork = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cbRadioGroup = new System.Windows.Forms.ComboBox();
            this.cryptoOn = new System.Windows.Forms.CheckBox();
            this.cryptoHide = new System.Windows.Forms.CheckBox();
            this.cryptoHelp = new System.Windows.Forms.Button();
            this.lblKey = new System.Windows.Forms.Label();
            this.cryptoKey = new System.Windows.Forms.TextBox();
            this.gbSettingsDevice = new System.Windows.Forms.GroupBox();
            this.lblModbusId = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.lblNodeName = new System.Windows.Forms.Label();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.lblCheckin = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.lblBattLife = new System.Windows.Forms.Label();
            this.lblBattLifeBox = new System.Windows.Forms.Label();
            this.lblHART = new System.Windows.Forms.Label();
            this.hart0 = new System.Windows.Forms.CheckBox();
            this.hart1 = new System.Windows.Forms.CheckBox();
            this.hart2 = new System.Windows.Forms.CheckBox();
            this.hart3 = new System.Windows.Forms.CheckBox();
            this.hart4 = new System.Windows.Forms.CheckBox();
            this.hart5 = new System.Windows.Forms.CheckBox();
            this.hart6 = new System.Windows.Forms.CheckBox();
            this.hart7 = new System.Windows.Forms.CheckBox();
            this.hart8 = new System.Windows.Forms.CheckBox();
            this.hart9 = new System.Windows.Forms.CheckBox();
            this.hart10 = new System.Windows.Forms.CheckBox();
            this.hart11 = new System.Windows.Forms.CheckBox();
            this.hart12 = new System.Windows.Forms.CheckBox();
            this.hart13 = new System.Windows.Forms.CheckBox();
            this.hart14 = new System.Windows.Forms.CheckBox();
            this.hart15 = new System.Windows.Forms.CheckBox();
            this.colRegister = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colRegValue = new System.Windows.Forms.ColumnHeader();
            this.registerlist = new System.Windows.Forms.ListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.gbPort.SuspendLayout();
            this.gbSettingsRadio.SuspendLayout();
            this.gbSettingsDevice.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.hartToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.updateAvailable,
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
            this.saveSettingsToolStripMenuItem,
            this.exitToolStripMenuItem});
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
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.radioStatsToolStripMenuItem,
            this.upgradeMainboardFimrwareToolStripMenuItem,
            this.openDeviceManagerToolStripMenuItem});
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
            // upgradeMainboardFimrwareToolStripMenuItem
            // 
            this.upgradeMainboardFimrwareToolStripMenuItem.Name = "upgradeMainboardFimrwareToolStripMenuItem";
            this.upgradeMainboardFimrwareToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.upgradeMainboardFimrwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware...";
            this.upgradeMainboardFimrwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFimrwareToolStripMenuItem_Click);
            // 
            // openDeviceManagerToolStripMenuItem
            // 
            this.openDeviceManagerToolStripMenuItem.Name = "openDeviceManagerToolStripMenuItem";
            this.openDeviceManagerToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.openDeviceManagerToolStripMenuItem.Text = "Open Device Manager";
            this.openDeviceManagerToolStripMenuItem.Click += new System.EventHandler(this.openDeviceManagerToolStripMenuItem_Click);
            // 
            // hartToolStripMenuItem
            // 
            this.hartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hartAddressingToolStripMenuItem,
            this.hartDetailsToolStripMenuItem});
            this.hartToolStripMenuItem.Name = "hartToolStripMenuItem";
            this.hartToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.hartToolStripMenuItem.Text = "HART";
            // 
            // hartAddressingToolStripMenuItem
            // 
            this.hartAddressingToolStripMenuItem.Name = "hartAddressingToolStripMenuItem";
            this.hartAddressingToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.hartAddressingToolStripMenuItem.Text = "Sensor Power / HART Addressing...";
            this.hartAddressingToolStripMenuItem.Click += new System.EventHandler(this.hartAddressingToolStripMenuItem_Click);
            // 
            // hartDetailsToolStripMenuItem
            // 
            this.hartDetailsToolStripMenuItem.Name = "hartDetailsToolStripMenuItem";
            this.hartDetailsToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.hartDetailsToolStripMenuItem.Text = "HART Device Details...";
            this.hartDetailsToolStripMenuItem.Click += new System.EventHandler(this.hartDetailsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firmwareDownloadToolStripMenuItem,
            this.fenleTecWebsiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // firmwareDownloadToolStripMenuItem
            // 
            this.firmwareDownloadToolStripMenuItem.Name = "firmwareDownloadToolStripMenuItem";
            this.firmwareDownloadToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.firmwareDownloadToolStripMenuItem.Text = "Firmware Download";
            this.firmwareDownloadToolStripMenuItem.Click += new System.EventHandler(this.firmwareDownloadToolStripMenuItem_Click);
            // 
            // fenleTecWebsiteToolStripMenuItem
            // 
            this.fenleTecWebsiteToolStripMenuItem.Name = "fenleTecWebsiteToolStripMenuItem";
            this.fenleTecWebsiteToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.fenleTecWebsiteToolStripMenuItem.Text = "Website";
            this.fenleTecWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fenleTecWebsiteToolStripMenuItem_Click);
            // 
            // updateAvailable
            // 
            this.updateAvailable.ForeColor = System.Drawing.Color.Green;
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.Size = new System.Drawing.Size(230, 22);
            this.updateAvailable.Text = "Mainboard Update Available";
            this.updateAvailable.Visible = false;
            this.updateAvailable.Click += new System.EventHandler(this.updateAvailable_Click);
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
            // 
            // gbPort
            // 
            this.gbPort.Controls.Add(this.comList);
            this.gbPort.Controls.Add(this.refreshButton);
            this.gbPort.Controls.Add(this.openButton);
            this.gbPort.Controls.Add(this.closeButton);
            this.gbPort.Controls.Add(this.btnOffline);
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
            // btnOffline
            // 
            this.btnOffline.Location = new System.Drawing.Point(376, 19);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new System.Drawing.Size(75, 23);
            this.btnOffline.TabIndex = 4;
            this.btnOffline.Text = "Offline";
            this.btnOffline.UseVisualStyleBackColor = true;
            this.btnOffline.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.AutoSize = true;
            this.comStatus.Location = new System.Drawing.Point(460, 24);
            this.comStatus.Name = "comStatus";
            this.comStatus.Size = new System.Drawing.Size(79, 13);
            this.comStatus.TabIndex = 5;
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
            this.btnUpdateRegisters.Text = "Update Reported HART Values";
            this.btnUpdateRegisters.UseVisualStyleBackColor = true;
            this.btnUpdateRegisters.Click += new System.EventHandler(this.btnForceCheckin_Click);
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
            // configlist
            // 
            this.configlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSetting,
            this.colValue});
            this.configlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] { "Device", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "Firmware", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "Radio", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "Address", "Unknown" })});
            this.configlist.FullRowSelect = true;
            this.configlist.HideSelection = false;
            this.configlist.Location = new System.Drawing.Point(12, 118);
            this.configlist.Name = "configlist";
            this.configlist.Size = new System.Drawing.Size(300, 130);
            this.configlist.TabIndex = 5;
            this.configlist.UseCompatibleStateImageBehavior = false;
            this.configlist.View = System.Windows.Forms.View.Details;
            // 
            // gbSettingsRadio
            // 
            this.gbSettingsRadio.Controls.Add(this.lblNetwork);
            this.gbSettingsRadio.Controls.Add(this.cbRadioNetwork);
            this.gbSettingsRadio.Controls.Add(this.lblGroup);
            this.gbSettingsRadio.Controls.Add(this.cbRadioGroup);
            this.gbSettingsRadio.Controls.Add(this.cryptoOn);
            this.gbSettingsRadio.Controls.Add(this.cryptoHide);
            this.gbSettingsRadio.Controls.Add(this.cryptoHelp);
            this.gbSettingsRadio.Controls.Add(this.lblKey);
            this.gbSettingsRadio.Controls.Add(this.cryptoKey);
            this.gbSettingsRadio.Location = new System.Drawing.Point(318, 118);
            this.gbSettingsRadio.Name = "gbSettingsRadio";
            this.gbSettingsRadio.Size = new System.Drawing.Size(430, 130);
            this.gbSettingsRadio.TabIndex = 6;
            this.gbSettingsRadio.Text = "Radio Settings";
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(6, 22);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(47, 13);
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
            this.lblGroup.Size = new System.Drawing.Size(36, 13);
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
            this.cryptoOn.Location = new System.Drawing.Point(9, 50);
            this.cryptoOn.Name = "cryptoOn";
            this.cryptoOn.Size = new System.Drawing.Size(80, 17);
            this.cryptoOn.TabIndex = 4;
            this.cryptoOn.Text = "Encryption";
            this.cryptoOn.UseVisualStyleBackColor = true;
            // 
            // cryptoHide
            // 
            this.cryptoHide.AutoSize = true;
            this.cryptoHide.Location = new System.Drawing.Point(110, 50);
            this.cryptoHide.Name = "cryptoHide";
            this.cryptoHide.Size = new System.Drawing.Size(130, 17);
            this.cryptoHide.TabIndex = 5;
            this.cryptoHide.Text = "Hide key (write only)";
            this.cryptoHide.UseVisualStyleBackColor = true;
            // 
            // cryptoHelp
            // 
            this.cryptoHelp.Location = new System.Drawing.Point(300, 46);
            this.cryptoHelp.Name = "cryptoHelp";
            this.cryptoHelp.Size = new System.Drawing.Size(25, 23);
            this.cryptoHelp.TabIndex = 6;
            this.cryptoHelp.Text = "?";
            this.cryptoHelp.UseVisualStyleBackColor = true;
            this.cryptoHelp.Click += new System.EventHandler(this.cryptoHelp_Click);
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(6, 80);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(80, 13);
            this.lblKey.TabIndex = 7;
            this.lblKey.Text = "Key / Corp. ID";
            // 
            // cryptoKey
            // 
            this.cryptoKey.Location = new System.Drawing.Point(100, 77);
            this.cryptoKey.Name = "cryptoKey";
            this.cryptoKey.Size = new System.Drawing.Size(220, 20);
            this.cryptoKey.TabIndex = 8;
            // 
            // gbSettingsDevice
            // 
            this.gbSettingsDevice.Controls.Add(this.lblModbusId);
            this.gbSettingsDevice.Controls.Add(this.modbusidbox);
            this.gbSettingsDevice.Controls.Add(this.lblNodeName);
            this.gbSettingsDevice.Controls.Add(this.nodenamebox);
            this.gbSettingsDevice.Controls.Add(this.lblCheckin);
            this.gbSettingsDevice.Controls.Add(this.checkinbox);
            this.gbSettingsDevice.Controls.Add(this.lblBattLife);
            this.gbSettingsDevice.Controls.Add(this.lblBattLifeBox);
            this.gbSettingsDevice.Controls.Add(this.lblHART);
            this.gbSettingsDevice.Controls.Add(this.hart0);
            this.gbSettingsDevice.Controls.Add(this.hart1);
            this.gbSettingsDevice.Controls.Add(this.hart2);
            this.gbSettingsDevice.Controls.Add(this.hart3);
            this.gbSettingsDevice.Controls.Add(this.hart4);
            this.gbSettingsDevice.Controls.Add(this.hart5);
            this.gbSettingsDevice.Controls.Add(this.hart6);
            this.gbSettingsDevice.Controls.Add(this.hart7);
            this.gbSettingsDevice.Controls.Add(this.hart8);
            this.gbSettingsDevice.Controls.Add(this.hart9);
            this.gbSettingsDevice.Controls.Add(this.hart10);
            this.gbSettingsDevice.Controls.Add(this.hart11);
            this.gbSettingsDevice.Controls.Add(this.hart12);
            this.gbSettingsDevice.Controls.Add(this.hart13);
            this.gbSettingsDevice.Controls.Add(this.hart14);
            this.gbSettingsDevice.Controls.Add(this.hart15);
            this.gbSettingsDevice.Location = new System.Drawing.Point(12, 254);
            this.gbSettingsDevice.Name = "gbSettingsDevice";
            this.gbSettingsDevice.Size = new System.Drawing.Size(736, 150);
            this.gbSettingsDevice.TabIndex = 7;
            this.gbSettingsDevice.Text = "Device Settings";
            // 
            // lblModbusId
            // 
            this.lblModbusId.AutoSize = true;
            this.lblModbusId.Location = new System.Drawing.Point(6, 22);
            this.lblModbusId.Name = "lblModbusId";
            this.lblModbusId.Size = new System.Drawing.Size(56, 13);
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
            this.lblNodeName.Size = new System.Drawing.Size(35, 13);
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
            this.lblCheckin.Size = new System.Drawing.Size(50, 13);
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
            // lblBattLife
            // 
            this.lblBattLife.AutoSize = true;
            this.lblBattLife.Location = new System.Drawing.Point(500, 22);
            this.lblBattLife.Name = "lblBattLife";
            this.lblBattLife.Size = new System.Drawing.Size(66, 13);
            this.lblBattLife.TabIndex = 6;
            this.lblBattLife.Text = "Battery Life:";
            // 
            // lblBattLifeBox
            // 
            this.lblBattLifeBox.AutoSize = true;
            this.lblBattLifeBox.Location = new System.Drawing.Point(580, 22);
            this.lblBattLifeBox.Name = "lblBattLifeBox";
            this.lblBattLifeBox.Size = new System.Drawing.Size(53, 13);
            this.lblBattLifeBox.TabIndex = 7;
            this.lblBattLifeBox.Text = "Unknown";
            // 
            // lblHART
            // 
            this.lblHART.AutoSize = true;
            this.lblHART.Location = new System.Drawing.Point(6, 50);
            this.lblHART.Name = "lblHART";
            this.lblHART.Size = new System.Drawing.Size(75, 13);
            this.lblHART.TabIndex = 8;
            this.lblHART.Text = "HART Devices";
            // 
            // hart0
            // 
            this.hart0.Location = new System.Drawing.Point(6, 70);
            this.hart0.Name = "hart0";
            this.hart0.Size = new System.Drawing.Size(85, 22);
            this.hart0.TabIndex = 9;
            this.hart0.Text = "HART 0";
            this.hart0.UseVisualStyleBackColor = true;
            // 
            // hart1
            // 
            this.hart1.Location = new System.Drawing.Point(96, 70);
            this.hart1.Name = "hart1";
            this.hart1.Size = new System.Drawing.Size(85, 22);
            this.hart1.TabIndex = 10;
            this.hart1.Text = "HART 1";
            this.hart1.UseVisualStyleBackColor = true;
            // 
            // hart2
            // 
            this.hart2.Location = new System.Drawing.Point(186, 70);
            this.hart2.Name = "hart2";
            this.hart2.Size = new System.Drawing.Size(85, 22);
            this.hart2.TabIndex = 11;
            this.hart2.Text = "HART 2";
            this.hart2.UseVisualStyleBackColor = true;
            // 
            // hart3
            // 
            this.hart3.Location = new System.Drawing.Point(276, 70);
            this.hart3.Name = "hart3";
            this.hart3.Size = new System.Drawing.Size(85, 22);
            this.hart3.TabIndex = 12;
            this.hart3.Text = "HART 3";
            this.hart3.UseVisualStyleBackColor = true;
            // 
            // hart4
            // 
            this.hart4.Location = new System.Drawing.Point(366, 70);
            this.hart4.Name = "hart4";
            this.hart4.Size = new System.Drawing.Size(85, 22);
            this.hart4.TabIndex = 13;
            this.hart4.Text = "HART 4";
            this.hart4.UseVisualStyleBackColor = true;
            // 
            // hart5
            // 
            this.hart5.Location = new System.Drawing.Point(456, 70);
            this.hart5.Name = "hart5";
            this.hart5.Size = new System.Drawing.Size(85, 22);
            this.hart5.TabIndex = 14;
            this.hart5.Text = "HART 5";
            this.hart5.UseVisualStyleBackColor = true;
            // 
            // hart6
            // 
            this.hart6.Location = new System.Drawing.Point(546, 70);
            this.hart6.Name = "hart6";
            this.hart6.Size = new System.Drawing.Size(85, 22);
            this.hart6.TabIndex = 15;
            this.hart6.Text = "HART 6";
            this.hart6.UseVisualStyleBackColor = true;
            // 
            // hart7
            // 
            this.hart7.Location = new System.Drawing.Point(636, 70);
            this.hart7.Name = "hart7";
            this.hart7.Size = new System.Drawing.Size(85, 22);
            this.hart7.TabIndex = 16;
            this.hart7.Text = "HART 7";
            this.hart7.UseVisualStyleBackColor = true;
            // 
            // hart8
            // 
            this.hart8.Location = new System.Drawing.Point(6, 98);
            this.hart8.Name = "hart8";
            this.hart8.Size = new System.Drawing.Size(85, 22);
            this.hart8.TabIndex = 17;
            this.hart8.Text = "HART 8";
            this.hart8.UseVisualStyleBackColor = true;
            // 
            // hart9
            // 
            this.hart9.Location = new System.Drawing.Point(96, 98);
            this.hart9.Name = "hart9";
            this.hart9.Size = new System.Drawing.Size(85, 22);
            this.hart9.TabIndex = 18;
            this.hart9.Text = "HART 9";
            this.hart9.UseVisualStyleBackColor = true;
            // 
            // hart10
            // 
            this.hart10.Location = new System.Drawing.Point(186, 98);
            this.hart10.Name = "hart10";
            this.hart10.Size = new System.Drawing.Size(85, 22);
            this.hart10.TabIndex = 19;
            this.hart10.Text = "HART 10";
            this.hart10.UseVisualStyleBackColor = true;
            // 
            // hart11
            // 
            this.hart11.Location = new System.Drawing.Point(276, 98);
            this.hart11.Name = "hart11";
            this.hart11.Size = new System.Drawing.Size(85, 22);
            this.hart11.TabIndex = 20;
            this.hart11.Text = "HART 11";
            this.hart11.UseVisualStyleBackColor = true;
            // 
            // hart12
            // 
            this.hart12.Location = new System.Drawing.Point(366, 98);
            this.hart12.Name = "hart12";
            this.hart12.Size = new System.Drawing.Size(85, 22);
            this.hart12.TabIndex = 21;
            this.hart12.Text = "HART 12";
            this.hart12.UseVisualStyleBackColor = true;
            // 
            // hart13
            // 
            this.hart13.Location = new System.Drawing.Point(456, 98);
            this.hart13.Name = "hart13";
            this.hart13.Size = new System.Drawing.Size(85, 22);
            this.hart13.TabIndex = 22;
            this.hart13.Text = "HART 13";
            this.hart13.UseVisualStyleBackColor = true;
            // 
            // hart14
            // 
            this.hart14.Location = new System.Drawing.Point(546, 98);
            this.hart14.Name = "hart14";
            this.hart14.Size = new System.Drawing.Size(85, 22);
            this.hart14.TabIndex = 23;
            this.hart14.Text = "HART 14";
            this.hart14.UseVisualStyleBackColor = true;
            // 
            // hart15
            // 
            this.hart15.Location = new System.Drawing.Point(636, 98);
            this.hart15.Name = "hart15";
            this.hart15.Size = new System.Drawing.Size(85, 22);
            this.hart15.TabIndex = 24;
            this.hart15.Text = "HART 15";
            this.hart15.UseVisualStyleBackColor = true;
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
            // registerlist
            // 
            this.registerlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRegister,
            this.colName,
            this.colRegValue});
            this.registerlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] { "", "Low Battery (V)", "Unknown" }),
            new System.Windows.Forms.ListViewItem(new string[] { "", "Battery (mV)", "Unknown" })});
            this.registerlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.registerlist.FullRowSelect = true;
            this.registerlist.HideSelection = false;
            this.registerlist.Location = new System.Drawing.Point(12, 410);
            this.registerlist.Name = "registerlist";
            this.registerlist.Size = new System.Drawing.Size(736, 200);
            this.registerlist.TabIndex = 8;
            this.registerlist.UseCompatibleStateImageBehavior = false;
            this.registerlist.View = System.Windows.Forms.View.Details;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 618);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(760, 22);
            this.statusStrip1.TabIndex = 9;
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(79, 17);
            this.statuslabel.Text = "Not Connected";
            this.statuslabel.TextChanged += new System.EventHandler(this.statuslabel_TextChanged);
            // 
            // frmLinkScout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 640);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(776, 679);
            this.Text = "Link Scout";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.registerlist);
            this.Controls.Add(this.gbSettingsDevice);
            this.Controls.Add(this.gbSettingsRadio);
            this.Controls.Add(this.configlist);
            this.Controls.Add(this.btnUpdateRegisters);
            this.Controls.Add(this.btnApplyAllSettings);
            this.Controls.Add(this.btnRefreshInfo);
            this.Controls.Add(this.gbPort);
            this.Controls.Add(this.menuStrip1);
            this.Name = "frmLinkScout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLinkScout_FormClosing);
            this.Shown += new System.EventHandler(this.frmLinkScout_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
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
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMainboardFimrwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDeviceManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hartAddressingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hartDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fenleTecWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateAvailable;
        private System.Windows.Forms.ToolStripMenuItem radioStateMenuItem;
        private System.Windows.Forms.GroupBox gbPort;
        private System.Windows.Forms.Button btnOffline;
        private System.Windows.Forms.Button btnRefreshInfo;
        private System.Windows.Forms.Button btnApplyAllSettings;
        private System.Windows.Forms.Button btnUpdateRegisters;
        private System.Windows.Forms.ColumnHeader colSetting;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ListView configlist;
        private System.Windows.Forms.GroupBox gbSettingsRadio;
        private System.Windows.Forms.Label lblNetwork;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Button cryptoHelp;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.GroupBox gbSettingsDevice;
        private System.Windows.Forms.Label lblModbusId;
        private System.Windows.Forms.Label lblNodeName;
        private System.Windows.Forms.Label lblCheckin;
        private System.Windows.Forms.Label lblBattLife;
        private System.Windows.Forms.Label lblHART;
        private System.Windows.Forms.CheckBox hart0;
        private System.Windows.Forms.CheckBox hart1;
        private System.Windows.Forms.CheckBox hart2;
        private System.Windows.Forms.CheckBox hart3;
        private System.Windows.Forms.CheckBox hart4;
        private System.Windows.Forms.CheckBox hart5;
        private System.Windows.Forms.CheckBox hart6;
        private System.Windows.Forms.CheckBox hart7;
        private System.Windows.Forms.CheckBox hart8;
        private System.Windows.Forms.CheckBox hart9;
        private System.Windows.Forms.CheckBox hart10;
        private System.Windows.Forms.CheckBox hart11;
        private System.Windows.Forms.CheckBox hart12;
        private System.Windows.Forms.CheckBox hart13;
        private System.Windows.Forms.CheckBox hart14;
        private System.Windows.Forms.CheckBox hart15;
        private System.Windows.Forms.ColumnHeader colRegister;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colRegValue;
        private System.Windows.Forms.ListView registerlist;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
