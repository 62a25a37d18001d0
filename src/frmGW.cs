using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using VSPortLib;

namespace SyreMex
{
    /// <summary>
    /// The Modbus Gateway window: opens the gateway's serial console and configures remote nodes
    /// over the air through it. The remote configuration windows send through mbcommand and the
    /// gateway's reply lines come back to them through StringParser.
    /// </summary>
    public partial class frmGW : Form, IToolkitForm
    {
        #region Enums
        /// <summary>
        /// The gateway command waiting for its reply; NONE when nothing is pending.
        /// </summary>
        public enum GWCommand
        {
            NONE,
            OTA_REQUEST,
            RADIO_OTA_SUPPRESS,
            RADIO_OTA_UNLOCK,
            RADIO_OTA_NODE
        }
        #endregion
        #region Variables
        #region Variables-Publics
        public SerialPort serialPort;
        public bool tcpSocketOpened = false;
        public GWCommand curCommand = GWCommand.NONE;
        /// <summary>
        /// The node being configured: its Modbus ID, device type and mainboard version.
        /// </summary>
        public byte configModbusDevice = 1;
        public int configDeviceType = 0;
        public decimal configMainVerNum = 0;
        public VSPort vsport;
        public string vsportCOM = "";
        /// <summary>
        /// Audit log of the configuration changes made to remote nodes.
        /// </summary>
        public Logger GWConfiglog;
        #endregion
        #region Variables-Privates
        private frmDebug debug;
        /// <summary>
        /// Configuration window of the HART node being configured; the gateway's replies go to it.
        /// </summary>
        private frmGW_ota_config_HART configHART;
        /// <summary>
        /// Configuration window of a Flow Totalizer, Link Scout, Pressure Scout or Mini-A node
        /// being configured; the gateway's replies go to it. One node window is open at a time.
        /// </summary>
        private frmGW_ota_config_TotalizerV2 configTotalizer;
        private frmLinkScout configLinkScout;
        private frmPressureScout configPressureScout;
        private frmWIOModule_MiniA configMiniA;
        /// <summary>
        /// Open register editors, each for the Modbus ID in its Tag; the gateway's Modbus replies go
        /// to them.
        /// </summary>
        private List<frmGW_mbedit> mbedits = new List<frmGW_mbedit>();
        private bool serialReaderEnabled = false;
        private Thread reader;
        /// <summary>
        /// Set by the gateway's answer to "radio ota unlock".
        /// </summary>
        private bool otaUnlocked = false;
        /// <summary>
        /// Fields of the gateway's answer to the node query.
        /// </summary>
        private string[] nodeInfo;
        #endregion
        #region Delegates
        private delegate void StringDelegate(string msg);
        #endregion
        #endregion

        public frmGW()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[0]; //GATEWAY
            serialPort = new SerialPort();
            debug = new frmDebug(this.serialPort, this.Text);
            GWConfiglog = new Logger("GWConfig_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.LogsDir);
            GWConfiglog.Open();
            fillcombox();
            lockButtons();
        }

        #region Connection
        /// <summary>
        /// Fills comList with the port names
        /// </summary>
        void fillcombox()
        {
            SerialLink.FillPortList(comList, Comparer.Default);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                serialReaderEnabled = false;
                if (reader != null) { reader.Join(500); }
                serialPort.Close();
                gwstatuslabel.Text = serialPort.PortName + " Closed";
                connectButton.Text = "Connect";
                comList.Enabled = true;
                refreshButton.Enabled = true;
                lockButtons();
                return;
            }
            if (comList.Text == "")
            {
                gwstatuslabel.Text = "No COM port selected";
                return;
            }
            try
            {
                SerialLink.Open(serialPort, comList.Text);
                gwstatuslabel.Text = serialPort.PortName + " Open";
                connectButton.Text = "Disconnect";
                comList.Enabled = false;
                refreshButton.Enabled = false;
                unlockButtons();
                serialReaderEnabled = true;
                reader = new Thread(new ThreadStart(SerialReader));
                reader.IsBackground = true;
                reader.Start();
            }
            catch (Exception)
            {
                gwstatuslabel.Text = "Failed to Open " + serialPort.PortName;
            }
        }

        private void lockButtons()
        {
            configurebtn.Enabled = false;
            regeditbtn.Enabled = false;
        }

        private void unlockButtons()
        {
            configurebtn.Enabled = true;
            regeditbtn.Enabled = true;
        }

