/*
 * Builds the configuration form's controls, preloads list rows and dropdown choices, and wires
 * their events to the form's handlers.
 */
using System;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmNodeChecker_config : Form, IToolkitForm
    {
        /// <summary>
        /// Layout is suspended on every container first and resumed last, so all sizes and
        /// positions apply in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem(new string[] {
            "Mainboard Version",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Version",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem34 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Address",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem35 = new System.Windows.Forms.ListViewItem(new string[] {
            "Corporate ID",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem36 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Network",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem37 = new System.Windows.Forms.ListViewItem(new string[] {
            "Radio Network Group",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem38 = new System.Windows.Forms.ListViewItem(new string[] {
            "Checkin Interval",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem39 = new System.Windows.Forms.ListViewItem(new string[] {
            "Modbus ID",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem40 = new System.Windows.Forms.ListViewItem(new string[] {
            "Node Name",
            "Unknown"}, -1);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "1",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "2",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "3",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "4",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "5",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "6",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "7",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "8",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem41 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "9",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem42 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "10",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem43 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "11",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem44 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "12",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem45 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "13",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem46 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "14",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem47 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "15",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem48 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "16",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem49 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "17",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem50 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "18",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem51 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "19",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem52 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "20",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem53 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "21",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem54 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "22",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem55 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "23",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem56 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "24",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem57 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "25",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem58 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "26",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem59 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "27",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem60 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "28",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem61 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "29",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem62 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "30",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem63 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "31",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem64 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "32",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem65 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "33",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem66 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "34",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem67 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "1",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem68 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "2",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem69 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "3",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem70 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "4",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem71 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "5",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem72 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "6",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem73 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "7",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem74 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "8",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem75 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "9",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem76 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "10",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem77 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "11",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem78 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "12",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem79 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "13",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem80 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "14",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem81 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "15",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem82 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "16",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem83 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "17",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem84 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "18",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem85 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "19",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem86 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "20",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem87 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "21",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem88 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "22",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem89 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "23",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem90 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "24",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem91 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "25",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem92 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "26",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem93 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "27",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem94 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "28",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem95 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "29",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem96 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "30",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem97 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "31",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem98 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "32",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem99 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "33",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem100 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "34",
            "",
            "",
            "",
            "",
            ""}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNodeChecker_config));
            this.generalbox = new System.Windows.Forms.GroupBox();
            this.setradiomode = new System.Windows.Forms.Button();
            this.radiomodebox = new System.Windows.Forms.ComboBox();
            this.lblradiomode = new System.Windows.Forms.Label();
            this.setnodename = new System.Windows.Forms.Button();
            this.setcheckininterval = new System.Windows.Forms.Button();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.lblnodename = new System.Windows.Forms.Label();
            this.setmodbusidBtn = new System.Windows.Forms.Button();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.lblmodbusid = new System.Windows.Forms.Label();
            this.lblcheckin = new System.Windows.Forms.Label();
            this.checkinbox2 = new System.Windows.Forms.ComboBox();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.ncconfiglist = new System.Windows.Forms.ListView();
            this.Field = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.lblnodetype = new System.Windows.Forms.Label();
            this.analogbox = new System.Windows.Forms.GroupBox();
            this.setscalevaluesB = new System.Windows.Forms.Button();
            this.scalehighboxB = new System.Windows.Forms.TextBox();
            this.scalelowboxB = new System.Windows.Forms.TextBox();
            this.lblscalehighB = new System.Windows.Forms.Label();
            this.lblscalelowB = new System.Windows.Forms.Label();
            this.scaletypeboxB = new System.Windows.Forms.ComboBox();
            this.lblscalingtypeB = new System.Windows.Forms.Label();
            this.setscalevaluesA = new System.Windows.Forms.Button();
            this.scalehighboxA = new System.Windows.Forms.TextBox();
            this.scalelowboxA = new System.Windows.Forms.TextBox();
            this.lblscalelowA = new System.Windows.Forms.Label();
            this.scaletypeboxA = new System.Windows.Forms.ComboBox();
            this.lblscalingtypeA = new System.Windows.Forms.Label();
            this.lblscalehighA = new System.Windows.Forms.Label();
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
            this.analogzerobox = new System.Windows.Forms.GroupBox();
            this.btnZeroSensor = new System.Windows.Forms.Button();
            this.chBbutton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnScaled = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn420 = new System.Windows.Forms.RadioButton();
            this.btn15 = new System.Windows.Forms.RadioButton();
            this.chAbutton = new System.Windows.Forms.RadioButton();
            this.resetzero = new System.Windows.Forms.Button();
            this.readzero = new System.Windows.Forms.Button();
            this.zerolabel = new System.Windows.Forms.Label();
            this.setzero = new System.Windows.Forms.Button();
            this.units = new System.Windows.Forms.Label();
            this.zeroval = new System.Windows.Forms.TextBox();
            this.lblzerovalue = new System.Windows.Forms.Label();
            this.digitalbox = new System.Windows.Forms.GroupBox();
            this.relay2setmode = new System.Windows.Forms.Button();
            this.relay1setmode = new System.Windows.Forms.Button();
            this.relay2mode = new System.Windows.Forms.ComboBox();
            this.relay1mode = new System.Windows.Forms.ComboBox();
            this.lblchan2 = new System.Windows.Forms.Label();
            this.lblchan1 = new System.Windows.Forms.Label();
            this.setstatechange = new System.Windows.Forms.Button();
            this.statechangebox = new System.Windows.Forms.ComboBox();
            this.lblstatechange = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ncconfiglabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.nodetype = new System.Windows.Forms.Label();
            this.modbusstepsbox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.incrAddr = new System.Windows.Forms.Button();
            this.decrAddr = new System.Windows.Forms.Button();
            this.loadfromFile = new System.Windows.Forms.Button();
            this.savetoFile = new System.Windows.Forms.Button();
            this.lbldeviceinfo = new System.Windows.Forms.Label();
            this.cmdpause = new System.Windows.Forms.ComboBox();
            this.cmdtimeout = new System.Windows.Forms.ComboBox();
            this.writenewsteps = new System.Windows.Forms.Button();
            this.readcurrentsteps = new System.Windows.Forms.Button();
            this.changedevicebox = new System.Windows.Forms.TextBox();
            this.lblchangemodbus = new System.Windows.Forms.Label();
            this.deletechecked = new System.Windows.Forms.Button();
            this.deleteall = new System.Windows.Forms.Button();
            this.addnewstep = new System.Windows.Forms.Button();
            this.regsizebox = new System.Windows.Forms.ComboBox();
            this.regcountbox = new System.Windows.Forms.TextBox();
            this.addrbox = new System.Windows.Forms.TextBox();
            this.funccodebox = new System.Windows.Forms.ComboBox();
            this.regsize = new System.Windows.Forms.Label();
            this.regcount = new System.Windows.Forms.Label();
            this.startaddr = new System.Windows.Forms.Label();
            this.funccode = new System.Windows.Forms.Label();
            this.movedown = new System.Windows.Forms.Button();
            this.moveup = new System.Windows.Forms.Button();
            this.mbuncheckall = new System.Windows.Forms.Button();
            this.mbcheckall = new System.Windows.Forms.Button();
            this.lblcmdtimeout = new System.Windows.Forms.Label();
            this.lblcmdpause = new System.Windows.Forms.Label();
            this.uartbox = new System.Windows.Forms.ComboBox();
            this.lblmbuart = new System.Windows.Forms.Label();
            this.lblmbbaud = new System.Windows.Forms.Label();
            this.baudbox = new System.Windows.Forms.ComboBox();
            this.modbussteps = new System.Windows.Forms.ListView();
            this.check = new System.Windows.Forms.ColumnHeader();
            this.step = new System.Windows.Forms.ColumnHeader();
            this.func = new System.Windows.Forms.ColumnHeader();
            this.addr = new System.Windows.Forms.ColumnHeader();
            this.count = new System.Windows.Forms.ColumnHeader();
            this.stepstatus = new System.Windows.Forms.ColumnHeader();
            this.modbusstepsbox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.setmbdeviceid = new System.Windows.Forms.Button();
            this.changedevicebox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.incrAddr2 = new System.Windows.Forms.Button();
            this.decrAddr2 = new System.Windows.Forms.Button();
            this.loadfromFile2 = new System.Windows.Forms.Button();
            this.savetoFile2 = new System.Windows.Forms.Button();
            this.lbldoubleclick = new System.Windows.Forms.Label();
            this.cmdpause2 = new System.Windows.Forms.ComboBox();
            this.cmdtimeout2 = new System.Windows.Forms.ComboBox();
            this.writenewsteps2 = new System.Windows.Forms.Button();
            this.readcurrentsteps2 = new System.Windows.Forms.Button();
            this.deletechecked2 = new System.Windows.Forms.Button();
            this.deleteall2 = new System.Windows.Forms.Button();
            this.addnewstep2 = new System.Windows.Forms.Button();
            this.regsizebox2 = new System.Windows.Forms.ComboBox();
            this.regcountbox2 = new System.Windows.Forms.TextBox();
            this.addrbox2 = new System.Windows.Forms.TextBox();
            this.funccodebox2 = new System.Windows.Forms.ComboBox();
            this.mbdeviceidbox = new System.Windows.Forms.TextBox();
            this.regsize2 = new System.Windows.Forms.Label();
            this.regcount2 = new System.Windows.Forms.Label();
            this.startaddr2 = new System.Windows.Forms.Label();
            this.funccode2 = new System.Windows.Forms.Label();
            this.modbusid = new System.Windows.Forms.Label();
            this.movedown2 = new System.Windows.Forms.Button();
            this.moveup2 = new System.Windows.Forms.Button();
            this.mbuncheckall2 = new System.Windows.Forms.Button();
            this.mbcheckall2 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.uartbox2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.baudbox2 = new System.Windows.Forms.ComboBox();
            this.modbussteps2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.device = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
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
            this.relaybox = new System.Windows.Forms.GroupBox();
            this.setfailsafetimer2 = new System.Windows.Forms.Button();
            this.failsafetimer2 = new System.Windows.Forms.ComboBox();
            this.lblrelayfailsafe2 = new System.Windows.Forms.Label();
            this.setfailsafetimer = new System.Windows.Forms.Button();
            this.failsafetimer = new System.Windows.Forms.ComboBox();
            this.lblrelayfailsafe = new System.Windows.Forms.Label();
            this.btnrelay2low = new System.Windows.Forms.Button();
            this.btnrelay2high = new System.Windows.Forms.Button();
            this.btnrelay1low = new System.Windows.Forms.Button();
            this.btnrelay1high = new System.Windows.Forms.Button();
            this.lblrelay2 = new System.Windows.Forms.Label();
            this.lblrelay1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.additionalSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAdaptiveReportingSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateChangeLatchSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkProvisioningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalInputDebounceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specificGravityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroBothCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroCounter1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroCounter2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroTotalVolumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floatScoutCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hARTSensorConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turbinebox = new System.Windows.Forms.GroupBox();
            this.setkfactor = new System.Windows.Forms.Button();
            this.kfactor = new System.Windows.Forms.TextBox();
            this.lblkfactor = new System.Windows.Forms.Label();
            this.vsportstatus = new System.Windows.Forms.Label();
            this.txlight = new System.Windows.Forms.PictureBox();
            this.rxlight = new System.Windows.Forms.PictureBox();
            this.txlabel = new System.Windows.Forms.Label();
            this.rxlabel = new System.Windows.Forms.Label();
            this.radarmaster = new System.Windows.Forms.Button();
            this.pactware = new System.Windows.Forms.Button();
            this.alarmHiVal = new System.Windows.Forms.TextBox();
            this.txtScaleA2Offset = new System.Windows.Forms.TextBox();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkbxScaleA2on = new System.Windows.Forms.CheckBox();
            this.gbScaling = new System.Windows.Forms.GroupBox();
            this.lblScaleOffset = new System.Windows.Forms.Label();
            this.btnSetScaleA2 = new System.Windows.Forms.Button();
            this.txtScaleA2High = new System.Windows.Forms.TextBox();
            this.txtScaleA2Low = new System.Windows.Forms.TextBox();
            this.lblScaleHigh = new System.Windows.Forms.Label();
            this.lblScaleLow = new System.Windows.Forms.Label();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbSensorZero = new System.Windows.Forms.GroupBox();
            this.btnResetZero = new System.Windows.Forms.Button();
            this.btnReadZero = new System.Windows.Forms.Button();
            this.lblOffset = new System.Windows.Forms.Label();
            this.btnSetZero = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.batteryLifeEstimate = new System.Windows.Forms.Label();
            this.gbAlarms = new System.Windows.Forms.GroupBox();
            this.chkbxAlarmHi = new System.Windows.Forms.CheckBox();
            this.chkbxAlarmLo = new System.Windows.Forms.CheckBox();
            this.alarmLoVal = new System.Windows.Forms.TextBox();
            this.samplebox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSetAlarmSettings = new System.Windows.Forms.Button();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gbPressureScout = new System.Windows.Forms.GroupBox();
            this.generalbox.SuspendLayout();
            this.analogbox.SuspendLayout();
            this.sensorpowerbox.SuspendLayout();
            this.sensorpowerpanel.SuspendLayout();
            this.analogzerobox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.digitalbox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.modbusstepsbox.SuspendLayout();
            this.modbusstepsbox2.SuspendLayout();
            this.hartbox.SuspendLayout();
            this.relaybox.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.turbinebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txlight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxlight)).BeginInit();
            this.gbScaling.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.gbSensorZero.SuspendLayout();
            this.gbAlarms.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.gbPressureScout.SuspendLayout();
            this.SuspendLayout();
            // 
            // generalbox
            // 
            this.generalbox.Controls.Add(this.setradiomode);
            this.generalbox.Controls.Add(this.radiomodebox);
            this.generalbox.Controls.Add(this.lblradiomode);
            this.generalbox.Controls.Add(this.setnodename);
            this.generalbox.Controls.Add(this.setcheckininterval);
            this.generalbox.Controls.Add(this.nodenamebox);
            this.generalbox.Controls.Add(this.lblnodename);
            this.generalbox.Controls.Add(this.setmodbusidBtn);
            this.generalbox.Controls.Add(this.modbusidbox);
            this.generalbox.Controls.Add(this.lblmodbusid);
            this.generalbox.Controls.Add(this.lblcheckin);
            this.generalbox.Controls.Add(this.checkinbox2);
            this.generalbox.Controls.Add(this.checkinbox);
            this.generalbox.Location = new System.Drawing.Point(242, 49);
            this.generalbox.Name = "generalbox";
            this.generalbox.Size = new System.Drawing.Size(231, 108);
            this.generalbox.TabIndex = 2;
            this.generalbox.TabStop = false;
            this.generalbox.Text = "General";
            // 
            // setradiomode
            // 
            this.setradiomode.Location = new System.Drawing.Point(181, 79);
            this.setradiomode.Name = "setradiomode";
            this.setradiomode.Size = new System.Drawing.Size(41, 23);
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
            this.radiomodebox.Location = new System.Drawing.Point(74, 79);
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
            this.setnodename.Location = new System.Drawing.Point(181, 57);
            this.setnodename.Name = "setnodename";
            this.setnodename.Size = new System.Drawing.Size(41, 23);
            this.setnodename.TabIndex = 5;
            this.setnodename.Text = "Set";
            this.setnodename.UseVisualStyleBackColor = true;
            this.setnodename.Click += new System.EventHandler(this.setnodename_Click);
            // 
            // setcheckininterval
            // 
            this.setcheckininterval.Location = new System.Drawing.Point(181, 13);
            this.setcheckininterval.Name = "setcheckininterval";
            this.setcheckininterval.Size = new System.Drawing.Size(41, 23);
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
            // setmodbusidBtn
            // 
            this.setmodbusidBtn.Location = new System.Drawing.Point(181, 35);
            this.setmodbusidBtn.Name = "setmodbusidBtn";
            this.setmodbusidBtn.Size = new System.Drawing.Size(41, 23);
            this.setmodbusidBtn.TabIndex = 3;
            this.setmodbusidBtn.Text = "Set";
            this.setmodbusidBtn.UseVisualStyleBackColor = true;
            this.setmodbusidBtn.Click += new System.EventHandler(this.setmodbusidBtn_Click);
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(96, 35);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(79, 20);
            this.modbusidbox.TabIndex = 2;
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(6, 38);
            this.lblmodbusid.Name = "lblmodbusid";
            this.lblmodbusid.Size = new System.Drawing.Size(59, 13);
            this.lblmodbusid.TabIndex = 48;
            this.lblmodbusid.Text = "Modbus ID";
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
            // checkinbox2
            // 
            this.checkinbox2.FormattingEnabled = true;
            this.checkinbox2.ItemHeight = 13;
            this.checkinbox2.Items.AddRange(new object[] {
            "1 minute",
            "2 minutes",
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes",
            "5 seconds",
            "15 seconds"});
            this.checkinbox2.Location = new System.Drawing.Point(96, 13);
            this.checkinbox2.MaxDropDownItems = 12;
            this.checkinbox2.Name = "checkinbox2";
            this.checkinbox2.Size = new System.Drawing.Size(79, 21);
            this.checkinbox2.TabIndex = 59;
            this.checkinbox2.Visible = false;
            this.checkinbox2.SelectedIndexChanged += new System.EventHandler(this.checkinbox2_SelectedIndexChanged);
            // 
            // checkinbox
            // 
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
            // ncconfiglist
            // 
            this.ncconfiglist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Field,
            this.Value});
            this.ncconfiglist.GridLines = true;
            this.ncconfiglist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ncconfiglist.HideSelection = false;
            listViewItem32.Tag = "";
            listViewItem39.Tag = "";
            this.ncconfiglist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem32,
            listViewItem33,
            listViewItem34,
            listViewItem35,
            listViewItem36,
            listViewItem37,
            listViewItem38,
            listViewItem39,
            listViewItem40});
            this.ncconfiglist.Location = new System.Drawing.Point(12, 212);
            this.ncconfiglist.Name = "ncconfiglist";
            this.ncconfiglist.Size = new System.Drawing.Size(224, 307);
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
            // analogbox
            // 
            this.analogbox.Controls.Add(this.setscalevaluesB);
            this.analogbox.Controls.Add(this.scalehighboxB);
            this.analogbox.Controls.Add(this.scalelowboxB);
            this.analogbox.Controls.Add(this.lblscalehighB);
            this.analogbox.Controls.Add(this.lblscalelowB);
            this.analogbox.Controls.Add(this.scaletypeboxB);
            this.analogbox.Controls.Add(this.lblscalingtypeB);
            this.analogbox.Controls.Add(this.setscalevaluesA);
            this.analogbox.Controls.Add(this.scalehighboxA);
            this.analogbox.Controls.Add(this.scalelowboxA);
            this.analogbox.Controls.Add(this.lblscalelowA);
            this.analogbox.Controls.Add(this.scaletypeboxA);
            this.analogbox.Controls.Add(this.lblscalingtypeA);
            this.analogbox.Controls.Add(this.lblscalehighA);
            this.analogbox.Location = new System.Drawing.Point(242, 329);
            this.analogbox.Name = "analogbox";
            this.analogbox.Size = new System.Drawing.Size(231, 151);
            this.analogbox.TabIndex = 4;
            this.analogbox.TabStop = false;
            this.analogbox.Text = "Analog 4-20mA/1-5V Scaling";
            // 
            // setscalevaluesB
            // 
            this.setscalevaluesB.Location = new System.Drawing.Point(182, 100);
            this.setscalevaluesB.Name = "setscalevaluesB";
            this.setscalevaluesB.Size = new System.Drawing.Size(41, 44);
            this.setscalevaluesB.TabIndex = 33;
            this.setscalevaluesB.Text = "Set";
            this.setscalevaluesB.UseVisualStyleBackColor = true;
            this.setscalevaluesB.Click += new System.EventHandler(this.setscalevaluesB_Click);
            // 
            // scalehighboxB
            // 
            this.scalehighboxB.Location = new System.Drawing.Point(123, 123);
            this.scalehighboxB.Name = "scalehighboxB";
            this.scalehighboxB.Size = new System.Drawing.Size(56, 20);
            this.scalehighboxB.TabIndex = 32;
            // 
            // scalelowboxB
            // 
            this.scalelowboxB.Location = new System.Drawing.Point(123, 101);
            this.scalelowboxB.Name = "scalelowboxB";
            this.scalelowboxB.Size = new System.Drawing.Size(56, 20);
            this.scalelowboxB.TabIndex = 31;
            // 
            // lblscalehighB
            // 
            this.lblscalehighB.AutoSize = true;
            this.lblscalehighB.Location = new System.Drawing.Point(6, 126);
            this.lblscalehighB.Name = "lblscalehighB";
            this.lblscalehighB.Size = new System.Drawing.Size(107, 13);
            this.lblscalehighB.TabIndex = 36;
            this.lblscalehighB.Text = "Scaling B High Value";
            // 
            // lblscalelowB
            // 
            this.lblscalelowB.AutoSize = true;
            this.lblscalelowB.Location = new System.Drawing.Point(6, 104);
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
            this.scaletypeboxB.Location = new System.Drawing.Point(123, 79);
            this.scaletypeboxB.Name = "scaletypeboxB";
            this.scaletypeboxB.Size = new System.Drawing.Size(100, 21);
            this.scaletypeboxB.TabIndex = 30;
            this.scaletypeboxB.Text = "None";
            // 
            // lblscalingtypeB
            // 
            this.lblscalingtypeB.AutoSize = true;
            this.lblscalingtypeB.Location = new System.Drawing.Point(6, 82);
            this.lblscalingtypeB.Name = "lblscalingtypeB";
            this.lblscalingtypeB.Size = new System.Drawing.Size(71, 13);
            this.lblscalingtypeB.TabIndex = 34;
            this.lblscalingtypeB.Text = "Scale B Type";
            // 
            // setscalevaluesA
            // 
            this.setscalevaluesA.Location = new System.Drawing.Point(181, 35);
            this.setscalevaluesA.Name = "setscalevaluesA";
            this.setscalevaluesA.Size = new System.Drawing.Size(41, 42);
            this.setscalevaluesA.TabIndex = 3;
            this.setscalevaluesA.Text = "Set";
            this.setscalevaluesA.UseVisualStyleBackColor = true;
            this.setscalevaluesA.Click += new System.EventHandler(this.setscalevaluesA_Click);
            // 
            // scalehighboxA
            // 
            this.scalehighboxA.Location = new System.Drawing.Point(123, 57);
            this.scalehighboxA.Name = "scalehighboxA";
            this.scalehighboxA.Size = new System.Drawing.Size(56, 20);
            this.scalehighboxA.TabIndex = 1;
            // 
            // scalelowboxA
            // 
            this.scalelowboxA.Location = new System.Drawing.Point(123, 35);
            this.scalelowboxA.Name = "scalelowboxA";
            this.scalelowboxA.Size = new System.Drawing.Size(56, 20);
            this.scalelowboxA.TabIndex = 2;
            // 
            // lblscalelowA
            // 
            this.lblscalelowA.AutoSize = true;
            this.lblscalelowA.Location = new System.Drawing.Point(6, 38);
            this.lblscalelowA.Name = "lblscalelowA";
            this.lblscalelowA.Size = new System.Drawing.Size(105, 13);
            this.lblscalelowA.TabIndex = 28;
            this.lblscalelowA.Text = "Scaling A Low Value";
            // 
            // scaletypeboxA
            // 
            this.scaletypeboxA.FormattingEnabled = true;
            this.scaletypeboxA.Items.AddRange(new object[] {
            "None",
            "4-20mA",
            "1-5V"});
            this.scaletypeboxA.Location = new System.Drawing.Point(123, 13);
            this.scaletypeboxA.Name = "scaletypeboxA";
            this.scaletypeboxA.Size = new System.Drawing.Size(100, 21);
            this.scaletypeboxA.TabIndex = 0;
            this.scaletypeboxA.Text = "None";
            // 
            // lblscalingtypeA
            // 
            this.lblscalingtypeA.AutoSize = true;
            this.lblscalingtypeA.Location = new System.Drawing.Point(6, 16);
            this.lblscalingtypeA.Name = "lblscalingtypeA";
            this.lblscalingtypeA.Size = new System.Drawing.Size(71, 13);
            this.lblscalingtypeA.TabIndex = 27;
            this.lblscalingtypeA.Text = "Scale A Type";
            // 
            // lblscalehighA
            // 
            this.lblscalehighA.AutoSize = true;
            this.lblscalehighA.Location = new System.Drawing.Point(6, 60);
            this.lblscalehighA.Name = "lblscalehighA";
            this.lblscalehighA.Size = new System.Drawing.Size(107, 13);
            this.lblscalehighA.TabIndex = 29;
            this.lblscalehighA.Text = "Scaling A High Value";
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
            this.sensorpowerbox.Location = new System.Drawing.Point(242, 163);
            this.sensorpowerbox.Name = "sensorpowerbox";
            this.sensorpowerbox.Size = new System.Drawing.Size(231, 160);
            this.sensorpowerbox.TabIndex = 3;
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
            // 
            // sensorpower
            // 
            this.sensorpower.BackColor = System.Drawing.SystemColors.Control;
            this.sensorpower.Location = new System.Drawing.Point(164, 102);
            this.sensorpower.Name = "sensorpower";
            this.sensorpower.Size = new System.Drawing.Size(58, 21);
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
            // analogzerobox
            // 
            this.analogzerobox.Controls.Add(this.btnZeroSensor);
            this.analogzerobox.Controls.Add(this.chBbutton);
            this.analogzerobox.Controls.Add(this.panel1);
            this.analogzerobox.Controls.Add(this.chAbutton);
            this.analogzerobox.Controls.Add(this.resetzero);
            this.analogzerobox.Controls.Add(this.readzero);
            this.analogzerobox.Controls.Add(this.zerolabel);
            this.analogzerobox.Controls.Add(this.setzero);
            this.analogzerobox.Controls.Add(this.units);
            this.analogzerobox.Controls.Add(this.zeroval);
            this.analogzerobox.Controls.Add(this.lblzerovalue);
            this.analogzerobox.Location = new System.Drawing.Point(242, 486);
            this.analogzerobox.Name = "analogzerobox";
            this.analogzerobox.Size = new System.Drawing.Size(231, 133);
            this.analogzerobox.TabIndex = 6;
            this.analogzerobox.TabStop = false;
            this.analogzerobox.Text = "Analog Sensor Zero";
            // 
            // btnZeroSensor
            // 
            this.btnZeroSensor.Location = new System.Drawing.Point(61, 64);
            this.btnZeroSensor.Name = "btnZeroSensor";
            this.btnZeroSensor.Size = new System.Drawing.Size(107, 20);
            this.btnZeroSensor.TabIndex = 13;
            this.btnZeroSensor.Text = "Zero Sensor";
            this.btnZeroSensor.UseVisualStyleBackColor = true;
            this.btnZeroSensor.Visible = false;
            // 
            // chBbutton
            // 
            this.chBbutton.AutoSize = true;
            this.chBbutton.Location = new System.Drawing.Point(122, 44);
            this.chBbutton.Name = "chBbutton";
            this.chBbutton.Size = new System.Drawing.Size(74, 17);
            this.chBbutton.TabIndex = 12;
            this.chBbutton.Text = "Channel B";
            this.chBbutton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnScaled);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btn420);
            this.panel1.Controls.Add(this.btn15);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(225, 23);
            this.panel1.TabIndex = 11;
            // 
            // btnScaled
            // 
            this.btnScaled.AutoSize = true;
            this.btnScaled.Location = new System.Drawing.Point(139, 3);
            this.btnScaled.Name = "btnScaled";
            this.btnScaled.Size = new System.Drawing.Size(85, 17);
            this.btnScaled.TabIndex = 63;
            this.btnScaled.Text = "Scaled Units";
            this.btnScaled.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(1, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(216, 23);
            this.panel2.TabIndex = 61;
            // 
            // btn420
            // 
            this.btn420.AutoSize = true;
            this.btn420.Checked = true;
            this.btn420.Location = new System.Drawing.Point(7, 3);
            this.btn420.Name = "btn420";
            this.btn420.Size = new System.Drawing.Size(67, 17);
            this.btn420.TabIndex = 0;
            this.btn420.TabStop = true;
            this.btn420.Text = "4 - 20mA";
            this.btn420.UseVisualStyleBackColor = true;
            this.btn420.CheckedChanged += new System.EventHandler(this.type_Checked);
            // 
            // btn15
            // 
            this.btn15.AutoSize = true;
            this.btn15.Location = new System.Drawing.Point(80, 3);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(53, 17);
            this.btn15.TabIndex = 1;
            this.btn15.Text = "1 - 5V";
            this.btn15.UseVisualStyleBackColor = true;
            this.btn15.CheckedChanged += new System.EventHandler(this.type_Checked);
            // 
            // chAbutton
            // 
            this.chAbutton.AutoSize = true;
            this.chAbutton.Checked = true;
            this.chAbutton.Location = new System.Drawing.Point(13, 44);
            this.chAbutton.Name = "chAbutton";
            this.chAbutton.Size = new System.Drawing.Size(74, 17);
            this.chAbutton.TabIndex = 11;
            this.chAbutton.TabStop = true;
            this.chAbutton.Text = "Channel A";
            this.chAbutton.UseVisualStyleBackColor = true;
            // 
            // resetzero
            // 
            this.resetzero.Location = new System.Drawing.Point(115, 87);
            this.resetzero.Name = "resetzero";
            this.resetzero.Size = new System.Drawing.Size(107, 20);
            this.resetzero.TabIndex = 5;
            this.resetzero.Text = "Erase Zero Offset";
            this.resetzero.UseVisualStyleBackColor = true;
            this.resetzero.Click += new System.EventHandler(this.resetzero_Click);
            // 
            // readzero
            // 
            this.readzero.Location = new System.Drawing.Point(6, 87);
            this.readzero.Name = "readzero";
            this.readzero.Size = new System.Drawing.Size(107, 20);
            this.readzero.TabIndex = 4;
            this.readzero.Text = "Read Zero Offset";
            this.readzero.UseVisualStyleBackColor = true;
            this.readzero.Click += new System.EventHandler(this.readzero_Click);
            // 
            // zerolabel
            // 
            this.zerolabel.Location = new System.Drawing.Point(7, 107);
            this.zerolabel.Name = "zerolabel";
            this.zerolabel.Size = new System.Drawing.Size(218, 20);
            this.zerolabel.TabIndex = 10;
            this.zerolabel.Text = "Zero Offset: Unknown";
            this.zerolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // setzero
            // 
            this.setzero.Location = new System.Drawing.Point(181, 63);
            this.setzero.Name = "setzero";
            this.setzero.Size = new System.Drawing.Size(41, 20);
            this.setzero.TabIndex = 3;
            this.setzero.Text = "Set";
            this.setzero.UseVisualStyleBackColor = true;
            this.setzero.Click += new System.EventHandler(this.setzero_Click);
            // 
            // units
            // 
            this.units.AutoSize = true;
            this.units.Location = new System.Drawing.Point(146, 67);
            this.units.Name = "units";
            this.units.Size = new System.Drawing.Size(22, 13);
            this.units.TabIndex = 8;
            this.units.Text = "mA";
            // 
            // zeroval
            // 
            this.zeroval.Location = new System.Drawing.Point(74, 64);
            this.zeroval.Name = "zeroval";
            this.zeroval.Size = new System.Drawing.Size(71, 20);
            this.zeroval.TabIndex = 2;
            // 
            // lblzerovalue
            // 
            this.lblzerovalue.AutoSize = true;
            this.lblzerovalue.Location = new System.Drawing.Point(6, 66);
            this.lblzerovalue.Name = "lblzerovalue";
            this.lblzerovalue.Size = new System.Drawing.Size(62, 13);
            this.lblzerovalue.TabIndex = 5;
            this.lblzerovalue.Text = "Zero Value:";
            // 
            // digitalbox
            // 
            this.digitalbox.Controls.Add(this.relay2setmode);
            this.digitalbox.Controls.Add(this.relay1setmode);
            this.digitalbox.Controls.Add(this.relay2mode);
            this.digitalbox.Controls.Add(this.relay1mode);
            this.digitalbox.Controls.Add(this.lblchan2);
            this.digitalbox.Controls.Add(this.lblchan1);
            this.digitalbox.Controls.Add(this.setstatechange);
            this.digitalbox.Controls.Add(this.statechangebox);
            this.digitalbox.Controls.Add(this.lblstatechange);
            this.digitalbox.Location = new System.Drawing.Point(12, 525);
            this.digitalbox.Name = "digitalbox";
            this.digitalbox.Size = new System.Drawing.Size(224, 84);
            this.digitalbox.TabIndex = 5;
            this.digitalbox.TabStop = false;
            this.digitalbox.Text = "Digital I/O";
            // 
            // relay2setmode
            // 
            this.relay2setmode.Location = new System.Drawing.Point(179, 57);
            this.relay2setmode.Name = "relay2setmode";
            this.relay2setmode.Size = new System.Drawing.Size(41, 20);
            this.relay2setmode.TabIndex = 59;
            this.relay2setmode.Text = "Set";
            this.relay2setmode.UseVisualStyleBackColor = true;
            this.relay2setmode.Click += new System.EventHandler(this.relay2setmode_Click);
            // 
            // relay1setmode
            // 
            this.relay1setmode.Location = new System.Drawing.Point(179, 35);
            this.relay1setmode.Name = "relay1setmode";
            this.relay1setmode.Size = new System.Drawing.Size(41, 20);
            this.relay1setmode.TabIndex = 57;
            this.relay1setmode.Text = "Set";
            this.relay1setmode.UseVisualStyleBackColor = true;
            this.relay1setmode.Click += new System.EventHandler(this.relay1setmode_Click);
            // 
            // relay2mode
            // 
            this.relay2mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.relay2mode.FormattingEnabled = true;
            this.relay2mode.Items.AddRange(new object[] {
            "Output",
            "Input"});
            this.relay2mode.Location = new System.Drawing.Point(91, 57);
            this.relay2mode.Name = "relay2mode";
            this.relay2mode.Size = new System.Drawing.Size(86, 21);
            this.relay2mode.TabIndex = 58;
            // 
            // relay1mode
            // 
            this.relay1mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.relay1mode.FormattingEnabled = true;
            this.relay1mode.Items.AddRange(new object[] {
            "Output",
            "Input"});
            this.relay1mode.Location = new System.Drawing.Point(91, 34);
            this.relay1mode.Name = "relay1mode";
            this.relay1mode.Size = new System.Drawing.Size(86, 21);
            this.relay1mode.TabIndex = 56;
            // 
            // lblchan2
            // 
            this.lblchan2.AutoSize = true;
            this.lblchan2.Location = new System.Drawing.Point(7, 60);
            this.lblchan2.Name = "lblchan2";
            this.lblchan2.Size = new System.Drawing.Size(85, 13);
            this.lblchan2.TabIndex = 61;
            this.lblchan2.Text = "Channel 2 Mode";
            // 
            // lblchan1
            // 
            this.lblchan1.AutoSize = true;
            this.lblchan1.Location = new System.Drawing.Point(7, 38);
            this.lblchan1.Name = "lblchan1";
            this.lblchan1.Size = new System.Drawing.Size(85, 13);
            this.lblchan1.TabIndex = 60;
            this.lblchan1.Text = "Channel 1 Mode";
            // 
            // setstatechange
            // 
            this.setstatechange.Location = new System.Drawing.Point(179, 11);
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
            this.statechangebox.Location = new System.Drawing.Point(121, 11);
            this.statechangebox.Name = "statechangebox";
            this.statechangebox.Size = new System.Drawing.Size(56, 21);
            this.statechangebox.TabIndex = 0;
            // 
            // lblstatechange
            // 
            this.lblstatechange.AutoSize = true;
            this.lblstatechange.Location = new System.Drawing.Point(7, 16);
            this.lblstatechange.Name = "lblstatechange";
            this.lblstatechange.Size = new System.Drawing.Size(114, 13);
            this.lblstatechange.TabIndex = 55;
            this.lblstatechange.Text = "State Change Checkin";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ncconfiglabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 793);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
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
            this.nodetype.Location = new System.Drawing.Point(12, 49);
            this.nodetype.Name = "nodetype";
            this.nodetype.Size = new System.Drawing.Size(224, 34);
            this.nodetype.TabIndex = 9;
            // 
            // modbusstepsbox
            // 
            this.modbusstepsbox.Controls.Add(this.label1);
            this.modbusstepsbox.Controls.Add(this.incrAddr);
            this.modbusstepsbox.Controls.Add(this.decrAddr);
            this.modbusstepsbox.Controls.Add(this.loadfromFile);
            this.modbusstepsbox.Controls.Add(this.savetoFile);
            this.modbusstepsbox.Controls.Add(this.lbldeviceinfo);
            this.modbusstepsbox.Controls.Add(this.cmdpause);
            this.modbusstepsbox.Controls.Add(this.cmdtimeout);
            this.modbusstepsbox.Controls.Add(this.writenewsteps);
            this.modbusstepsbox.Controls.Add(this.readcurrentsteps);
            this.modbusstepsbox.Controls.Add(this.changedevicebox);
            this.modbusstepsbox.Controls.Add(this.lblchangemodbus);
            this.modbusstepsbox.Controls.Add(this.deletechecked);
            this.modbusstepsbox.Controls.Add(this.deleteall);
            this.modbusstepsbox.Controls.Add(this.addnewstep);
            this.modbusstepsbox.Controls.Add(this.regsizebox);
            this.modbusstepsbox.Controls.Add(this.regcountbox);
            this.modbusstepsbox.Controls.Add(this.addrbox);
            this.modbusstepsbox.Controls.Add(this.funccodebox);
            this.modbusstepsbox.Controls.Add(this.regsize);
            this.modbusstepsbox.Controls.Add(this.regcount);
            this.modbusstepsbox.Controls.Add(this.startaddr);
            this.modbusstepsbox.Controls.Add(this.funccode);
            this.modbusstepsbox.Controls.Add(this.movedown);
            this.modbusstepsbox.Controls.Add(this.moveup);
            this.modbusstepsbox.Controls.Add(this.mbuncheckall);
            this.modbusstepsbox.Controls.Add(this.mbcheckall);
            this.modbusstepsbox.Controls.Add(this.lblcmdtimeout);
            this.modbusstepsbox.Controls.Add(this.lblcmdpause);
            this.modbusstepsbox.Controls.Add(this.uartbox);
            this.modbusstepsbox.Controls.Add(this.lblmbuart);
            this.modbusstepsbox.Controls.Add(this.lblmbbaud);
            this.modbusstepsbox.Controls.Add(this.baudbox);
            this.modbusstepsbox.Controls.Add(this.modbussteps);
            this.modbusstepsbox.Location = new System.Drawing.Point(479, 49);
            this.modbusstepsbox.Name = "modbusstepsbox";
            this.modbusstepsbox.Size = new System.Drawing.Size(410, 642);
            this.modbusstepsbox.TabIndex = 12;
            this.modbusstepsbox.TabStop = false;
            this.modbusstepsbox.Text = "Current Program Steps";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 619);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(277, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Example: Holding Register Address 40001 is entered as 1";
            // 
            // incrAddr
            // 
            this.incrAddr.Location = new System.Drawing.Point(316, 361);
            this.incrAddr.Name = "incrAddr";
            this.incrAddr.Size = new System.Drawing.Size(87, 23);
            this.incrAddr.TabIndex = 47;
            this.incrAddr.Text = "Incr. Address";
            this.incrAddr.UseVisualStyleBackColor = true;
            this.incrAddr.Click += new System.EventHandler(this.incrAddr_Click);
            // 
            // decrAddr
            // 
            this.decrAddr.Location = new System.Drawing.Point(316, 390);
            this.decrAddr.Name = "decrAddr";
            this.decrAddr.Size = new System.Drawing.Size(87, 23);
            this.decrAddr.TabIndex = 48;
            this.decrAddr.Text = "Decr. Address";
            this.decrAddr.UseVisualStyleBackColor = true;
            this.decrAddr.Click += new System.EventHandler(this.decrAddr_Click);
            // 
            // loadfromFile
            // 
            this.loadfromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadfromFile.Location = new System.Drawing.Point(316, 142);
            this.loadfromFile.Name = "loadfromFile";
            this.loadfromFile.Size = new System.Drawing.Size(87, 23);
            this.loadfromFile.TabIndex = 13;
            this.loadfromFile.Text = "Load from File";
            this.loadfromFile.UseVisualStyleBackColor = true;
            this.loadfromFile.Click += new System.EventHandler(this.loadfromFile_Click);
            // 
            // savetoFile
            // 
            this.savetoFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.savetoFile.Location = new System.Drawing.Point(316, 113);
            this.savetoFile.Name = "savetoFile";
            this.savetoFile.Size = new System.Drawing.Size(87, 23);
            this.savetoFile.TabIndex = 12;
            this.savetoFile.Text = "Save to File";
            this.savetoFile.UseVisualStyleBackColor = true;
            this.savetoFile.Click += new System.EventHandler(this.savetoFile_Click);
            // 
            // lbldeviceinfo
            // 
            this.lbldeviceinfo.AutoSize = true;
            this.lbldeviceinfo.Location = new System.Drawing.Point(99, 71);
            this.lbldeviceinfo.Name = "lbldeviceinfo";
            this.lbldeviceinfo.Size = new System.Drawing.Size(187, 13);
            this.lbldeviceinfo.TabIndex = 42;
            this.lbldeviceinfo.Text = "<-- Modbus ID used for all steps below";
            // 
            // cmdpause
            // 
            this.cmdpause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdpause.FormattingEnabled = true;
            this.cmdpause.Items.AddRange(new object[] {
            "50",
            "100",
            "150",
            "200",
            "250",
            "500",
            "1000",
            "1500",
            "2000"});
            this.cmdpause.Location = new System.Drawing.Point(287, 40);
            this.cmdpause.MaxDropDownItems = 9;
            this.cmdpause.Name = "cmdpause";
            this.cmdpause.Size = new System.Drawing.Size(74, 21);
            this.cmdpause.TabIndex = 3;
            // 
            // cmdtimeout
            // 
            this.cmdtimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdtimeout.FormattingEnabled = true;
            this.cmdtimeout.Items.AddRange(new object[] {
            "500",
            "1000",
            "1500",
            "2000",
            "2500",
            "3000"});
            this.cmdtimeout.Location = new System.Drawing.Point(287, 19);
            this.cmdtimeout.Name = "cmdtimeout";
            this.cmdtimeout.Size = new System.Drawing.Size(74, 21);
            this.cmdtimeout.TabIndex = 2;
            // 
            // writenewsteps
            // 
            this.writenewsteps.Location = new System.Drawing.Point(9, 517);
            this.writenewsteps.Name = "writenewsteps";
            this.writenewsteps.Size = new System.Drawing.Size(298, 23);
            this.writenewsteps.TabIndex = 6;
            this.writenewsteps.Text = "Save New Program Steps to Device";
            this.writenewsteps.UseVisualStyleBackColor = true;
            this.writenewsteps.Click += new System.EventHandler(this.writenewsteps_Click);
            // 
            // readcurrentsteps
            // 
            this.readcurrentsteps.Location = new System.Drawing.Point(9, 488);
            this.readcurrentsteps.Name = "readcurrentsteps";
            this.readcurrentsteps.Size = new System.Drawing.Size(298, 23);
            this.readcurrentsteps.TabIndex = 5;
            this.readcurrentsteps.Text = "Read Current Program Steps from Device";
            this.readcurrentsteps.UseVisualStyleBackColor = true;
            this.readcurrentsteps.Click += new System.EventHandler(this.readcurrentsteps_Click);
            // 
            // changedevicebox
            // 
            this.changedevicebox.Location = new System.Drawing.Point(61, 68);
            this.changedevicebox.Name = "changedevicebox";
            this.changedevicebox.Size = new System.Drawing.Size(36, 20);
            this.changedevicebox.TabIndex = 4;
            this.changedevicebox.Text = "1";
            this.changedevicebox.TextChanged += new System.EventHandler(this.changedevicebox_TextChanged);
            // 
            // lblchangemodbus
            // 
            this.lblchangemodbus.AutoSize = true;
            this.lblchangemodbus.Location = new System.Drawing.Point(6, 71);
            this.lblchangemodbus.Name = "lblchangemodbus";
            this.lblchangemodbus.Size = new System.Drawing.Size(56, 13);
            this.lblchangemodbus.TabIndex = 41;
            this.lblchangemodbus.Text = "ModbusID";
            // 
            // deletechecked
            // 
            this.deletechecked.Location = new System.Drawing.Point(316, 429);
            this.deletechecked.Name = "deletechecked";
            this.deletechecked.Size = new System.Drawing.Size(87, 23);
            this.deletechecked.TabIndex = 18;
            this.deletechecked.Text = "Delete";
            this.deletechecked.UseVisualStyleBackColor = true;
            this.deletechecked.Click += new System.EventHandler(this.deletechecked_Click);
            // 
            // deleteall
            // 
            this.deleteall.Location = new System.Drawing.Point(316, 458);
            this.deleteall.Name = "deleteall";
            this.deleteall.Size = new System.Drawing.Size(87, 23);
            this.deleteall.TabIndex = 19;
            this.deleteall.Text = "Delete All";
            this.deleteall.UseVisualStyleBackColor = true;
            this.deleteall.Click += new System.EventHandler(this.deleteall_Click);
            // 
            // addnewstep
            // 
            this.addnewstep.Location = new System.Drawing.Point(-67, 578);
            this.addnewstep.Name = "addnewstep";
            this.addnewstep.Size = new System.Drawing.Size(301, 23);
            this.addnewstep.TabIndex = 11;
            this.addnewstep.Text = "Add New Program Step";
            this.addnewstep.UseVisualStyleBackColor = true;
            this.addnewstep.Click += new System.EventHandler(this.addnewstep_Click);
            // 
            // regsizebox
            // 
            this.regsizebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regsizebox.FormattingEnabled = true;
            this.regsizebox.Items.AddRange(new object[] {
            "16-bit",
            "Enron"});
            this.regsizebox.Location = new System.Drawing.Point(230, 569);
            this.regsizebox.Name = "regsizebox";
            this.regsizebox.Size = new System.Drawing.Size(66, 21);
            this.regsizebox.TabIndex = 10;
            // 
            // regcountbox
            // 
            this.regcountbox.Location = new System.Drawing.Point(160, 569);
            this.regcountbox.Name = "regcountbox";
            this.regcountbox.Size = new System.Drawing.Size(55, 20);
            this.regcountbox.TabIndex = 9;
            // 
            // addrbox
            // 
            this.addrbox.Location = new System.Drawing.Point(102, 569);
            this.addrbox.Name = "addrbox";
            this.addrbox.Size = new System.Drawing.Size(42, 20);
            this.addrbox.TabIndex = 0;
            // 
            // funccodebox
            // 
            this.funccodebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.funccodebox.FormattingEnabled = true;
            this.funccodebox.Items.AddRange(new object[] {
            "0x01",
            "0x02",
            "0x03",
            "0x04",
            "0x05"});
            this.funccodebox.Location = new System.Drawing.Point(20, 569);
            this.funccodebox.Name = "funccodebox";
            this.funccodebox.Size = new System.Drawing.Size(67, 21);
            this.funccodebox.TabIndex = 7;
            this.funccodebox.SelectedIndexChanged += new System.EventHandler(this.funccodebox_SelectedIndexChanged);
            // 
            // regsize
            // 
            this.regsize.AutoSize = true;
            this.regsize.Location = new System.Drawing.Point(227, 553);
            this.regsize.Name = "regsize";
            this.regsize.Size = new System.Drawing.Size(69, 13);
            this.regsize.TabIndex = 19;
            this.regsize.Text = "Register Size";
            // 
            // regcount
            // 
            this.regcount.AutoSize = true;
            this.regcount.Location = new System.Drawing.Point(157, 553);
            this.regcount.Name = "regcount";
            this.regcount.Size = new System.Drawing.Size(58, 13);
            this.regcount.TabIndex = 18;
            this.regcount.Text = "Reg Count";
            // 
            // startaddr
            // 
            this.startaddr.AutoSize = true;
            this.startaddr.Location = new System.Drawing.Point(99, 553);
            this.startaddr.Name = "startaddr";
            this.startaddr.Size = new System.Drawing.Size(45, 13);
            this.startaddr.TabIndex = 17;
            this.startaddr.Text = "Address";
            // 
            // funccode
            // 
            this.funccode.AutoSize = true;
            this.funccode.Location = new System.Drawing.Point(17, 553);
            this.funccode.Name = "funccode";
            this.funccode.Size = new System.Drawing.Size(76, 13);
            this.funccode.TabIndex = 16;
            this.funccode.Text = "Function Code";
            // 
            // movedown
            // 
            this.movedown.Location = new System.Drawing.Point(316, 322);
            this.movedown.Name = "movedown";
            this.movedown.Size = new System.Drawing.Size(87, 23);
            this.movedown.TabIndex = 17;
            this.movedown.Text = "Move Down";
            this.movedown.UseVisualStyleBackColor = true;
            this.movedown.Click += new System.EventHandler(this.movedown_Click);
            // 
            // moveup
            // 
            this.moveup.Location = new System.Drawing.Point(316, 293);
            this.moveup.Name = "moveup";
            this.moveup.Size = new System.Drawing.Size(87, 23);
            this.moveup.TabIndex = 16;
            this.moveup.Text = "Move Up";
            this.moveup.UseVisualStyleBackColor = true;
            this.moveup.Click += new System.EventHandler(this.moveup_Click);
            // 
            // mbuncheckall
            // 
            this.mbuncheckall.Location = new System.Drawing.Point(316, 254);
            this.mbuncheckall.Name = "mbuncheckall";
            this.mbuncheckall.Size = new System.Drawing.Size(87, 23);
            this.mbuncheckall.TabIndex = 15;
            this.mbuncheckall.Text = "Uncheck All";
            this.mbuncheckall.UseVisualStyleBackColor = true;
            this.mbuncheckall.Click += new System.EventHandler(this.mbuncheckall_Click);
            // 
            // mbcheckall
            // 
            this.mbcheckall.Location = new System.Drawing.Point(316, 225);
            this.mbcheckall.Name = "mbcheckall";
            this.mbcheckall.Size = new System.Drawing.Size(87, 23);
            this.mbcheckall.TabIndex = 14;
            this.mbcheckall.Text = "Check All";
            this.mbcheckall.UseVisualStyleBackColor = true;
            this.mbcheckall.Click += new System.EventHandler(this.mbcheckall_Click);
            // 
            // lblcmdtimeout
            // 
            this.lblcmdtimeout.AutoSize = true;
            this.lblcmdtimeout.Location = new System.Drawing.Point(164, 22);
            this.lblcmdtimeout.Name = "lblcmdtimeout";
            this.lblcmdtimeout.Size = new System.Drawing.Size(117, 13);
            this.lblcmdtimeout.TabIndex = 6;
            this.lblcmdtimeout.Text = "Command Timeout (ms)";
            // 
            // lblcmdpause
            // 
            this.lblcmdpause.AutoSize = true;
            this.lblcmdpause.Location = new System.Drawing.Point(164, 43);
            this.lblcmdpause.Name = "lblcmdpause";
            this.lblcmdpause.Size = new System.Drawing.Size(109, 13);
            this.lblcmdpause.TabIndex = 7;
            this.lblcmdpause.Text = "Command Pause (ms)";
            // 
            // uartbox
            // 
            this.uartbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uartbox.FormattingEnabled = true;
            this.uartbox.ItemHeight = 13;
            this.uartbox.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1",
            "7N1",
            "7E1",
            "7O1",
            "8N2",
            "8E2",
            "8O2",
            "7N2",
            "7E2",
            "7O2"});
            this.uartbox.Location = new System.Drawing.Point(79, 40);
            this.uartbox.MaxDropDownItems = 12;
            this.uartbox.Name = "uartbox";
            this.uartbox.Size = new System.Drawing.Size(74, 21);
            this.uartbox.TabIndex = 1;
            // 
            // lblmbuart
            // 
            this.lblmbuart.AutoSize = true;
            this.lblmbuart.Location = new System.Drawing.Point(6, 43);
            this.lblmbuart.Name = "lblmbuart";
            this.lblmbuart.Size = new System.Drawing.Size(67, 13);
            this.lblmbuart.TabIndex = 3;
            this.lblmbuart.Text = "UART Mode";
            // 
            // lblmbbaud
            // 
            this.lblmbbaud.AutoSize = true;
            this.lblmbbaud.Location = new System.Drawing.Point(6, 22);
            this.lblmbbaud.Name = "lblmbbaud";
            this.lblmbbaud.Size = new System.Drawing.Size(58, 13);
            this.lblmbbaud.TabIndex = 2;
            this.lblmbbaud.Text = "Baud Rate";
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
            "57600",
            "115200"});
            this.baudbox.Location = new System.Drawing.Point(79, 19);
            this.baudbox.Name = "baudbox";
            this.baudbox.Size = new System.Drawing.Size(74, 21);
            this.baudbox.TabIndex = 0;
            // 
            // modbussteps
            // 
            this.modbussteps.CheckBoxes = true;
            this.modbussteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.check,
            this.step,
            this.func,
            this.addr,
            this.count,
            this.stepstatus});
            this.modbussteps.FullRowSelect = true;
            this.modbussteps.GridLines = true;
            this.modbussteps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.modbussteps.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.StateImageIndex = 0;
            listViewItem2.UseItemStyleForSubItems = false;
            listViewItem3.StateImageIndex = 0;
            listViewItem3.UseItemStyleForSubItems = false;
            listViewItem4.StateImageIndex = 0;
            listViewItem4.UseItemStyleForSubItems = false;
            listViewItem5.StateImageIndex = 0;
            listViewItem5.UseItemStyleForSubItems = false;
            listViewItem6.StateImageIndex = 0;
            listViewItem6.UseItemStyleForSubItems = false;
            listViewItem7.StateImageIndex = 0;
            listViewItem7.UseItemStyleForSubItems = false;
            listViewItem8.StateImageIndex = 0;
            listViewItem8.UseItemStyleForSubItems = false;
            listViewItem41.StateImageIndex = 0;
            listViewItem41.UseItemStyleForSubItems = false;
            listViewItem42.StateImageIndex = 0;
            listViewItem42.UseItemStyleForSubItems = false;
            listViewItem43.StateImageIndex = 0;
            listViewItem43.UseItemStyleForSubItems = false;
            listViewItem44.StateImageIndex = 0;
            listViewItem44.UseItemStyleForSubItems = false;
            listViewItem45.StateImageIndex = 0;
            listViewItem45.UseItemStyleForSubItems = false;
            listViewItem46.StateImageIndex = 0;
            listViewItem46.UseItemStyleForSubItems = false;
            listViewItem47.StateImageIndex = 0;
            listViewItem47.UseItemStyleForSubItems = false;
            listViewItem48.StateImageIndex = 0;
            listViewItem48.UseItemStyleForSubItems = false;
            listViewItem49.StateImageIndex = 0;
            listViewItem49.UseItemStyleForSubItems = false;
            listViewItem50.StateImageIndex = 0;
            listViewItem50.UseItemStyleForSubItems = false;
            listViewItem51.StateImageIndex = 0;
            listViewItem51.UseItemStyleForSubItems = false;
            listViewItem52.StateImageIndex = 0;
            listViewItem52.UseItemStyleForSubItems = false;
            listViewItem53.StateImageIndex = 0;
            listViewItem53.UseItemStyleForSubItems = false;
            listViewItem54.StateImageIndex = 0;
            listViewItem54.UseItemStyleForSubItems = false;
            listViewItem55.StateImageIndex = 0;
            listViewItem55.UseItemStyleForSubItems = false;
            listViewItem56.StateImageIndex = 0;
            listViewItem56.UseItemStyleForSubItems = false;
            listViewItem57.StateImageIndex = 0;
            listViewItem57.UseItemStyleForSubItems = false;
            listViewItem58.StateImageIndex = 0;
            listViewItem58.UseItemStyleForSubItems = false;
            listViewItem59.StateImageIndex = 0;
            listViewItem59.UseItemStyleForSubItems = false;
            listViewItem60.StateImageIndex = 0;
            listViewItem60.UseItemStyleForSubItems = false;
            listViewItem61.StateImageIndex = 0;
            listViewItem61.UseItemStyleForSubItems = false;
            listViewItem62.StateImageIndex = 0;
            listViewItem62.UseItemStyleForSubItems = false;
            listViewItem63.StateImageIndex = 0;
            listViewItem63.UseItemStyleForSubItems = false;
            listViewItem64.StateImageIndex = 0;
            listViewItem64.UseItemStyleForSubItems = false;
            listViewItem65.StateImageIndex = 0;
            listViewItem65.UseItemStyleForSubItems = false;
            listViewItem66.StateImageIndex = 0;
            listViewItem66.UseItemStyleForSubItems = false;
            this.modbussteps.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem41,
            listViewItem42,
            listViewItem43,
            listViewItem44,
            listViewItem45,
            listViewItem46,
            listViewItem47,
            listViewItem48,
            listViewItem49,
            listViewItem50,
            listViewItem51,
            listViewItem52,
            listViewItem53,
            listViewItem54,
            listViewItem55,
            listViewItem56,
            listViewItem57,
            listViewItem58,
            listViewItem59,
            listViewItem60,
            listViewItem61,
            listViewItem62,
            listViewItem63,
            listViewItem64,
            listViewItem65,
            listViewItem66});
            this.modbussteps.Location = new System.Drawing.Point(9, 94);
            this.modbussteps.Name = "modbussteps";
            this.modbussteps.ShowItemToolTips = true;
            this.modbussteps.Size = new System.Drawing.Size(298, 387);
            this.modbussteps.TabIndex = 4;
            this.modbussteps.UseCompatibleStateImageBehavior = false;
            this.modbussteps.View = System.Windows.Forms.View.Details;
            this.modbussteps.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.modbussteps_ItemChecked);
            // 
            // check
            // 
            this.check.Text = "";
            this.check.Width = 24;
            // 
            // step
            // 
            this.step.Text = "#";
            this.step.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.step.Width = 24;
            // 
            // func
            // 
            this.func.Text = "Func";
            this.func.Width = 40;
            // 
            // addr
            // 
            this.addr.Text = "Address";
            this.addr.Width = 54;
            // 
            // count
            // 
            this.count.Text = "Count";
            this.count.Width = 64;
            // 
            // stepstatus
            // 
            this.stepstatus.Text = "Status";
            this.stepstatus.Width = 70;
            // 
            // modbusstepsbox2
            // 
            this.modbusstepsbox2.Controls.Add(this.label3);
            this.modbusstepsbox2.Controls.Add(this.setmbdeviceid);
            this.modbusstepsbox2.Controls.Add(this.changedevicebox2);
            this.modbusstepsbox2.Controls.Add(this.label2);
            this.modbusstepsbox2.Controls.Add(this.incrAddr2);
            this.modbusstepsbox2.Controls.Add(this.decrAddr2);
            this.modbusstepsbox2.Controls.Add(this.loadfromFile2);
            this.modbusstepsbox2.Controls.Add(this.savetoFile2);
            this.modbusstepsbox2.Controls.Add(this.lbldoubleclick);
            this.modbusstepsbox2.Controls.Add(this.cmdpause2);
            this.modbusstepsbox2.Controls.Add(this.cmdtimeout2);
            this.modbusstepsbox2.Controls.Add(this.writenewsteps2);
            this.modbusstepsbox2.Controls.Add(this.readcurrentsteps2);
            this.modbusstepsbox2.Controls.Add(this.deletechecked2);
            this.modbusstepsbox2.Controls.Add(this.deleteall2);
            this.modbusstepsbox2.Controls.Add(this.addnewstep2);
            this.modbusstepsbox2.Controls.Add(this.regsizebox2);
            this.modbusstepsbox2.Controls.Add(this.regcountbox2);
            this.modbusstepsbox2.Controls.Add(this.addrbox2);
            this.modbusstepsbox2.Controls.Add(this.funccodebox2);
            this.modbusstepsbox2.Controls.Add(this.mbdeviceidbox);
            this.modbusstepsbox2.Controls.Add(this.regsize2);
            this.modbusstepsbox2.Controls.Add(this.regcount2);
            this.modbusstepsbox2.Controls.Add(this.startaddr2);
            this.modbusstepsbox2.Controls.Add(this.funccode2);
            this.modbusstepsbox2.Controls.Add(this.modbusid);
            this.modbusstepsbox2.Controls.Add(this.movedown2);
            this.modbusstepsbox2.Controls.Add(this.moveup2);
            this.modbusstepsbox2.Controls.Add(this.mbuncheckall2);
            this.modbusstepsbox2.Controls.Add(this.mbcheckall2);
            this.modbusstepsbox2.Controls.Add(this.label7);
            this.modbusstepsbox2.Controls.Add(this.label8);
            this.modbusstepsbox2.Controls.Add(this.uartbox2);
            this.modbusstepsbox2.Controls.Add(this.label9);
            this.modbusstepsbox2.Controls.Add(this.label10);
            this.modbusstepsbox2.Controls.Add(this.baudbox2);
            this.modbusstepsbox2.Controls.Add(this.modbussteps2);
            this.modbusstepsbox2.Location = new System.Drawing.Point(479, 49);
            this.modbusstepsbox2.Name = "modbusstepsbox2";
            this.modbusstepsbox2.Size = new System.Drawing.Size(465, 642);
            this.modbusstepsbox2.TabIndex = 2;
            this.modbusstepsbox2.TabStop = false;
            this.modbusstepsbox2.Text = "Current Program Steps";
            this.modbusstepsbox2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 619);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(277, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Example: Holding Register Address 40001 is entered as 1";
            // 
            // setmbdeviceid
            // 
            this.setmbdeviceid.Location = new System.Drawing.Point(371, 174);
            this.setmbdeviceid.Name = "setmbdeviceid";
            this.setmbdeviceid.Size = new System.Drawing.Size(87, 23);
            this.setmbdeviceid.TabIndex = 53;
            this.setmbdeviceid.Text = "Set Checked";
            this.setmbdeviceid.UseVisualStyleBackColor = true;
            this.setmbdeviceid.Click += new System.EventHandler(this.setmbdeviceid_Click);
            // 
            // changedevicebox2
            // 
            this.changedevicebox2.Location = new System.Drawing.Point(422, 153);
            this.changedevicebox2.Name = "changedevicebox2";
            this.changedevicebox2.Size = new System.Drawing.Size(36, 20);
            this.changedevicebox2.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(371, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "SlaveID";
            // 
            // incrAddr2
            // 
            this.incrAddr2.Location = new System.Drawing.Point(371, 364);
            this.incrAddr2.Name = "incrAddr2";
            this.incrAddr2.Size = new System.Drawing.Size(87, 23);
            this.incrAddr2.TabIndex = 49;
            this.incrAddr2.Text = "Incr. Address";
            this.incrAddr2.UseVisualStyleBackColor = true;
            this.incrAddr2.Click += new System.EventHandler(this.incrAddr2_Click);
            // 
            // decrAddr2
            // 
            this.decrAddr2.Location = new System.Drawing.Point(371, 393);
            this.decrAddr2.Name = "decrAddr2";
            this.decrAddr2.Size = new System.Drawing.Size(87, 23);
            this.decrAddr2.TabIndex = 50;
            this.decrAddr2.Text = "Decr. Address";
            this.decrAddr2.UseVisualStyleBackColor = true;
            this.decrAddr2.Click += new System.EventHandler(this.decrAddr2_Click);
            // 
            // loadfromFile2
            // 
            this.loadfromFile2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadfromFile2.Location = new System.Drawing.Point(371, 128);
            this.loadfromFile2.Name = "loadfromFile2";
            this.loadfromFile2.Size = new System.Drawing.Size(87, 23);
            this.loadfromFile2.TabIndex = 14;
            this.loadfromFile2.Text = "Load from File";
            this.loadfromFile2.UseVisualStyleBackColor = true;
            this.loadfromFile2.Click += new System.EventHandler(this.loadfromFile_Click);
            // 
            // savetoFile2
            // 
            this.savetoFile2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.savetoFile2.Location = new System.Drawing.Point(371, 99);
            this.savetoFile2.Name = "savetoFile2";
            this.savetoFile2.Size = new System.Drawing.Size(87, 23);
            this.savetoFile2.TabIndex = 13;
            this.savetoFile2.Text = "Save to File";
            this.savetoFile2.UseVisualStyleBackColor = true;
            this.savetoFile2.Click += new System.EventHandler(this.savetoFile_Click);
            // 
            // lbldoubleclick
            // 
            this.lbldoubleclick.AutoSize = true;
            this.lbldoubleclick.Location = new System.Drawing.Point(6, 64);
            this.lbldoubleclick.Name = "lbldoubleclick";
            this.lbldoubleclick.Size = new System.Drawing.Size(185, 13);
            this.lbldoubleclick.TabIndex = 38;
            this.lbldoubleclick.Text = "Double-click a Step to View Registers";
            // 
            // cmdpause2
            // 
            this.cmdpause2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdpause2.FormattingEnabled = true;
            this.cmdpause2.Items.AddRange(new object[] {
            "50",
            "100",
            "150",
            "200",
            "250",
            "500",
            "1000",
            "1500",
            "2000"});
            this.cmdpause2.Location = new System.Drawing.Point(287, 40);
            this.cmdpause2.MaxDropDownItems = 9;
            this.cmdpause2.Name = "cmdpause2";
            this.cmdpause2.Size = new System.Drawing.Size(74, 21);
            this.cmdpause2.TabIndex = 3;
            // 
            // cmdtimeout2
            // 
            this.cmdtimeout2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdtimeout2.FormattingEnabled = true;
            this.cmdtimeout2.Items.AddRange(new object[] {
            "500",
            "1000",
            "1500",
            "2000",
            "2500",
            "3000"});
            this.cmdtimeout2.Location = new System.Drawing.Point(287, 19);
            this.cmdtimeout2.Name = "cmdtimeout2";
            this.cmdtimeout2.Size = new System.Drawing.Size(74, 21);
            this.cmdtimeout2.TabIndex = 2;
            // 
            // writenewsteps2
            // 
            this.writenewsteps2.Location = new System.Drawing.Point(9, 517);
            this.writenewsteps2.Name = "writenewsteps2";
            this.writenewsteps2.Size = new System.Drawing.Size(352, 23);
            this.writenewsteps2.TabIndex = 6;
            this.writenewsteps2.Text = "Save New Program Steps to Device";
            this.writenewsteps2.UseVisualStyleBackColor = true;
            this.writenewsteps2.Click += new System.EventHandler(this.writenewsteps_Click);
            // 
            // readcurrentsteps2
            // 
            this.readcurrentsteps2.Location = new System.Drawing.Point(9, 488);
            this.readcurrentsteps2.Name = "readcurrentsteps2";
            this.readcurrentsteps2.Size = new System.Drawing.Size(352, 23);
            this.readcurrentsteps2.TabIndex = 5;
            this.readcurrentsteps2.Text = "Read Current Program Steps from Device";
            this.readcurrentsteps2.UseVisualStyleBackColor = true;
            this.readcurrentsteps2.Click += new System.EventHandler(this.readcurrentsteps_Click);
            // 
            // deletechecked2
            // 
            this.deletechecked2.Location = new System.Drawing.Point(371, 432);
            this.deletechecked2.Name = "deletechecked2";
            this.deletechecked2.Size = new System.Drawing.Size(87, 23);
            this.deletechecked2.TabIndex = 19;
            this.deletechecked2.Text = "Delete";
            this.deletechecked2.UseVisualStyleBackColor = true;
            this.deletechecked2.Click += new System.EventHandler(this.deletechecked_Click);
            // 
            // deleteall2
            // 
            this.deleteall2.Location = new System.Drawing.Point(371, 461);
            this.deleteall2.Name = "deleteall2";
            this.deleteall2.Size = new System.Drawing.Size(87, 23);
            this.deleteall2.TabIndex = 20;
            this.deleteall2.Text = "Delete All";
            this.deleteall2.UseVisualStyleBackColor = true;
            this.deleteall2.Click += new System.EventHandler(this.deleteall_Click);
            // 
            // addnewstep2
            // 
            this.addnewstep2.Location = new System.Drawing.Point(9, 593);
            this.addnewstep2.Name = "addnewstep2";
            this.addnewstep2.Size = new System.Drawing.Size(352, 23);
            this.addnewstep2.TabIndex = 12;
            this.addnewstep2.Text = "Add New Program Step";
            this.addnewstep2.UseVisualStyleBackColor = true;
            this.addnewstep2.Click += new System.EventHandler(this.addnewstep2_Click);
            // 
            // regsizebox2
            // 
            this.regsizebox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regsizebox2.FormattingEnabled = true;
            this.regsizebox2.Items.AddRange(new object[] {
            "16-bit",
            "Enron"});
            this.regsizebox2.Location = new System.Drawing.Point(286, 568);
            this.regsizebox2.Name = "regsizebox2";
            this.regsizebox2.Size = new System.Drawing.Size(75, 21);
            this.regsizebox2.TabIndex = 11;
            // 
            // regcountbox2
            // 
            this.regcountbox2.Location = new System.Drawing.Point(220, 567);
            this.regcountbox2.Name = "regcountbox2";
            this.regcountbox2.Size = new System.Drawing.Size(60, 20);
            this.regcountbox2.TabIndex = 10;
            // 
            // addrbox2
            // 
            this.addrbox2.Location = new System.Drawing.Point(154, 567);
            this.addrbox2.Name = "addrbox2";
            this.addrbox2.Size = new System.Drawing.Size(60, 20);
            this.addrbox2.TabIndex = 9;
            // 
            // funccodebox2
            // 
            this.funccodebox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.funccodebox2.FormattingEnabled = true;
            this.funccodebox2.Items.AddRange(new object[] {
            "0x01",
            "0x02",
            "0x03",
            "0x04",
            "0x05"});
            this.funccodebox2.Location = new System.Drawing.Point(75, 567);
            this.funccodebox2.Name = "funccodebox2";
            this.funccodebox2.Size = new System.Drawing.Size(73, 21);
            this.funccodebox2.TabIndex = 8;
            this.funccodebox2.SelectedIndexChanged += new System.EventHandler(this.funccodebox_SelectedIndexChanged);
            // 
            // mbdeviceidbox
            // 
            this.mbdeviceidbox.Location = new System.Drawing.Point(9, 567);
            this.mbdeviceidbox.Name = "mbdeviceidbox";
            this.mbdeviceidbox.Size = new System.Drawing.Size(60, 20);
            this.mbdeviceidbox.TabIndex = 7;
            // 
            // regsize2
            // 
            this.regsize2.AutoSize = true;
            this.regsize2.Location = new System.Drawing.Point(283, 551);
            this.regsize2.Name = "regsize2";
            this.regsize2.Size = new System.Drawing.Size(69, 13);
            this.regsize2.TabIndex = 19;
            this.regsize2.Text = "Register Size";
            // 
            // regcount2
            // 
            this.regcount2.AutoSize = true;
            this.regcount2.Location = new System.Drawing.Point(217, 551);
            this.regcount2.Name = "regcount2";
            this.regcount2.Size = new System.Drawing.Size(58, 13);
            this.regcount2.TabIndex = 18;
            this.regcount2.Text = "Reg Count";
            // 
            // startaddr2
            // 
            this.startaddr2.AutoSize = true;
            this.startaddr2.Location = new System.Drawing.Point(154, 551);
            this.startaddr2.Name = "startaddr2";
            this.startaddr2.Size = new System.Drawing.Size(45, 13);
            this.startaddr2.TabIndex = 17;
            this.startaddr2.Text = "Address";
            // 
            // funccode2
            // 
            this.funccode2.AutoSize = true;
            this.funccode2.Location = new System.Drawing.Point(72, 551);
            this.funccode2.Name = "funccode2";
            this.funccode2.Size = new System.Drawing.Size(76, 13);
            this.funccode2.TabIndex = 16;
            this.funccode2.Text = "Function Code";
            // 
            // modbusid
            // 
            this.modbusid.AutoSize = true;
            this.modbusid.Location = new System.Drawing.Point(6, 551);
            this.modbusid.Name = "modbusid";
            this.modbusid.Size = new System.Drawing.Size(59, 13);
            this.modbusid.TabIndex = 15;
            this.modbusid.Text = "Modbus ID";
            // 
            // movedown2
            // 
            this.movedown2.Location = new System.Drawing.Point(371, 325);
            this.movedown2.Name = "movedown2";
            this.movedown2.Size = new System.Drawing.Size(87, 23);
            this.movedown2.TabIndex = 18;
            this.movedown2.Text = "Move Down";
            this.movedown2.UseVisualStyleBackColor = true;
            this.movedown2.Click += new System.EventHandler(this.movedown_Click);
            // 
            // moveup2
            // 
            this.moveup2.Location = new System.Drawing.Point(371, 296);
            this.moveup2.Name = "moveup2";
            this.moveup2.Size = new System.Drawing.Size(87, 23);
            this.moveup2.TabIndex = 17;
            this.moveup2.Text = "Move Up";
            this.moveup2.UseVisualStyleBackColor = true;
            this.moveup2.Click += new System.EventHandler(this.moveup_Click);
            // 
            // mbuncheckall2
            // 
            this.mbuncheckall2.Location = new System.Drawing.Point(371, 257);
            this.mbuncheckall2.Name = "mbuncheckall2";
            this.mbuncheckall2.Size = new System.Drawing.Size(87, 23);
            this.mbuncheckall2.TabIndex = 16;
            this.mbuncheckall2.Text = "Uncheck All";
            this.mbuncheckall2.UseVisualStyleBackColor = true;
            this.mbuncheckall2.Click += new System.EventHandler(this.mbuncheckall_Click);
            // 
            // mbcheckall2
            // 
            this.mbcheckall2.Location = new System.Drawing.Point(371, 228);
            this.mbcheckall2.Name = "mbcheckall2";
            this.mbcheckall2.Size = new System.Drawing.Size(87, 23);
            this.mbcheckall2.TabIndex = 15;
            this.mbcheckall2.Text = "Check All";
            this.mbcheckall2.UseVisualStyleBackColor = true;
            this.mbcheckall2.Click += new System.EventHandler(this.mbcheckall_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(164, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(117, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Command Timeout (ms)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(164, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Command Pause (ms)";
            // 
            // uartbox2
            // 
            this.uartbox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uartbox2.FormattingEnabled = true;
            this.uartbox2.ItemHeight = 13;
            this.uartbox2.Items.AddRange(new object[] {
            "8N1",
            "8E1",
            "8O1",
            "7N1",
            "7E1",
            "7O1",
            "8N2",
            "8E2",
            "8O2",
            "7N2",
            "7E2",
            "7O2"});
            this.uartbox2.Location = new System.Drawing.Point(79, 40);
            this.uartbox2.MaxDropDownItems = 12;
            this.uartbox2.Name = "uartbox2";
            this.uartbox2.Size = new System.Drawing.Size(74, 21);
            this.uartbox2.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "UART Mode";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Baud Rate";
            // 
            // baudbox2
            // 
            this.baudbox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudbox2.FormattingEnabled = true;
            this.baudbox2.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.baudbox2.Location = new System.Drawing.Point(79, 19);
            this.baudbox2.Name = "baudbox2";
            this.baudbox2.Size = new System.Drawing.Size(74, 21);
            this.baudbox2.TabIndex = 0;
            // 
            // modbussteps2
            // 
            this.modbussteps2.CheckBoxes = true;
            this.modbussteps2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.device,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.modbussteps2.FullRowSelect = true;
            this.modbussteps2.GridLines = true;
            this.modbussteps2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.modbussteps2.HideSelection = false;
            listViewItem67.StateImageIndex = 0;
            listViewItem67.UseItemStyleForSubItems = false;
            listViewItem68.StateImageIndex = 0;
            listViewItem68.UseItemStyleForSubItems = false;
            listViewItem69.StateImageIndex = 0;
            listViewItem69.UseItemStyleForSubItems = false;
            listViewItem70.StateImageIndex = 0;
            listViewItem70.UseItemStyleForSubItems = false;
            listViewItem71.StateImageIndex = 0;
            listViewItem71.UseItemStyleForSubItems = false;
            listViewItem72.StateImageIndex = 0;
            listViewItem72.UseItemStyleForSubItems = false;
            listViewItem73.StateImageIndex = 0;
            listViewItem73.UseItemStyleForSubItems = false;
            listViewItem74.StateImageIndex = 0;
            listViewItem74.UseItemStyleForSubItems = false;
            listViewItem75.StateImageIndex = 0;
            listViewItem75.UseItemStyleForSubItems = false;
            listViewItem76.StateImageIndex = 0;
            listViewItem76.UseItemStyleForSubItems = false;
            listViewItem77.StateImageIndex = 0;
            listViewItem77.UseItemStyleForSubItems = false;
            listViewItem78.StateImageIndex = 0;
            listViewItem78.UseItemStyleForSubItems = false;
            listViewItem79.StateImageIndex = 0;
            listViewItem79.UseItemStyleForSubItems = false;
            listViewItem80.StateImageIndex = 0;
            listViewItem80.UseItemStyleForSubItems = false;
            listViewItem81.StateImageIndex = 0;
            listViewItem81.UseItemStyleForSubItems = false;
            listViewItem82.StateImageIndex = 0;
            listViewItem82.UseItemStyleForSubItems = false;
            listViewItem83.StateImageIndex = 0;
            listViewItem83.UseItemStyleForSubItems = false;
            listViewItem84.StateImageIndex = 0;
            listViewItem84.UseItemStyleForSubItems = false;
            listViewItem85.StateImageIndex = 0;
            listViewItem85.UseItemStyleForSubItems = false;
            listViewItem86.StateImageIndex = 0;
            listViewItem86.UseItemStyleForSubItems = false;
            listViewItem87.StateImageIndex = 0;
            listViewItem87.UseItemStyleForSubItems = false;
            listViewItem88.StateImageIndex = 0;
            listViewItem88.UseItemStyleForSubItems = false;
            listViewItem89.StateImageIndex = 0;
            listViewItem89.UseItemStyleForSubItems = false;
            listViewItem90.StateImageIndex = 0;
            listViewItem90.UseItemStyleForSubItems = false;
            listViewItem91.StateImageIndex = 0;
            listViewItem91.UseItemStyleForSubItems = false;
            listViewItem92.StateImageIndex = 0;
            listViewItem92.UseItemStyleForSubItems = false;
            listViewItem93.StateImageIndex = 0;
            listViewItem93.UseItemStyleForSubItems = false;
            listViewItem94.StateImageIndex = 0;
            listViewItem94.UseItemStyleForSubItems = false;
            listViewItem95.StateImageIndex = 0;
            listViewItem95.UseItemStyleForSubItems = false;
            listViewItem96.StateImageIndex = 0;
            listViewItem96.UseItemStyleForSubItems = false;
            listViewItem97.StateImageIndex = 0;
            listViewItem97.UseItemStyleForSubItems = false;
            listViewItem98.StateImageIndex = 0;
            listViewItem98.UseItemStyleForSubItems = false;
            listViewItem99.StateImageIndex = 0;
            listViewItem99.UseItemStyleForSubItems = false;
            listViewItem100.StateImageIndex = 0;
            listViewItem100.UseItemStyleForSubItems = false;
            this.modbussteps2.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem67,
            listViewItem68,
            listViewItem69,
            listViewItem70,
            listViewItem71,
            listViewItem72,
            listViewItem73,
            listViewItem74,
            listViewItem75,
            listViewItem76,
            listViewItem77,
            listViewItem78,
            listViewItem79,
            listViewItem80,
            listViewItem81,
            listViewItem82,
            listViewItem83,
            listViewItem84,
            listViewItem85,
            listViewItem86,
            listViewItem87,
            listViewItem88,
            listViewItem89,
            listViewItem90,
            listViewItem91,
            listViewItem92,
            listViewItem93,
            listViewItem94,
            listViewItem95,
            listViewItem96,
            listViewItem97,
            listViewItem98,
            listViewItem99,
            listViewItem100});
            this.modbussteps2.Location = new System.Drawing.Point(9, 80);
            this.modbussteps2.Name = "modbussteps2";
            this.modbussteps2.ShowItemToolTips = true;
            this.modbussteps2.Size = new System.Drawing.Size(352, 404);
            this.modbussteps2.TabIndex = 4;
            this.modbussteps2.UseCompatibleStateImageBehavior = false;
            this.modbussteps2.View = System.Windows.Forms.View.Details;
            this.modbussteps2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.modbussteps_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 24;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "#";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 24;
            // 
            // device
            // 
            this.device.Text = "ModbusID";
            this.device.Width = 54;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Func";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Address";
            this.columnHeader4.Width = 54;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Count";
            this.columnHeader5.Width = 64;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Status";
            this.columnHeader6.Width = 70;
            // 
            // forceCheckin
            // 
            this.forceCheckin.Location = new System.Drawing.Point(12, 165);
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
            this.lblconfiguration.Location = new System.Drawing.Point(12, 196);
            this.lblconfiguration.Name = "lblconfiguration";
            this.lblconfiguration.Size = new System.Drawing.Size(109, 13);
            this.lblconfiguration.TabIndex = 47;
            this.lblconfiguration.Text = "Current Configuration:";
            // 
            // refreshbtn
            // 
            this.refreshbtn.Location = new System.Drawing.Point(135, 191);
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
            this.setHARTid.Location = new System.Drawing.Point(6, 61);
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
            this.toHART.Location = new System.Drawing.Point(176, 60);
            this.toHART.Name = "toHART";
            this.toHART.Size = new System.Drawing.Size(46, 21);
            this.toHART.TabIndex = 6;
            // 
            // lblto
            // 
            this.lblto.AutoSize = true;
            this.lblto.Location = new System.Drawing.Point(162, 65);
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
            this.fromHART.Location = new System.Drawing.Point(115, 60);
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
            this.lblchangehartid.Location = new System.Drawing.Point(39, 65);
            this.lblchangehartid.Name = "lblchangehartid";
            this.lblchangehartid.Size = new System.Drawing.Size(79, 13);
            this.lblchangehartid.TabIndex = 50;
            this.lblchangehartid.Text = "Polling Address";
            // 
            // lblhartscansts
            // 
            this.lblhartscansts.Location = new System.Drawing.Point(6, 43);
            this.lblhartscansts.Name = "lblhartscansts";
            this.lblhartscansts.Size = new System.Drawing.Size(219, 13);
            this.lblhartscansts.TabIndex = 57;
            // 
            // lblhartsetstatus
            // 
            this.lblhartsetstatus.Location = new System.Drawing.Point(42, 86);
            this.lblhartsetstatus.Name = "lblhartsetstatus";
            this.lblhartsetstatus.Size = new System.Drawing.Size(183, 13);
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
            this.hartbox.Location = new System.Drawing.Point(242, 625);
            this.hartbox.Name = "hartbox";
            this.hartbox.Size = new System.Drawing.Size(231, 116);
            this.hartbox.TabIndex = 59;
            this.hartbox.TabStop = false;
            this.hartbox.Text = "HART Configuration";
            // 
            // lblsensorpowerwarning
            // 
            this.lblsensorpowerwarning.AutoSize = true;
            this.lblsensorpowerwarning.Location = new System.Drawing.Point(26, 100);
            this.lblsensorpowerwarning.Name = "lblsensorpowerwarning";
            this.lblsensorpowerwarning.Size = new System.Drawing.Size(134, 13);
            this.lblsensorpowerwarning.TabIndex = 61;
            this.lblsensorpowerwarning.Text = "Sensor power must be ON.";
            // 
            // relaybox
            // 
            this.relaybox.Controls.Add(this.setfailsafetimer2);
            this.relaybox.Controls.Add(this.failsafetimer2);
            this.relaybox.Controls.Add(this.lblrelayfailsafe2);
            this.relaybox.Controls.Add(this.setfailsafetimer);
            this.relaybox.Controls.Add(this.failsafetimer);
            this.relaybox.Controls.Add(this.lblrelayfailsafe);
            this.relaybox.Controls.Add(this.btnrelay2low);
            this.relaybox.Controls.Add(this.btnrelay2high);
            this.relaybox.Controls.Add(this.btnrelay1low);
            this.relaybox.Controls.Add(this.btnrelay1high);
            this.relaybox.Controls.Add(this.lblrelay2);
            this.relaybox.Controls.Add(this.lblrelay1);
            this.relaybox.Location = new System.Drawing.Point(12, 615);
            this.relaybox.Name = "relaybox";
            this.relaybox.Size = new System.Drawing.Size(224, 113);
            this.relaybox.TabIndex = 60;
            this.relaybox.TabStop = false;
            this.relaybox.Text = "Relay Settings";
            // 
            // setfailsafetimer2
            // 
            this.setfailsafetimer2.Location = new System.Drawing.Point(187, 35);
            this.setfailsafetimer2.Name = "setfailsafetimer2";
            this.setfailsafetimer2.Size = new System.Drawing.Size(32, 20);
            this.setfailsafetimer2.TabIndex = 42;
            this.setfailsafetimer2.Text = "Set";
            this.setfailsafetimer2.UseVisualStyleBackColor = true;
            this.setfailsafetimer2.Click += new System.EventHandler(this.setfailsafetimer2_Click);
            // 
            // failsafetimer2
            // 
            this.failsafetimer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.failsafetimer2.FormattingEnabled = true;
            this.failsafetimer2.Items.AddRange(new object[] {
            "Disabled",
            "15",
            "30",
            "60",
            "90",
            "120",
            "150",
            "180",
            "240"});
            this.failsafetimer2.Location = new System.Drawing.Point(119, 35);
            this.failsafetimer2.MaxDropDownItems = 12;
            this.failsafetimer2.Name = "failsafetimer2";
            this.failsafetimer2.Size = new System.Drawing.Size(68, 21);
            this.failsafetimer2.TabIndex = 41;
            // 
            // lblrelayfailsafe2
            // 
            this.lblrelayfailsafe2.AutoSize = true;
            this.lblrelayfailsafe2.Location = new System.Drawing.Point(6, 38);
            this.lblrelayfailsafe2.Name = "lblrelayfailsafe2";
            this.lblrelayfailsafe2.Size = new System.Drawing.Size(114, 13);
            this.lblrelayfailsafe2.TabIndex = 43;
            this.lblrelayfailsafe2.Text = "Message Failsafe (min)";
            // 
            // setfailsafetimer
            // 
            this.setfailsafetimer.Location = new System.Drawing.Point(187, 12);
            this.setfailsafetimer.Name = "setfailsafetimer";
            this.setfailsafetimer.Size = new System.Drawing.Size(32, 20);
            this.setfailsafetimer.TabIndex = 1;
            this.setfailsafetimer.Text = "Set";
            this.setfailsafetimer.UseVisualStyleBackColor = true;
            this.setfailsafetimer.Click += new System.EventHandler(this.setfailsafetimer_Click);
            // 
            // failsafetimer
            // 
            this.failsafetimer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.failsafetimer.FormattingEnabled = true;
            this.failsafetimer.Items.AddRange(new object[] {
            "Disabled",
            "15",
            "30",
            "60",
            "90",
            "120",
            "150",
            "180",
            "240"});
            this.failsafetimer.Location = new System.Drawing.Point(119, 13);
            this.failsafetimer.MaxDropDownItems = 12;
            this.failsafetimer.Name = "failsafetimer";
            this.failsafetimer.Size = new System.Drawing.Size(68, 21);
            this.failsafetimer.TabIndex = 0;
            // 
            // lblrelayfailsafe
            // 
            this.lblrelayfailsafe.AutoSize = true;
            this.lblrelayfailsafe.Location = new System.Drawing.Point(6, 16);
            this.lblrelayfailsafe.Name = "lblrelayfailsafe";
            this.lblrelayfailsafe.Size = new System.Drawing.Size(100, 13);
            this.lblrelayfailsafe.TabIndex = 40;
            this.lblrelayfailsafe.Text = "Comm Failsafe (min)";
            // 
            // btnrelay2low
            // 
            this.btnrelay2low.Location = new System.Drawing.Point(145, 84);
            this.btnrelay2low.Name = "btnrelay2low";
            this.btnrelay2low.Size = new System.Drawing.Size(74, 23);
            this.btnrelay2low.TabIndex = 9;
            this.btnrelay2low.Text = "De-Energize";
            this.btnrelay2low.UseVisualStyleBackColor = true;
            this.btnrelay2low.Click += new System.EventHandler(this.btnrelay2low_Click);
            // 
            // btnrelay2high
            // 
            this.btnrelay2high.Location = new System.Drawing.Point(85, 84);
            this.btnrelay2high.Name = "btnrelay2high";
            this.btnrelay2high.Size = new System.Drawing.Size(58, 23);
            this.btnrelay2high.TabIndex = 8;
            this.btnrelay2high.Text = "Energize";
            this.btnrelay2high.UseVisualStyleBackColor = true;
            this.btnrelay2high.Click += new System.EventHandler(this.btnrelay2high_Click);
            // 
            // btnrelay1low
            // 
            this.btnrelay1low.Location = new System.Drawing.Point(145, 58);
            this.btnrelay1low.Name = "btnrelay1low";
            this.btnrelay1low.Size = new System.Drawing.Size(74, 23);
            this.btnrelay1low.TabIndex = 5;
            this.btnrelay1low.Text = "De-Energize";
            this.btnrelay1low.UseVisualStyleBackColor = true;
            this.btnrelay1low.Click += new System.EventHandler(this.btnrelay1low_Click);
            // 
            // btnrelay1high
            // 
            this.btnrelay1high.Location = new System.Drawing.Point(85, 58);
            this.btnrelay1high.Name = "btnrelay1high";
            this.btnrelay1high.Size = new System.Drawing.Size(58, 23);
            this.btnrelay1high.TabIndex = 4;
            this.btnrelay1high.Text = "Energize";
            this.btnrelay1high.UseVisualStyleBackColor = true;
            this.btnrelay1high.Click += new System.EventHandler(this.btnrelay1high_Click);
            // 
            // lblrelay2
            // 
            this.lblrelay2.AutoSize = true;
            this.lblrelay2.Location = new System.Drawing.Point(6, 89);
            this.lblrelay2.Name = "lblrelay2";
            this.lblrelay2.Size = new System.Drawing.Size(79, 13);
            this.lblrelay2.TabIndex = 36;
            this.lblrelay2.Text = "Relay 2 Control";
            // 
            // lblrelay1
            // 
            this.lblrelay1.AutoSize = true;
            this.lblrelay1.Location = new System.Drawing.Point(6, 63);
            this.lblrelay1.Name = "lblrelay1";
            this.lblrelay1.Size = new System.Drawing.Size(79, 13);
            this.lblrelay1.TabIndex = 35;
            this.lblrelay1.Text = "Relay 1 Control";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.additionalSettingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.hARTSensorConfigurationToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 61;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // additionalSettingsToolStripMenuItem
            // 
            this.additionalSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editAdaptiveReportingSettingsToolStripMenuItem,
            this.stateChangeLatchSettingsToolStripMenuItem,
            this.networkProvisioningToolStripMenuItem,
            this.digitalInputDebounceToolStripMenuItem,
            this.specificGravityToolStripMenuItem});
            this.additionalSettingsToolStripMenuItem.Name = "additionalSettingsToolStripMenuItem";
            this.additionalSettingsToolStripMenuItem.Size = new System.Drawing.Size(119, 20);
            this.additionalSettingsToolStripMenuItem.Text = "Additional Settings";
            // 
            // editAdaptiveReportingSettingsToolStripMenuItem
            // 
            this.editAdaptiveReportingSettingsToolStripMenuItem.Name = "editAdaptiveReportingSettingsToolStripMenuItem";
            this.editAdaptiveReportingSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.editAdaptiveReportingSettingsToolStripMenuItem.Text = "Edit Adaptive Reporting Settings";
            this.editAdaptiveReportingSettingsToolStripMenuItem.Click += new System.EventHandler(this.editAdaptiveReportingSettingsToolStripMenuItem_Click);
            // 
            // stateChangeLatchSettingsToolStripMenuItem
            // 
            this.stateChangeLatchSettingsToolStripMenuItem.Name = "stateChangeLatchSettingsToolStripMenuItem";
            this.stateChangeLatchSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.stateChangeLatchSettingsToolStripMenuItem.Text = "State Change Latch Settings";
            this.stateChangeLatchSettingsToolStripMenuItem.Click += new System.EventHandler(this.stateChangeLatchSettingsToolStripMenuItem_Click);
            // 
            // networkProvisioningToolStripMenuItem
            // 
            this.networkProvisioningToolStripMenuItem.Name = "networkProvisioningToolStripMenuItem";
            this.networkProvisioningToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.networkProvisioningToolStripMenuItem.Text = "Network Provisioning";
            this.networkProvisioningToolStripMenuItem.Click += new System.EventHandler(this.networkProvisioningToolStripMenuItem_Click);
            // 
            // digitalInputDebounceToolStripMenuItem
            // 
            this.digitalInputDebounceToolStripMenuItem.Enabled = false;
            this.digitalInputDebounceToolStripMenuItem.Name = "digitalInputDebounceToolStripMenuItem";
            this.digitalInputDebounceToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.digitalInputDebounceToolStripMenuItem.Text = "Digital Input Debounce";
            this.digitalInputDebounceToolStripMenuItem.Click += new System.EventHandler(this.digitalInputDebounceToolStripMenuItem_Click);
            // 
            // specificGravityToolStripMenuItem
            // 
            this.specificGravityToolStripMenuItem.Name = "specificGravityToolStripMenuItem";
            this.specificGravityToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.specificGravityToolStripMenuItem.Text = "Specific Gravity";
            this.specificGravityToolStripMenuItem.Click += new System.EventHandler(this.specificGravityToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zeroCountersToolStripMenuItem,
            this.zeroTotalVolumeToolStripMenuItem,
            this.floatScoutCalibrationToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // zeroCountersToolStripMenuItem
            // 
            this.zeroCountersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zeroBothCountersToolStripMenuItem,
            this.zeroCounter1ToolStripMenuItem,
            this.zeroCounter2ToolStripMenuItem});
            this.zeroCountersToolStripMenuItem.Name = "zeroCountersToolStripMenuItem";
            this.zeroCountersToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.zeroCountersToolStripMenuItem.Text = "Zero Counters";
            // 
            // zeroBothCountersToolStripMenuItem
            // 
            this.zeroBothCountersToolStripMenuItem.Name = "zeroBothCountersToolStripMenuItem";
            this.zeroBothCountersToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.zeroBothCountersToolStripMenuItem.Text = "Zero Both Counters";
            this.zeroBothCountersToolStripMenuItem.Click += new System.EventHandler(this.zeroBothCountersToolStripMenuItem_Click);
            // 
            // zeroCounter1ToolStripMenuItem
            // 
            this.zeroCounter1ToolStripMenuItem.Name = "zeroCounter1ToolStripMenuItem";
            this.zeroCounter1ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.zeroCounter1ToolStripMenuItem.Text = "Zero Counter 1";
            this.zeroCounter1ToolStripMenuItem.Click += new System.EventHandler(this.zeroCounter1ToolStripMenuItem_Click);
            // 
            // zeroCounter2ToolStripMenuItem
            // 
            this.zeroCounter2ToolStripMenuItem.Name = "zeroCounter2ToolStripMenuItem";
            this.zeroCounter2ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.zeroCounter2ToolStripMenuItem.Text = "Zero Counter 2";
            this.zeroCounter2ToolStripMenuItem.Click += new System.EventHandler(this.zeroCounter2ToolStripMenuItem_Click);
            // 
            // zeroTotalVolumeToolStripMenuItem
            // 
            this.zeroTotalVolumeToolStripMenuItem.Name = "zeroTotalVolumeToolStripMenuItem";
            this.zeroTotalVolumeToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.zeroTotalVolumeToolStripMenuItem.Text = "Zero Total Volume";
            this.zeroTotalVolumeToolStripMenuItem.Click += new System.EventHandler(this.zeroTotalVolumeToolStripMenuItem_Click);
            // 
            // floatScoutCalibrationToolStripMenuItem
            // 
            this.floatScoutCalibrationToolStripMenuItem.Name = "floatScoutCalibrationToolStripMenuItem";
            this.floatScoutCalibrationToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.floatScoutCalibrationToolStripMenuItem.Text = "Float Scout Calibration";
            this.floatScoutCalibrationToolStripMenuItem.Click += new System.EventHandler(this.floatScoutCalToolStripMenuItem_Click);
            // 
            // hARTSensorConfigurationToolStripMenuItem
            // 
            this.hARTSensorConfigurationToolStripMenuItem.Name = "hARTSensorConfigurationToolStripMenuItem";
            this.hARTSensorConfigurationToolStripMenuItem.Size = new System.Drawing.Size(219, 20);
            this.hARTSensorConfigurationToolStripMenuItem.Text = "HART Sensor Advanced Configuration";
            this.hARTSensorConfigurationToolStripMenuItem.Visible = false;
            this.hARTSensorConfigurationToolStripMenuItem.Click += new System.EventHandler(this.hARTSensorConfigurationToolStripMenuItem_Click);
            // 
            // turbinebox
            // 
            this.turbinebox.Controls.Add(this.setkfactor);
            this.turbinebox.Controls.Add(this.kfactor);
            this.turbinebox.Controls.Add(this.lblkfactor);
            this.turbinebox.Location = new System.Drawing.Point(12, 525);
            this.turbinebox.Name = "turbinebox";
            this.turbinebox.Size = new System.Drawing.Size(224, 42);
            this.turbinebox.TabIndex = 63;
            this.turbinebox.TabStop = false;
            this.turbinebox.Text = "Turbine Meter";
            this.turbinebox.Visible = false;
            // 
            // setkfactor
            // 
            this.setkfactor.Location = new System.Drawing.Point(179, 14);
            this.setkfactor.Name = "setkfactor";
            this.setkfactor.Size = new System.Drawing.Size(41, 20);
            this.setkfactor.TabIndex = 50;
            this.setkfactor.Text = "Set";
            this.setkfactor.UseVisualStyleBackColor = true;
            this.setkfactor.Click += new System.EventHandler(this.setkfactor_Click);
            // 
            // kfactor
            // 
            this.kfactor.Location = new System.Drawing.Point(59, 15);
            this.kfactor.MaxLength = 10;
            this.kfactor.Name = "kfactor";
            this.kfactor.Size = new System.Drawing.Size(112, 20);
            this.kfactor.TabIndex = 49;
            this.kfactor.Text = "Unknown";
            // 
            // lblkfactor
            // 
            this.lblkfactor.AutoSize = true;
            this.lblkfactor.Location = new System.Drawing.Point(6, 18);
            this.lblkfactor.Name = "lblkfactor";
            this.lblkfactor.Size = new System.Drawing.Size(47, 13);
            this.lblkfactor.TabIndex = 48;
            this.lblkfactor.Text = "K Factor";
            // 
            // vsportstatus
            // 
            this.vsportstatus.Location = new System.Drawing.Point(12, 84);
            this.vsportstatus.Name = "vsportstatus";
            this.vsportstatus.Size = new System.Drawing.Size(223, 17);
            this.vsportstatus.TabIndex = 70;
            // 
            // txlight
            // 
            this.txlight.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txlight.Location = new System.Drawing.Point(189, 107);
            this.txlight.Name = "txlight";
            this.txlight.Size = new System.Drawing.Size(10, 10);
            this.txlight.TabIndex = 69;
            this.txlight.TabStop = false;
            // 
            // rxlight
            // 
            this.rxlight.BackColor = System.Drawing.SystemColors.ControlDark;
            this.rxlight.Location = new System.Drawing.Point(224, 107);
            this.rxlight.Name = "rxlight";
            this.rxlight.Size = new System.Drawing.Size(10, 10);
            this.rxlight.TabIndex = 68;
            this.rxlight.TabStop = false;
            // 
            // txlabel
            // 
            this.txlabel.AutoSize = true;
            this.txlabel.Location = new System.Drawing.Point(171, 104);
            this.txlabel.Name = "txlabel";
            this.txlabel.Size = new System.Drawing.Size(19, 13);
            this.txlabel.TabIndex = 67;
            this.txlabel.Text = "Tx";
            // 
            // rxlabel
            // 
            this.rxlabel.AutoSize = true;
            this.rxlabel.Location = new System.Drawing.Point(205, 104);
            this.rxlabel.Name = "rxlabel";
            this.rxlabel.Size = new System.Drawing.Size(20, 13);
            this.rxlabel.TabIndex = 66;
            this.rxlabel.Text = "Rx";
            // 
            // radarmaster
            // 
            this.radarmaster.Location = new System.Drawing.Point(12, 140);
            this.radarmaster.Name = "radarmaster";
            this.radarmaster.Size = new System.Drawing.Size(223, 23);
            this.radarmaster.TabIndex = 65;
            this.radarmaster.Text = "Launch Rosemount Radar Master";
            this.radarmaster.UseVisualStyleBackColor = true;
            this.radarmaster.Click += new System.EventHandler(this.radarmaster_Click);
            // 
            // pactware
            // 
            this.pactware.Location = new System.Drawing.Point(12, 118);
            this.pactware.Name = "pactware";
            this.pactware.Size = new System.Drawing.Size(223, 23);
            this.pactware.TabIndex = 64;
            this.pactware.Text = "Launch PACTware";
            this.pactware.UseVisualStyleBackColor = true;
            this.pactware.Click += new System.EventHandler(this.pactware_Click);
            // 
            // alarmHiVal
            // 
            this.alarmHiVal.Enabled = false;
            this.alarmHiVal.Location = new System.Drawing.Point(84, 42);
            this.alarmHiVal.Name = "alarmHiVal";
            this.alarmHiVal.Size = new System.Drawing.Size(56, 20);
            this.alarmHiVal.TabIndex = 9;
            this.alarmHiVal.Text = "Disabled";
            // 
            // txtScaleA2Offset
            // 
            this.txtScaleA2Offset.Location = new System.Drawing.Point(95, 69);
            this.txtScaleA2Offset.Name = "txtScaleA2Offset";
            this.txtScaleA2Offset.Size = new System.Drawing.Size(56, 20);
            this.txtScaleA2Offset.TabIndex = 7;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // chkbxScaleA2on
            // 
            this.chkbxScaleA2on.AutoSize = true;
            this.chkbxScaleA2on.Location = new System.Drawing.Point(146, 125);
            this.chkbxScaleA2on.Name = "chkbxScaleA2on";
            this.chkbxScaleA2on.Size = new System.Drawing.Size(65, 17);
            this.chkbxScaleA2on.TabIndex = 97;
            this.chkbxScaleA2on.Text = "Enabled";
            this.chkbxScaleA2on.UseVisualStyleBackColor = true;
            this.chkbxScaleA2on.CheckedChanged += new System.EventHandler(this.chkbxScaleA2on_CheckedChanged);
            // 
            // gbScaling
            // 
            this.gbScaling.Controls.Add(this.txtScaleA2Offset);
            this.gbScaling.Controls.Add(this.lblScaleOffset);
            this.gbScaling.Controls.Add(this.btnSetScaleA2);
            this.gbScaling.Controls.Add(this.txtScaleA2High);
            this.gbScaling.Controls.Add(this.txtScaleA2Low);
            this.gbScaling.Controls.Add(this.lblScaleHigh);
            this.gbScaling.Controls.Add(this.lblScaleLow);
            this.gbScaling.Enabled = false;
            this.gbScaling.Location = new System.Drawing.Point(13, 141);
            this.gbScaling.Name = "gbScaling";
            this.gbScaling.Size = new System.Drawing.Size(205, 103);
            this.gbScaling.TabIndex = 83;
            this.gbScaling.TabStop = false;
            this.gbScaling.Text = "Scaling";
            // 
            // lblScaleOffset
            // 
            this.lblScaleOffset.AutoSize = true;
            this.lblScaleOffset.Location = new System.Drawing.Point(3, 73);
            this.lblScaleOffset.Name = "lblScaleOffset";
            this.lblScaleOffset.Size = new System.Drawing.Size(88, 13);
            this.lblScaleOffset.TabIndex = 6;
            this.lblScaleOffset.Text = "Scale Offset (+/-)";
            // 
            // btnSetScaleA2
            // 
            this.btnSetScaleA2.Location = new System.Drawing.Point(157, 22);
            this.btnSetScaleA2.Name = "btnSetScaleA2";
            this.btnSetScaleA2.Size = new System.Drawing.Size(37, 69);
            this.btnSetScaleA2.TabIndex = 5;
            this.btnSetScaleA2.Text = "Set";
            this.btnSetScaleA2.UseVisualStyleBackColor = true;
            this.btnSetScaleA2.Click += new System.EventHandler(this.btnSetScaleA2_Click);
            // 
            // txtScaleA2High
            // 
            this.txtScaleA2High.Location = new System.Drawing.Point(95, 45);
            this.txtScaleA2High.Name = "txtScaleA2High";
            this.txtScaleA2High.Size = new System.Drawing.Size(56, 20);
            this.txtScaleA2High.TabIndex = 4;
            // 
            // txtScaleA2Low
            // 
            this.txtScaleA2Low.AcceptsReturn = true;
            this.txtScaleA2Low.Location = new System.Drawing.Point(95, 22);
            this.txtScaleA2Low.Name = "txtScaleA2Low";
            this.txtScaleA2Low.Size = new System.Drawing.Size(56, 20);
            this.txtScaleA2Low.TabIndex = 3;
            // 
            // lblScaleHigh
            // 
            this.lblScaleHigh.AutoSize = true;
            this.lblScaleHigh.Location = new System.Drawing.Point(3, 48);
            this.lblScaleHigh.Name = "lblScaleHigh";
            this.lblScaleHigh.Size = new System.Drawing.Size(89, 13);
            this.lblScaleHigh.TabIndex = 2;
            this.lblScaleHigh.Text = "Scale High Value";
            // 
            // lblScaleLow
            // 
            this.lblScaleLow.AutoSize = true;
            this.lblScaleLow.Location = new System.Drawing.Point(3, 25);
            this.lblScaleLow.Name = "lblScaleLow";
            this.lblScaleLow.Size = new System.Drawing.Size(87, 13);
            this.lblScaleLow.TabIndex = 1;
            this.lblScaleLow.Text = "Scale Low Value";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip2.Location = new System.Drawing.Point(0, 771);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip2.TabIndex = 90;
            this.statusStrip2.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // gbSensorZero
            // 
            this.gbSensorZero.Controls.Add(this.btnResetZero);
            this.gbSensorZero.Controls.Add(this.btnReadZero);
            this.gbSensorZero.Controls.Add(this.lblOffset);
            this.gbSensorZero.Controls.Add(this.btnSetZero);
            this.gbSensorZero.Location = new System.Drawing.Point(13, 253);
            this.gbSensorZero.Name = "gbSensorZero";
            this.gbSensorZero.Size = new System.Drawing.Size(205, 77);
            this.gbSensorZero.TabIndex = 91;
            this.gbSensorZero.TabStop = false;
            this.gbSensorZero.Text = "Sensor Zero";
            // 
            // btnResetZero
            // 
            this.btnResetZero.Location = new System.Drawing.Point(151, 19);
            this.btnResetZero.Name = "btnResetZero";
            this.btnResetZero.Size = new System.Drawing.Size(50, 20);
            this.btnResetZero.TabIndex = 5;
            this.btnResetZero.Text = "Erase";
            this.btnResetZero.UseVisualStyleBackColor = true;
            this.btnResetZero.Click += new System.EventHandler(this.btnResetZero_Click);
            // 
            // btnReadZero
            // 
            this.btnReadZero.Location = new System.Drawing.Point(6, 19);
            this.btnReadZero.Name = "btnReadZero";
            this.btnReadZero.Size = new System.Drawing.Size(50, 20);
            this.btnReadZero.TabIndex = 4;
            this.btnReadZero.Text = "Read";
            this.btnReadZero.UseVisualStyleBackColor = true;
            this.btnReadZero.Click += new System.EventHandler(this.btnReadZero_Click);
            // 
            // lblOffset
            // 
            this.lblOffset.Location = new System.Drawing.Point(6, 47);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(195, 20);
            this.lblOffset.TabIndex = 10;
            this.lblOffset.Text = "Zero Offset: Unknown";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetZero
            // 
            this.btnSetZero.Location = new System.Drawing.Point(60, 19);
            this.btnSetZero.Name = "btnSetZero";
            this.btnSetZero.Size = new System.Drawing.Size(87, 20);
            this.btnSetZero.TabIndex = 3;
            this.btnSetZero.Text = "Zero Sensor";
            this.btnSetZero.UseVisualStyleBackColor = true;
            this.btnSetZero.Click += new System.EventHandler(this.btnSetZero_Click);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(13, 392);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(205, 54);
            this.label12.TabIndex = 96;
            this.label12.Text = "When the device is in Alarm mode, it will ignore the Checkin Interval setting, and" +
    " check in on every sample instead.\r\n";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // batteryLifeEstimate
            // 
            this.batteryLifeEstimate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.batteryLifeEstimate.Location = new System.Drawing.Point(13, 339);
            this.batteryLifeEstimate.Name = "batteryLifeEstimate";
            this.batteryLifeEstimate.Size = new System.Drawing.Size(205, 45);
            this.batteryLifeEstimate.TabIndex = 95;
            this.batteryLifeEstimate.Text = "Battery Life Estimate: Unknown";
            this.batteryLifeEstimate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbAlarms
            // 
            this.gbAlarms.Controls.Add(this.chkbxAlarmHi);
            this.gbAlarms.Controls.Add(this.chkbxAlarmLo);
            this.gbAlarms.Controls.Add(this.alarmLoVal);
            this.gbAlarms.Controls.Add(this.samplebox);
            this.gbAlarms.Controls.Add(this.label15);
            this.gbAlarms.Controls.Add(this.btnSetAlarmSettings);
            this.gbAlarms.Controls.Add(this.alarmHiVal);
            this.gbAlarms.Location = new System.Drawing.Point(13, 18);
            this.gbAlarms.Name = "gbAlarms";
            this.gbAlarms.Size = new System.Drawing.Size(205, 103);
            this.gbAlarms.TabIndex = 84;
            this.gbAlarms.TabStop = false;
            this.gbAlarms.Text = "Alarm Threshold Settings";
            // 
            // chkbxAlarmHi
            // 
            this.chkbxAlarmHi.AutoSize = true;
            this.chkbxAlarmHi.Location = new System.Drawing.Point(33, 45);
            this.chkbxAlarmHi.Name = "chkbxAlarmHi";
            this.chkbxAlarmHi.Size = new System.Drawing.Size(48, 17);
            this.chkbxAlarmHi.TabIndex = 69;
            this.chkbxAlarmHi.Text = "High";
            this.chkbxAlarmHi.UseVisualStyleBackColor = true;
            this.chkbxAlarmHi.CheckedChanged += new System.EventHandler(this.chkbxAlarmHi_CheckedChanged);
            // 
            // chkbxAlarmLo
            // 
            this.chkbxAlarmLo.AutoSize = true;
            this.chkbxAlarmLo.Location = new System.Drawing.Point(33, 22);
            this.chkbxAlarmLo.Name = "chkbxAlarmLo";
            this.chkbxAlarmLo.Size = new System.Drawing.Size(46, 17);
            this.chkbxAlarmLo.TabIndex = 68;
            this.chkbxAlarmLo.Text = "Low";
            this.chkbxAlarmLo.UseVisualStyleBackColor = true;
            this.chkbxAlarmLo.CheckedChanged += new System.EventHandler(this.chkbxAlarmLo_CheckedChanged);
            // 
            // alarmLoVal
            // 
            this.alarmLoVal.Enabled = false;
            this.alarmLoVal.Location = new System.Drawing.Point(84, 19);
            this.alarmLoVal.Name = "alarmLoVal";
            this.alarmLoVal.Size = new System.Drawing.Size(56, 20);
            this.alarmLoVal.TabIndex = 8;
            this.alarmLoVal.Text = "Disabled";
            // 
            // samplebox
            // 
            this.samplebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.samplebox.Enabled = false;
            this.samplebox.FormattingEnabled = true;
            this.samplebox.ItemHeight = 13;
            this.samplebox.Items.AddRange(new object[] {
            "5 seconds",
            "15 seconds"});
            this.samplebox.Location = new System.Drawing.Point(84, 69);
            this.samplebox.MaxDropDownItems = 12;
            this.samplebox.Name = "samplebox";
            this.samplebox.Size = new System.Drawing.Size(99, 21);
            this.samplebox.TabIndex = 65;
            this.samplebox.SelectedIndexChanged += new System.EventHandler(this.samplebox_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 13);
            this.label15.TabIndex = 67;
            this.label15.Text = "Sample Interval";
            // 
            // btnSetAlarmSettings
            // 
            this.btnSetAlarmSettings.Location = new System.Drawing.Point(146, 16);
            this.btnSetAlarmSettings.Name = "btnSetAlarmSettings";
            this.btnSetAlarmSettings.Size = new System.Drawing.Size(37, 49);
            this.btnSetAlarmSettings.TabIndex = 10;
            this.btnSetAlarmSettings.Text = "Set";
            this.btnSetAlarmSettings.UseVisualStyleBackColor = true;
            this.btnSetAlarmSettings.Click += new System.EventHandler(this.btnSetAlarmSettings_Click);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.toolStripMenuItem1});
            this.menuStrip2.Location = new System.Drawing.Point(0, 24);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip2.TabIndex = 94;
            this.menuStrip2.Text = "menuStrip1";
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
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(119, 20);
            this.toolStripMenuItem1.Text = "Additional Settings";
            this.toolStripMenuItem1.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItem2.Text = "Network Provisioning";
            this.toolStripMenuItem2.Visible = false;
            // 
            // gbPressureScout
            // 
            this.gbPressureScout.Controls.Add(this.gbAlarms);
            this.gbPressureScout.Controls.Add(this.chkbxScaleA2on);
            this.gbPressureScout.Controls.Add(this.gbScaling);
            this.gbPressureScout.Controls.Add(this.batteryLifeEstimate);
            this.gbPressureScout.Controls.Add(this.label12);
            this.gbPressureScout.Controls.Add(this.gbSensorZero);
            this.gbPressureScout.Location = new System.Drawing.Point(242, 163);
            this.gbPressureScout.Name = "gbPressureScout";
            this.gbPressureScout.Size = new System.Drawing.Size(233, 456);
            this.gbPressureScout.TabIndex = 98;
            this.gbPressureScout.TabStop = false;
            this.gbPressureScout.Text = "Pressure Scout Settings";
            // 
            // frmNodeChecker_config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1016, 815);
            this.Controls.Add(this.gbPressureScout);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.vsportstatus);
            this.Controls.Add(this.txlight);
            this.Controls.Add(this.rxlight);
            this.Controls.Add(this.txlabel);
            this.Controls.Add(this.rxlabel);
            this.Controls.Add(this.radarmaster);
            this.Controls.Add(this.pactware);
            this.Controls.Add(this.digitalbox);
            this.Controls.Add(this.turbinebox);
            this.Controls.Add(this.relaybox);
            this.Controls.Add(this.hartbox);
            this.Controls.Add(this.refreshbtn);
            this.Controls.Add(this.lblconfiguration);
            this.Controls.Add(this.forceCheckin);
            this.Controls.Add(this.nodetype);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lblnodetype);
            this.Controls.Add(this.ncconfiglist);
            this.Controls.Add(this.generalbox);
            this.Controls.Add(this.modbusstepsbox);
            this.Controls.Add(this.modbusstepsbox2);
            this.Controls.Add(this.analogzerobox);
            this.Controls.Add(this.sensorpowerbox);
            this.Controls.Add(this.analogbox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmNodeChecker_config";
            this.Text = "Edit Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNodeChecker_config_FormClosing);
            this.Shown += new System.EventHandler(this.frmNodeChecker_config_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNodeChecker_config_KeyDown);
            this.generalbox.ResumeLayout(false);
            this.generalbox.PerformLayout();
            this.analogbox.ResumeLayout(false);
            this.analogbox.PerformLayout();
            this.sensorpowerbox.ResumeLayout(false);
            this.sensorpowerbox.PerformLayout();
            this.sensorpowerpanel.ResumeLayout(false);
            this.sensorpowerpanel.PerformLayout();
            this.analogzerobox.ResumeLayout(false);
            this.analogzerobox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.digitalbox.ResumeLayout(false);
            this.digitalbox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.modbusstepsbox.ResumeLayout(false);
            this.modbusstepsbox.PerformLayout();
            this.modbusstepsbox2.ResumeLayout(false);
            this.modbusstepsbox2.PerformLayout();
            this.hartbox.ResumeLayout(false);
            this.hartbox.PerformLayout();
            this.relaybox.ResumeLayout(false);
            this.relaybox.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.turbinebox.ResumeLayout(false);
            this.turbinebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxlight)).EndInit();
            this.gbScaling.ResumeLayout(false);
            this.gbScaling.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.gbSensorZero.ResumeLayout(false);
            this.gbAlarms.ResumeLayout(false);
            this.gbAlarms.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.gbPressureScout.ResumeLayout(false);
            this.gbPressureScout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
