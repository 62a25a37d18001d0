namespace SyreMex
{
    partial class frmSentinel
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "Device Type", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "Modbus ID", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "Node Name", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] { "Radio Link", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] { "AP Firmware", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] { "Radio Firmware", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] { "Node Address", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] { "Corporate ID", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] { "Radio Mode", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] { "Radio Group", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] { "Radio Network", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] { "Radio Power", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] { "Checkin Interval", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] { "State Change Checkin", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] { "Sensor On Time (s)", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] { "Sensor Mode", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] { "Scale Units", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] { "Scale High", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] { "Scale Low", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] { "Alarm High TH", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] { "Alarm Low TH", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] { "Adaptive Reporting", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] { "Alarm Interval", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem(new string[] { "HART Alarm Source", "Unknown" }, -1);
            System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem(new string[] { "0", "Raw Counts", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem(new string[] { "1", "Sensor Current (uA)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem(new string[] { "2", "Sensor Voltage (mV)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem(new string[] { "3", "Scaled Value", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem(new string[] { "4", "Alarm High Is Set", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem(new string[] { "5", "Alarm Low Is Set", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem31 = new System.Windows.Forms.ListViewItem(new string[] { "6", "Alarm High TH", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem(new string[] { "7", "Alarm Low TH", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem(new string[] { "8", "Low Battery", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem34 = new System.Windows.Forms.ListViewItem(new string[] { "9", "Battery (mV)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem35 = new System.Windows.Forms.ListViewItem(new string[] { "0", "Manufacturer ID", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem36 = new System.Windows.Forms.ListViewItem(new string[] { "1", "Device Type", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem37 = new System.Windows.Forms.ListViewItem(new string[] { "2", "Device ID", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem38 = new System.Windows.Forms.ListViewItem(new string[] { "3", "PV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem39 = new System.Windows.Forms.ListViewItem(new string[] { "4", "SV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem40 = new System.Windows.Forms.ListViewItem(new string[] { "5", "TV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem41 = new System.Windows.Forms.ListViewItem(new string[] { "6", "QV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem42 = new System.Windows.Forms.ListViewItem(new string[] { "7", "PV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem43 = new System.Windows.Forms.ListViewItem(new string[] { "8", "SV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem44 = new System.Windows.Forms.ListViewItem(new string[] { "9", "TV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem45 = new System.Windows.Forms.ListViewItem(new string[] { "10", "QV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem46 = new System.Windows.Forms.ListViewItem(new string[] { "11", "HART Devices", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem47 = new System.Windows.Forms.ListViewItem(new string[] { "12", "Alarm High Alert", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem48 = new System.Windows.Forms.ListViewItem(new string[] { "13", "Alarm Low Alert", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem49 = new System.Windows.Forms.ListViewItem(new string[] { "14", "Low Battery", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem50 = new System.Windows.Forms.ListViewItem(new string[] { "15", "Battery (mV)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem51 = new System.Windows.Forms.ListViewItem(new string[] { "0", "Manufacturer ID", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem52 = new System.Windows.Forms.ListViewItem(new string[] { "1", "Device Type", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem53 = new System.Windows.Forms.ListViewItem(new string[] { "2", "Device ID", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem54 = new System.Windows.Forms.ListViewItem(new string[] { "3", "PV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem55 = new System.Windows.Forms.ListViewItem(new string[] { "4", "SV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem56 = new System.Windows.Forms.ListViewItem(new string[] { "5", "TV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem57 = new System.Windows.Forms.ListViewItem(new string[] { "6", "QV Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem58 = new System.Windows.Forms.ListViewItem(new string[] { "7", "PV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem59 = new System.Windows.Forms.ListViewItem(new string[] { "8", "SV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem60 = new System.Windows.Forms.ListViewItem(new string[] { "9", "TV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem61 = new System.Windows.Forms.ListViewItem(new string[] { "10", "QV", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem62 = new System.Windows.Forms.ListViewItem(new string[] { "11", "HART Devices", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem63 = new System.Windows.Forms.ListViewItem(new string[] { "12", "Alarm High Alert", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem64 = new System.Windows.Forms.ListViewItem(new string[] { "13", "Alarm Low Alert", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem65 = new System.Windows.Forms.ListViewItem(new string[] { "14", "Error", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem66 = new System.Windows.Forms.ListViewItem(new string[] { "15", "Status", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem67 = new System.Windows.Forms.ListViewItem(new string[] { "16", "Number of Sensors", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem68 = new System.Windows.Forms.ListViewItem(new string[] { "17", "Units", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem69 = new System.Windows.Forms.ListViewItem(new string[] { "18", "Sensor 1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem70 = new System.Windows.Forms.ListViewItem(new string[] { "19", "Sensor 2", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem71 = new System.Windows.Forms.ListViewItem(new string[] { "20", "Sensor 3", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem72 = new System.Windows.Forms.ListViewItem(new string[] { "21", "Sensor 4", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem73 = new System.Windows.Forms.ListViewItem(new string[] { "22", "Sensor 5", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem74 = new System.Windows.Forms.ListViewItem(new string[] { "23", "Sensor 6", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem75 = new System.Windows.Forms.ListViewItem(new string[] { "24", "Sensor 7", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem76 = new System.Windows.Forms.ListViewItem(new string[] { "25", "Sensor 8", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem77 = new System.Windows.Forms.ListViewItem(new string[] { "26", "Sensor 9", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem78 = new System.Windows.Forms.ListViewItem(new string[] { "27", "Sensor 10", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem79 = new System.Windows.Forms.ListViewItem(new string[] { "28", "Sensor 11", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem80 = new System.Windows.Forms.ListViewItem(new string[] { "29", "Sensor 12", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem81 = new System.Windows.Forms.ListViewItem(new string[] { "30", "Sensor 13", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem82 = new System.Windows.Forms.ListViewItem(new string[] { "31", "Sensor 14", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem83 = new System.Windows.Forms.ListViewItem(new string[] { "32", "Sensor 15", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem84 = new System.Windows.Forms.ListViewItem(new string[] { "33", "Low Battery", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem85 = new System.Windows.Forms.ListViewItem(new string[] { "34", "Battery (mV)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem86 = new System.Windows.Forms.ListViewItem(new string[] { "0", "Counter 1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem87 = new System.Windows.Forms.ListViewItem(new string[] { "1", "State 1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem88 = new System.Windows.Forms.ListViewItem(new string[] { "2", "Frequency 1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem89 = new System.Windows.Forms.ListViewItem(new string[] { "3", "Instant Frequency 1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem90 = new System.Windows.Forms.ListViewItem(new string[] { "4", "Counts/Minute 1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem91 = new System.Windows.Forms.ListViewItem(new string[] { "5", "Counter 2", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem92 = new System.Windows.Forms.ListViewItem(new string[] { "6", "State 2", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem93 = new System.Windows.Forms.ListViewItem(new string[] { "7", "Frequency 2", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem94 = new System.Windows.Forms.ListViewItem(new string[] { "8", "Instant Frequency 2", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem95 = new System.Windows.Forms.ListViewItem(new string[] { "9", "Counts/Minute 2", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem96 = new System.Windows.Forms.ListViewItem(new string[] { "10", "Low Battery", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem97 = new System.Windows.Forms.ListViewItem(new string[] { "11", "Battery (mV)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem98 = new System.Windows.Forms.ListViewItem(new string[] { "0", "Volume (integer)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem99 = new System.Windows.Forms.ListViewItem(new string[] { "1", "Volume (fraction)", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem100 = new System.Windows.Forms.ListViewItem(new string[] { "2", "Flow Rate", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem101 = new System.Windows.Forms.ListViewItem(new string[] { "3", "K Factor", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem102 = new System.Windows.Forms.ListViewItem(new string[] { "4", "Low Battery", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem103 = new System.Windows.Forms.ListViewItem(new string[] { "5", "Battery (mV)", "" }, -1);
            this.menustrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cryptoAP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sensorPowerHARTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specificGravityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debounceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateLatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastPollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCounter1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCounter2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fenleTecWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioWarning = new System.Windows.Forms.ToolStripTextBox();
            this.blUpdateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.comBox = new System.Windows.Forms.GroupBox();
            this.comSelect = new System.Windows.Forms.Label();
            this.comList = new System.Windows.Forms.ComboBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.btnConnectUpdate = new System.Windows.Forms.Button();
            this.configbox = new System.Windows.Forms.GroupBox();
            this.a2configlist = new System.Windows.Forms.ListView();
            this.cfgField = new System.Windows.Forms.ColumnHeader();
            this.cfgValue = new System.Windows.Forms.ColumnHeader();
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
            this.lblradiomode = new System.Windows.Forms.Label();
            this.radiomodebox = new System.Windows.Forms.ComboBox();
            this.lblradiogroup = new System.Windows.Forms.Label();
            this.radiogroupbox = new System.Windows.Forms.ComboBox();
            this.lblradionetwork = new System.Windows.Forms.Label();
            this.radionetworkbox = new System.Windows.Forms.ComboBox();
            this.setradio = new System.Windows.Forms.Button();
            this.lblsensoron = new System.Windows.Forms.Label();
            this.sensoronbox = new System.Windows.Forms.TextBox();
            this.setsensoron = new System.Windows.Forms.Button();
            this.alwaysonsensor = new System.Windows.Forms.CheckBox();
            this.lblsensormode = new System.Windows.Forms.Label();
            this.sensormodebox = new System.Windows.Forms.ComboBox();
            this.setsensormode = new System.Windows.Forms.Button();
            this.lblstatechange = new System.Windows.Forms.Label();
            this.statechangebox = new System.Windows.Forms.ComboBox();
            this.setstatechange = new System.Windows.Forms.Button();
            this.lblscale = new System.Windows.Forms.Label();
            this.tbScaleUnits = new System.Windows.Forms.TextBox();
            this.tbScaleLow = new System.Windows.Forms.TextBox();
            this.tbScaleHigh = new System.Windows.Forms.TextBox();
            this.btnSetScale = new System.Windows.Forms.Button();
            this.lblKfactor = new System.Windows.Forms.Label();
            this.kfactor = new System.Windows.Forms.TextBox();
            this.btnSetKfactor = new System.Windows.Forms.Button();
            this.cryptoBox = new System.Windows.Forms.GroupBox();
            this.cryptoOn = new System.Windows.Forms.CheckBox();
            this.cryptoKey = new System.Windows.Forms.TextBox();
            this.cryptoSet = new System.Windows.Forms.Button();
            this.alarmbox = new System.Windows.Forms.GroupBox();
            this.chkbxAlarmHi = new System.Windows.Forms.CheckBox();
            this.alarmHiVal = new System.Windows.Forms.TextBox();
            this.chkbxAlarmLo = new System.Windows.Forms.CheckBox();
            this.alarmLoVal = new System.Windows.Forms.TextBox();
            this.chkbxAlarmHi2 = new System.Windows.Forms.CheckBox();
            this.alarmHiVal2 = new System.Windows.Forms.TextBox();
            this.chkbxAlarmLo2 = new System.Windows.Forms.CheckBox();
            this.alarmLoVal2 = new System.Windows.Forms.TextBox();
            this.lblAlarmInterval = new System.Windows.Forms.Label();
            this.cbAlarmInterval = new System.Windows.Forms.ComboBox();
            this.lblHartSource = new System.Windows.Forms.Label();
            this.cbHartSource = new System.Windows.Forms.ComboBox();
            this.btnSetAlarms = new System.Windows.Forms.Button();
            this.reportedanalogbox = new System.Windows.Forms.GroupBox();
            this.a2reportlist = new System.Windows.Forms.ListView();
            this.a2reportlistReg = new System.Windows.Forms.ColumnHeader();
            this.a2reportlistField = new System.Windows.Forms.ColumnHeader();
            this.a2reportlistValue = new System.Windows.Forms.ColumnHeader();
            this.a2forcecheckin = new System.Windows.Forms.Button();
            this.reportedhartbox = new System.Windows.Forms.GroupBox();
            this.hartreportlist = new System.Windows.Forms.ListView();
            this.hartreportlistReg = new System.Windows.Forms.ColumnHeader();
            this.hartreportlistField = new System.Windows.Forms.ColumnHeader();
            this.hartreportlistValue = new System.Windows.Forms.ColumnHeader();
            this.reportedhart2box = new System.Windows.Forms.GroupBox();
            this.hart2reportlist = new System.Windows.Forms.ListView();
            this.hart2reportlistReg = new System.Windows.Forms.ColumnHeader();
            this.hart2reportlistField = new System.Windows.Forms.ColumnHeader();
            this.hart2reportlistValue = new System.Windows.Forms.ColumnHeader();
            this.hartforcecheckin = new System.Windows.Forms.Button();
            this.reporteddigitalbox = new System.Windows.Forms.GroupBox();
            this.d2reportlist = new System.Windows.Forms.ListView();
            this.d2reportlistReg = new System.Windows.Forms.ColumnHeader();
            this.d2reportlistField = new System.Windows.Forms.ColumnHeader();
            this.d2reportlistValue = new System.Windows.Forms.ColumnHeader();
            this.d2forcecheckin = new System.Windows.Forms.Button();
            this.reportedturbinebox = new System.Windows.Forms.GroupBox();
            this.turbinereportlist = new System.Windows.Forms.ListView();
            this.turbinereportlistReg = new System.Windows.Forms.ColumnHeader();
            this.turbinereportlistField = new System.Windows.Forms.ColumnHeader();
            this.turbinereportlistValue = new System.Windows.Forms.ColumnHeader();
            this.turbineforcecheckin = new System.Windows.Forms.Button();
            this.statusstrip = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menustrip.SuspendLayout();
            this.comBox.SuspendLayout();
            this.configbox.SuspendLayout();
            this.settingsbox.SuspendLayout();
            this.cryptoBox.SuspendLayout();
            this.alarmbox.SuspendLayout();
            this.reportedanalogbox.SuspendLayout();
            this.reportedhartbox.SuspendLayout();
            this.reportedhart2box.SuspendLayout();
            this.reporteddigitalbox.SuspendLayout();
            this.reportedturbinebox.SuspendLayout();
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
            this.helpToolStripMenuItem,
            this.radioWarning,
            this.blUpdateAvailable});
            this.menustrip.Location = new System.Drawing.Point(0, 0);
            this.menustrip.Size = new System.Drawing.Size(900, 24);
            this.menustrip.Name = "menustrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSettingsToolStripMenuItem,
            this.loadSettingsFromFileToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Text = "Save Settings to File";
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // loadSettingsFromFileToolStripMenuItem
            // 
            this.loadSettingsFromFileToolStripMenuItem.Text = "Load Settings from File";
            this.loadSettingsFromFileToolStripMenuItem.Name = "loadSettingsFromFileToolStripMenuItem";
            this.loadSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsFromFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cryptoAP});
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            // 
            // cryptoAP
            // 
            this.cryptoAP.Text = "Hide Encryption Key";
            this.cryptoAP.CheckOnClick = true;
            this.cryptoAP.Name = "cryptoAP";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.sensorPowerHARTToolStripMenuItem,
            this.calibrationToolStripMenuItem,
            this.zeroToolStripMenuItem,
            this.specificGravityToolStripMenuItem,
            this.debounceToolStripMenuItem,
            this.stateLatchToolStripMenuItem,
            this.fastPollToolStripMenuItem,
            this.clearCounter1ToolStripMenuItem,
            this.clearCounter2ToolStripMenuItem,
            this.radioStatsToolStripMenuItem});
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // sensorPowerHARTToolStripMenuItem
            // 
            this.sensorPowerHARTToolStripMenuItem.Text = "Sensor Power / HART Address";
            this.sensorPowerHARTToolStripMenuItem.Name = "sensorPowerHARTToolStripMenuItem";
            this.sensorPowerHARTToolStripMenuItem.Click += new System.EventHandler(this.sensorPowerHARTToolStripMenuItem_Click);
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Text = "Sensor Calibration";
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // zeroToolStripMenuItem
            // 
            this.zeroToolStripMenuItem.Text = "Sensor Zero";
            this.zeroToolStripMenuItem.Name = "zeroToolStripMenuItem";
            this.zeroToolStripMenuItem.Click += new System.EventHandler(this.zeroToolStripMenuItem_Click);
            // 
            // specificGravityToolStripMenuItem
            // 
            this.specificGravityToolStripMenuItem.Text = "Specific Gravity";
            this.specificGravityToolStripMenuItem.Name = "specificGravityToolStripMenuItem";
            this.specificGravityToolStripMenuItem.Click += new System.EventHandler(this.specificGravityToolStripMenuItem_Click);
            // 
            // debounceToolStripMenuItem
            // 
            this.debounceToolStripMenuItem.Text = "Digital Input Debounce";
            this.debounceToolStripMenuItem.Name = "debounceToolStripMenuItem";
            this.debounceToolStripMenuItem.Click += new System.EventHandler(this.debounceToolStripMenuItem_Click);
            // 
            // stateLatchToolStripMenuItem
            // 
            this.stateLatchToolStripMenuItem.Text = "State Change Latch";
            this.stateLatchToolStripMenuItem.Name = "stateLatchToolStripMenuItem";
            this.stateLatchToolStripMenuItem.Click += new System.EventHandler(this.stateLatchToolStripMenuItem_Click);
            // 
            // fastPollToolStripMenuItem
            // 
            this.fastPollToolStripMenuItem.Text = "Adaptive Reporting";
            this.fastPollToolStripMenuItem.Name = "fastPollToolStripMenuItem";
            this.fastPollToolStripMenuItem.Click += new System.EventHandler(this.fastPollToolStripMenuItem_Click);
            // 
            // clearCounter1ToolStripMenuItem
            // 
            this.clearCounter1ToolStripMenuItem.Text = "Clear Counter 1";
            this.clearCounter1ToolStripMenuItem.Name = "clearCounter1ToolStripMenuItem";
            this.clearCounter1ToolStripMenuItem.Click += new System.EventHandler(this.clearCounter1ToolStripMenuItem_Click);
            // 
            // clearCounter2ToolStripMenuItem
            // 
            this.clearCounter2ToolStripMenuItem.Text = "Clear Counter 2";
            this.clearCounter2ToolStripMenuItem.Name = "clearCounter2ToolStripMenuItem";
            this.clearCounter2ToolStripMenuItem.Click += new System.EventHandler(this.clearCounter2ToolStripMenuItem_Click);
            // 
            // radioStatsToolStripMenuItem
            // 
            this.radioStatsToolStripMenuItem.Text = "Radio Statistics";
            this.radioStatsToolStripMenuItem.Name = "radioStatsToolStripMenuItem";
            this.radioStatsToolStripMenuItem.Click += new System.EventHandler(this.radioStatsToolStripMenuItem_Click);
            // 
            // updatesToolStripMenuItem
            // 
            this.updatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upgradeMainboardFirmwareToolStripMenuItem});
            this.updatesToolStripMenuItem.Text = "&Updates";
            this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
            // 
            // upgradeMainboardFirmwareToolStripMenuItem
            // 
            this.upgradeMainboardFirmwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware";
            this.upgradeMainboardFirmwareToolStripMenuItem.Name = "upgradeMainboardFirmwareToolStripMenuItem";
            this.upgradeMainboardFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFirmwareToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fenleTecWebsiteToolStripMenuItem});
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // fenleTecWebsiteToolStripMenuItem
            // 
            this.fenleTecWebsiteToolStripMenuItem.Text = "Website";
            this.fenleTecWebsiteToolStripMenuItem.Name = "fenleTecWebsiteToolStripMenuItem";
            this.fenleTecWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fenleTecWebsiteToolStripMenuItem_Click);
            // 
            // radioWarning
            // 
            this.radioWarning.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radioWarning.ReadOnly = true;
            this.radioWarning.Size = new System.Drawing.Size(200, 20);
            this.radioWarning.Text = "Radio is not sleeping";
            this.radioWarning.Visible = false;
            this.radioWarning.Name = "radioWarning";
            // 
            // blUpdateAvailable
            // 
            this.blUpdateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.blUpdateAvailable.ReadOnly = true;
            this.blUpdateAvailable.Size = new System.Drawing.Size(200, 20);
            this.blUpdateAvailable.Text = "Bootloader update available";
            this.blUpdateAvailable.Visible = false;
            this.blUpdateAvailable.Name = "blUpdateAvailable";
            // 
            // comBox
            // 
            this.comBox.Controls.Add(this.comSelect);
            this.comBox.Controls.Add(this.comList);
            this.comBox.Controls.Add(this.refreshButton);
            this.comBox.Controls.Add(this.openButton);
            this.comBox.Controls.Add(this.closeButton);
            this.comBox.Controls.Add(this.comStatus);
            this.comBox.Controls.Add(this.btnConnectUpdate);
            this.comBox.Location = new System.Drawing.Point(12, 30);
            this.comBox.Size = new System.Drawing.Size(280, 110);
            this.comBox.Text = "Port";
            this.comBox.Name = "comBox";
            // 
            // comSelect
            // 
            this.comSelect.AutoSize = true;
            this.comSelect.Location = new System.Drawing.Point(6, 22);
            this.comSelect.Size = new System.Drawing.Size(60, 13);
            this.comSelect.Text = "COM Port:";
            this.comSelect.Name = "comSelect";
            // 
            // comList
            // 
            this.comList.Location = new System.Drawing.Point(70, 19);
            this.comList.Size = new System.Drawing.Size(120, 21);
            this.comList.Name = "comList";
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(196, 18);
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(70, 46);
            this.openButton.Size = new System.Drawing.Size(60, 23);
            this.openButton.Text = "Open";
            this.openButton.Name = "openButton";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Enabled = false;
            this.closeButton.Location = new System.Drawing.Point(136, 46);
            this.closeButton.Size = new System.Drawing.Size(60, 23);
            this.closeButton.Text = "Close";
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.Location = new System.Drawing.Point(6, 78);
            this.comStatus.ReadOnly = true;
            this.comStatus.Size = new System.Drawing.Size(150, 20);
            this.comStatus.Text = "No COM Port Open";
            this.comStatus.Name = "comStatus";
            // 
            // btnConnectUpdate
            // 
            this.btnConnectUpdate.Location = new System.Drawing.Point(162, 76);
            this.btnConnectUpdate.Size = new System.Drawing.Size(109, 23);
            this.btnConnectUpdate.Text = "Connect/Update";
            this.btnConnectUpdate.Name = "btnConnectUpdate";
            this.btnConnectUpdate.Click += new System.EventHandler(this.btnConnectUpdate_Click);
            // 
            // configbox
            // 
            this.configbox.Controls.Add(this.a2configlist);
            this.configbox.Location = new System.Drawing.Point(12, 146);
            this.configbox.Size = new System.Drawing.Size(280, 470);
            this.configbox.Text = "Configuration";
            this.configbox.Name = "configbox";
            // 
            // a2configlist
            // 
            this.a2configlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cfgField,
            this.cfgValue});
            this.a2configlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1, listViewItem2, listViewItem3, listViewItem4, listViewItem5, listViewItem6, listViewItem7, listViewItem8, listViewItem9, listViewItem10, listViewItem11, listViewItem12, listViewItem13, listViewItem14, listViewItem15, listViewItem16, listViewItem17, listViewItem18, listViewItem19, listViewItem20, listViewItem21, listViewItem22, listViewItem23, listViewItem24});
            this.a2configlist.FullRowSelect = true;
            this.a2configlist.GridLines = true;
            this.a2configlist.Location = new System.Drawing.Point(6, 19);
            this.a2configlist.Size = new System.Drawing.Size(268, 445);
            this.a2configlist.View = System.Windows.Forms.View.Details;
            this.a2configlist.Name = "a2configlist";
            // 
            // cfgField
            // 
            this.cfgField.Text = "Field";
            this.cfgField.Width = 130;
            // 
            // cfgValue
            // 
            this.cfgValue.Text = "Value";
            this.cfgValue.Width = 130;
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
            this.settingsbox.Controls.Add(this.lblradiomode);
            this.settingsbox.Controls.Add(this.radiomodebox);
            this.settingsbox.Controls.Add(this.lblradiogroup);
            this.settingsbox.Controls.Add(this.radiogroupbox);
            this.settingsbox.Controls.Add(this.lblradionetwork);
            this.settingsbox.Controls.Add(this.radionetworkbox);
            this.settingsbox.Controls.Add(this.setradio);
            this.settingsbox.Controls.Add(this.lblsensoron);
            this.settingsbox.Controls.Add(this.sensoronbox);
            this.settingsbox.Controls.Add(this.setsensoron);
            this.settingsbox.Controls.Add(this.alwaysonsensor);
            this.settingsbox.Controls.Add(this.lblsensormode);
            this.settingsbox.Controls.Add(this.sensormodebox);
            this.settingsbox.Controls.Add(this.setsensormode);
            this.settingsbox.Controls.Add(this.lblstatechange);
            this.settingsbox.Controls.Add(this.statechangebox);
            this.settingsbox.Controls.Add(this.setstatechange);
            this.settingsbox.Controls.Add(this.lblscale);
            this.settingsbox.Controls.Add(this.tbScaleUnits);
            this.settingsbox.Controls.Add(this.tbScaleLow);
            this.settingsbox.Controls.Add(this.tbScaleHigh);
            this.settingsbox.Controls.Add(this.btnSetScale);
            this.settingsbox.Controls.Add(this.lblKfactor);
            this.settingsbox.Controls.Add(this.kfactor);
            this.settingsbox.Controls.Add(this.btnSetKfactor);
            this.settingsbox.Controls.Add(this.cryptoBox);
            this.settingsbox.Location = new System.Drawing.Point(300, 30);
            this.settingsbox.Size = new System.Drawing.Size(300, 420);
            this.settingsbox.Text = "Settings";
            this.settingsbox.Name = "settingsbox";
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(6, 23);
            this.lblmodbusid.Size = new System.Drawing.Size(90, 13);
            this.lblmodbusid.Text = "Modbus ID:";
            this.lblmodbusid.Name = "lblmodbusid";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(100, 20);
            this.modbusidbox.Size = new System.Drawing.Size(120, 21);
            this.modbusidbox.Name = "modbusidbox";
            // 
            // setmodbusidBtn
            // 
            this.setmodbusidBtn.Location = new System.Drawing.Point(230, 19);
            this.setmodbusidBtn.Size = new System.Drawing.Size(64, 23);
            this.setmodbusidBtn.Text = "Set";
            this.setmodbusidBtn.Name = "setmodbusidBtn";
            this.setmodbusidBtn.Click += new System.EventHandler(this.setmodbusidBtn_Click);
            // 
            // lblnodename
            // 
            this.lblnodename.AutoSize = true;
            this.lblnodename.Location = new System.Drawing.Point(6, 51);
            this.lblnodename.Size = new System.Drawing.Size(90, 13);
            this.lblnodename.Text = "Node Name:";
            this.lblnodename.Name = "lblnodename";
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(100, 48);
            this.nodenamebox.Size = new System.Drawing.Size(120, 21);
            this.nodenamebox.MaxLength = 10;
            this.nodenamebox.Name = "nodenamebox";
            // 
            // setnodename
            // 
            this.setnodename.Location = new System.Drawing.Point(230, 47);
            this.setnodename.Size = new System.Drawing.Size(64, 23);
            this.setnodename.Text = "Set";
            this.setnodename.Name = "setnodename";
            this.setnodename.Click += new System.EventHandler(this.setnodename_Click);
            // 
            // lblcheckin
            // 
            this.lblcheckin.AutoSize = true;
            this.lblcheckin.Location = new System.Drawing.Point(6, 79);
            this.lblcheckin.Size = new System.Drawing.Size(90, 13);
            this.lblcheckin.Text = "Checkin Interval:";
            this.lblcheckin.Name = "lblcheckin";
            // 
            // checkinbox
            // 
            this.checkinbox.Items.AddRange(new object[] {
            "1 minute", "2 minutes", "4.5 minutes", "10 minutes", "15 minutes", "30 minutes", "60 minutes", "5 seconds", "15 seconds"});
            this.checkinbox.Location = new System.Drawing.Point(100, 76);
            this.checkinbox.Size = new System.Drawing.Size(120, 21);
            this.checkinbox.Name = "checkinbox";
            // 
            // setcheckininterval
            // 
            this.setcheckininterval.Location = new System.Drawing.Point(230, 75);
            this.setcheckininterval.Size = new System.Drawing.Size(64, 23);
            this.setcheckininterval.Text = "Set";
            this.setcheckininterval.Name = "setcheckininterval";
            this.setcheckininterval.Click += new System.EventHandler(this.setcheckininterval_Click);
            // 
            // lblradiomode
            // 
            this.lblradiomode.AutoSize = true;
            this.lblradiomode.Location = new System.Drawing.Point(6, 107);
            this.lblradiomode.Size = new System.Drawing.Size(90, 13);
            this.lblradiomode.Text = "Radio Mode:";
            this.lblradiomode.Name = "lblradiomode";
            // 
            // radiomodebox
            // 
            this.radiomodebox.Location = new System.Drawing.Point(100, 104);
            this.radiomodebox.Size = new System.Drawing.Size(120, 21);
            this.radiomodebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radiomodebox.Name = "radiomodebox";
            // 
            // lblradiogroup
            // 
            this.lblradiogroup.AutoSize = true;
            this.lblradiogroup.Location = new System.Drawing.Point(6, 135);
            this.lblradiogroup.Size = new System.Drawing.Size(90, 13);
            this.lblradiogroup.Text = "Radio Group:";
            this.lblradiogroup.Name = "lblradiogroup";
            // 
            // radiogroupbox
            // 
            this.radiogroupbox.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7"});
            this.radiogroupbox.Location = new System.Drawing.Point(100, 132);
            this.radiogroupbox.Size = new System.Drawing.Size(120, 21);
            this.radiogroupbox.Name = "radiogroupbox";
            // 
            // lblradionetwork
            // 
            this.lblradionetwork.AutoSize = true;
            this.lblradionetwork.Location = new System.Drawing.Point(6, 163);
            this.lblradionetwork.Size = new System.Drawing.Size(90, 13);
            this.lblradionetwork.Text = "Radio Network:";
            this.lblradionetwork.Name = "lblradionetwork";
            // 
            // radionetworkbox
            // 
            this.radionetworkbox.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7"});
            this.radionetworkbox.Location = new System.Drawing.Point(100, 160);
            this.radionetworkbox.Size = new System.Drawing.Size(120, 21);
            this.radionetworkbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radionetworkbox.Name = "radionetworkbox";
            // 
            // setradio
            // 
            this.setradio.Location = new System.Drawing.Point(230, 159);
            this.setradio.Size = new System.Drawing.Size(64, 23);
            this.setradio.Text = "Set";
            this.setradio.Name = "setradio";
            this.setradio.Click += new System.EventHandler(this.setradio_Click);
            // 
            // lblsensoron
            // 
            this.lblsensoron.AutoSize = true;
            this.lblsensoron.Location = new System.Drawing.Point(6, 191);
            this.lblsensoron.Size = new System.Drawing.Size(90, 13);
            this.lblsensoron.Text = "Sensor On (s):";
            this.lblsensoron.Name = "lblsensoron";
            // 
            // sensoronbox
            // 
            this.sensoronbox.Location = new System.Drawing.Point(100, 188);
            this.sensoronbox.Size = new System.Drawing.Size(50, 21);
            this.sensoronbox.Name = "sensoronbox";
            // 
            // setsensoron
            // 
            this.setsensoron.Location = new System.Drawing.Point(230, 187);
            this.setsensoron.Size = new System.Drawing.Size(64, 23);
            this.setsensoron.Text = "Set";
            this.setsensoron.Name = "setsensoron";
            this.setsensoron.Click += new System.EventHandler(this.setsensoron_Click);
            // 
            // alwaysonsensor
            // 
            this.alwaysonsensor.AutoSize = true;
            this.alwaysonsensor.Enabled = false;
            this.alwaysonsensor.Location = new System.Drawing.Point(156, 190);
            this.alwaysonsensor.Size = new System.Drawing.Size(74, 17);
            this.alwaysonsensor.Text = "Always On";
            this.alwaysonsensor.Name = "alwaysonsensor";
            this.alwaysonsensor.CheckedChanged += new System.EventHandler(this.alwaysonsensor_CheckedChanged);
            // 
            // lblsensormode
            // 
            this.lblsensormode.AutoSize = true;
            this.lblsensormode.Location = new System.Drawing.Point(6, 219);
            this.lblsensormode.Size = new System.Drawing.Size(90, 13);
            this.lblsensormode.Text = "Sensor Mode:";
            this.lblsensormode.Name = "lblsensormode";
            // 
            // sensormodebox
            // 
            this.sensormodebox.Items.AddRange(new object[] {
            "HIGH", "LOW"});
            this.sensormodebox.Location = new System.Drawing.Point(100, 216);
            this.sensormodebox.Size = new System.Drawing.Size(120, 21);
            this.sensormodebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensormodebox.Name = "sensormodebox";
            // 
            // setsensormode
            // 
            this.setsensormode.Location = new System.Drawing.Point(230, 215);
            this.setsensormode.Size = new System.Drawing.Size(64, 23);
            this.setsensormode.Text = "Set";
            this.setsensormode.Name = "setsensormode";
            this.setsensormode.Click += new System.EventHandler(this.setsensormode_Click);
            // 
            // lblstatechange
            // 
            this.lblstatechange.AutoSize = true;
            this.lblstatechange.Location = new System.Drawing.Point(6, 247);
            this.lblstatechange.Size = new System.Drawing.Size(90, 13);
            this.lblstatechange.Text = "State Change:";
            this.lblstatechange.Name = "lblstatechange";
            // 
            // statechangebox
            // 
            this.statechangebox.Items.AddRange(new object[] {
            "On", "Off"});
            this.statechangebox.Location = new System.Drawing.Point(100, 244);
            this.statechangebox.Size = new System.Drawing.Size(120, 21);
            this.statechangebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statechangebox.Name = "statechangebox";
            // 
            // setstatechange
            // 
            this.setstatechange.Location = new System.Drawing.Point(230, 243);
            this.setstatechange.Size = new System.Drawing.Size(64, 23);
            this.setstatechange.Text = "Set";
            this.setstatechange.Name = "setstatechange";
            this.setstatechange.Click += new System.EventHandler(this.setstatechange_Click);
            // 
            // lblscale
            // 
            this.lblscale.AutoSize = true;
            this.lblscale.Location = new System.Drawing.Point(6, 275);
            this.lblscale.Size = new System.Drawing.Size(90, 13);
            this.lblscale.Text = "Scale (units/low/high):";
            this.lblscale.Name = "lblscale";
            // 
            // tbScaleUnits
            // 
            this.tbScaleUnits.Location = new System.Drawing.Point(6, 292);
            this.tbScaleUnits.Size = new System.Drawing.Size(60, 20);
            this.tbScaleUnits.Name = "tbScaleUnits";
            // 
            // tbScaleLow
            // 
            this.tbScaleLow.Location = new System.Drawing.Point(72, 292);
            this.tbScaleLow.Size = new System.Drawing.Size(70, 20);
            this.tbScaleLow.Name = "tbScaleLow";
            // 
            // tbScaleHigh
            // 
            this.tbScaleHigh.Location = new System.Drawing.Point(148, 292);
            this.tbScaleHigh.Size = new System.Drawing.Size(76, 20);
            this.tbScaleHigh.Name = "tbScaleHigh";
            // 
            // btnSetScale
            // 
            this.btnSetScale.Location = new System.Drawing.Point(230, 290);
            this.btnSetScale.Size = new System.Drawing.Size(64, 23);
            this.btnSetScale.Text = "Set";
            this.btnSetScale.Name = "btnSetScale";
            this.btnSetScale.Click += new System.EventHandler(this.btnSetScale_Click);
            // 
            // lblKfactor
            // 
            this.lblKfactor.AutoSize = true;
            this.lblKfactor.Location = new System.Drawing.Point(6, 275);
            this.lblKfactor.Size = new System.Drawing.Size(90, 13);
            this.lblKfactor.Text = "K Factor:";
            this.lblKfactor.Visible = false;
            this.lblKfactor.Name = "lblKfactor";
            // 
            // kfactor
            // 
            this.kfactor.Location = new System.Drawing.Point(100, 272);
            this.kfactor.Size = new System.Drawing.Size(120, 20);
            this.kfactor.Visible = false;
            this.kfactor.Name = "kfactor";
            // 
            // btnSetKfactor
            // 
            this.btnSetKfactor.Location = new System.Drawing.Point(230, 271);
            this.btnSetKfactor.Size = new System.Drawing.Size(64, 23);
            this.btnSetKfactor.Text = "Set";
            this.btnSetKfactor.Visible = false;
            this.btnSetKfactor.Name = "btnSetKfactor";
            this.btnSetKfactor.Click += new System.EventHandler(this.btnSetKfactor_Click);
            // 
            // cryptoBox
            // 
            this.cryptoBox.Controls.Add(this.cryptoOn);
            this.cryptoBox.Controls.Add(this.cryptoKey);
            this.cryptoBox.Controls.Add(this.cryptoSet);
            this.cryptoBox.Location = new System.Drawing.Point(6, 320);
            this.cryptoBox.Size = new System.Drawing.Size(288, 90);
            this.cryptoBox.Text = "Encryption";
            this.cryptoBox.Name = "cryptoBox";
            // 
            // cryptoOn
            // 
            this.cryptoOn.AutoSize = true;
            this.cryptoOn.Location = new System.Drawing.Point(6, 19);
            this.cryptoOn.Size = new System.Drawing.Size(120, 17);
            this.cryptoOn.Text = "Encryption On";
            this.cryptoOn.Name = "cryptoOn";
            // 
            // cryptoKey
            // 
            this.cryptoKey.Location = new System.Drawing.Point(6, 42);
            this.cryptoKey.Size = new System.Drawing.Size(200, 20);
            this.cryptoKey.Name = "cryptoKey";
            // 
            // cryptoSet
            // 
            this.cryptoSet.Location = new System.Drawing.Point(212, 40);
            this.cryptoSet.Size = new System.Drawing.Size(70, 23);
            this.cryptoSet.Text = "Set";
            this.cryptoSet.Name = "cryptoSet";
            this.cryptoSet.Click += new System.EventHandler(this.cryptoSet_Click);
            // 
            // alarmbox
            // 
            this.alarmbox.Controls.Add(this.chkbxAlarmHi);
            this.alarmbox.Controls.Add(this.alarmHiVal);
            this.alarmbox.Controls.Add(this.chkbxAlarmLo);
            this.alarmbox.Controls.Add(this.alarmLoVal);
            this.alarmbox.Controls.Add(this.chkbxAlarmHi2);
            this.alarmbox.Controls.Add(this.alarmHiVal2);
            this.alarmbox.Controls.Add(this.chkbxAlarmLo2);
            this.alarmbox.Controls.Add(this.alarmLoVal2);
            this.alarmbox.Controls.Add(this.lblAlarmInterval);
            this.alarmbox.Controls.Add(this.cbAlarmInterval);
            this.alarmbox.Controls.Add(this.lblHartSource);
            this.alarmbox.Controls.Add(this.cbHartSource);
            this.alarmbox.Controls.Add(this.btnSetAlarms);
            this.alarmbox.Location = new System.Drawing.Point(300, 456);
            this.alarmbox.Size = new System.Drawing.Size(300, 160);
            this.alarmbox.Text = "Alarms";
            this.alarmbox.Visible = false;
            this.alarmbox.Name = "alarmbox";
            // 
            // chkbxAlarmHi
            // 
            this.chkbxAlarmHi.AutoSize = true;
            this.chkbxAlarmHi.Location = new System.Drawing.Point(6, 22);
            this.chkbxAlarmHi.Size = new System.Drawing.Size(80, 17);
            this.chkbxAlarmHi.Text = "Alarm High";
            this.chkbxAlarmHi.Name = "chkbxAlarmHi";
            this.chkbxAlarmHi.CheckedChanged += new System.EventHandler(this.chkbxAlarm_CheckedChanged);
            // 
            // alarmHiVal
            // 
            this.alarmHiVal.Enabled = false;
            this.alarmHiVal.Location = new System.Drawing.Point(100, 20);
            this.alarmHiVal.Size = new System.Drawing.Size(120, 20);
            this.alarmHiVal.Name = "alarmHiVal";
            // 
            // chkbxAlarmLo
            // 
            this.chkbxAlarmLo.AutoSize = true;
            this.chkbxAlarmLo.Location = new System.Drawing.Point(6, 48);
            this.chkbxAlarmLo.Size = new System.Drawing.Size(80, 17);
            this.chkbxAlarmLo.Text = "Alarm Low";
            this.chkbxAlarmLo.Name = "chkbxAlarmLo";
            this.chkbxAlarmLo.CheckedChanged += new System.EventHandler(this.chkbxAlarm_CheckedChanged);
            // 
            // alarmLoVal
            // 
            this.alarmLoVal.Enabled = false;
            this.alarmLoVal.Location = new System.Drawing.Point(100, 46);
            this.alarmLoVal.Size = new System.Drawing.Size(120, 20);
            this.alarmLoVal.Name = "alarmLoVal";
            // 
            // chkbxAlarmHi2
            // 
            this.chkbxAlarmHi2.AutoSize = true;
            this.chkbxAlarmHi2.Location = new System.Drawing.Point(6, 22);
            this.chkbxAlarmHi2.Size = new System.Drawing.Size(80, 17);
            this.chkbxAlarmHi2.Text = "Alarm 1";
            this.chkbxAlarmHi2.Name = "chkbxAlarmHi2";
            this.chkbxAlarmHi2.CheckedChanged += new System.EventHandler(this.chkbxAlarm_CheckedChanged);
            // 
            // alarmHiVal2
            // 
            this.alarmHiVal2.Enabled = false;
            this.alarmHiVal2.Location = new System.Drawing.Point(100, 20);
            this.alarmHiVal2.Size = new System.Drawing.Size(120, 20);
            this.alarmHiVal2.Name = "alarmHiVal2";
            // 
            // chkbxAlarmLo2
            // 
            this.chkbxAlarmLo2.AutoSize = true;
            this.chkbxAlarmLo2.Location = new System.Drawing.Point(6, 48);
            this.chkbxAlarmLo2.Size = new System.Drawing.Size(80, 17);
            this.chkbxAlarmLo2.Text = "Alarm 2";
            this.chkbxAlarmLo2.Name = "chkbxAlarmLo2";
            this.chkbxAlarmLo2.CheckedChanged += new System.EventHandler(this.chkbxAlarm_CheckedChanged);
            // 
            // alarmLoVal2
            // 
            this.alarmLoVal2.Enabled = false;
            this.alarmLoVal2.Location = new System.Drawing.Point(100, 46);
            this.alarmLoVal2.Size = new System.Drawing.Size(120, 20);
            this.alarmLoVal2.Name = "alarmLoVal2";
            // 
            // lblAlarmInterval
            // 
            this.lblAlarmInterval.AutoSize = true;
            this.lblAlarmInterval.Location = new System.Drawing.Point(6, 77);
            this.lblAlarmInterval.Size = new System.Drawing.Size(80, 13);
            this.lblAlarmInterval.Text = "Alarm Interval:";
            this.lblAlarmInterval.Name = "lblAlarmInterval";
            // 
            // cbAlarmInterval
            // 
            this.cbAlarmInterval.Items.AddRange(new object[] {
            "Checkin Interval", "5 seconds", "15 seconds"});
            this.cbAlarmInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarmInterval.Location = new System.Drawing.Point(100, 74);
            this.cbAlarmInterval.Size = new System.Drawing.Size(120, 21);
            this.cbAlarmInterval.Name = "cbAlarmInterval";
            // 
            // lblHartSource
            // 
            this.lblHartSource.AutoSize = true;
            this.lblHartSource.Location = new System.Drawing.Point(6, 104);
            this.lblHartSource.Size = new System.Drawing.Size(80, 13);
            this.lblHartSource.Text = "Alarm Source:";
            this.lblHartSource.Name = "lblHartSource";
            // 
            // cbHartSource
            // 
            this.cbHartSource.Items.AddRange(new object[] {
            "PV", "SV", "TV", "QV"});
            this.cbHartSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHartSource.Location = new System.Drawing.Point(100, 101);
            this.cbHartSource.Size = new System.Drawing.Size(120, 21);
            this.cbHartSource.Name = "cbHartSource";
            // 
            // btnSetAlarms
            // 
            this.btnSetAlarms.Location = new System.Drawing.Point(230, 128);
            this.btnSetAlarms.Size = new System.Drawing.Size(64, 23);
            this.btnSetAlarms.Text = "Set";
            this.btnSetAlarms.Name = "btnSetAlarms";
            this.btnSetAlarms.Click += new System.EventHandler(this.btnSetAlarms_Click);
            // 
            // reportedanalogbox
            // 
            this.reportedanalogbox.Controls.Add(this.a2reportlist);
            this.reportedanalogbox.Controls.Add(this.a2forcecheckin);
            this.reportedanalogbox.Location = new System.Drawing.Point(608, 30);
            this.reportedanalogbox.Size = new System.Drawing.Size(280, 586);
            this.reportedanalogbox.Text = "Reported Values";
            this.reportedanalogbox.Name = "reportedanalogbox";
            // 
            // a2reportlist
            // 
            this.a2reportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.a2reportlistReg,
            this.a2reportlistField,
            this.a2reportlistValue});
            this.a2reportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem25, listViewItem26, listViewItem27, listViewItem28, listViewItem29, listViewItem30, listViewItem31, listViewItem32, listViewItem33, listViewItem34});
            this.a2reportlist.FullRowSelect = true;
            this.a2reportlist.GridLines = true;
            this.a2reportlist.Location = new System.Drawing.Point(6, 19);
            this.a2reportlist.Size = new System.Drawing.Size(268, 540);
            this.a2reportlist.View = System.Windows.Forms.View.Details;
            this.a2reportlist.Name = "a2reportlist";
            // 
            // a2reportlistReg
            // 
            this.a2reportlistReg.Text = "Reg";
            this.a2reportlistReg.Width = 34;
            // 
            // a2reportlistField
            // 
            this.a2reportlistField.Text = "Field";
            this.a2reportlistField.Width = 130;
            // 
            // a2reportlistValue
            // 
            this.a2reportlistValue.Text = "Value";
            this.a2reportlistValue.Width = 100;
            // 
            // a2forcecheckin
            // 
            this.a2forcecheckin.Location = new System.Drawing.Point(6, 564);
            this.a2forcecheckin.Size = new System.Drawing.Size(268, 23);
            this.a2forcecheckin.Text = "Update Reported Sensor Values";
            this.a2forcecheckin.Name = "a2forcecheckin";
            this.a2forcecheckin.Click += new System.EventHandler(this.forcecheckin_Click);
            // 
            // reportedhartbox
            // 
            this.reportedhartbox.Controls.Add(this.hartreportlist);
            this.reportedhartbox.Location = new System.Drawing.Point(608, 30);
            this.reportedhartbox.Size = new System.Drawing.Size(280, 586);
            this.reportedhartbox.Text = "Reported HART Values";
            this.reportedhartbox.Visible = false;
            this.reportedhartbox.Name = "reportedhartbox";
            // 
            // hartreportlist
            // 
            this.hartreportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hartreportlistReg,
            this.hartreportlistField,
            this.hartreportlistValue});
            this.hartreportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem35, listViewItem36, listViewItem37, listViewItem38, listViewItem39, listViewItem40, listViewItem41, listViewItem42, listViewItem43, listViewItem44, listViewItem45, listViewItem46, listViewItem47, listViewItem48, listViewItem49, listViewItem50});
            this.hartreportlist.FullRowSelect = true;
            this.hartreportlist.GridLines = true;
            this.hartreportlist.Location = new System.Drawing.Point(6, 19);
            this.hartreportlist.Size = new System.Drawing.Size(268, 530);
            this.hartreportlist.View = System.Windows.Forms.View.Details;
            this.hartreportlist.Name = "hartreportlist";
            // 
            // hartreportlistReg
            // 
            this.hartreportlistReg.Text = "Reg";
            this.hartreportlistReg.Width = 34;
            // 
            // hartreportlistField
            // 
            this.hartreportlistField.Text = "Field";
            this.hartreportlistField.Width = 130;
            // 
            // hartreportlistValue
            // 
            this.hartreportlistValue.Text = "Value";
            this.hartreportlistValue.Width = 100;
            // 
            // reportedhart2box
            // 
            this.reportedhart2box.Controls.Add(this.hart2reportlist);
            this.reportedhart2box.Location = new System.Drawing.Point(608, 30);
            this.reportedhart2box.Size = new System.Drawing.Size(280, 586);
            this.reportedhart2box.Text = "Reported HART Values";
            this.reportedhart2box.Visible = false;
            this.reportedhart2box.Name = "reportedhart2box";
            // 
            // hart2reportlist
            // 
            this.hart2reportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hart2reportlistReg,
            this.hart2reportlistField,
            this.hart2reportlistValue});
            this.hart2reportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem51, listViewItem52, listViewItem53, listViewItem54, listViewItem55, listViewItem56, listViewItem57, listViewItem58, listViewItem59, listViewItem60, listViewItem61, listViewItem62, listViewItem63, listViewItem64, listViewItem65, listViewItem66, listViewItem67, listViewItem68, listViewItem69, listViewItem70, listViewItem71, listViewItem72, listViewItem73, listViewItem74, listViewItem75, listViewItem76, listViewItem77, listViewItem78, listViewItem79, listViewItem80, listViewItem81, listViewItem82, listViewItem83, listViewItem84, listViewItem85});
            this.hart2reportlist.FullRowSelect = true;
            this.hart2reportlist.GridLines = true;
            this.hart2reportlist.Location = new System.Drawing.Point(6, 19);
            this.hart2reportlist.Size = new System.Drawing.Size(268, 530);
            this.hart2reportlist.View = System.Windows.Forms.View.Details;
            this.hart2reportlist.Name = "hart2reportlist";
            // 
            // hart2reportlistReg
            // 
            this.hart2reportlistReg.Text = "Reg";
            this.hart2reportlistReg.Width = 34;
            // 
            // hart2reportlistField
            // 
            this.hart2reportlistField.Text = "Field";
            this.hart2reportlistField.Width = 130;
            // 
            // hart2reportlistValue
            // 
            this.hart2reportlistValue.Text = "Value";
            this.hart2reportlistValue.Width = 100;
            // 
            // hartforcecheckin
            // 
            this.hartforcecheckin.Location = new System.Drawing.Point(614, 588);
            this.hartforcecheckin.Size = new System.Drawing.Size(268, 23);
            this.hartforcecheckin.Text = "Update Reported Sensor and HART Values";
            this.hartforcecheckin.Visible = false;
            this.hartforcecheckin.Name = "hartforcecheckin";
            this.hartforcecheckin.Click += new System.EventHandler(this.forcecheckin_Click);
            // 
            // reporteddigitalbox
            // 
            this.reporteddigitalbox.Controls.Add(this.d2reportlist);
            this.reporteddigitalbox.Controls.Add(this.d2forcecheckin);
            this.reporteddigitalbox.Location = new System.Drawing.Point(608, 30);
            this.reporteddigitalbox.Size = new System.Drawing.Size(280, 586);
            this.reporteddigitalbox.Text = "Reported Values";
            this.reporteddigitalbox.Visible = false;
            this.reporteddigitalbox.Name = "reporteddigitalbox";
            // 
            // d2reportlist
            // 
            this.d2reportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.d2reportlistReg,
            this.d2reportlistField,
            this.d2reportlistValue});
            this.d2reportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem86, listViewItem87, listViewItem88, listViewItem89, listViewItem90, listViewItem91, listViewItem92, listViewItem93, listViewItem94, listViewItem95, listViewItem96, listViewItem97});
            this.d2reportlist.FullRowSelect = true;
            this.d2reportlist.GridLines = true;
            this.d2reportlist.Location = new System.Drawing.Point(6, 19);
            this.d2reportlist.Size = new System.Drawing.Size(268, 540);
            this.d2reportlist.View = System.Windows.Forms.View.Details;
            this.d2reportlist.Name = "d2reportlist";
            // 
            // d2reportlistReg
            // 
            this.d2reportlistReg.Text = "Reg";
            this.d2reportlistReg.Width = 34;
            // 
            // d2reportlistField
            // 
            this.d2reportlistField.Text = "Field";
            this.d2reportlistField.Width = 130;
            // 
            // d2reportlistValue
            // 
            this.d2reportlistValue.Text = "Value";
            this.d2reportlistValue.Width = 100;
            // 
            // d2forcecheckin
            // 
            this.d2forcecheckin.Location = new System.Drawing.Point(6, 564);
            this.d2forcecheckin.Size = new System.Drawing.Size(268, 23);
            this.d2forcecheckin.Text = "Update Reported Sensor Values";
            this.d2forcecheckin.Name = "d2forcecheckin";
            this.d2forcecheckin.Click += new System.EventHandler(this.forcecheckin_Click);
            // 
            // reportedturbinebox
            // 
            this.reportedturbinebox.Controls.Add(this.turbinereportlist);
            this.reportedturbinebox.Controls.Add(this.turbineforcecheckin);
            this.reportedturbinebox.Location = new System.Drawing.Point(608, 30);
            this.reportedturbinebox.Size = new System.Drawing.Size(280, 586);
            this.reportedturbinebox.Text = "Reported Values";
            this.reportedturbinebox.Visible = false;
            this.reportedturbinebox.Name = "reportedturbinebox";
            // 
            // turbinereportlist
            // 
            this.turbinereportlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.turbinereportlistReg,
            this.turbinereportlistField,
            this.turbinereportlistValue});
            this.turbinereportlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem98, listViewItem99, listViewItem100, listViewItem101, listViewItem102, listViewItem103});
            this.turbinereportlist.FullRowSelect = true;
            this.turbinereportlist.GridLines = true;
            this.turbinereportlist.Location = new System.Drawing.Point(6, 19);
            this.turbinereportlist.Size = new System.Drawing.Size(268, 540);
            this.turbinereportlist.View = System.Windows.Forms.View.Details;
            this.turbinereportlist.Name = "turbinereportlist";
            // 
            // turbinereportlistReg
            // 
            this.turbinereportlistReg.Text = "Reg";
            this.turbinereportlistReg.Width = 34;
            // 
            // turbinereportlistField
            // 
            this.turbinereportlistField.Text = "Field";
            this.turbinereportlistField.Width = 130;
            // 
            // turbinereportlistValue
            // 
            this.turbinereportlistValue.Text = "Value";
            this.turbinereportlistValue.Width = 100;
            // 
            // turbineforcecheckin
            // 
            this.turbineforcecheckin.Location = new System.Drawing.Point(6, 564);
            this.turbineforcecheckin.Size = new System.Drawing.Size(268, 23);
            this.turbineforcecheckin.Text = "Update Reported Sensor Values";
            this.turbineforcecheckin.Name = "turbineforcecheckin";
            this.turbineforcecheckin.Click += new System.EventHandler(this.forcecheckin_Click);
            // 
            // statusstrip
            // 
            this.statusstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.statusstrip.Location = new System.Drawing.Point(0, 624);
            this.statusstrip.Size = new System.Drawing.Size(900, 22);
            this.statusstrip.Name = "statusstrip";
            // 
            // statuslabel
            // 
            this.statuslabel.Size = new System.Drawing.Size(79, 17);
            this.statuslabel.Text = "Not Connected";
            this.statuslabel.Name = "statuslabel";
            // 
            // frmSentinel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 646);
            this.MainMenuStrip = this.menustrip;
            this.Text = "Sentinel";
            this.Controls.Add(this.menustrip);
            this.Controls.Add(this.comBox);
            this.Controls.Add(this.configbox);
            this.Controls.Add(this.settingsbox);
            this.Controls.Add(this.alarmbox);
            this.Controls.Add(this.reportedanalogbox);
            this.Controls.Add(this.reportedhartbox);
            this.Controls.Add(this.reportedhart2box);
            this.Controls.Add(this.hartforcecheckin);
            this.Controls.Add(this.reporteddigitalbox);
            this.Controls.Add(this.reportedturbinebox);
            this.Controls.Add(this.statusstrip);
            this.Name = "frmSentinel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSentinel_FormClosing);
            this.statusstrip.ResumeLayout(false);
            this.statusstrip.PerformLayout();
            this.reportedturbinebox.ResumeLayout(false);
            this.reportedturbinebox.PerformLayout();
            this.reporteddigitalbox.ResumeLayout(false);
            this.reporteddigitalbox.PerformLayout();
            this.reportedhart2box.ResumeLayout(false);
            this.reportedhart2box.PerformLayout();
            this.reportedhartbox.ResumeLayout(false);
            this.reportedhartbox.PerformLayout();
            this.reportedanalogbox.ResumeLayout(false);
            this.reportedanalogbox.PerformLayout();
            this.alarmbox.ResumeLayout(false);
            this.alarmbox.PerformLayout();
            this.cryptoBox.ResumeLayout(false);
            this.cryptoBox.PerformLayout();
            this.settingsbox.ResumeLayout(false);
            this.settingsbox.PerformLayout();
            this.configbox.ResumeLayout(false);
            this.configbox.PerformLayout();
            this.comBox.ResumeLayout(false);
            this.comBox.PerformLayout();
            this.menustrip.ResumeLayout(false);
            this.menustrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menustrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cryptoAP;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sensorPowerHARTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zeroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specificGravityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debounceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stateLatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fastPollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCounter1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCounter2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMainboardFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fenleTecWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox radioWarning;
        private System.Windows.Forms.ToolStripTextBox blUpdateAvailable;
        private System.Windows.Forms.GroupBox comBox;
        private System.Windows.Forms.Label comSelect;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.TextBox comStatus;
        private System.Windows.Forms.Button btnConnectUpdate;
        private System.Windows.Forms.GroupBox configbox;
        private System.Windows.Forms.ListView a2configlist;
        private System.Windows.Forms.ColumnHeader cfgField;
        private System.Windows.Forms.ColumnHeader cfgValue;
        private System.Windows.Forms.GroupBox settingsbox;
        private System.Windows.Forms.Label lblmodbusid;
        private System.Windows.Forms.TextBox modbusidbox;
        private System.Windows.Forms.Button setmodbusidBtn;
        private System.Windows.Forms.Label lblnodename;
        private System.Windows.Forms.TextBox nodenamebox;
        private System.Windows.Forms.Button setnodename;
        private System.Windows.Forms.Label lblcheckin;
        private System.Windows.Forms.ComboBox checkinbox;
        private System.Windows.Forms.Button setcheckininterval;
        private System.Windows.Forms.Label lblradiomode;
        private System.Windows.Forms.ComboBox radiomodebox;
        private System.Windows.Forms.Label lblradiogroup;
        private System.Windows.Forms.ComboBox radiogroupbox;
        private System.Windows.Forms.Label lblradionetwork;
        private System.Windows.Forms.ComboBox radionetworkbox;
        private System.Windows.Forms.Button setradio;
        private System.Windows.Forms.Label lblsensoron;
        private System.Windows.Forms.TextBox sensoronbox;
        private System.Windows.Forms.Button setsensoron;
        private System.Windows.Forms.CheckBox alwaysonsensor;
        private System.Windows.Forms.Label lblsensormode;
        private System.Windows.Forms.ComboBox sensormodebox;
        private System.Windows.Forms.Button setsensormode;
        private System.Windows.Forms.Label lblstatechange;
        private System.Windows.Forms.ComboBox statechangebox;
        private System.Windows.Forms.Button setstatechange;
        private System.Windows.Forms.Label lblscale;
        private System.Windows.Forms.TextBox tbScaleUnits;
        private System.Windows.Forms.TextBox tbScaleLow;
        private System.Windows.Forms.TextBox tbScaleHigh;
        private System.Windows.Forms.Button btnSetScale;
        private System.Windows.Forms.Label lblKfactor;
        private System.Windows.Forms.TextBox kfactor;
        private System.Windows.Forms.Button btnSetKfactor;
        private System.Windows.Forms.GroupBox cryptoBox;
        private System.Windows.Forms.CheckBox cryptoOn;
        private System.Windows.Forms.TextBox cryptoKey;
        private System.Windows.Forms.Button cryptoSet;
        private System.Windows.Forms.GroupBox alarmbox;
        private System.Windows.Forms.CheckBox chkbxAlarmHi;
        private System.Windows.Forms.TextBox alarmHiVal;
        private System.Windows.Forms.CheckBox chkbxAlarmLo;
        private System.Windows.Forms.TextBox alarmLoVal;
        private System.Windows.Forms.CheckBox chkbxAlarmHi2;
        private System.Windows.Forms.TextBox alarmHiVal2;
        private System.Windows.Forms.CheckBox chkbxAlarmLo2;
        private System.Windows.Forms.TextBox alarmLoVal2;
        private System.Windows.Forms.Label lblAlarmInterval;
        private System.Windows.Forms.ComboBox cbAlarmInterval;
        private System.Windows.Forms.Label lblHartSource;
        private System.Windows.Forms.ComboBox cbHartSource;
        private System.Windows.Forms.Button btnSetAlarms;
        private System.Windows.Forms.GroupBox reportedanalogbox;
        private System.Windows.Forms.ListView a2reportlist;
        private System.Windows.Forms.ColumnHeader a2reportlistReg;
        private System.Windows.Forms.ColumnHeader a2reportlistField;
        private System.Windows.Forms.ColumnHeader a2reportlistValue;
        private System.Windows.Forms.Button a2forcecheckin;
        private System.Windows.Forms.GroupBox reportedhartbox;
        private System.Windows.Forms.ListView hartreportlist;
        private System.Windows.Forms.ColumnHeader hartreportlistReg;
        private System.Windows.Forms.ColumnHeader hartreportlistField;
        private System.Windows.Forms.ColumnHeader hartreportlistValue;
        private System.Windows.Forms.GroupBox reportedhart2box;
        private System.Windows.Forms.ListView hart2reportlist;
        private System.Windows.Forms.ColumnHeader hart2reportlistReg;
        private System.Windows.Forms.ColumnHeader hart2reportlistField;
        private System.Windows.Forms.ColumnHeader hart2reportlistValue;
        private System.Windows.Forms.Button hartforcecheckin;
        private System.Windows.Forms.GroupBox reporteddigitalbox;
        private System.Windows.Forms.ListView d2reportlist;
        private System.Windows.Forms.ColumnHeader d2reportlistReg;
        private System.Windows.Forms.ColumnHeader d2reportlistField;
        private System.Windows.Forms.ColumnHeader d2reportlistValue;
        private System.Windows.Forms.Button d2forcecheckin;
        private System.Windows.Forms.GroupBox reportedturbinebox;
        private System.Windows.Forms.ListView turbinereportlist;
        private System.Windows.Forms.ColumnHeader turbinereportlistReg;
        private System.Windows.Forms.ColumnHeader turbinereportlistField;
        private System.Windows.Forms.ColumnHeader turbinereportlistValue;
        private System.Windows.Forms.Button turbineforcecheckin;
        private System.Windows.Forms.StatusStrip statusstrip;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel;
    }
}

