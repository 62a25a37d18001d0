namespace SyreMex
{
    partial class frmGW_ota_config_HART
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
            "Mainboard Version",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Version",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Address",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Network",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Network Group",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "Checkin Interval",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "Modbus ID",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "Node Name",
            "Unknown"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGW_ota_config_HART));
            this.generalbox = new System.Windows.Forms.GroupBox();
            this.setmodbusidBtn = new System.Windows.Forms.Button();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.lblmodbusid = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.setradiomode = new System.Windows.Forms.Button();
            this.radiomodebox = new System.Windows.Forms.ComboBox();
            this.lblradiomode = new System.Windows.Forms.Label();
            this.setnodename = new System.Windows.Forms.Button();
            this.setcheckininterval = new System.Windows.Forms.Button();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.lblnodename = new System.Windows.Forms.Label();
            this.lblcheckin = new System.Windows.Forms.Label();
            this.ncconfiglist = new System.Windows.Forms.ListView();
            this.Field = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.lblnodetype = new System.Windows.Forms.Label();
            this.digitalbox = new System.Windows.Forms.GroupBox();
            this.setstatechange = new System.Windows.Forms.Button();
            this.statechangebox = new System.Windows.Forms.ComboBox();
            this.lblstatechange = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ncconfiglabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.nodetype = new System.Windows.Forms.Label();
            this.forceCheckin = new System.Windows.Forms.Button();
            this.openConfigDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveConfigDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblconfiguration = new System.Windows.Forms.Label();
            this.refreshbtn = new System.Windows.Forms.Button();
            this.scanHART = new System.Windows.Forms.Button();
            this.setHARTid = new System.Windows.Forms.Button();
            this.toHART = new System.Windows.Forms.ComboBox();
            this.lblto = new System.Windows.Forms.Label();
            this.fromHART = new System.Windows.Forms.ComboBox();
            this.lblscanhartid = new System.Windows.Forms.Label();
            this.lblchangehartid = new System.Windows.Forms.Label();
            this.lblhartscansts = new System.Windows.Forms.Label();
            this.lblhartsetstatus = new System.Windows.Forms.Label();
            this.hartbox = new System.Windows.Forms.GroupBox();
            this.lblsensorpowerwarning = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.additionalSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkProvisioningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAdaptiveReportingSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateChangeLatchSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalInputDebounceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installerDownloadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installPACTwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installHARTCommDTMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installRosemountRadarMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hARTProvisioningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sensorpowerbox = new System.Windows.Forms.GroupBox();
            this.sensorpowerpanel = new System.Windows.Forms.Panel();
            this.chBpower = new System.Windows.Forms.RadioButton();
            this.chApower = new System.Windows.Forms.RadioButton();
            this.setsensorontimeB = new System.Windows.Forms.Button();
            this.sensoronboxB = new System.Windows.Forms.TextBox();
            this.lblsensorontimeB = new System.Windows.Forms.Label();
            this.lblsensorpower = new System.Windows.Forms.Label();
            this.lblpowermode = new System.Windows.Forms.Label();
            this.setsensormode = new System.Windows.Forms.Button();
            this.sensormodebox = new System.Windows.Forms.ComboBox();
            this.alwaysonsensor = new System.Windows.Forms.CheckBox();
            this.setsensorontime = new System.Windows.Forms.Button();
            this.sensoronbox = new System.Windows.Forms.TextBox();
            this.sensorpower = new System.Windows.Forms.Button();
            this.lblsensorontime = new System.Windows.Forms.Label();
            this.pactwarebox = new System.Windows.Forms.GroupBox();
            this.createVirtualCOMPort = new System.Windows.Forms.Button();
            this.vsportstatus = new System.Windows.Forms.Label();
            this.txlight = new System.Windows.Forms.PictureBox();
            this.rxlight = new System.Windows.Forms.PictureBox();
            this.txlabel = new System.Windows.Forms.Label();
            this.rxlabel = new System.Windows.Forms.Label();
            this.launchRadarMaster = new System.Windows.Forms.Button();
            this.launchPACTware = new System.Windows.Forms.Button();
            this.battlifebox = new System.Windows.Forms.GroupBox();
            this.cbNumSensors = new System.Windows.Forms.ComboBox();
            this.lblNumSensors = new System.Windows.Forms.Label();
            this.lblBattLifeBox = new System.Windows.Forms.Label();
            this.analogbox = new System.Windows.Forms.GroupBox();
            this.setscalevaluesB = new System.Windows.Forms.Button();
            this.scalehighboxB = new System.Windows.Forms.TextBox();
            this.scalelowboxB = new System.Windows.Forms.TextBox();
            this.lblscalehighB = new System.Windows.Forms.Label();
            this.lblscalelowB = new System.Windows.Forms.Label();
            this.scaletypeboxB = new System.Windows.Forms.ComboBox();
            this.lblscalingtypeB = new System.Windows.Forms.Label();
            this.gbHartAlarmSettings = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkbxAlarmHi = new System.Windows.Forms.CheckBox();
            this.chkbxAlarmLo = new System.Windows.Forms.CheckBox();
            this.alarmLoVal = new System.Windows.Forms.TextBox();
            this.alarmHiVal = new System.Windows.Forms.TextBox();
            this.lblAlarmInterval = new System.Windows.Forms.Label();
            this.cbHartSource = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHartSource = new System.Windows.Forms.Label();
            this.cbAlarmInterval = new System.Windows.Forms.ComboBox();
            this.btnSetHartAlarmSettings = new System.Windows.Forms.Button();
            this.lblzerovalue = new System.Windows.Forms.Label();
            this.zeroval = new System.Windows.Forms.TextBox();
            this.unitslow = new System.Windows.Forms.Label();
            this.setzero = new System.Windows.Forms.Button();
            this.zerolabel = new System.Windows.Forms.Label();
            this.readzero = new System.Windows.Forms.Button();
            this.resetzero = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn420 = new System.Windows.Forms.RadioButton();
            this.btn15 = new System.Windows.Forms.RadioButton();
            this.analogzerobox = new System.Windows.Forms.GroupBox();
            this.generalbox.SuspendLayout();
            this.digitalbox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.hartbox.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.sensorpowerbox.SuspendLayout();
            this.sensorpowerpanel.SuspendLayout();
            this.pactwarebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txlight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxlight)).BeginInit();
            this.battlifebox.SuspendLayout();
            this.analogbox.SuspendLayout();
            this.gbHartAlarmSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.analogzerobox.SuspendLayout();
            this.SuspendLayout();
            // 
            // generalbox
            // 
            this.generalbox.Controls.Add(this.setmodbusidBtn);
            this.generalbox.Controls.Add(this.modbusidbox);
            this.generalbox.Controls.Add(this.lblmodbusid);
            this.generalbox.Controls.Add(this.checkinbox);
            this.generalbox.Controls.Add(this.setradiomode);
            this.generalbox.Controls.Add(this.radiomodebox);
            this.generalbox.Controls.Add(this.lblradiomode);
            this.generalbox.Controls.Add(this.setnodename);
            this.generalbox.Controls.Add(this.setcheckininterval);
            this.generalbox.Controls.Add(this.nodenamebox);
            this.generalbox.Controls.Add(this.lblnodename);
            this.generalbox.Controls.Add(this.lblcheckin);
            this.generalbox.Location = new System.Drawing.Point(242, 172);
            this.generalbox.Name = "generalbox";
            this.generalbox.Size = new System.Drawing.Size(231, 109);
            this.generalbox.TabIndex = 2;
            this.generalbox.TabStop = false;
            this.generalbox.Text = "General";
            // 
            // setmodbusidBtn
            // 
            this.setmodbusidBtn.Location = new System.Drawing.Point(182, 34);
            this.setmodbusidBtn.Name = "setmodbusidBtn";
            this.setmodbusidBtn.Size = new System.Drawing.Size(41, 20);
            this.setmodbusidBtn.TabIndex = 63;
            this.setmodbusidBtn.Text = "Set";
            this.setmodbusidBtn.UseVisualStyleBackColor = true;
            this.setmodbusidBtn.Click += new System.EventHandler(this.setmodbusidBtn_Click);
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(96, 35);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(79, 20);
            this.modbusidbox.TabIndex = 62;
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(6, 38);
            this.lblmodbusid.Name = "lblmodbusid";
            this.lblmodbusid.Size = new System.Drawing.Size(59, 13);
            this.lblmodbusid.TabIndex = 64;
            this.lblmodbusid.Text = "Modbus ID";
            // 
            // checkinbox
            // 
            this.checkinbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkinbox.FormattingEnabled = true;
            this.checkinbox.ItemHeight = 13;
            this.checkinbox.Items.AddRange(new object[] {
            "1 minute",
            "2 minutes",
            "4.5 minutes",
            "10 minutes",
            "30 minutes",
            "60 minutes",
            "5 seconds",
            "15 seconds"});
            this.checkinbox.Location = new System.Drawing.Point(96, 13);
            this.checkinbox.MaxDropDownItems = 12;
            this.checkinbox.Name = "checkinbox";
            this.checkinbox.Size = new System.Drawing.Size(79, 21);
            this.checkinbox.TabIndex = 0;
            this.checkinbox.SelectedIndexChanged += new System.EventHandler(this.checkinbox_SelectedIndexChanged);
            // 
            // setradiomode
            // 
            this.setradiomode.Location = new System.Drawing.Point(182, 79);
            this.setradiomode.Name = "setradiomode";
            this.setradiomode.Size = new System.Drawing.Size(41, 20);
            this.setradiomode.TabIndex = 7;
            this.setradiomode.Text = "Set";
            this.setradiomode.UseVisualStyleBackColor = true;
            this.setradiomode.Click += new System.EventHandler(this.setradiomode_Click);
            // 
            // radiomodebox
            // 
            this.radiomodebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radiomodebox.FormattingEnabled = true;
            this.radiomodebox.ItemHeight = 13;
            this.radiomodebox.Location = new System.Drawing.Point(73, 79);
            this.radiomodebox.Name = "radiomodebox";
            this.radiomodebox.Size = new System.Drawing.Size(102, 21);
            this.radiomodebox.TabIndex = 6;
            this.radiomodebox.SelectedIndexChanged += new System.EventHandler(this.radiomodebox_SelectedIndexChanged);
            // 
            // lblradiomode
            // 
            this.lblradiomode.AutoSize = true;
            this.lblradiomode.Location = new System.Drawing.Point(6, 82);
            this.lblradiomode.Name = "lblradiomode";
            this.lblradiomode.Size = new System.Drawing.Size(65, 13);
            this.lblradiomode.TabIndex = 58;
            this.lblradiomode.Text = "Radio Mode";
            // 
            // setnodename
            // 
            this.setnodename.Location = new System.Drawing.Point(182, 56);
            this.setnodename.Name = "setnodename";
            this.setnodename.Size = new System.Drawing.Size(41, 20);
            this.setnodename.TabIndex = 5;
            this.setnodename.Text = "Set";
            this.setnodename.UseVisualStyleBackColor = true;
            this.setnodename.Click += new System.EventHandler(this.setnodename_Click);
            // 
            // setcheckininterval
            // 
            this.setcheckininterval.Location = new System.Drawing.Point(182, 12);
            this.setcheckininterval.Name = "setcheckininterval";
            this.setcheckininterval.Size = new System.Drawing.Size(41, 20);
            this.setcheckininterval.TabIndex = 1;
            this.setcheckininterval.Text = "Set";
            this.setcheckininterval.UseVisualStyleBackColor = true;
            this.setcheckininterval.Click += new System.EventHandler(this.setcheckininterval_Click);
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(74, 57);
            this.nodenamebox.MaxLength = 10;
            this.nodenamebox.Name = "nodenamebox";
            this.nodenamebox.Size = new System.Drawing.Size(101, 20);
            this.nodenamebox.TabIndex = 4;
            this.nodenamebox.TextChanged += new System.EventHandler(this.nodenamebox_TextChanged);
            this.nodenamebox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nodenamebox_KeyDown);
            // 
            // lblnodename
            // 
            this.lblnodename.AutoSize = true;
            this.lblnodename.Location = new System.Drawing.Point(6, 60);
            this.lblnodename.Name = "lblnodename";
            this.lblnodename.Size = new System.Drawing.Size(64, 13);
            this.lblnodename.TabIndex = 53;
            this.lblnodename.Text = "Node Name";
            // 
            // lblcheckin
            // 
            this.lblcheckin.AutoSize = true;
            this.lblcheckin.Location = new System.Drawing.Point(6, 16);
            this.lblcheckin.Name = "lblcheckin";
            this.lblcheckin.Size = new System.Drawing.Size(84, 13);
            this.lblcheckin.TabIndex = 39;
            this.lblcheckin.Text = "Checkin Interval";
            // 
            // ncconfiglist
            // 
            this.ncconfiglist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Field,
            this.Value});
            this.ncconfiglist.GridLines = true;
            this.ncconfiglist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ncconfiglist.HideSelection = false;
            listViewItem1.Tag = "";
            listViewItem7.Tag = "";
            this.ncconfiglist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.ncconfiglist.Location = new System.Drawing.Point(12, 172);
            this.ncconfiglist.Name = "ncconfiglist";
            this.ncconfiglist.Size = new System.Drawing.Size(224, 345);
            this.ncconfiglist.TabIndex = 1;
            this.ncconfiglist.TabStop = false;
            this.ncconfiglist.UseCompatibleStateImageBehavior = false;
            this.ncconfiglist.View = System.Windows.Forms.View.Details;
            // 
            // Field
            // 
            this.Field.Text = "Field";
            this.Field.Width = 120;
            // 
            // Value
            // 
            this.Value.Text = "Value";
            this.Value.Width = 100;
            // 
            // lblnodetype
            // 
            this.lblnodetype.AutoSize = true;
            this.lblnodetype.Location = new System.Drawing.Point(12, 33);
            this.lblnodetype.Name = "lblnodetype";
            this.lblnodetype.Size = new System.Drawing.Size(63, 13);
            this.lblnodetype.TabIndex = 2;
            this.lblnodetype.Text = "Node Type:";
            // 
            // digitalbox
            // 
            this.digitalbox.Controls.Add(this.setstatechange);
            this.digitalbox.Controls.Add(this.statechangebox);
            this.digitalbox.Controls.Add(this.lblstatechange);
            this.digitalbox.Location = new System.Drawing.Point(479, 398);
            this.digitalbox.Name = "digitalbox";
            this.digitalbox.Size = new System.Drawing.Size(231, 47);
            this.digitalbox.TabIndex = 5;
            this.digitalbox.TabStop = false;
            this.digitalbox.Text = "Digital I/O";
            // 
            // setstatechange
            // 
            this.setstatechange.Location = new System.Drawing.Point(181, 16);
            this.setstatechange.Name = "setstatechange";
            this.setstatechange.Size = new System.Drawing.Size(41, 20);
            this.setstatechange.TabIndex = 1;
            this.setstatechange.Text = "Set";
            this.setstatechange.UseVisualStyleBackColor = true;
            this.setstatechange.Click += new System.EventHandler(this.setstatechange_Click);
            // 
            // statechangebox
            // 
            this.statechangebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statechangebox.FormattingEnabled = true;
            this.statechangebox.ItemHeight = 13;
            this.statechangebox.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.statechangebox.Location = new System.Drawing.Point(121, 15);
            this.statechangebox.Name = "statechangebox";
            this.statechangebox.Size = new System.Drawing.Size(56, 21);
            this.statechangebox.TabIndex = 0;
            // 
            // lblstatechange
            // 
            this.lblstatechange.AutoSize = true;
            this.lblstatechange.Location = new System.Drawing.Point(7, 20);
            this.lblstatechange.Name = "lblstatechange";
            this.lblstatechange.Size = new System.Drawing.Size(114, 13);
            this.lblstatechange.TabIndex = 55;
            this.lblstatechange.Text = "State Change Checkin";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ncconfiglabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 527);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(728, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ncconfiglabel
            // 
            this.ncconfiglabel.Name = "ncconfiglabel";
            this.ncconfiglabel.Size = new System.Drawing.Size(0, 17);
            this.ncconfiglabel.TextChanged += new System.EventHandler(this.ncconfiglabel_TextChanged);
            // 
            // nodetype
            // 
            this.nodetype.Location = new System.Drawing.Point(15, 54);
            this.nodetype.Name = "nodetype";
            this.nodetype.Size = new System.Drawing.Size(221, 51);
            this.nodetype.TabIndex = 9;
            // 
            // forceCheckin
            // 
            this.forceCheckin.Location = new System.Drawing.Point(12, 112);
            this.forceCheckin.Name = "forceCheckin";
            this.forceCheckin.Size = new System.Drawing.Size(224, 23);
            this.forceCheckin.TabIndex = 0;
            this.forceCheckin.Text = "Force Device to Checkin to Gateway";
            this.forceCheckin.UseVisualStyleBackColor = true;
            this.forceCheckin.Click += new System.EventHandler(this.forceCheckin_Click);
            // 
            // lblconfiguration
            // 
            this.lblconfiguration.AutoSize = true;
            this.lblconfiguration.Location = new System.Drawing.Point(12, 151);
            this.lblconfiguration.Name = "lblconfiguration";
            this.lblconfiguration.Size = new System.Drawing.Size(109, 13);
            this.lblconfiguration.TabIndex = 47;
            this.lblconfiguration.Text = "Current Configuration:";
            // 
            // refreshbtn
            // 
            this.refreshbtn.Location = new System.Drawing.Point(135, 146);
            this.refreshbtn.Name = "refreshbtn";
            this.refreshbtn.Size = new System.Drawing.Size(101, 20);
            this.refreshbtn.TabIndex = 1;
            this.refreshbtn.Text = "Refresh";
            this.refreshbtn.UseVisualStyleBackColor = true;
            this.refreshbtn.Click += new System.EventHandler(this.refreshbtn_Click);
            // 
            // scanHART
            // 
            this.scanHART.Location = new System.Drawing.Point(6, 19);
            this.scanHART.Name = "scanHART";
            this.scanHART.Size = new System.Drawing.Size(43, 21);
            this.scanHART.TabIndex = 3;
            this.scanHART.Text = "Scan";
            this.scanHART.UseVisualStyleBackColor = true;
            this.scanHART.Click += new System.EventHandler(this.scanHART_Click);
            // 
            // setHARTid
            // 
            this.setHARTid.Location = new System.Drawing.Point(6, 69);
            this.setHARTid.Name = "setHARTid";
            this.setHARTid.Size = new System.Drawing.Size(34, 21);
            this.setHARTid.TabIndex = 4;
            this.setHARTid.Text = "Set";
            this.setHARTid.UseVisualStyleBackColor = true;
            this.setHARTid.Click += new System.EventHandler(this.setHARTid_Click);
            // 
            // toHART
            // 
            this.toHART.FormattingEnabled = true;
            this.toHART.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.toHART.Location = new System.Drawing.Point(176, 68);
            this.toHART.Name = "toHART";
            this.toHART.Size = new System.Drawing.Size(46, 21);
            this.toHART.TabIndex = 6;
            // 
            // lblto
            // 
            this.lblto.AutoSize = true;
            this.lblto.Location = new System.Drawing.Point(162, 73);
            this.lblto.Name = "lblto";
            this.lblto.Size = new System.Drawing.Size(16, 13);
            this.lblto.TabIndex = 53;
            this.lblto.Text = "to";
            // 
            // fromHART
            // 
            this.fromHART.FormattingEnabled = true;
            this.fromHART.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.fromHART.Location = new System.Drawing.Point(115, 68);
            this.fromHART.Name = "fromHART";
            this.fromHART.Size = new System.Drawing.Size(46, 21);
            this.fromHART.TabIndex = 5;
            // 
            // lblscanhartid
            // 
            this.lblscanhartid.AutoSize = true;
            this.lblscanhartid.Location = new System.Drawing.Point(48, 23);
            this.lblscanhartid.Name = "lblscanhartid";
            this.lblscanhartid.Size = new System.Drawing.Size(89, 13);
            this.lblscanhartid.TabIndex = 51;
            this.lblscanhartid.Text = "for HART Device";
            // 
            // lblchangehartid
            // 
            this.lblchangehartid.AutoSize = true;
            this.lblchangehartid.Location = new System.Drawing.Point(39, 73);
            this.lblchangehartid.Name = "lblchangehartid";
            this.lblchangehartid.Size = new System.Drawing.Size(79, 13);
            this.lblchangehartid.TabIndex = 50;
            this.lblchangehartid.Text = "Polling Address";
            // 
            // lblhartscansts
            // 
            this.lblhartscansts.Location = new System.Drawing.Point(10, 43);
            this.lblhartscansts.Name = "lblhartscansts";
            this.lblhartscansts.Size = new System.Drawing.Size(213, 16);
            this.lblhartscansts.TabIndex = 57;
            // 
            // lblhartsetstatus
            // 
            this.lblhartsetstatus.Location = new System.Drawing.Point(45, 96);
            this.lblhartsetstatus.Name = "lblhartsetstatus";
            this.lblhartsetstatus.Size = new System.Drawing.Size(183, 15);
            this.lblhartsetstatus.TabIndex = 58;
            this.lblhartsetstatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // hartbox
            // 
            this.hartbox.Controls.Add(this.lblsensorpowerwarning);
            this.hartbox.Controls.Add(this.scanHART);
            this.hartbox.Controls.Add(this.lblhartsetstatus);
            this.hartbox.Controls.Add(this.lblhartscansts);
            this.hartbox.Controls.Add(this.lblscanhartid);
            this.hartbox.Controls.Add(this.fromHART);
            this.hartbox.Controls.Add(this.setHARTid);
            this.hartbox.Controls.Add(this.toHART);
            this.hartbox.Controls.Add(this.lblchangehartid);
            this.hartbox.Controls.Add(this.lblto);
            this.hartbox.Location = new System.Drawing.Point(479, 33);
            this.hartbox.Name = "hartbox";
            this.hartbox.Size = new System.Drawing.Size(231, 133);
            this.hartbox.TabIndex = 59;
            this.hartbox.TabStop = false;
            this.hartbox.Text = "HART Configuration";
            // 
            // lblsensorpowerwarning
            // 
            this.lblsensorpowerwarning.AutoSize = true;
            this.lblsensorpowerwarning.Location = new System.Drawing.Point(39, 114);
            this.lblsensorpowerwarning.Name = "lblsensorpowerwarning";
            this.lblsensorpowerwarning.Size = new System.Drawing.Size(134, 13);
            this.lblsensorpowerwarning.TabIndex = 61;
            this.lblsensorpowerwarning.Text = "Sensor power must be ON.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.additionalSettingsToolStripMenuItem,
            this.installerDownloadsToolStripMenuItem,
            this.hARTProvisioningToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(728, 24);
            this.menuStrip1.TabIndex = 61;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.AutoSize = false;
            this.status.BackColor = System.Drawing.SystemColors.Window;
            this.status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Size = new System.Drawing.Size(80, 20);
            this.status.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // additionalSettingsToolStripMenuItem
            // 
            this.additionalSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.networkProvisioningToolStripMenuItem,
            this.editAdaptiveReportingSettingsToolStripMenuItem,
            this.stateChangeLatchSettingsToolStripMenuItem,
            this.digitalInputDebounceToolStripMenuItem,
            this.radioStatsToolStripMenuItem});
            this.additionalSettingsToolStripMenuItem.Name = "additionalSettingsToolStripMenuItem";
            this.additionalSettingsToolStripMenuItem.Size = new System.Drawing.Size(119, 20);
            this.additionalSettingsToolStripMenuItem.Text = "Additional Settings";
            this.additionalSettingsToolStripMenuItem.Visible = false;
            // 
            // networkProvisioningToolStripMenuItem
            // 
            this.networkProvisioningToolStripMenuItem.Name = "networkProvisioningToolStripMenuItem";
            this.networkProvisioningToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.networkProvisioningToolStripMenuItem.Text = "Network Provisioning";
            this.networkProvisioningToolStripMenuItem.Visible = false;
            this.networkProvisioningToolStripMenuItem.Click += new System.EventHandler(this.networkProvisioningToolStripMenuItem_Click);
            // 
            // editAdaptiveReportingSettingsToolStripMenuItem
            // 
            this.editAdaptiveReportingSettingsToolStripMenuItem.Name = "editAdaptiveReportingSettingsToolStripMenuItem";
            this.editAdaptiveReportingSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.editAdaptiveReportingSettingsToolStripMenuItem.Text = "Edit Adaptive Reporting Settings";
            this.editAdaptiveReportingSettingsToolStripMenuItem.Visible = false;
            this.editAdaptiveReportingSettingsToolStripMenuItem.Click += new System.EventHandler(this.editAdaptiveReportingSettingsToolStripMenuItem_Click);
            // 
            // stateChangeLatchSettingsToolStripMenuItem
            // 
            this.stateChangeLatchSettingsToolStripMenuItem.Name = "stateChangeLatchSettingsToolStripMenuItem";
            this.stateChangeLatchSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.stateChangeLatchSettingsToolStripMenuItem.Text = "State Change Latch Settings";
            this.stateChangeLatchSettingsToolStripMenuItem.Visible = false;
            this.stateChangeLatchSettingsToolStripMenuItem.Click += new System.EventHandler(this.stateChangeLatchSettingsToolStripMenuItem_Click);
            // 
            // digitalInputDebounceToolStripMenuItem
            // 
            this.digitalInputDebounceToolStripMenuItem.Name = "digitalInputDebounceToolStripMenuItem";
            this.digitalInputDebounceToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.digitalInputDebounceToolStripMenuItem.Text = "Digital Input Debounce";
            this.digitalInputDebounceToolStripMenuItem.Visible = false;
            this.digitalInputDebounceToolStripMenuItem.Click += new System.EventHandler(this.digitalInputDebounceToolStripMenuItem_Click);
            // 
            // radioStatsToolStripMenuItem
            // 
            this.radioStatsToolStripMenuItem.Name = "radioStatsToolStripMenuItem";
            this.radioStatsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.radioStatsToolStripMenuItem.Text = "Configure Radio Stats";
            this.radioStatsToolStripMenuItem.Visible = false;
            this.radioStatsToolStripMenuItem.Click += new System.EventHandler(this.radioStatsToolStripMenuItem_Click);
            // 
            // installerDownloadsToolStripMenuItem
            // 
            this.installerDownloadsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installPACTwareToolStripMenuItem,
            this.installHARTCommDTMToolStripMenuItem,
            this.installRosemountRadarMasterToolStripMenuItem});
            this.installerDownloadsToolStripMenuItem.Name = "installerDownloadsToolStripMenuItem";
            this.installerDownloadsToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.installerDownloadsToolStripMenuItem.Text = "Installers";
            this.installerDownloadsToolStripMenuItem.Visible = false;
            // 
            // installPACTwareToolStripMenuItem
            // 
            this.installPACTwareToolStripMenuItem.Name = "installPACTwareToolStripMenuItem";
            this.installPACTwareToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.installPACTwareToolStripMenuItem.Text = "PACTware Installer";
            this.installPACTwareToolStripMenuItem.Click += new System.EventHandler(this.installPACTwareToolStripMenuItem_Click);
            // 
            // installHARTCommDTMToolStripMenuItem
            // 
            this.installHARTCommDTMToolStripMenuItem.Name = "installHARTCommDTMToolStripMenuItem";
            this.installHARTCommDTMToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.installHARTCommDTMToolStripMenuItem.Text = "CodeWrights HART CommDTM Installer";
            this.installHARTCommDTMToolStripMenuItem.Click += new System.EventHandler(this.installHARTCommDTMToolStripMenuItem_Click);
            // 
            // installRosemountRadarMasterToolStripMenuItem
            // 
            this.installRosemountRadarMasterToolStripMenuItem.Name = "installRosemountRadarMasterToolStripMenuItem";
            this.installRosemountRadarMasterToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.installRosemountRadarMasterToolStripMenuItem.Text = "Rosemount Radar Master Installer";
            this.installRosemountRadarMasterToolStripMenuItem.Click += new System.EventHandler(this.installRosemountRadarMasterToolStripMenuItem_Click);
            // 
            // hARTProvisioningToolStripMenuItem
            // 
            this.hARTProvisioningToolStripMenuItem.Name = "hARTProvisioningToolStripMenuItem";
            this.hARTProvisioningToolStripMenuItem.Size = new System.Drawing.Size(219, 20);
            this.hARTProvisioningToolStripMenuItem.Text = "HART Sensor Advanced Configuration";
            this.hARTProvisioningToolStripMenuItem.Visible = false;
            this.hARTProvisioningToolStripMenuItem.Click += new System.EventHandler(this.hARTProvisioningToolStripMenuItem_Click);
            // 
            // sensorpowerbox
            // 
            this.sensorpowerbox.Controls.Add(this.sensorpowerpanel);
            this.sensorpowerbox.Controls.Add(this.setsensorontimeB);
            this.sensorpowerbox.Controls.Add(this.sensoronboxB);
            this.sensorpowerbox.Controls.Add(this.lblsensorontimeB);
            this.sensorpowerbox.Controls.Add(this.lblsensorpower);
            this.sensorpowerbox.Controls.Add(this.lblpowermode);
            this.sensorpowerbox.Controls.Add(this.setsensormode);
            this.sensorpowerbox.Controls.Add(this.sensormodebox);
            this.sensorpowerbox.Controls.Add(this.alwaysonsensor);
            this.sensorpowerbox.Controls.Add(this.setsensorontime);
            this.sensorpowerbox.Controls.Add(this.sensoronbox);
            this.sensorpowerbox.Controls.Add(this.sensorpower);
            this.sensorpowerbox.Controls.Add(this.lblsensorontime);
            this.sensorpowerbox.Location = new System.Drawing.Point(242, 284);
            this.sensorpowerbox.Name = "sensorpowerbox";
            this.sensorpowerbox.Size = new System.Drawing.Size(231, 161);
            this.sensorpowerbox.TabIndex = 62;
            this.sensorpowerbox.TabStop = false;
            this.sensorpowerbox.Text = "Sensor Power";
            // 
            // sensorpowerpanel
            // 
            this.sensorpowerpanel.Controls.Add(this.chBpower);
            this.sensorpowerpanel.Controls.Add(this.chApower);
            this.sensorpowerpanel.Location = new System.Drawing.Point(7, 128);
            this.sensorpowerpanel.Name = "sensorpowerpanel";
            this.sensorpowerpanel.Size = new System.Drawing.Size(216, 23);
            this.sensorpowerpanel.TabIndex = 64;
            // 
            // chBpower
            // 
            this.chBpower.AutoSize = true;
            this.chBpower.Location = new System.Drawing.Point(139, 3);
            this.chBpower.Name = "chBpower";
            this.chBpower.Size = new System.Drawing.Size(74, 17);
            this.chBpower.TabIndex = 14;
            this.chBpower.Text = "Channel B";
            this.chBpower.UseVisualStyleBackColor = true;
            // 
            // chApower
            // 
            this.chApower.AutoSize = true;
            this.chApower.Checked = true;
            this.chApower.Location = new System.Drawing.Point(60, 3);
            this.chApower.Name = "chApower";
            this.chApower.Size = new System.Drawing.Size(74, 17);
            this.chApower.TabIndex = 13;
            this.chApower.TabStop = true;
            this.chApower.Text = "Channel A";
            this.chApower.UseVisualStyleBackColor = true;
            // 
            // setsensorontimeB
            // 
            this.setsensorontimeB.Location = new System.Drawing.Point(181, 57);
            this.setsensorontimeB.Name = "setsensorontimeB";
            this.setsensorontimeB.Size = new System.Drawing.Size(41, 20);
            this.setsensorontimeB.TabIndex = 63;
            this.setsensorontimeB.Text = "Set";
            this.setsensorontimeB.UseVisualStyleBackColor = true;
            this.setsensorontimeB.Click += new System.EventHandler(this.setsensorontimeB_Click);
            // 
            // sensoronboxB
            // 
            this.sensoronboxB.Location = new System.Drawing.Point(123, 57);
            this.sensoronboxB.Name = "sensoronboxB";
            this.sensoronboxB.Size = new System.Drawing.Size(56, 20);
            this.sensoronboxB.TabIndex = 61;
            // 
            // lblsensorontimeB
            // 
            this.lblsensorontimeB.AutoSize = true;
            this.lblsensorontimeB.Location = new System.Drawing.Point(6, 60);
            this.lblsensorontimeB.Name = "lblsensorontimeB";
            this.lblsensorontimeB.Size = new System.Drawing.Size(119, 13);
            this.lblsensorontimeB.TabIndex = 62;
            this.lblsensorontimeB.Text = "Sensor B On Time (sec)";
            // 
            // lblsensorpower
            // 
            this.lblsensorpower.AutoSize = true;
            this.lblsensorpower.Location = new System.Drawing.Point(6, 106);
            this.lblsensorpower.Name = "lblsensorpower";
            this.lblsensorpower.Size = new System.Drawing.Size(147, 13);
            this.lblsensorpower.TabIndex = 59;
            this.lblsensorpower.Text = "Manual Sensor Power Control";
            // 
            // lblpowermode
            // 
            this.lblpowermode.AutoSize = true;
            this.lblpowermode.Location = new System.Drawing.Point(6, 82);
            this.lblpowermode.Name = "lblpowermode";
            this.lblpowermode.Size = new System.Drawing.Size(103, 13);
            this.lblpowermode.TabIndex = 60;
            this.lblpowermode.Text = "Sensor Power Mode";
            // 
            // setsensormode
            // 
            this.setsensormode.Location = new System.Drawing.Point(181, 79);
            this.setsensormode.Name = "setsensormode";
            this.setsensormode.Size = new System.Drawing.Size(41, 20);
            this.setsensormode.TabIndex = 4;
            this.setsensormode.Text = "Set";
            this.setsensormode.UseVisualStyleBackColor = true;
            this.setsensormode.Click += new System.EventHandler(this.setsensormode_Click);
            // 
            // sensormodebox
            // 
            this.sensormodebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensormodebox.FormattingEnabled = true;
            this.sensormodebox.ItemHeight = 13;
            this.sensormodebox.Items.AddRange(new object[] {
            "HIGH",
            "LOW"});
            this.sensormodebox.Location = new System.Drawing.Point(122, 79);
            this.sensormodebox.MaxDropDownItems = 12;
            this.sensormodebox.Name = "sensormodebox";
            this.sensormodebox.Size = new System.Drawing.Size(56, 21);
            this.sensormodebox.TabIndex = 3;
            this.sensormodebox.SelectedIndexChanged += new System.EventHandler(this.sensormodebox_SelectedIndexChanged);
            // 
            // alwaysonsensor
            // 
            this.alwaysonsensor.AutoSize = true;
            this.alwaysonsensor.Location = new System.Drawing.Point(67, 35);
            this.alwaysonsensor.Name = "alwaysonsensor";
            this.alwaysonsensor.Size = new System.Drawing.Size(112, 17);
            this.alwaysonsensor.TabIndex = 1;
            this.alwaysonsensor.Text = "Sensor Always On";
            this.alwaysonsensor.UseVisualStyleBackColor = true;
            this.alwaysonsensor.CheckedChanged += new System.EventHandler(this.alwaysonsensor_CheckedChanged);
            // 
            // setsensorontime
            // 
            this.setsensorontime.Location = new System.Drawing.Point(181, 13);
            this.setsensorontime.Name = "setsensorontime";
            this.setsensorontime.Size = new System.Drawing.Size(41, 43);
            this.setsensorontime.TabIndex = 2;
            this.setsensorontime.Text = "Set";
            this.setsensorontime.UseVisualStyleBackColor = true;
            this.setsensorontime.Click += new System.EventHandler(this.setsensorontime_Click);
            // 
            // sensoronbox
            // 
            this.sensoronbox.Location = new System.Drawing.Point(123, 13);
            this.sensoronbox.Name = "sensoronbox";
            this.sensoronbox.Size = new System.Drawing.Size(56, 20);
            this.sensoronbox.TabIndex = 0;
            this.sensoronbox.TextChanged += new System.EventHandler(this.sensoronbox_TextChanged);
            // 
            // sensorpower
            // 
            this.sensorpower.Location = new System.Drawing.Point(159, 102);
            this.sensorpower.Name = "sensorpower";
            this.sensorpower.Size = new System.Drawing.Size(63, 21);
            this.sensorpower.TabIndex = 2;
            this.sensorpower.Text = "Turn On";
            this.sensorpower.UseVisualStyleBackColor = true;
            this.sensorpower.Click += new System.EventHandler(this.sensorpower_Click);
            // 
            // lblsensorontime
            // 
            this.lblsensorontime.AutoSize = true;
            this.lblsensorontime.Location = new System.Drawing.Point(6, 16);
            this.lblsensorontime.Name = "lblsensorontime";
            this.lblsensorontime.Size = new System.Drawing.Size(119, 13);
            this.lblsensorontime.TabIndex = 56;
            this.lblsensorontime.Text = "Sensor A On Time (sec)";
            // 
            // pactwarebox
            // 
            this.pactwarebox.Controls.Add(this.createVirtualCOMPort);
            this.pactwarebox.Controls.Add(this.vsportstatus);
            this.pactwarebox.Controls.Add(this.txlight);
            this.pactwarebox.Controls.Add(this.rxlight);
            this.pactwarebox.Controls.Add(this.txlabel);
            this.pactwarebox.Controls.Add(this.rxlabel);
            this.pactwarebox.Controls.Add(this.launchRadarMaster);
            this.pactwarebox.Controls.Add(this.launchPACTware);
            this.pactwarebox.Location = new System.Drawing.Point(242, 33);
            this.pactwarebox.Name = "pactwarebox";
            this.pactwarebox.Size = new System.Drawing.Size(231, 133);
            this.pactwarebox.TabIndex = 63;
            this.pactwarebox.TabStop = false;
            this.pactwarebox.Text = "Remote Sensor Configuration";
            // 
            // createVirtualCOMPort
            // 
            this.createVirtualCOMPort.Location = new System.Drawing.Point(9, 104);
            this.createVirtualCOMPort.Name = "createVirtualCOMPort";
            this.createVirtualCOMPort.Size = new System.Drawing.Size(213, 23);
            this.createVirtualCOMPort.TabIndex = 10;
            this.createVirtualCOMPort.Text = "Create Virtual COM Port";
            this.createVirtualCOMPort.UseVisualStyleBackColor = true;
            this.createVirtualCOMPort.Click += new System.EventHandler(this.createVirtualCOMPort_Click);
            // 
            // vsportstatus
            // 
            this.vsportstatus.Location = new System.Drawing.Point(6, 18);
            this.vsportstatus.Name = "vsportstatus";
            this.vsportstatus.Size = new System.Drawing.Size(216, 20);
            this.vsportstatus.TabIndex = 9;
            // 
            // txlight
            // 
            this.txlight.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txlight.Location = new System.Drawing.Point(176, 45);
            this.txlight.Name = "txlight";
            this.txlight.Size = new System.Drawing.Size(10, 10);
            this.txlight.TabIndex = 8;
            this.txlight.TabStop = false;
            // 
            // rxlight
            // 
            this.rxlight.BackColor = System.Drawing.SystemColors.ControlDark;
            this.rxlight.Location = new System.Drawing.Point(211, 45);
            this.rxlight.Name = "rxlight";
            this.rxlight.Size = new System.Drawing.Size(10, 10);
            this.rxlight.TabIndex = 7;
            this.rxlight.TabStop = false;
            // 
            // txlabel
            // 
            this.txlabel.AutoSize = true;
            this.txlabel.Location = new System.Drawing.Point(158, 42);
            this.txlabel.Name = "txlabel";
            this.txlabel.Size = new System.Drawing.Size(19, 13);
            this.txlabel.TabIndex = 6;
            this.txlabel.Text = "Tx";
            // 
            // rxlabel
            // 
            this.rxlabel.AutoSize = true;
            this.rxlabel.Location = new System.Drawing.Point(192, 42);
            this.rxlabel.Name = "rxlabel";
            this.rxlabel.Size = new System.Drawing.Size(20, 13);
            this.rxlabel.TabIndex = 5;
            this.rxlabel.Text = "Rx";
            // 
            // launchRadarMaster
            // 
            this.launchRadarMaster.Location = new System.Drawing.Point(9, 80);
            this.launchRadarMaster.Name = "launchRadarMaster";
            this.launchRadarMaster.Size = new System.Drawing.Size(213, 23);
            this.launchRadarMaster.TabIndex = 4;
            this.launchRadarMaster.Text = "Start Rosemount Radar Master";
            this.launchRadarMaster.UseVisualStyleBackColor = true;
            this.launchRadarMaster.Click += new System.EventHandler(this.launchRadarMaster_Click);
            // 
            // launchPACTware
            // 
            this.launchPACTware.Location = new System.Drawing.Point(9, 56);
            this.launchPACTware.Name = "launchPACTware";
            this.launchPACTware.Size = new System.Drawing.Size(213, 23);
            this.launchPACTware.TabIndex = 3;
            this.launchPACTware.Text = "Start PACTware";
            this.launchPACTware.UseVisualStyleBackColor = true;
            this.launchPACTware.Click += new System.EventHandler(this.launchPACTware_Click);
            // 
            // battlifebox
            // 
            this.battlifebox.Controls.Add(this.cbNumSensors);
            this.battlifebox.Controls.Add(this.lblNumSensors);
            this.battlifebox.Controls.Add(this.lblBattLifeBox);
            this.battlifebox.Location = new System.Drawing.Point(242, 451);
            this.battlifebox.Name = "battlifebox";
            this.battlifebox.Size = new System.Drawing.Size(465, 66);
            this.battlifebox.TabIndex = 66;
            this.battlifebox.TabStop = false;
            this.battlifebox.Text = "New Battery Life Estimate";
            this.battlifebox.Visible = false;
            // 
            // cbNumSensors
            // 
            this.cbNumSensors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumSensors.FormattingEnabled = true;
            this.cbNumSensors.ItemHeight = 13;
            this.cbNumSensors.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cbNumSensors.Location = new System.Drawing.Point(394, 29);
            this.cbNumSensors.MaxDropDownItems = 4;
            this.cbNumSensors.Name = "cbNumSensors";
            this.cbNumSensors.Size = new System.Drawing.Size(62, 21);
            this.cbNumSensors.TabIndex = 79;
            this.cbNumSensors.Visible = false;
            this.cbNumSensors.SelectedIndexChanged += new System.EventHandler(this.cbNumSensors_SelectedIndexChanged);
            // 
            // lblNumSensors
            // 
            this.lblNumSensors.AutoSize = true;
            this.lblNumSensors.Location = new System.Drawing.Point(291, 33);
            this.lblNumSensors.Name = "lblNumSensors";
            this.lblNumSensors.Size = new System.Drawing.Size(97, 13);
            this.lblNumSensors.TabIndex = 78;
            this.lblNumSensors.Text = "Number of Sensors";
            this.lblNumSensors.Visible = false;
            // 
            // lblBattLifeBox
            // 
            this.lblBattLifeBox.Location = new System.Drawing.Point(6, 16);
            this.lblBattLifeBox.Name = "lblBattLifeBox";
            this.lblBattLifeBox.Size = new System.Drawing.Size(268, 47);
            this.lblBattLifeBox.TabIndex = 35;
            this.lblBattLifeBox.Text = "Unknown";
            this.lblBattLifeBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analogbox
            // 
            this.analogbox.Controls.Add(this.setscalevaluesB);
            this.analogbox.Controls.Add(this.scalehighboxB);
            this.analogbox.Controls.Add(this.scalelowboxB);
            this.analogbox.Controls.Add(this.lblscalehighB);
            this.analogbox.Controls.Add(this.lblscalelowB);
            this.analogbox.Controls.Add(this.scaletypeboxB);
            this.analogbox.Controls.Add(this.lblscalingtypeB);
            this.analogbox.Location = new System.Drawing.Point(479, 304);
            this.analogbox.Name = "analogbox";
            this.analogbox.Size = new System.Drawing.Size(231, 88);
            this.analogbox.TabIndex = 65;
            this.analogbox.TabStop = false;
            this.analogbox.Text = "Analog 4-20mA/1-5V Scaling";
            // 
            // setscalevaluesB
            // 
            this.setscalevaluesB.Location = new System.Drawing.Point(182, 40);
            this.setscalevaluesB.Name = "setscalevaluesB";
            this.setscalevaluesB.Size = new System.Drawing.Size(41, 44);
            this.setscalevaluesB.TabIndex = 33;
            this.setscalevaluesB.Text = "Set";
            this.setscalevaluesB.UseVisualStyleBackColor = true;
            this.setscalevaluesB.Click += new System.EventHandler(this.setscalevaluesB_Click);
            // 
            // scalehighboxB
            // 
            this.scalehighboxB.Location = new System.Drawing.Point(123, 64);
            this.scalehighboxB.Name = "scalehighboxB";
            this.scalehighboxB.Size = new System.Drawing.Size(56, 20);
            this.scalehighboxB.TabIndex = 32;
            // 
            // scalelowboxB
            // 
            this.scalelowboxB.Location = new System.Drawing.Point(123, 40);
            this.scalelowboxB.Name = "scalelowboxB";
            this.scalelowboxB.Size = new System.Drawing.Size(56, 20);
            this.scalelowboxB.TabIndex = 31;
            // 
            // lblscalehighB
            // 
            this.lblscalehighB.AutoSize = true;
            this.lblscalehighB.Location = new System.Drawing.Point(6, 68);
            this.lblscalehighB.Name = "lblscalehighB";
            this.lblscalehighB.Size = new System.Drawing.Size(107, 13);
            this.lblscalehighB.TabIndex = 36;
            this.lblscalehighB.Text = "Scaling B High Value";
            // 
            // lblscalelowB
            // 
            this.lblscalelowB.AutoSize = true;
            this.lblscalelowB.Location = new System.Drawing.Point(6, 44);
            this.lblscalelowB.Name = "lblscalelowB";
            this.lblscalelowB.Size = new System.Drawing.Size(105, 13);
            this.lblscalelowB.TabIndex = 35;
            this.lblscalelowB.Text = "Scaling B Low Value";
            // 
            // scaletypeboxB
            // 
            this.scaletypeboxB.FormattingEnabled = true;
            this.scaletypeboxB.Items.AddRange(new object[] {
            "None",
            "4-20mA",
            "1-5V"});
            this.scaletypeboxB.Location = new System.Drawing.Point(121, 16);
            this.scaletypeboxB.Name = "scaletypeboxB";
            this.scaletypeboxB.Size = new System.Drawing.Size(100, 21);
            this.scaletypeboxB.TabIndex = 30;
            this.scaletypeboxB.Text = "None";
            // 
            // lblscalingtypeB
            // 
            this.lblscalingtypeB.AutoSize = true;
            this.lblscalingtypeB.Location = new System.Drawing.Point(6, 20);
            this.lblscalingtypeB.Name = "lblscalingtypeB";
            this.lblscalingtypeB.Size = new System.Drawing.Size(71, 13);
            this.lblscalingtypeB.TabIndex = 34;
            this.lblscalingtypeB.Text = "Scale B Type";
            // 
            // gbHartAlarmSettings
            // 
            this.gbHartAlarmSettings.Controls.Add(this.label3);
            this.gbHartAlarmSettings.Controls.Add(this.label2);
            this.gbHartAlarmSettings.Controls.Add(this.chkbxAlarmHi);
            this.gbHartAlarmSettings.Controls.Add(this.chkbxAlarmLo);
            this.gbHartAlarmSettings.Controls.Add(this.alarmLoVal);
            this.gbHartAlarmSettings.Controls.Add(this.alarmHiVal);
            this.gbHartAlarmSettings.Controls.Add(this.lblAlarmInterval);
            this.gbHartAlarmSettings.Controls.Add(this.cbHartSource);
            this.gbHartAlarmSettings.Controls.Add(this.label1);
            this.gbHartAlarmSettings.Controls.Add(this.lblHartSource);
            this.gbHartAlarmSettings.Controls.Add(this.cbAlarmInterval);
            this.gbHartAlarmSettings.Controls.Add(this.btnSetHartAlarmSettings);
            this.gbHartAlarmSettings.Location = new System.Drawing.Point(479, 172);
            this.gbHartAlarmSettings.Name = "gbHartAlarmSettings";
            this.gbHartAlarmSettings.Size = new System.Drawing.Size(231, 273);
            this.gbHartAlarmSettings.TabIndex = 76;
            this.gbHartAlarmSettings.TabStop = false;
            this.gbHartAlarmSettings.Text = "HART Alarms";
            this.gbHartAlarmSettings.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "Alarm Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 81;
            this.label2.Text = "Alarm Thresholds";
            // 
            // chkbxAlarmHi
            // 
            this.chkbxAlarmHi.AutoSize = true;
            this.chkbxAlarmHi.Location = new System.Drawing.Point(41, 45);
            this.chkbxAlarmHi.Name = "chkbxAlarmHi";
            this.chkbxAlarmHi.Size = new System.Drawing.Size(127, 17);
            this.chkbxAlarmHi.TabIndex = 80;
            this.chkbxAlarmHi.Text = "Alarm Threshold High";
            this.chkbxAlarmHi.UseVisualStyleBackColor = true;
            this.chkbxAlarmHi.CheckedChanged += new System.EventHandler(this.chkbxAlarmHi_CheckedChanged);
            // 
            // chkbxAlarmLo
            // 
            this.chkbxAlarmLo.AutoSize = true;
            this.chkbxAlarmLo.Location = new System.Drawing.Point(41, 68);
            this.chkbxAlarmLo.Name = "chkbxAlarmLo";
            this.chkbxAlarmLo.Size = new System.Drawing.Size(125, 17);
            this.chkbxAlarmLo.TabIndex = 79;
            this.chkbxAlarmLo.Text = "Alarm Threshold Low";
            this.chkbxAlarmLo.UseVisualStyleBackColor = true;
            this.chkbxAlarmLo.CheckedChanged += new System.EventHandler(this.chkbxAlarmLo_CheckedChanged);
            // 
            // alarmLoVal
            // 
            this.alarmLoVal.Enabled = false;
            this.alarmLoVal.Location = new System.Drawing.Point(170, 66);
            this.alarmLoVal.Name = "alarmLoVal";
            this.alarmLoVal.Size = new System.Drawing.Size(52, 20);
            this.alarmLoVal.TabIndex = 77;
            this.alarmLoVal.Text = "Disabled";
            // 
            // alarmHiVal
            // 
            this.alarmHiVal.Enabled = false;
            this.alarmHiVal.Location = new System.Drawing.Point(170, 43);
            this.alarmHiVal.Name = "alarmHiVal";
            this.alarmHiVal.Size = new System.Drawing.Size(52, 20);
            this.alarmHiVal.TabIndex = 78;
            this.alarmHiVal.Text = "Disabled";
            // 
            // lblAlarmInterval
            // 
            this.lblAlarmInterval.AutoSize = true;
            this.lblAlarmInterval.Location = new System.Drawing.Point(41, 113);
            this.lblAlarmInterval.Name = "lblAlarmInterval";
            this.lblAlarmInterval.Size = new System.Drawing.Size(71, 13);
            this.lblAlarmInterval.TabIndex = 76;
            this.lblAlarmInterval.Text = "Alarm Interval";
            // 
            // cbHartSource
            // 
            this.cbHartSource.FormattingEnabled = true;
            this.cbHartSource.ItemHeight = 13;
            this.cbHartSource.Items.AddRange(new object[] {
            "HART PV",
            "HART SV",
            "HART TV",
            "HART QV"});
            this.cbHartSource.Location = new System.Drawing.Point(115, 133);
            this.cbHartSource.Name = "cbHartSource";
            this.cbHartSource.Size = new System.Drawing.Size(107, 21);
            this.cbHartSource.TabIndex = 71;
            this.cbHartSource.Text = "HART PV";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 53);
            this.label1.TabIndex = 75;
            this.label1.Text = "If \'Sensor Always On\' is enabled, HART device is sampled once per second and will checkin at the Alarm Interval when Alarm Thresholds are exceeded.";
            // 
            // lblHartSource
            // 
            this.lblHartSource.AutoSize = true;
            this.lblHartSource.Location = new System.Drawing.Point(41, 137);
            this.lblHartSource.Name = "lblHartSource";
            this.lblHartSource.Size = new System.Drawing.Size(70, 13);
            this.lblHartSource.TabIndex = 70;
            this.lblHartSource.Text = "Alarm Source";
            // 
            // cbAlarmInterval
            // 
            this.cbAlarmInterval.FormattingEnabled = true;
            this.cbAlarmInterval.ItemHeight = 13;
            this.cbAlarmInterval.Items.AddRange(new object[] {
            "Checkin Interval",
            "5 seconds",
            "15 seconds"});
            this.cbAlarmInterval.Location = new System.Drawing.Point(115, 109);
            this.cbAlarmInterval.MaxDropDownItems = 12;
            this.cbAlarmInterval.Name = "cbAlarmInterval";
            this.cbAlarmInterval.Size = new System.Drawing.Size(107, 21);
            this.cbAlarmInterval.TabIndex = 74;
            this.cbAlarmInterval.Text = "Checkin Interval";
            // 
            // btnSetHartAlarmSettings
            // 
            this.btnSetHartAlarmSettings.Location = new System.Drawing.Point(50, 164);
            this.btnSetHartAlarmSettings.Name = "btnSetHartAlarmSettings";
            this.btnSetHartAlarmSettings.Size = new System.Drawing.Size(110, 30);
            this.btnSetHartAlarmSettings.TabIndex = 10;
            this.btnSetHartAlarmSettings.Text = "Set";
            this.btnSetHartAlarmSettings.UseVisualStyleBackColor = true;
            this.btnSetHartAlarmSettings.Click += new System.EventHandler(this.btnSetHartAlarmSettings_Click);
            // 
            // lblzerovalue
            // 
            this.lblzerovalue.AutoSize = true;
            this.lblzerovalue.Location = new System.Drawing.Point(6, 52);
            this.lblzerovalue.Name = "lblzerovalue";
            this.lblzerovalue.Size = new System.Drawing.Size(62, 13);
            this.lblzerovalue.TabIndex = 5;
            this.lblzerovalue.Text = "Zero Value:";
            // 
            // zeroval
            // 
            this.zeroval.Location = new System.Drawing.Point(74, 48);
            this.zeroval.Name = "zeroval";
            this.zeroval.Size = new System.Drawing.Size(71, 20);
            this.zeroval.TabIndex = 2;
            // 
            // unitslow
            // 
            this.unitslow.AutoSize = true;
            this.unitslow.Location = new System.Drawing.Point(146, 52);
            this.unitslow.Name = "unitslow";
            this.unitslow.Size = new System.Drawing.Size(22, 13);
            this.unitslow.TabIndex = 8;
            this.unitslow.Text = "mA";
            // 
            // setzero
            // 
            this.setzero.Location = new System.Drawing.Point(181, 48);
            this.setzero.Name = "setzero";
            this.setzero.Size = new System.Drawing.Size(41, 20);
            this.setzero.TabIndex = 3;
            this.setzero.Text = "Set";
            this.setzero.UseVisualStyleBackColor = true;
            this.setzero.Click += new System.EventHandler(this.setzero_Click);
            // 
            // zerolabel
            // 
            this.zerolabel.Location = new System.Drawing.Point(6, 100);
            this.zerolabel.Name = "zerolabel";
            this.zerolabel.Size = new System.Drawing.Size(218, 20);
            this.zerolabel.TabIndex = 10;
            this.zerolabel.Text = "Zero Offset: Unknown";
            this.zerolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // readzero
            // 
            this.readzero.Location = new System.Drawing.Point(6, 74);
            this.readzero.Name = "readzero";
            this.readzero.Size = new System.Drawing.Size(107, 20);
            this.readzero.TabIndex = 4;
            this.readzero.Text = "Read Zero Offset";
            this.readzero.UseVisualStyleBackColor = true;
            this.readzero.Click += new System.EventHandler(this.readzero_Click);
            // 
            // resetzero
            // 
            this.resetzero.Location = new System.Drawing.Point(115, 74);
            this.resetzero.Name = "resetzero";
            this.resetzero.Size = new System.Drawing.Size(107, 20);
            this.resetzero.TabIndex = 5;
            this.resetzero.Text = "Erase Zero Offset";
            this.resetzero.UseVisualStyleBackColor = true;
            this.resetzero.Click += new System.EventHandler(this.resetzero_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn420);
            this.panel1.Controls.Add(this.btn15);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 23);
            this.panel1.TabIndex = 11;
            // 
            // btn420
            // 
            this.btn420.AutoSize = true;
            this.btn420.Checked = true;
            this.btn420.Location = new System.Drawing.Point(7, 3);
            this.btn420.Name = "btn420";
            this.btn420.Size = new System.Drawing.Size(103, 17);
            this.btn420.TabIndex = 0;
            this.btn420.TabStop = true;
            this.btn420.Text = "4 - 20mA Sensor";
            this.btn420.UseVisualStyleBackColor = true;
            this.btn420.CheckedChanged += new System.EventHandler(this.type_Checked);
            // 
            // btn15
            // 
            this.btn15.AutoSize = true;
            this.btn15.Location = new System.Drawing.Point(116, 3);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(89, 17);
            this.btn15.TabIndex = 1;
            this.btn15.Text = "1 - 5V Sensor";
            this.btn15.UseVisualStyleBackColor = true;
            this.btn15.CheckedChanged += new System.EventHandler(this.type_Checked);
            // 
            // analogzerobox
            // 
            this.analogzerobox.Controls.Add(this.panel1);
            this.analogzerobox.Controls.Add(this.resetzero);
            this.analogzerobox.Controls.Add(this.readzero);
            this.analogzerobox.Controls.Add(this.zerolabel);
            this.analogzerobox.Controls.Add(this.setzero);
            this.analogzerobox.Controls.Add(this.unitslow);
            this.analogzerobox.Controls.Add(this.zeroval);
            this.analogzerobox.Controls.Add(this.lblzerovalue);
            this.analogzerobox.Location = new System.Drawing.Point(479, 172);
            this.analogzerobox.Name = "analogzerobox";
            this.analogzerobox.Size = new System.Drawing.Size(231, 126);
            this.analogzerobox.TabIndex = 64;
            this.analogzerobox.TabStop = false;
            this.analogzerobox.Text = "Analog Sensor Zero - Channel B (C1D1)";
            // 
            // frmGW_ota_config_HART
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(728, 549);
            this.Controls.Add(this.battlifebox);
            this.Controls.Add(this.pactwarebox);
            this.Controls.Add(this.sensorpowerbox);
            this.Controls.Add(this.hartbox);
            this.Controls.Add(this.refreshbtn);
            this.Controls.Add(this.lblconfiguration);
            this.Controls.Add(this.gbHartAlarmSettings);
            this.Controls.Add(this.forceCheckin);
            this.Controls.Add(this.nodetype);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lblnodetype);
            this.Controls.Add(this.ncconfiglist);
            this.Controls.Add(this.generalbox);
            this.Controls.Add(this.digitalbox);
            this.Controls.Add(this.analogbox);
            this.Controls.Add(this.analogzerobox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmGW_ota_config_HART";
            this.Text = "Edit Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_ota_config_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGW_ota_config_KeyDown);
            this.generalbox.ResumeLayout(false);
            this.generalbox.PerformLayout();
            this.digitalbox.ResumeLayout(false);
            this.digitalbox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.hartbox.ResumeLayout(false);
            this.hartbox.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.sensorpowerbox.ResumeLayout(false);
            this.sensorpowerbox.PerformLayout();
            this.sensorpowerpanel.ResumeLayout(false);
            this.sensorpowerpanel.PerformLayout();
            this.pactwarebox.ResumeLayout(false);
            this.pactwarebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxlight)).EndInit();
            this.battlifebox.ResumeLayout(false);
            this.battlifebox.PerformLayout();
            this.analogbox.ResumeLayout(false);
            this.analogbox.PerformLayout();
            this.gbHartAlarmSettings.ResumeLayout(false);
            this.gbHartAlarmSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.analogzerobox.ResumeLayout(false);
            this.analogzerobox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox generalbox;
        private System.Windows.Forms.Button setcheckininterval;
        private System.Windows.Forms.Label lblcheckin;
        private System.Windows.Forms.Button setnodename;
        private System.Windows.Forms.TextBox nodenamebox;
        private System.Windows.Forms.Label lblnodename;
        private System.Windows.Forms.ColumnHeader Field;
        private System.Windows.Forms.ColumnHeader Value;
        private System.Windows.Forms.Label lblnodetype;
        private System.Windows.Forms.Button setradiomode;
        private System.Windows.Forms.ComboBox radiomodebox;
        private System.Windows.Forms.Label lblradiomode;
        private System.Windows.Forms.GroupBox digitalbox;
        private System.Windows.Forms.Button setstatechange;
        private System.Windows.Forms.ComboBox statechangebox;
        private System.Windows.Forms.Label lblstatechange;
        private System.Windows.Forms.StatusStrip statusStrip1;
        protected internal System.Windows.Forms.Label nodetype;
        protected internal System.Windows.Forms.ListView ncconfiglist;
        private System.Windows.Forms.ComboBox checkinbox;
        private System.Windows.Forms.Button forceCheckin;
        private System.Windows.Forms.OpenFileDialog openConfigDialog;
        private System.Windows.Forms.SaveFileDialog saveConfigDialog;
        private System.Windows.Forms.Label lblconfiguration;
        private System.Windows.Forms.Button refreshbtn;
        private System.Windows.Forms.Button scanHART;
        private System.Windows.Forms.Button setHARTid;
        private System.Windows.Forms.ComboBox toHART;
        private System.Windows.Forms.Label lblto;
        private System.Windows.Forms.ComboBox fromHART;
        private System.Windows.Forms.Label lblscanhartid;
        private System.Windows.Forms.Label lblchangehartid;
        private System.Windows.Forms.Label lblhartscansts;
        private System.Windows.Forms.Label lblhartsetstatus;
        private System.Windows.Forms.GroupBox hartbox;
        private System.Windows.Forms.Label lblsensorpowerwarning;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripTextBox status;
        private System.Windows.Forms.GroupBox sensorpowerbox;
        private System.Windows.Forms.Panel sensorpowerpanel;
        private System.Windows.Forms.RadioButton chBpower;
        private System.Windows.Forms.RadioButton chApower;
        private System.Windows.Forms.Button setsensorontimeB;
        private System.Windows.Forms.TextBox sensoronboxB;
        private System.Windows.Forms.Label lblsensorontimeB;
        private System.Windows.Forms.Label lblsensorpower;
        private System.Windows.Forms.Label lblpowermode;
        private System.Windows.Forms.Button setsensormode;
        private System.Windows.Forms.ComboBox sensormodebox;
        private System.Windows.Forms.CheckBox alwaysonsensor;
        private System.Windows.Forms.Button setsensorontime;
        private System.Windows.Forms.TextBox sensoronbox;
        private System.Windows.Forms.Button sensorpower;
        private System.Windows.Forms.Label lblsensorontime;
        private System.Windows.Forms.GroupBox pactwarebox;
        private System.Windows.Forms.Button launchRadarMaster;
        private System.Windows.Forms.Button launchPACTware;
        private System.Windows.Forms.ToolStripMenuItem installerDownloadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installPACTwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installHARTCommDTMToolStripMenuItem;
        private System.Windows.Forms.PictureBox rxlight;
        private System.Windows.Forms.Label txlabel;
        private System.Windows.Forms.Label rxlabel;
        private System.Windows.Forms.PictureBox txlight;
        private System.Windows.Forms.Label vsportstatus;
        private System.Windows.Forms.GroupBox analogbox;
        private System.Windows.Forms.Button setscalevaluesB;
        private System.Windows.Forms.TextBox scalehighboxB;
        private System.Windows.Forms.TextBox scalelowboxB;
        private System.Windows.Forms.Label lblscalehighB;
        private System.Windows.Forms.Label lblscalelowB;
        private System.Windows.Forms.ComboBox scaletypeboxB;
        private System.Windows.Forms.Label lblscalingtypeB;
        private System.Windows.Forms.Button setmodbusidBtn;
        private System.Windows.Forms.TextBox modbusidbox;
        private System.Windows.Forms.Label lblmodbusid;
        private System.Windows.Forms.ToolStripMenuItem additionalSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stateChangeLatchSettingsToolStripMenuItem;
        protected internal System.Windows.Forms.ToolStripStatusLabel ncconfiglabel;
        private System.Windows.Forms.ToolStripMenuItem networkProvisioningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hARTProvisioningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installRosemountRadarMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAdaptiveReportingSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalInputDebounceToolStripMenuItem;
        private System.Windows.Forms.GroupBox battlifebox;
        private System.Windows.Forms.Label lblBattLifeBox;
        private System.Windows.Forms.GroupBox gbHartAlarmSettings;
        private System.Windows.Forms.Label lblAlarmInterval;
        private System.Windows.Forms.ComboBox cbHartSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHartSource;
        private System.Windows.Forms.ComboBox cbAlarmInterval;
        private System.Windows.Forms.Button btnSetHartAlarmSettings;
        private System.Windows.Forms.CheckBox chkbxAlarmHi;
        private System.Windows.Forms.CheckBox chkbxAlarmLo;
        private System.Windows.Forms.TextBox alarmLoVal;
        private System.Windows.Forms.TextBox alarmHiVal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblzerovalue;
        protected internal System.Windows.Forms.TextBox zeroval;
        protected internal System.Windows.Forms.Label unitslow;
        private System.Windows.Forms.Button setzero;
        protected internal System.Windows.Forms.Label zerolabel;
        private System.Windows.Forms.Button readzero;
        private System.Windows.Forms.Button resetzero;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton btn420;
        private System.Windows.Forms.RadioButton btn15;
        private System.Windows.Forms.GroupBox analogzerobox;
        private System.Windows.Forms.Button createVirtualCOMPort;
        private System.Windows.Forms.ComboBox cbNumSensors;
        private System.Windows.Forms.Label lblNumSensors;
        private System.Windows.Forms.ToolStripMenuItem radioStatsToolStripMenuItem;
    }
}
