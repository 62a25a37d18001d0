using System;
using System.Collections;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using VSPortLib;

namespace SyreMex
{
    /// <summary>
    /// The NodeChecker Utility: opens the node checker's serial console and configures the node
    /// it reaches over the air. The configuration window sends through sendreceive ("o" + frame,
    /// "rpsuppress 1", "h" + HART frame) and the node checker's reply lines come back to it
    /// through StringParser.
    /// Console: "info" answers "NODE CHECKER &lt;version&gt;"; "node &lt;id&gt;" answers "NODE id TYPE t
    /// MAIN m RADIO r ADDR a CORP c NETWORK n GROUP g" (or "NODE id NOT FOUND") and makes that node
    /// the target of the following frames; every command line is echoed, then "OK" or "ERROR",
    /// then the node's reply line, if any.
    /// </summary>
    public partial class frmNodeChecker : Form, IToolkitForm
    {
        #region Enums
        /// <summary>
        /// The node checker command waiting for its reply; NONE when nothing is pending.
        /// OTA_REQUEST is also the command byte of a node configuration frame (0x11).
        /// </summary>
        public enum NCCommand
        {
            NONE,
            OTA_REQUEST = 0x11,
            RPSUPPRESS,
            HART_REQUEST,
            INFO,
            NODE
        }

        /// <summary>
        /// Kinds of node by device type: the battery node is the Pressure Scout.
        /// </summary>
        public enum NodeType
        {
            Battery = (int)frmMain.DevType.MINI_ANALOG
        }
        #endregion
        #region Constants
        /// <summary>
        /// First node checker firmware that suppresses the node's radio packets during HART
        /// pass-through ("rpsuppress").
        /// </summary>
        private const decimal PACKET_SUPPRESSION_VERSION = 1.7m;
        #endregion
        #region Variables
        #region Variables-Publics
        public SerialPort serialPort;
        public NCCommand curCommand = NCCommand.NONE;
        /// <summary>
        /// The node being configured: its Modbus ID, device type and versions.
        /// </summary>
        public int cur_pactware_modbus_id = 1;
        public int cur_pactware_device_type = 0;
        public decimal cur_pactware_MainVerNum = 0;
        public decimal cur_pactware_RadioVerNum = 0;
        public VSPort vsport;
        public string vsportCOM = "";
        /// <summary>
        /// Audit log of the configuration changes made to nodes.
        /// </summary>
        public Logger Configlog;
        /// <summary>
        /// The node checker's own firmware version, read when the port opens.
        /// </summary>
        public decimal ncVersion = 0;
        #endregion
        #region Variables-Privates
        private frmDebug debug;
        /// <summary>
        /// Configuration window of the node being configured; the node checker's replies go to it.
        /// </summary>
        private frmNodeChecker_config config;
        /// <summary>
        /// Or the Link Scout window, when the node is a Link Scout.
        /// </summary>
        private frmLinkScout linkScout;
        private bool serialReaderEnabled = false;
        private Thread reader;
        /// <summary>
        /// Fields of the node checker's answer to "node &lt;id&gt;".
        /// </summary>
        private string[] nodeInfo;
        #endregion
        #region Delegates
        private delegate void StringDelegate(string msg);
        #endregion
        #endregion

        public frmNodeChecker()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.NodeChecker];
            serialPort = new SerialPort();
            debug = new frmDebug(this.serialPort, this.Text);
            Configlog = new Logger("NCConfig_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.LogsDir);
            Configlog.Open();
            fillcombox();
            lockButtons();
        }

