using System;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Text;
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
        #endregion
        #region Variables-Privates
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
            fillcombox();
            lockButtons();
        }

        #region Connection
        /// <summary>
        /// Fills comList with the port names
        /// </summary>
        void fillcombox()
        {
            ArrayList devicelist = new ArrayList();
            foreach (string s in SerialPort.GetPortNames())
            {
                devicelist.Add(s);
            }
            devicelist.Sort();
            comList.Items.Clear();
            comList.Items.AddRange(devicelist.ToArray());
            if (comList.Items.Count > 0)
                comList.SelectedIndex = 0;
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
            serialPort.PortName = comList.Text;
            serialPort.BaudRate = 9600;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.DataBits = 8;
            serialPort.Handshake = Handshake.None;
            serialPort.DtrEnable = false;
            serialPort.RtsEnable = false;
            serialPort.ReadTimeout = 1;
            try
            {
                serialPort.Open();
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
        }

        private void unlockButtons()
        {
            configurebtn.Enabled = true;
        }

        private void frmGW_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            if (vsport != null)
            {
                vsport.Delete();
            }
        }
        #endregion

        #region Serial
        /// <summary>
        /// Sends a text line to the gateway, ended by a carriage return.
        /// </summary>
        public void SendString(string s)
        {
            if (serialPort.IsOpen)
            {
                byte[] bytes = new UTF8Encoding().GetBytes(s + "\r");
                serialPort.Write(bytes, 0, bytes.Length);
                while (serialPort.BytesToWrite > 0)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads the gateway byte by byte; each complete line is printed and parsed on the UI
        /// thread.
        /// </summary>
        void SerialReader()
        {
            StringBuilder curMsg = new StringBuilder();
            while (serialReaderEnabled)
            {
                try
                {
                    while (serialPort.BytesToRead > 0)
                    {
                        int data = serialPort.ReadByte();
                        if (data != -1)
                        {
                            curMsg.Append((char)data);
                            if (data == '\n')
                            {
                                string strdata = curMsg.ToString();
                                while (strdata.Contains("\x1b["))
                                    strdata = strdata.Remove(strdata.IndexOf('\x1b'), 8);

                                Invoke(new StringDelegate(terminal_print), strdata);
                                Invoke(new StringDelegate(StringParser), strdata);

                                curMsg = new StringBuilder();
                            }
                        }
                    }
                }
                catch { }
                Thread.Sleep(1);
            }
        }

        public void terminal_print(string s)
        {
        }

        /// <summary>
        /// Sends a command line to the gateway and waits, handling window messages, until its
        /// reply has been parsed (curCommand back to NONE) or timeout seconds pass. The window
        /// that asks may name itself as requester.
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
        }
        #endregion

        #region Configure
        private void configurebtn_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Menu
        public void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
