namespace SyreMex
{
    partial class frmTotalizerV2
    {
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {"Device Type", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {"Modbus ID", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {"Node Name", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Link", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {"Mainboard Firmware", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Firmware", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Address", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {"Corporate ID", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Mode", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Network", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Network Group", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {"Radio Power", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {"Checkin Interval", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {"LCD Always On", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {"3001", "Volume Units", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {"3002", "K-Factor Units", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {"3003", "Timebase Units", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {"3004-3005", "Volume To Date", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {"3006-3007", "Previous Day Volume", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {"3008-3009", "Current Day Volume", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {"3010-3011", "Average Flow Rate", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {"3012-3013", "Instant Flow Rate", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] {"3014-3015", "K-Factor", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem(new string[] {"3016-3017", "Resettable Volume", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem(new string[] {"3018-3019", "This Month's Volume", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem(new string[] {"3020", "Low Battery", "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem(new string[] {"3021", "Battery (mV)", "Unknown"}, -1);
            this.menustrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroTodaysFlowTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroYesterdaysFlowTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroThisMonthFlowTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroLastMonthsFlowTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroAllFlowTotalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroResettableFlowTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LCDAlwaysOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogViaModbusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroBtnOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cryptoAP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDeviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fenleTecWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.updateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.blUpdateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.radioWarning = new System.Windows.Forms.ToolStripTextBox();
            this.comBox = new System.Windows.Forms.GroupBox();
            this.comSelect = new System.Windows.Forms.Label();
            this.comList = new System.Windows.Forms.ComboBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.offlineButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.btnConnectUpdate = new System.Windows.Forms.Button();
            this.configlist = new System.Windows.Forms.ListView();
            this.Field = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.battlifebox = new System.Windows.Forms.GroupBox();
            this.lblnewbatt = new System.Windows.Forms.Label();
            this.lblbattlife = new System.Windows.Forms.Label();
            this.settingsbox = new System.Windows.Forms.GroupBox();
            this.lblmodbusid = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.setmodbusidBtn = new System.Windows.Forms.Button();
            this.lblnodename = new System.Windows.Forms.Label();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.setnodename = new System.Windows.Forms.Button();
            this.lblcheckin = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.setcheckininterval = new System.Windows.Forms.Button();
            this.lblradionetwork = new System.Windows.Forms.Label();
            this.radionetworkbox = new System.Windows.Forms.ComboBox();
            this.lblradiogroup = new System.Windows.Forms.Label();
            this.radiogroupbox = new System.Windows.Forms.ComboBox();
            this.setradio = new System.Windows.Forms.Button();
            this.cryptoBox = new System.Windows.Forms.GroupBox();
            this.cryptoDesc = new System.Windows.Forms.Label();
            this.cryptoKey = new System.Windows.Forms.TextBox();
            this.cryptoOn = new System.Windows.Forms.CheckBox();
            this.cryptoSet = new System.Windows.Forms.Button();
            this.cryptoHelp = new System.Windows.Forms.Label();
            this.clockbox = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.clockselect = new System.Windows.Forms.DateTimePicker();
            this.readClock = new System.Windows.Forms.Button();
            this.setClock = new System.Windows.Forms.Button();
            this.syncClockwithPC = new System.Windows.Forms.Button();
            this.unitsbox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbVolumeUnits = new System.Windows.Forms.ComboBox();
            this.btnSetVolumeUnits = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbKfactorUnits = new System.Windows.Forms.ComboBox();
            this.btnSetKfactorUnits = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTimebaseUnits = new System.Windows.Forms.ComboBox();
            this.btnSetTimebaseUnits = new System.Windows.Forms.Button();
            this.parametersbox = new System.Windows.Forms.GroupBox();
            this.lblKfactor = new System.Windows.Forms.Label();
            this.kfactor = new System.Windows.Forms.TextBox();
            this.btnSetKfactor = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.contractHour = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.setContrHr = new System.Windows.Forms.Button();
            this.lblSetDayofMonth = new System.Windows.Forms.Label();
            this.contractDayofMonth = new System.Windows.Forms.DateTimePicker();
            this.btnSetDayofMonth = new System.Windows.Forms.Button();
            this.lblLowFlowCutoff = new System.Windows.Forms.Label();
            this.tbLowFlowCutoff = new System.Windows.Forms.TextBox();
            this.lblLowFlowCutoffUnits = new System.Windows.Forms.Label();
            this.btnSetLowFlowCutoff = new System.Windows.Forms.Button();
            this.reportedvaluesbox = new System.Windows.Forms.GroupBox();
            this.reportlist = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.forcecheckin = new System.Windows.Forms.Button();
            this.statusstrip = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menustrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.comBox.SuspendLayout();
            this.battlifebox.SuspendLayout();
            this.settingsbox.SuspendLayout();
            this.cryptoBox.SuspendLayout();
            this.clockbox.SuspendLayout();
            this.unitsbox.SuspendLayout();
            this.parametersbox.SuspendLayout();
            this.reportedvaluesbox.SuspendLayout();
            this.statusstrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menustrip
            // 
            this.menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.updatesToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menustrip.Location = new System.Drawing.Point(0, 0);
            this.menustrip.Name = "menustrip";
            this.menustrip.Size = new System.Drawing.Size(900, 24);
            this.menustrip.TabIndex = 0;
            this.menustrip.Text = "menustrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsFromFileToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadSettingsFromFileToolStripMenuItem
            // 
            this.loadSettingsFromFileToolStripMenuItem.Name = "loadSettingsFromFileToolStripMenuItem";
            this.loadSettingsFromFileToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.loadSettingsFromFileToolStripMenuItem.Text = "Load Settings from File...";
            this.loadSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsFromFileToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings to File...";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zeroTodaysFlowTotalToolStripMenuItem,
            this.zeroYesterdaysFlowTotalToolStripMenuItem,
            this.zeroThisMonthFlowTotalToolStripMenuItem,
            this.zeroLastMonthsFlowTotalToolStripMenuItem,
            this.zeroAllFlowTotalsToolStripMenuItem,
            this.zeroResettableFlowTotalToolStripMenuItem,
            this.LCDAlwaysOnToolStripMenuItem,
            this.LogViaModbusToolStripMenuItem,
            this.zeroBtnOptionsToolStripMenuItem,
            this.displayConfigToolStripMenuItem,
            this.radioStatsToolStripMenuItem,
            this.cryptoAP});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            // 
            // zeroTodaysFlowTotalToolStripMenuItem
            // 
            this.zeroTodaysFlowTotalToolStripMenuItem.Name = "zeroTodaysFlowTotalToolStripMenuItem";
            this.zeroTodaysFlowTotalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroTodaysFlowTotalToolStripMenuItem.Text = "Zero Today's Flow Total";
            this.zeroTodaysFlowTotalToolStripMenuItem.Click += new System.EventHandler(this.zeroTodaysFlowTotalToolStripMenuItem_Click);
            // 
            // zeroYesterdaysFlowTotalToolStripMenuItem
            // 
            this.zeroYesterdaysFlowTotalToolStripMenuItem.Name = "zeroYesterdaysFlowTotalToolStripMenuItem";
            this.zeroYesterdaysFlowTotalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroYesterdaysFlowTotalToolStripMenuItem.Text = "Zero Yesterday's Flow Total";
            this.zeroYesterdaysFlowTotalToolStripMenuItem.Click += new System.EventHandler(this.zeroYesterdaysFlowTotalToolStripMenuItem_Click);
            // 
            // zeroThisMonthFlowTotalToolStripMenuItem
            // 
            this.zeroThisMonthFlowTotalToolStripMenuItem.Enabled = false;
            this.zeroThisMonthFlowTotalToolStripMenuItem.Name = "zeroThisMonthFlowTotalToolStripMenuItem";
            this.zeroThisMonthFlowTotalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroThisMonthFlowTotalToolStripMenuItem.Text = "Zero This Month's Flow Total";
            this.zeroThisMonthFlowTotalToolStripMenuItem.Click += new System.EventHandler(this.zeroThisMonthFlowTotalToolStripMenuItem_Click);
            // 
            // zeroLastMonthsFlowTotalToolStripMenuItem
            // 
            this.zeroLastMonthsFlowTotalToolStripMenuItem.Enabled = false;
            this.zeroLastMonthsFlowTotalToolStripMenuItem.Name = "zeroLastMonthsFlowTotalToolStripMenuItem";
            this.zeroLastMonthsFlowTotalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroLastMonthsFlowTotalToolStripMenuItem.Text = "Zero Last Month's Flow Total";
            this.zeroLastMonthsFlowTotalToolStripMenuItem.Click += new System.EventHandler(this.zeroLastMonthsFlowTotalToolStripMenuItem_Click);
            // 
            // zeroAllFlowTotalsToolStripMenuItem
            // 
            this.zeroAllFlowTotalsToolStripMenuItem.Name = "zeroAllFlowTotalsToolStripMenuItem";
            this.zeroAllFlowTotalsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroAllFlowTotalsToolStripMenuItem.Text = "Zero All Flow Totals";
            this.zeroAllFlowTotalsToolStripMenuItem.Click += new System.EventHandler(this.zeroAllFlowTotalsToolStripMenuItem_Click);
            // 
            // zeroResettableFlowTotalToolStripMenuItem
            // 
            this.zeroResettableFlowTotalToolStripMenuItem.Enabled = false;
            this.zeroResettableFlowTotalToolStripMenuItem.Name = "zeroResettableFlowTotalToolStripMenuItem";
            this.zeroResettableFlowTotalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroResettableFlowTotalToolStripMenuItem.Text = "Zero Resettable Flow Total";
            this.zeroResettableFlowTotalToolStripMenuItem.Click += new System.EventHandler(this.zeroResettableFlowTotalToolStripMenuItem_Click);
            // 
            // LCDAlwaysOnToolStripMenuItem
            // 
            this.LCDAlwaysOnToolStripMenuItem.Enabled = false;
            this.LCDAlwaysOnToolStripMenuItem.Name = "LCDAlwaysOnToolStripMenuItem";
            this.LCDAlwaysOnToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.LCDAlwaysOnToolStripMenuItem.Text = "LCD Always On";
            this.LCDAlwaysOnToolStripMenuItem.Click += new System.EventHandler(this.LCDAlwaysOnToolStripMenuItem_Click);
            // 
            // LogViaModbusToolStripMenuItem
            // 
            this.LogViaModbusToolStripMenuItem.Enabled = false;
            this.LogViaModbusToolStripMenuItem.Name = "LogViaModbusToolStripMenuItem";
            this.LogViaModbusToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.LogViaModbusToolStripMenuItem.Text = "Log via Modbus Registers";
            this.LogViaModbusToolStripMenuItem.Click += new System.EventHandler(this.LogViaModbusToolStripMenuItem_Click);
            // 
            // zeroBtnOptionsToolStripMenuItem
            // 
            this.zeroBtnOptionsToolStripMenuItem.Enabled = false;
            this.zeroBtnOptionsToolStripMenuItem.Name = "zeroBtnOptionsToolStripMenuItem";
            this.zeroBtnOptionsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.zeroBtnOptionsToolStripMenuItem.Text = "Zero Button Options...";
            this.zeroBtnOptionsToolStripMenuItem.Click += new System.EventHandler(this.zeroBtnOptionsToolStripMenuItem_Click);
            // 
            // displayConfigToolStripMenuItem
            // 
            this.displayConfigToolStripMenuItem.Enabled = false;
            this.displayConfigToolStripMenuItem.Name = "displayConfigToolStripMenuItem";
            this.displayConfigToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.displayConfigToolStripMenuItem.Text = "Display Configuration...";
            this.displayConfigToolStripMenuItem.Click += new System.EventHandler(this.displayConfigToolStripMenuItem_Click);
            // 
            // radioStatsToolStripMenuItem
            // 
            this.radioStatsToolStripMenuItem.Enabled = false;
            this.radioStatsToolStripMenuItem.Name = "radioStatsToolStripMenuItem";
            this.radioStatsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.radioStatsToolStripMenuItem.Text = "Radio Stats...";
            this.radioStatsToolStripMenuItem.Click += new System.EventHandler(this.radioStatsToolStripMenuItem_Click);
            // 
            // cryptoAP
            // 
            this.cryptoAP.Name = "cryptoAP";
            this.cryptoAP.Size = new System.Drawing.Size(240, 22);
            this.cryptoAP.Text = "Hide Encryption Key";
            this.cryptoAP.Click += new System.EventHandler(this.cryptoAP_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dailyLogToolStripMenuItem,
            this.debugTerminalToolStripMenuItem,
            this.openDeviceManagerToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // dailyLogToolStripMenuItem
            // 
            this.dailyLogToolStripMenuItem.Name = "dailyLogToolStripMenuItem";
            this.dailyLogToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.dailyLogToolStripMenuItem.Text = "Daily Flow Log...";
            this.dailyLogToolStripMenuItem.Click += new System.EventHandler(this.dailyLogToolStripMenuItem_Click);
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // openDeviceManagerToolStripMenuItem
            // 
            this.openDeviceManagerToolStripMenuItem.Name = "openDeviceManagerToolStripMenuItem";
            this.openDeviceManagerToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.openDeviceManagerToolStripMenuItem.Text = "Open Device Manager";
            this.openDeviceManagerToolStripMenuItem.Click += new System.EventHandler(this.openDeviceManagerToolStripMenuItem_Click);
            // 
            // updatesToolStripMenuItem
            // 
            this.updatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upgradeMainboardFirmwareToolStripMenuItem,
            this.firmwareDownloadToolStripMenuItem});
            this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
            this.updatesToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.updatesToolStripMenuItem.Text = "&Updates";
            // 
            // upgradeMainboardFirmwareToolStripMenuItem
            // 
            this.upgradeMainboardFirmwareToolStripMenuItem.Name = "upgradeMainboardFirmwareToolStripMenuItem";
            this.upgradeMainboardFirmwareToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.upgradeMainboardFirmwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware...";
            this.upgradeMainboardFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFirmwareToolStripMenuItem_Click);
            // 
            // firmwareDownloadToolStripMenuItem
            // 
            this.firmwareDownloadToolStripMenuItem.Name = "firmwareDownloadToolStripMenuItem";
            this.firmwareDownloadToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.firmwareDownloadToolStripMenuItem.Text = "Firmware Download";
            this.firmwareDownloadToolStripMenuItem.Click += new System.EventHandler(this.firmwareDownloadToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripSeparator1,
            this.fenleTecWebsiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(240, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(237, 6);
            // 
            // fenleTecWebsiteToolStripMenuItem
            // 
            this.fenleTecWebsiteToolStripMenuItem.Name = "fenleTecWebsiteToolStripMenuItem";
            this.fenleTecWebsiteToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fenleTecWebsiteToolStripMenuItem.Text = "FenleTec Website";
            this.fenleTecWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fenleTecWebsiteToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.updateAvailable,
            this.blUpdateAvailable,
            this.radioWarning});
            this.menuStrip1.Location = new System.Drawing.Point(0, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.BackColor = System.Drawing.SystemColors.Window;
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Size = new System.Drawing.Size(180, 20);
            this.status.Text = "";
            this.status.Visible = false;
            // 
            // updateAvailable
            // 
            this.updateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.updateAvailable.BackColor = System.Drawing.SystemColors.Window;
            this.updateAvailable.ForeColor = System.Drawing.Color.Green;
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.ReadOnly = true;
            this.updateAvailable.Size = new System.Drawing.Size(180, 20);
            this.updateAvailable.Text = "Firmware Update Available";
            this.updateAvailable.Visible = false;
            // 
            // blUpdateAvailable
            // 
            this.blUpdateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.blUpdateAvailable.BackColor = System.Drawing.SystemColors.Window;
            this.blUpdateAvailable.ForeColor = System.Drawing.Color.Green;
            this.blUpdateAvailable.Name = "blUpdateAvailable";
            this.blUpdateAvailable.ReadOnly = true;
            this.blUpdateAvailable.Size = new System.Drawing.Size(180, 20);
            this.blUpdateAvailable.Text = "Bootloader Update Available";
            this.blUpdateAvailable.Visible = false;
            // 
            // radioWarning
            // 
            this.radioWarning.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radioWarning.BackColor = System.Drawing.SystemColors.Window;
            this.radioWarning.ForeColor = System.Drawing.Color.Red;
            this.radioWarning.Name = "radioWarning";
            this.radioWarning.ReadOnly = true;
            this.radioWarning.Size = new System.Drawing.Size(180, 20);
            this.radioWarning.Text = "Radio is not sleeping";
            this.radioWarning.Visible = false;
            // 
            // comBox
            // 
            this.comBox.Controls.Add(this.comSelect);
            this.comBox.Controls.Add(this.comList);
            this.comBox.Controls.Add(this.refreshButton);
            this.comBox.Controls.Add(this.openButton);
            this.comBox.Controls.Add(this.closeButton);
            this.comBox.Controls.Add(this.offlineButton);
            this.comBox.Controls.Add(this.comStatus);
            this.comBox.Location = new System.Drawing.Point(12, 52);
            this.comBox.Name = "comBox";
            this.comBox.Size = new System.Drawing.Size(260, 105);
            this.comBox.TabIndex = 2;
            this.comBox.TabStop = false;
            this.comBox.Text = "Connection";
            // 
            // comSelect
            // 
            this.comSelect.AutoSize = true;
            this.comSelect.Location = new System.Drawing.Point(6, 20);
            this.comSelect.Name = "comSelect";
            this.comSelect.Size = new System.Drawing.Size(56, 13);
            this.comSelect.TabIndex = 0;
            this.comSelect.Text = "COM Port:";
            // 
            // comList
            // 
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(70, 17);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(90, 21);
            this.comList.TabIndex = 1;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(166, 15);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(6, 44);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.TabIndex = 3;
            this.openButton.Text = "Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(87, 44);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // offlineButton
            // 
            this.offlineButton.Location = new System.Drawing.Point(168, 44);
            this.offlineButton.Name = "offlineButton";
            this.offlineButton.Size = new System.Drawing.Size(75, 23);
            this.offlineButton.TabIndex = 5;
            this.offlineButton.Text = "Offline";
            this.offlineButton.UseVisualStyleBackColor = true;
            this.offlineButton.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.Location = new System.Drawing.Point(6, 76);
            this.comStatus.Name = "comStatus";
            this.comStatus.ReadOnly = true;
            this.comStatus.Text = "No COM Port Open";
            this.comStatus.Size = new System.Drawing.Size(236, 20);
            this.comStatus.TabIndex = 6;
            // 
            // btnConnectUpdate
            // 
            this.btnConnectUpdate.Location = new System.Drawing.Point(12, 163);
            this.btnConnectUpdate.Name = "btnConnectUpdate";
            this.btnConnectUpdate.Size = new System.Drawing.Size(260, 30);
            this.btnConnectUpdate.TabIndex = 3;
            this.btnConnectUpdate.Text = "Connect/Update";
            this.btnConnectUpdate.UseVisualStyleBackColor = true;
            this.btnConnectUpdate.Click += new System.EventHandler(this.btnConnectUpdate_Click);
            // 
            // configlist
            // 
            this.configlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Field,
            this.Value});
            this.configlist.FullRowSelect = true;
            this.configlist.GridLines = true;
            this.configlist.HideSelection = false;
            this.configlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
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
            listViewItem14});
            this.configlist.Location = new System.Drawing.Point(12, 199);
            this.configlist.Name = "configlist";
            this.configlist.Size = new System.Drawing.Size(260, 262);
            this.configlist.TabIndex = 4;
            this.configlist.UseCompatibleStateImageBehavior = false;
            this.configlist.View = System.Windows.Forms.View.Details;
            // 
            // Field
            // 
            this.Field.Text = "Field";
            this.Field.Width = 120;
            // 
            // Value
            // 
            this.Value.Text = "Value";
            this.Value.Width = 130;
            // 
            // battlifebox
            // 
            this.battlifebox.Controls.Add(this.lblnewbatt);
            this.battlifebox.Controls.Add(this.lblbattlife);
            this.battlifebox.Location = new System.Drawing.Point(12, 467);
            this.battlifebox.Name = "battlifebox";
            this.battlifebox.Size = new System.Drawing.Size(260, 60);
            this.battlifebox.TabIndex = 5;
            this.battlifebox.TabStop = false;
            this.battlifebox.Text = "Battery Life";
            // 
            // lblnewbatt
            // 
            this.lblnewbatt.AutoSize = true;
            this.lblnewbatt.Location = new System.Drawing.Point(6, 18);
            this.lblnewbatt.Name = "lblnewbatt";
            this.lblnewbatt.Size = new System.Drawing.Size(160, 13);
            this.lblnewbatt.TabIndex = 0;
            this.lblnewbatt.Text = "Estimated life of a new battery:";
            // 
            // lblbattlife
            // 
            this.lblbattlife.AutoSize = true;
            this.lblbattlife.Location = new System.Drawing.Point(6, 38);
            this.lblbattlife.Name = "lblbattlife";
            this.lblbattlife.Size = new System.Drawing.Size(53, 13);
            this.lblbattlife.TabIndex = 0;
            this.lblbattlife.Text = "Unknown";
            // 
            // settingsbox
            // 
            this.settingsbox.Controls.Add(this.lblmodbusid);
            this.settingsbox.Controls.Add(this.modbusidbox);
            this.settingsbox.Controls.Add(this.setmodbusidBtn);
            this.settingsbox.Controls.Add(this.lblnodename);
            this.settingsbox.Controls.Add(this.nodenamebox);
            this.settingsbox.Controls.Add(this.setnodename);
            this.settingsbox.Controls.Add(this.lblcheckin);
            this.settingsbox.Controls.Add(this.checkinbox);
            this.settingsbox.Controls.Add(this.setcheckininterval);
            this.settingsbox.Controls.Add(this.lblradionetwork);
            this.settingsbox.Controls.Add(this.radionetworkbox);
            this.settingsbox.Controls.Add(this.lblradiogroup);
            this.settingsbox.Controls.Add(this.radiogroupbox);
            this.settingsbox.Controls.Add(this.setradio);
            this.settingsbox.Location = new System.Drawing.Point(280, 52);
            this.settingsbox.Name = "settingsbox";
            this.settingsbox.Size = new System.Drawing.Size(300, 180);
            this.settingsbox.TabIndex = 6;
            this.settingsbox.TabStop = false;
            this.settingsbox.Text = "Node Settings";
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(6, 22);
            this.lblmodbusid.Name = "lblmodbusid";
            this.lblmodbusid.Size = new System.Drawing.Size(90, 13);
            this.lblmodbusid.TabIndex = 0;
            this.lblmodbusid.Text = "Modbus ID:";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(110, 19);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(110, 20);
            this.modbusidbox.TabIndex = 1;
            // 
            // setmodbusidBtn
            // 
            this.setmodbusidBtn.Location = new System.Drawing.Point(226, 17);
            this.setmodbusidBtn.Name = "setmodbusidBtn";
            this.setmodbusidBtn.Size = new System.Drawing.Size(66, 23);
            this.setmodbusidBtn.TabIndex = 2;
            this.setmodbusidBtn.Text = "Set";
            this.setmodbusidBtn.UseVisualStyleBackColor = true;
            this.setmodbusidBtn.Click += new System.EventHandler(this.setmodbusidBtn_Click);
            // 
            // lblnodename
            // 
            this.lblnodename.AutoSize = true;
            this.lblnodename.Location = new System.Drawing.Point(6, 49);
            this.lblnodename.Name = "lblnodename";
            this.lblnodename.Size = new System.Drawing.Size(90, 13);
            this.lblnodename.TabIndex = 0;
            this.lblnodename.Text = "Node Name:";
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(110, 46);
            this.nodenamebox.Name = "nodenamebox";
            this.nodenamebox.MaxLength = 10;
            this.nodenamebox.Size = new System.Drawing.Size(110, 20);
            this.nodenamebox.TabIndex = 3;
            // 
            // setnodename
            // 
            this.setnodename.Location = new System.Drawing.Point(226, 44);
            this.setnodename.Name = "setnodename";
            this.setnodename.Size = new System.Drawing.Size(66, 23);
            this.setnodename.TabIndex = 4;
            this.setnodename.Text = "Set";
            this.setnodename.UseVisualStyleBackColor = true;
            this.setnodename.Click += new System.EventHandler(this.setnodename_Click);
            // 
            // lblcheckin
            // 
            this.lblcheckin.AutoSize = true;
            this.lblcheckin.Location = new System.Drawing.Point(6, 76);
            this.lblcheckin.Name = "lblcheckin";
            this.lblcheckin.Size = new System.Drawing.Size(90, 13);
            this.lblcheckin.TabIndex = 0;
            this.lblcheckin.Text = "Checkin Interval:";
            // 
            // checkinbox
            // 
            this.checkinbox.FormattingEnabled = true;
            this.checkinbox.Items.AddRange(new object[] {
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
            this.checkinbox.Location = new System.Drawing.Point(110, 73);
            this.checkinbox.Name = "checkinbox";
            this.checkinbox.Size = new System.Drawing.Size(110, 21);
            this.checkinbox.TabIndex = 5;
            this.checkinbox.SelectedIndexChanged += new System.EventHandler(this.updateBatteryLife);
            // 
            // setcheckininterval
            // 
            this.setcheckininterval.Location = new System.Drawing.Point(226, 71);
            this.setcheckininterval.Name = "setcheckininterval";
            this.setcheckininterval.Size = new System.Drawing.Size(66, 23);
            this.setcheckininterval.TabIndex = 6;
            this.setcheckininterval.Text = "Set";
            this.setcheckininterval.UseVisualStyleBackColor = true;
            this.setcheckininterval.Click += new System.EventHandler(this.setcheckininterval_Click);
            // 
            // lblradionetwork
            // 
            this.lblradionetwork.AutoSize = true;
            this.lblradionetwork.Location = new System.Drawing.Point(6, 103);
            this.lblradionetwork.Name = "lblradionetwork";
            this.lblradionetwork.Size = new System.Drawing.Size(90, 13);
            this.lblradionetwork.TabIndex = 0;
            this.lblradionetwork.Text = "Radio Network:";
            // 
            // radionetworkbox
            // 
            this.radionetworkbox.FormattingEnabled = true;
            this.radionetworkbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radionetworkbox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.radionetworkbox.Location = new System.Drawing.Point(110, 100);
            this.radionetworkbox.Name = "radionetworkbox";
            this.radionetworkbox.Size = new System.Drawing.Size(110, 21);
            this.radionetworkbox.TabIndex = 7;
            // 
            // lblradiogroup
            // 
            this.lblradiogroup.AutoSize = true;
            this.lblradiogroup.Location = new System.Drawing.Point(6, 130);
            this.lblradiogroup.Name = "lblradiogroup";
            this.lblradiogroup.Size = new System.Drawing.Size(110, 13);
            this.lblradiogroup.TabIndex = 0;
            this.lblradiogroup.Text = "Radio Network Group:";
            // 
            // radiogroupbox
            // 
            this.radiogroupbox.FormattingEnabled = true;
            this.radiogroupbox.Location = new System.Drawing.Point(110, 127);
            this.radiogroupbox.Name = "radiogroupbox";
            this.radiogroupbox.Size = new System.Drawing.Size(110, 21);
            this.radiogroupbox.TabIndex = 8;
            // 
            // setradio
            // 
            this.setradio.Location = new System.Drawing.Point(226, 98);
            this.setradio.Name = "setradio";
            this.setradio.Size = new System.Drawing.Size(66, 50);
            this.setradio.TabIndex = 9;
            this.setradio.Text = "Set Radio";
            this.setradio.UseVisualStyleBackColor = true;
            this.setradio.Click += new System.EventHandler(this.setradio_Click);
            // 
            // cryptoBox
            // 
            this.cryptoBox.Controls.Add(this.cryptoDesc);
            this.cryptoBox.Controls.Add(this.cryptoKey);
            this.cryptoBox.Controls.Add(this.cryptoOn);
            this.cryptoBox.Controls.Add(this.cryptoSet);
            this.cryptoBox.Controls.Add(this.cryptoHelp);
            this.cryptoBox.Location = new System.Drawing.Point(280, 238);
            this.cryptoBox.Name = "cryptoBox";
            this.cryptoBox.Size = new System.Drawing.Size(300, 95);
            this.cryptoBox.TabIndex = 7;
            this.cryptoBox.TabStop = false;
            this.cryptoBox.Text = "Encryption";
            // 
            // cryptoDesc
            // 
            this.cryptoDesc.AutoSize = true;
            this.cryptoDesc.Location = new System.Drawing.Point(6, 18);
            this.cryptoDesc.Name = "cryptoDesc";
            this.cryptoDesc.Size = new System.Drawing.Size(155, 13);
            this.cryptoDesc.TabIndex = 0;
            this.cryptoDesc.Text = "Corporate ID / Encryption Key:";
            // 
            // cryptoKey
            // 
            this.cryptoKey.Location = new System.Drawing.Point(6, 36);
            this.cryptoKey.Name = "cryptoKey";
            this.cryptoKey.UseSystemPasswordChar = true;
            this.cryptoKey.Size = new System.Drawing.Size(210, 20);
            this.cryptoKey.TabIndex = 1;
            // 
            // cryptoOn
            // 
            this.cryptoOn.AutoSize = true;
            this.cryptoOn.Location = new System.Drawing.Point(6, 64);
            this.cryptoOn.Name = "cryptoOn";
            this.cryptoOn.Size = new System.Drawing.Size(80, 17);
            this.cryptoOn.TabIndex = 2;
            this.cryptoOn.Text = "Encryption";
            this.cryptoOn.UseVisualStyleBackColor = true;
            // 
            // cryptoSet
            // 
            this.cryptoSet.Location = new System.Drawing.Point(226, 34);
            this.cryptoSet.Name = "cryptoSet";
            this.cryptoSet.Size = new System.Drawing.Size(66, 23);
            this.cryptoSet.TabIndex = 3;
            this.cryptoSet.Text = "Set";
            this.cryptoSet.UseVisualStyleBackColor = true;
            this.cryptoSet.Click += new System.EventHandler(this.cryptoSet_Click);
            // 
            // cryptoHelp
            // 
            this.cryptoHelp.AutoSize = true;
            this.cryptoHelp.Location = new System.Drawing.Point(226, 66);
            this.cryptoHelp.Name = "cryptoHelp";
            this.cryptoHelp.Size = new System.Drawing.Size(68, 13);
            this.cryptoHelp.TabIndex = 0;
            this.cryptoHelp.Text = "What is this?";
            this.cryptoHelp.Click += new System.EventHandler(this.cryptoHelp_Click);
            // 
            // clockbox
            // 
            this.clockbox.Controls.Add(this.label40);
            this.clockbox.Controls.Add(this.clockselect);
            this.clockbox.Controls.Add(this.readClock);
            this.clockbox.Controls.Add(this.setClock);
            this.clockbox.Controls.Add(this.syncClockwithPC);
            this.clockbox.Location = new System.Drawing.Point(280, 339);
            this.clockbox.Name = "clockbox";
            this.clockbox.Size = new System.Drawing.Size(300, 80);
            this.clockbox.TabIndex = 8;
            this.clockbox.TabStop = false;
            this.clockbox.Text = "Clock";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 22);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(71, 13);
            this.label40.TabIndex = 0;
            this.label40.Text = "Device Clock:";
            // 
            // clockselect
            // 
            this.clockselect.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.clockselect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.clockselect.Location = new System.Drawing.Point(90, 18);
            this.clockselect.Name = "clockselect";
            this.clockselect.Size = new System.Drawing.Size(202, 20);
            this.clockselect.TabIndex = 1;
            // 
            // readClock
            // 
            this.readClock.Location = new System.Drawing.Point(6, 47);
            this.readClock.Name = "readClock";
            this.readClock.Size = new System.Drawing.Size(75, 23);
            this.readClock.TabIndex = 2;
            this.readClock.Text = "Read";
            this.readClock.UseVisualStyleBackColor = true;
            this.readClock.Click += new System.EventHandler(this.readClock_Click);
            // 
            // setClock
            // 
            this.setClock.Location = new System.Drawing.Point(87, 47);
            this.setClock.Name = "setClock";
            this.setClock.Size = new System.Drawing.Size(75, 23);
            this.setClock.TabIndex = 3;
            this.setClock.Text = "Set";
            this.setClock.UseVisualStyleBackColor = true;
            this.setClock.Click += new System.EventHandler(this.setClock_Click);
            // 
            // syncClockwithPC
            // 
            this.syncClockwithPC.Location = new System.Drawing.Point(168, 47);
            this.syncClockwithPC.Name = "syncClockwithPC";
            this.syncClockwithPC.Size = new System.Drawing.Size(124, 23);
            this.syncClockwithPC.TabIndex = 4;
            this.syncClockwithPC.Text = "Sync with PC";
            this.syncClockwithPC.UseVisualStyleBackColor = true;
            this.syncClockwithPC.Click += new System.EventHandler(this.syncClockwithPC_Click);
            // 
            // unitsbox
            // 
            this.unitsbox.Controls.Add(this.label1);
            this.unitsbox.Controls.Add(this.cbVolumeUnits);
            this.unitsbox.Controls.Add(this.btnSetVolumeUnits);
            this.unitsbox.Controls.Add(this.label2);
            this.unitsbox.Controls.Add(this.cbKfactorUnits);
            this.unitsbox.Controls.Add(this.btnSetKfactorUnits);
            this.unitsbox.Controls.Add(this.label3);
            this.unitsbox.Controls.Add(this.cbTimebaseUnits);
            this.unitsbox.Controls.Add(this.btnSetTimebaseUnits);
            this.unitsbox.Location = new System.Drawing.Point(280, 425);
            this.unitsbox.Name = "unitsbox";
            this.unitsbox.Size = new System.Drawing.Size(300, 102);
            this.unitsbox.TabIndex = 9;
            this.unitsbox.TabStop = false;
            this.unitsbox.Text = "Units";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Volume Units:";
            // 
            // cbVolumeUnits
            // 
            this.cbVolumeUnits.FormattingEnabled = true;
            this.cbVolumeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVolumeUnits.Location = new System.Drawing.Point(110, 19);
            this.cbVolumeUnits.Name = "cbVolumeUnits";
            this.cbVolumeUnits.Size = new System.Drawing.Size(110, 21);
            this.cbVolumeUnits.TabIndex = 1;
            // 
            // btnSetVolumeUnits
            // 
            this.btnSetVolumeUnits.Location = new System.Drawing.Point(226, 17);
            this.btnSetVolumeUnits.Name = "btnSetVolumeUnits";
            this.btnSetVolumeUnits.Size = new System.Drawing.Size(66, 23);
            this.btnSetVolumeUnits.TabIndex = 2;
            this.btnSetVolumeUnits.Text = "Set";
            this.btnSetVolumeUnits.UseVisualStyleBackColor = true;
            this.btnSetVolumeUnits.Click += new System.EventHandler(this.btnSetVolumeUnits_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "K-Factor Units:";
            // 
            // cbKfactorUnits
            // 
            this.cbKfactorUnits.FormattingEnabled = true;
            this.cbKfactorUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKfactorUnits.Location = new System.Drawing.Point(110, 46);
            this.cbKfactorUnits.Name = "cbKfactorUnits";
            this.cbKfactorUnits.Size = new System.Drawing.Size(110, 21);
            this.cbKfactorUnits.TabIndex = 3;
            // 
            // btnSetKfactorUnits
            // 
            this.btnSetKfactorUnits.Location = new System.Drawing.Point(226, 44);
            this.btnSetKfactorUnits.Name = "btnSetKfactorUnits";
            this.btnSetKfactorUnits.Size = new System.Drawing.Size(66, 23);
            this.btnSetKfactorUnits.TabIndex = 4;
            this.btnSetKfactorUnits.Text = "Set";
            this.btnSetKfactorUnits.UseVisualStyleBackColor = true;
            this.btnSetKfactorUnits.Click += new System.EventHandler(this.btnSetKfactorUnits_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Timebase Units:";
            // 
            // cbTimebaseUnits
            // 
            this.cbTimebaseUnits.FormattingEnabled = true;
            this.cbTimebaseUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimebaseUnits.Items.AddRange(new object[] {
            "seconds",
            "minutes",
            "hours",
            "days"});
            this.cbTimebaseUnits.Location = new System.Drawing.Point(110, 73);
            this.cbTimebaseUnits.Name = "cbTimebaseUnits";
            this.cbTimebaseUnits.Size = new System.Drawing.Size(110, 21);
            this.cbTimebaseUnits.TabIndex = 5;
            // 
            // btnSetTimebaseUnits
            // 
            this.btnSetTimebaseUnits.Location = new System.Drawing.Point(226, 71);
            this.btnSetTimebaseUnits.Name = "btnSetTimebaseUnits";
            this.btnSetTimebaseUnits.Size = new System.Drawing.Size(66, 23);
            this.btnSetTimebaseUnits.TabIndex = 6;
            this.btnSetTimebaseUnits.Text = "Set";
            this.btnSetTimebaseUnits.UseVisualStyleBackColor = true;
            this.btnSetTimebaseUnits.Click += new System.EventHandler(this.btnSetTimebaseUnits_Click);
            // 
            // parametersbox
            // 
            this.parametersbox.Controls.Add(this.lblKfactor);
            this.parametersbox.Controls.Add(this.kfactor);
            this.parametersbox.Controls.Add(this.btnSetKfactor);
            this.parametersbox.Controls.Add(this.label4);
            this.parametersbox.Controls.Add(this.contractHour);
            this.parametersbox.Controls.Add(this.label25);
            this.parametersbox.Controls.Add(this.setContrHr);
            this.parametersbox.Controls.Add(this.lblSetDayofMonth);
            this.parametersbox.Controls.Add(this.contractDayofMonth);
            this.parametersbox.Controls.Add(this.btnSetDayofMonth);
            this.parametersbox.Controls.Add(this.lblLowFlowCutoff);
            this.parametersbox.Controls.Add(this.tbLowFlowCutoff);
            this.parametersbox.Controls.Add(this.lblLowFlowCutoffUnits);
            this.parametersbox.Controls.Add(this.btnSetLowFlowCutoff);
            this.parametersbox.Location = new System.Drawing.Point(588, 52);
            this.parametersbox.Name = "parametersbox";
            this.parametersbox.Size = new System.Drawing.Size(300, 150);
            this.parametersbox.TabIndex = 10;
            this.parametersbox.TabStop = false;
            this.parametersbox.Text = "Parameters";
            // 
            // lblKfactor
            // 
            this.lblKfactor.AutoSize = true;
            this.lblKfactor.Location = new System.Drawing.Point(6, 22);
            this.lblKfactor.Name = "lblKfactor";
            this.lblKfactor.Size = new System.Drawing.Size(90, 13);
            this.lblKfactor.TabIndex = 0;
            this.lblKfactor.Text = "K-Factor:";
            // 
            // kfactor
            // 
            this.kfactor.Location = new System.Drawing.Point(110, 19);
            this.kfactor.Name = "kfactor";
            this.kfactor.Size = new System.Drawing.Size(110, 20);
            this.kfactor.TabIndex = 1;
            // 
            // btnSetKfactor
            // 
            this.btnSetKfactor.Location = new System.Drawing.Point(226, 17);
            this.btnSetKfactor.Name = "btnSetKfactor";
            this.btnSetKfactor.Size = new System.Drawing.Size(66, 23);
            this.btnSetKfactor.TabIndex = 2;
            this.btnSetKfactor.Text = "Set";
            this.btnSetKfactor.UseVisualStyleBackColor = true;
            this.btnSetKfactor.Click += new System.EventHandler(this.btnSetKfactor_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Contract Hour:";
            // 
            // contractHour
            // 
            this.contractHour.CustomFormat = "HH:mm";
            this.contractHour.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.contractHour.Location = new System.Drawing.Point(110, 46);
            this.contractHour.Name = "contractHour";
            this.contractHour.ShowUpDown = true;
            this.contractHour.Size = new System.Drawing.Size(60, 20);
            this.contractHour.TabIndex = 3;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(174, 49);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "(HH:mm)";
            // 
            // setContrHr
            // 
            this.setContrHr.Location = new System.Drawing.Point(226, 44);
            this.setContrHr.Name = "setContrHr";
            this.setContrHr.Size = new System.Drawing.Size(66, 23);
            this.setContrHr.TabIndex = 4;
            this.setContrHr.Text = "Set";
            this.setContrHr.UseVisualStyleBackColor = true;
            this.setContrHr.Click += new System.EventHandler(this.setContrHr_Click);
            // 
            // lblSetDayofMonth
            // 
            this.lblSetDayofMonth.AutoSize = true;
            this.lblSetDayofMonth.Location = new System.Drawing.Point(6, 76);
            this.lblSetDayofMonth.Name = "lblSetDayofMonth";
            this.lblSetDayofMonth.Size = new System.Drawing.Size(90, 13);
            this.lblSetDayofMonth.TabIndex = 0;
            this.lblSetDayofMonth.Text = "Contract Day:";
            // 
            // contractDayofMonth
            // 
            this.contractDayofMonth.CustomFormat = "dd";
            this.contractDayofMonth.Enabled = false;
            this.contractDayofMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.contractDayofMonth.Location = new System.Drawing.Point(110, 73);
            this.contractDayofMonth.Name = "contractDayofMonth";
            this.contractDayofMonth.ShowUpDown = true;
            this.contractDayofMonth.Size = new System.Drawing.Size(60, 20);
            this.contractDayofMonth.TabIndex = 5;
            this.contractDayofMonth.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // btnSetDayofMonth
            // 
            this.btnSetDayofMonth.Location = new System.Drawing.Point(226, 71);
            this.btnSetDayofMonth.Name = "btnSetDayofMonth";
            this.btnSetDayofMonth.Size = new System.Drawing.Size(66, 23);
            this.btnSetDayofMonth.TabIndex = 6;
            this.btnSetDayofMonth.Text = "Set";
            this.btnSetDayofMonth.UseVisualStyleBackColor = true;
            this.btnSetDayofMonth.Click += new System.EventHandler(this.btnSetDayofMonth_Click);
            // 
            // lblLowFlowCutoff
            // 
            this.lblLowFlowCutoff.AutoSize = true;
            this.lblLowFlowCutoff.Location = new System.Drawing.Point(6, 103);
            this.lblLowFlowCutoff.Name = "lblLowFlowCutoff";
            this.lblLowFlowCutoff.Size = new System.Drawing.Size(90, 13);
            this.lblLowFlowCutoff.TabIndex = 0;
            this.lblLowFlowCutoff.Text = "Low Flow Cutoff:";
            // 
            // tbLowFlowCutoff
            // 
            this.tbLowFlowCutoff.Location = new System.Drawing.Point(110, 100);
            this.tbLowFlowCutoff.Name = "tbLowFlowCutoff";
            this.tbLowFlowCutoff.Size = new System.Drawing.Size(60, 20);
            this.tbLowFlowCutoff.TabIndex = 7;
            // 
            // lblLowFlowCutoffUnits
            // 
            this.lblLowFlowCutoffUnits.AutoSize = true;
            this.lblLowFlowCutoffUnits.Location = new System.Drawing.Point(174, 103);
            this.lblLowFlowCutoffUnits.Name = "lblLowFlowCutoffUnits";
            this.lblLowFlowCutoffUnits.Size = new System.Drawing.Size(50, 13);
            this.lblLowFlowCutoffUnits.TabIndex = 0;
            this.lblLowFlowCutoffUnits.Text = "per timebase";
            // 
            // btnSetLowFlowCutoff
            // 
            this.btnSetLowFlowCutoff.Location = new System.Drawing.Point(226, 98);
            this.btnSetLowFlowCutoff.Name = "btnSetLowFlowCutoff";
            this.btnSetLowFlowCutoff.Size = new System.Drawing.Size(66, 23);
            this.btnSetLowFlowCutoff.TabIndex = 8;
            this.btnSetLowFlowCutoff.Text = "Set";
            this.btnSetLowFlowCutoff.UseVisualStyleBackColor = true;
            this.btnSetLowFlowCutoff.Click += new System.EventHandler(this.btnSetLowFlowCutoff_Click);
            // 
            // reportedvaluesbox
            // 
            this.reportedvaluesbox.Controls.Add(this.reportlist);
            this.reportedvaluesbox.Controls.Add(this.forcecheckin);
            this.reportedvaluesbox.Location = new System.Drawing.Point(588, 208);
            this.reportedvaluesbox.Name = "reportedvaluesbox";
            this.reportedvaluesbox.Size = new System.Drawing.Size(300, 319);
            this.reportedvaluesbox.TabIndex = 11;
            this.reportedvaluesbox.TabStop = false;
            this.reportedvaluesbox.Text = "Reported Values";
            // 
            // reportlist
            // 
            this.reportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.reportlist.FullRowSelect = true;
            this.reportlist.GridLines = true;
            this.reportlist.HideSelection = false;
            this.reportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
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
            listViewItem27});
            this.reportlist.Location = new System.Drawing.Point(6, 19);
            this.reportlist.Name = "reportlist";
            this.reportlist.Size = new System.Drawing.Size(288, 260);
            this.reportlist.TabIndex = 0;
            this.reportlist.UseCompatibleStateImageBehavior = false;
            this.reportlist.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Register";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value";
            this.columnHeader5.Width = 100;
            // 
            // forcecheckin
            // 
            this.forcecheckin.Location = new System.Drawing.Point(6, 285);
            this.forcecheckin.Name = "forcecheckin";
            this.forcecheckin.Size = new System.Drawing.Size(288, 28);
            this.forcecheckin.TabIndex = 1;
            this.forcecheckin.Text = "Update Reported Sensor Values";
            this.forcecheckin.UseVisualStyleBackColor = true;
            this.forcecheckin.Click += new System.EventHandler(this.forcecheckin_Click);
            // 
            // statusstrip
            // 
            this.statusstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.statusstrip.Location = new System.Drawing.Point(0, 538);
            this.statusstrip.Name = "statusstrip";
            this.statusstrip.Size = new System.Drawing.Size(900, 22);
            this.statusstrip.TabIndex = 12;
            this.statusstrip.Text = "statusstrip";
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(88, 17);
            this.statuslabel.Text = "Not Connected";
            // 
            // frmTotalizerV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.statusstrip);
            this.Controls.Add(this.reportedvaluesbox);
            this.Controls.Add(this.parametersbox);
            this.Controls.Add(this.unitsbox);
            this.Controls.Add(this.clockbox);
            this.Controls.Add(this.cryptoBox);
            this.Controls.Add(this.settingsbox);
            this.Controls.Add(this.battlifebox);
            this.Controls.Add(this.configlist);
            this.Controls.Add(this.btnConnectUpdate);
            this.Controls.Add(this.comBox);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.menustrip);
            this.MainMenuStrip = this.menustrip;
            this.Name = "frmTotalizerV2";
            this.Text = "Flow Totalizer w/LCD";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTotalizerV2_FormClosing);
            this.menustrip.ResumeLayout(false);
            this.menustrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.comBox.ResumeLayout(false);
            this.comBox.PerformLayout();
            this.battlifebox.ResumeLayout(false);
            this.battlifebox.PerformLayout();
            this.settingsbox.ResumeLayout(false);
            this.settingsbox.PerformLayout();
            this.cryptoBox.ResumeLayout(false);
            this.cryptoBox.PerformLayout();
            this.clockbox.ResumeLayout(false);
            this.clockbox.PerformLayout();
            this.unitsbox.ResumeLayout(false);
            this.unitsbox.PerformLayout();
            this.parametersbox.ResumeLayout(false);
            this.parametersbox.PerformLayout();
            this.reportedvaluesbox.ResumeLayout(false);
            this.reportedvaluesbox.PerformLayout();
            this.statusstrip.ResumeLayout(false);
            this.statusstrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