        private void frmGW_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            disposeNodeWindows();
            if (vsport != null)
            {
                vsport.Delete();
            }
            foreach (frmGW_mbedit mbedit in mbedits)
            {
                mbedit.Dispose();
            }
            debug.Dispose();
            GWConfiglog.Close();
        }
        #endregion

        #region Serial
        /// <summary>
        /// Sends a text line to the gateway, ended by a carriage return.
        /// </summary>
        public void SendString(string s)
        {
            SerialLink.WriteLine(serialPort, s);
        }

        /// <summary>
        /// Reads the gateway byte by byte; each complete line is printed and parsed on the UI
        /// thread.
        /// </summary>
        void SerialReader()
        {
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new StringDelegate(s => { terminal_print(s); StringParser(s); }));
        }

        public void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);
        }

        /// <summary>
        /// Sends a command line to the gateway and waits, handling window messages, until its
        /// reply has been parsed (curCommand back to NONE) or timeout seconds pass. For
        /// RADIO_OTA_UNLOCK the result is the gateway's answer. Every caller passes the fourth
        /// argument as null; it is not used.
        /// </summary>
        public bool mbcommand(GWCommand cmd, string cmdstring, int timeout, Form requester = null)
        {
            if (serialPort.IsOpen)
            {
                DateTime time = DateTime.Now.AddSeconds(timeout);

                curCommand = cmd;

                SendString(cmdstring);

                while (curCommand != GWCommand.NONE)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= time)
                        break;
                }

                if (DateTime.Now >= time && curCommand != GWCommand.NONE)
                {
                    return false;
                }
                if (cmd == GWCommand.RADIO_OTA_UNLOCK)
                {
                    return otaUnlocked;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forwards a HART frame from the PC tool on the virtual port to the node.
        /// </summary>
        public void SendHARTFrame(string hex)
        {
            SendString("radio ota frame " + hex);
        }

        /// <summary>
        /// Reads one line from the gateway.
        /// </summary>
        void StringParser(string s)
        {
            s = s.Trim('\r', '\n', ' ');
            string[] tokens = s.Split(' ');
            if (s.StartsWith("OTA UNLOCK"))
            {
                otaUnlocked = (tokens.Length > 2 && tokens[2] == "OK");
                if (curCommand == GWCommand.RADIO_OTA_UNLOCK) { curCommand = GWCommand.NONE; }
            }
            else if (s.StartsWith("OTA SUPPRESS"))
            {
                if (curCommand == GWCommand.RADIO_OTA_SUPPRESS) { curCommand = GWCommand.NONE; }
            }
            else if (s.StartsWith("OTA NODE"))
            {
                nodeInfo = tokens;
                if (curCommand == GWCommand.RADIO_OTA_NODE) { curCommand = GWCommand.NONE; }
            }
            else if (s.StartsWith("OTA RSP PDU"))
            {
                // A node's Modbus RTU reply to "radio ota pdu"; the waiting register editor parses
                // its responseStr once mbcommand returns.
                foreach (frmGW_mbedit mbedit in mbedits)
                {
                    mbedit.responseStr = tokens[3];
                }
                if (curCommand == GWCommand.OTA_REQUEST) { curCommand = GWCommand.NONE; }
            }
            else if (s.StartsWith("OTA RSP FRAME"))
            {
                // A HART frame from the node's HART device, for the PC HART tool.
                if (configHART != null)
                {
                    configHART.ParseHARTResponse(s);
                }
            }
            else if (s.StartsWith("OTA RSP "))
            {
                // A node's reply frame; the configuration window matches it by sequence number
                // and ends the wait in mbcommand.
                if (configHART != null)
                {
                    configHART.ParseConfigResponse(s);
                }
                if (configTotalizer != null)
                {
                    configTotalizer.ParseConfigResponse(s);
                }
                if (configLinkScout != null)
                {
                    configLinkScout.ParseConfigResponse(s);
                }
                if (configPressureScout != null)
                {
                    configPressureScout.ParseConfigResponse(s);
                }
                if (configMiniA != null)
                {
                    configMiniA.ParseConfigResponse(s);
                }
            }
        }
        #endregion

        #region Configure
        /// <summary>
        /// Asks the gateway about the node with the Modbus ID in the box ("radio ota node &lt;id&gt;",
        /// which also makes it the target of the following OTA frames) and opens the configuration
        /// window for its device type. The answer reads "OTA NODE id TYPE t MAIN m RADIO r ADDR a
        /// NETWORK n GROUP g", or "OTA NODE id NOT FOUND".
        /// </summary>
        private void configurebtn_Click(object sender, EventArgs e)
        {
            byte id = (byte)modbusidbox.Value;
            gwstatuslabel.Text = "Reading Modbus ID " + id + "...";
            nodeInfo = null;
            if (!mbcommand(GWCommand.RADIO_OTA_NODE, "radio ota node " + id, sfConfig.OTA_TIMEOUT) || nodeInfo == null)
            {
                gwstatuslabel.Text = "Timed out reading Modbus ID " + id;
                return;
            }
            if (nodeInfo.Length < 15)
            {
                gwstatuslabel.Text = "Modbus ID " + id + " was not found";
                return;
            }
            configModbusDevice = id;
            configDeviceType = int.Parse(nodeInfo[4]);
            configMainVerNum = decimal.Parse(nodeInfo[6], System.Globalization.CultureInfo.InvariantCulture);
            decimal radioVerNum = decimal.Parse(nodeInfo[8], System.Globalization.CultureInfo.InvariantCulture);
            gwstatuslabel.Text = "Modbus ID " + id + ": " + ((frmMain.DevType)configDeviceType).ToString();
            switch ((frmMain.DevType)configDeviceType)
            {
                case frmMain.DevType.SENTINEL_420:
                case frmMain.DevType.SENTINEL_420_WELLCAP:
                case frmMain.DevType.SENTINEL_HART:
                case frmMain.DevType.KINGFISHER_HART:
                case frmMain.DevType.KINGFISHER_PLUS_HART:
                    {
                        // The window lays itself out for the device type when it is built, so
                        // each node gets a new one.
                        disposeNodeWindows();
                        configHART = new frmGW_ota_config_HART(this, frmMain.SupportsRemotePACTware((frmMain.DevType)configDeviceType, configMainVerNum, radioVerNum));
                        configHART.nodetype.Text = "Modbus ID " + id + "\n" + ((frmMain.DevType)configDeviceType).ToString();
                        configHART.ncconfiglist.Items[0].SubItems[1].Text = nodeInfo[6];   // Mainboard Version
                        configHART.ncconfiglist.Items[1].SubItems[1].Text = nodeInfo[8];   // Radio Version
                        configHART.ncconfiglist.Items[2].SubItems[1].Text = nodeInfo[10];  // Radio Address
                        configHART.ncconfiglist.Items[3].SubItems[1].Text = nodeInfo[12];  // Radio Network
                        configHART.ncconfiglist.Items[4].SubItems[1].Text = nodeInfo[14];  // Radio Network Group
                        configHART.UnlockButtonsForDeviceType(configDeviceType);
                        configHART.Show();
                        break;
                    }
                // Pressure Scout, Mini-A, Link Scout and Flow Totalizer nodes open their own
                // remote configuration windows here.
                case frmMain.DevType.FLOW_TOTALIZER_V2:
                    {
                        disposeNodeWindows();
                        configTotalizer = new frmGW_ota_config_TotalizerV2(this);
                        configTotalizer.Show();
                        break;
                    }
                case frmMain.DevType.LINK_SCOUT:
                    {
                        disposeNodeWindows();
                        configLinkScout = new frmLinkScout(this);
                        configLinkScout.Show();
                        break;
                    }
                // MINI_ANALOG is the Pressure Scout as the node checker knows it
                case frmMain.DevType.PRESSURE_SCOUT:
                case frmMain.DevType.MINI_ANALOG:
                    {
                        disposeNodeWindows();
                        configPressureScout = new frmPressureScout(this);
                        configPressureScout.Show();
                        break;
                    }
                case frmMain.DevType.WIO_MODULE_MINI_A:
                    {
                        disposeNodeWindows();
                        configMiniA = new frmWIOModule_MiniA(this);
                        configMiniA.Show();
                        break;
                    }
                default:
                    {
                        gwstatuslabel.Text = "Modbus ID " + id + ": device type " + configDeviceType + " cannot be configured";
                        break;
                    }
            }
        }

        /// <summary>
        /// Closes the configuration window of the node configured before.
        /// </summary>
        private void disposeNodeWindows()
        {
            if (configHART != null)
            {
                configHART.vsportReaderEnabled = false;
                configHART.Dispose();
                configHART = null;
            }
            if (configTotalizer != null)
            {
                configTotalizer.Dispose();
                configTotalizer = null;
            }
            // The scout windows only hide when closed under a gateway; their logs are closed here
            if (configLinkScout != null)
            {
                configLinkScout.SCOUTlog.Close();
                configLinkScout.Dispose();
                configLinkScout = null;
            }
            if (configPressureScout != null)
            {
                configPressureScout.SCOUTlog.Close();
                configPressureScout.Dispose();
                configPressureScout = null;
            }
            if (configMiniA != null)
            {
                configMiniA.Dispose();
                configMiniA = null;
            }
        }

        /// <summary>
        /// Opens the register editor for the Modbus ID in the box, or shows the one already open
        /// for it. Unless frmGW_multipleRegviews is set, one editor at a time: another ID replaces it.
        /// </summary>
        private void regeditbtn_Click(object sender, EventArgs e)
        {
            byte id = (byte)modbusidbox.Value;
            frmGW_mbedit mbedit = mbedits.Find(m => (byte)m.Tag == id);
            if (mbedit == null)
            {
                if (!Properties.Settings.Default.frmGW_multipleRegviews)
                {
                    foreach (frmGW_mbedit m in mbedits)
                    {
                        m.Dispose();
                    }
                    mbedits.Clear();
                }
                mbedit = new frmGW_mbedit(this, id, (id == configModbusDevice) ? configDeviceType : 0);
                mbedit.Tag = id;
                mbedits.Add(mbedit);
            }
            mbedit.Show();
            mbedit.BringToFront();
        }
        #endregion

        #region Menu
        public void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.BringToFront();
        }
        #endregion

        #region IToolkitForm Members
        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }
        #endregion
    }
}