        /// <summary>
        /// HART pass-through needs the node checker to hold back the node's radio packets.
        /// </summary>
        public bool IsPacketSuppressionSupported
        {
            get { return ncVersion >= PACKET_SUPPRESSION_VERSION; }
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
                ncstatuslabel.Text = serialPort.PortName + " Closed";
                connectButton.Text = "Connect";
                comList.Enabled = true;
                refreshButton.Enabled = true;
                lockButtons();
                return;
            }
            if (comList.Text == "")
            {
                ncstatuslabel.Text = "No COM port selected";
                return;
            }
            try
            {
                SerialLink.Open(serialPort, comList.Text);
            }
            catch (Exception)
            {
                ncstatuslabel.Text = "Failed to Open " + serialPort.PortName;
                return;
            }
            connectButton.Text = "Disconnect";
            comList.Enabled = false;
            refreshButton.Enabled = false;
            serialReaderEnabled = true;
            reader = new Thread(new ThreadStart(SerialReader));
            reader.IsBackground = true;
            reader.Start();
            ncVersion = 0;
            if (sendreceive(NCCommand.INFO, "info", 2000))
            {
                ncstatuslabel.Text = serialPort.PortName + " Open: Node Checker " + ncVersion.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                ncstatuslabel.Text = serialPort.PortName + " Open: no answer from a Node Checker";
            }
            unlockButtons();
        }

        private void lockButtons()
        {
            configurebtn.Enabled = false;
        }

        private void unlockButtons()
        {
            configurebtn.Enabled = true;
        }

        private void frmNodeChecker_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            closeNodeWindows();
            if (vsport != null)
            {
                vsport.Delete();
            }
            debug.Dispose();
            Configlog.Close();
        }
        #endregion

        #region Serial
        /// <summary>
        /// Sends a text line to the node checker, ended by a carriage return.
        /// </summary>
        public void SendString(string s)
        {
            SerialLink.WriteLine(serialPort, s);
        }

        /// <summary>
        /// Reads the node checker's lines; each is printed and parsed on the UI thread.
        /// </summary>
        void SerialReader()
        {
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new StringDelegate(lineReceived));
        }

        private void lineReceived(string line)
        {
            terminal_print(line);
            StringParser(line);
        }

        public void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);
        }

        /// <summary>
        /// Sends a command line to the node checker and waits, handling window messages, until
        /// its reply has been parsed (curCommand back to NONE) or timeoutMs pass.
        /// </summary>
        public bool sendreceive(NCCommand cmd, string line, int timeoutMs)
        {
            if (serialPort.IsOpen)
            {
                DateTime time = DateTime.Now.AddMilliseconds(timeoutMs);

                curCommand = cmd;

                SendString(line);

                while (curCommand != NCCommand.NONE)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= time)
                        break;
                }

                return curCommand == NCCommand.NONE;
            }
            return false;
        }

        /// <summary>
        /// Sends a HART frame (hex) from a PC HART tool or the HART provisioning window to the
        /// node's HART device; its reply goes to the configuration window's ParseHARTResponse.
        /// </summary>
        public void SendHARTFrame(string hex)
        {
            curCommand = NCCommand.HART_REQUEST;
            SendString("h" + hex);
        }

        /// <summary>
        /// Reads one line from the node checker. The node's reply lines go to the configuration
        /// window: HART replies while a HART frame is pending, configuration replies otherwise.
        /// </summary>
        void StringParser(string s)
        {
            s = s.Trim('\r', '\n', ' ');
            string[] tokens = s.Split(' ');
            if (s.StartsWith("NODE CHECKER"))
            {
                decimal.TryParse(tokens[tokens.Length - 1], NumberStyles.Number, CultureInfo.InvariantCulture, out ncVersion);
                if (curCommand == NCCommand.INFO) { curCommand = NCCommand.NONE; }
            }
            else if (s.StartsWith("NODE "))
            {
                nodeInfo = tokens;
                if (curCommand == NCCommand.NODE) { curCommand = NCCommand.NONE; }
            }
            else if (s == "OK")
            {
                if (curCommand == NCCommand.RPSUPPRESS) { curCommand = NCCommand.NONE; }
            }
            else if (linkScout != null && !linkScout.IsDisposed)
            {
                if (curCommand == NCCommand.OTA_REQUEST && !s.StartsWith("o"))
                {
                    linkScout.ParseConfigResponse(s);
                }
            }
            else if (config != null && !config.IsDisposed)
            {
                if (curCommand == NCCommand.HART_REQUEST)
                {
                    config.ParseHARTResponse(s);
                }
                else if (curCommand == NCCommand.OTA_REQUEST)
                {
                    config.ParseConfigResponse(s);
                }
            }
        }
        #endregion

        #region Configure
        /// <summary>
        /// Asks the node checker about the node with the Modbus ID in the box ("node &lt;id&gt;",
        /// which also makes it the target of the following frames) and keeps its device type and
        /// versions. Returns false when it does not answer or the node is not found.
        /// </summary>
        private bool readNode(byte id)
        {
            ncstatuslabel.Text = "Reading Modbus ID " + id + "...";
            nodeInfo = null;
            if (!sendreceive(NCCommand.NODE, "node " + id, 5000) || nodeInfo == null)
            {
                ncstatuslabel.Text = "Timed out reading Modbus ID " + id;
                return false;
            }
            if (nodeInfo.Length < 16)
            {
                ncstatuslabel.Text = "Modbus ID " + id + " was not found";
                return false;
            }
            cur_pactware_modbus_id = id;
            cur_pactware_device_type = int.Parse(nodeInfo[3]);
            cur_pactware_MainVerNum = decimal.Parse(nodeInfo[5], CultureInfo.InvariantCulture);
            cur_pactware_RadioVerNum = decimal.Parse(nodeInfo[7], CultureInfo.InvariantCulture);
            ncstatuslabel.Text = "Modbus ID " + id + ": " + ((frmMain.DevType)cur_pactware_device_type).ToString();
            return true;
        }

        /// <summary>
        /// Closes the window of the node configured before.
        /// </summary>
        private void closeNodeWindows()
        {
            if (config != null && !config.IsDisposed)
            {
                config.Close();
            }
            if (linkScout != null && !linkScout.IsDisposed)
            {
                linkScout.Dispose();
            }
        }

        /// <summary>
        /// Opens the configuration window for the node with the Modbus ID in the box, laid out
        /// for its device type; it reads all parameters when it shows. Each node gets a new
        /// window. A Link Scout node opens the Link Scout window in its node checker mode.
        /// </summary>
        private void configurebtn_Click(object sender, EventArgs e)
        {
            if (!readNode((byte)modbusidbox.Value))
            {
                return;
            }
            closeNodeWindows();
            if (cur_pactware_device_type == (int)frmMain.DevType.LINK_SCOUT)
            {
                linkScout = new frmLinkScout(this);
                linkScout.Show();
                return;
            }
            config = new frmNodeChecker_config(this);
            config.nodetype.Text = "Modbus ID " + cur_pactware_modbus_id + "\n" + ((frmMain.DevType)cur_pactware_device_type).ToString();
            config.ncconfiglist.Items[0].SubItems[1].Text = nodeInfo[5];   // Mainboard Version
            config.ncconfiglist.Items[1].SubItems[1].Text = nodeInfo[7];   // Radio Version
            config.ncconfiglist.Items[2].SubItems[1].Text = nodeInfo[9];   // Radio Address
            config.ncconfiglist.Items[3].SubItems[1].Text = nodeInfo[11];  // Corporate ID
            config.ncconfiglist.Items[4].SubItems[1].Text = nodeInfo[13];  // Radio Network
            config.ncconfiglist.Items[5].SubItems[1].Text = nodeInfo[15];  // Radio Network Group
            // The extended HART scan (a bitmap of the addresses found) came with mainboard 0.73.
            config.extended_find_supported = (cur_pactware_MainVerNum >= 0.73m);
            config.UnlockButtonsForDeviceType(cur_pactware_device_type);
            config.Show();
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
