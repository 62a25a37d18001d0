/*
 * Drives a settings window for an I/O module, either over a serial port of its own or, for a node
 * behind a gateway, through the gateway window's over-the-air requests. On the serial path
 * mbcommand sets curCommand, sends a line and pumps messages, while a background reader thread
 * hands each received line through terminal_print to StringParser, which stores what it reads in
 * the cur* fields and curCheckinData and clears curCommand when the reply ends. On the remote path
 * each request builds an ota_frame with a new seqnum, sets curCommandOTA and waits on the parent's
 * mbcommand. A refresh first reads every setting into the cur* fields and only then lets the FILL_
 * methods copy them into the controls. Apply checks every field before sending anything, writes in
 * a fixed order that stops at the first failure, and reads everything back; lockButtons and
 * unlockButtons gate the controls by whether a link or offline editing is active.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    using static sfConfig;

    public partial class frmWIOModule_MiniA : Form, IToolkitForm, ImportExport_PrimarySettings
    {
        #region Members

        // Link: a serial port of its own, or (remote config) the gateway window theParent.
        public SerialPort serialPort;
        /// <summary>
        /// Read through the lambda that SerialReader hands to SerialLink.ReadLines;
        /// btnOpenPort_Click sets it before starting the reader and btnClosePort_Click clears it
        /// before closing the port.
        /// </summary>
        private bool serialReaderEnabled = false;
        /// <summary>
        /// A background thread, so it does not keep the application running; a new one is created
        /// on each port open.
        /// </summary>
        private Thread reader;
        /// <summary>
        /// Set only by the gateway constructor; every remote request and change-log entry goes
        /// through it.
        /// </summary>
        private frmGW theParent;
        /// <summary>
        /// Selects the remote path in refresh, apply, check-in and the SET_ methods, and counts as
        /// a link in unlockButtons.
        /// </summary>
        private bool bRemoteConfig = false;

        /// <summary>
        /// The serial command whose reply StringParser is waiting for; the child windows read and
        /// clear it too. curCommandOTA is the same for a remote request.
        /// </summary>
        public WIOMCommand curCommand = WIOMCommand.NONE;
        /// <summary>
        /// Set before each remote request; SET_RC_Param and RC_Zero treat a value of NAK after the
        /// wait as a refusal.
        /// </summary>
        public NCConfigCommand curCommandOTA = NCConfigCommand.NONE;

        // Remote framing: a multi-packet reply carries the total in the low nibble of
        // packet_index and its own 1-based index in the high nibble.
        private byte seqnum = 0;
        /// <summary>
        /// Reset to 0 together with packet_mask_target before each remote request, so a new
        /// multi-packet reply starts with no packets counted.
        /// </summary>
        private int packet_mask = 0;
        private int packet_mask_target = 0;
        private int packet_total = 0;
        private int packet_index = 0;
        /// <summary>
        /// For packet_index 0x23 the total is 0x23 &amp; total_mask = 3, and 0x23 &amp; index_mask
        /// = 0x20 holds index 2 in the high nibble.
        /// </summary>
        private const int total_mask = 0x0F;
        private const int index_mask = 0xF0;

        // Device values as last read; unknown_uint and 0xFF mean not read yet.
        private const UInt32 unknown_uint = UInt32.MaxValue;
        private UInt32 curCorpID = unknown_uint;
        /// <summary>
        /// Compared with the box text by HASCHANGED_Passphrase; the RADIO_KEY reply sets it to the
        /// key, to empty when no key is set, or to the "&lt;not shown&gt;" placeholder when the key
        /// cannot be read.
        /// </summary>
        private String curPassphrase = "";
        /// <summary>
        /// Becomes 0 or 1 once a RADIO_KEY reply is parsed and stays 0xFF until then.
        /// </summary>
        private byte curEncryptionEnabled = 0xFF;
        private byte curCryptoHide = 0xFF;
        /// <summary>
        /// Failsafe times in seconds as parsed; 0 means the module reported that failsafe as OFF.
        /// </summary>
        private byte curCommFSTime = 0xFF;
        private byte curMsgFSTime = 0xFF;
        /// <summary>
        /// Holds the last check-in readings together with the scaling, adjust, failmask, debounce
        /// and relay values that the parser stores; it is public, so other windows can reach it
        /// too.
        /// </summary>
        public Wireless_IO_Data curCheckinData = new Wireless_IO_Data();
        private UInt32 curCheckinIntSeconds = unknown_uint;
        /// <summary>
        /// Stays 0 until a reply is read; FILL_DeviceSettings shows it as it is, although
        /// ISVALID_ModbusId only accepts 1 to 240.
        /// </summary>
        private byte curModbusId = 0;
        private String curNodeName = "";
        private String curStateChangeCheckin = "";
        /// <summary>
        /// Parsed from the AP Firmware line with a leading 'r' removed, so "r1.25" gives 1.25; text
        /// that does not parse leaves 0.
        /// </summary>
        private decimal curAPversion = 0;
        /// <summary>
        /// Cleared when the radio firmware version, after the sleep offset is removed, is below
        /// 2.5; RefreshInfo then skips reading the key.
        /// </summary>
        private bool encryption_supported = true;

        /// <summary>
        /// RefreshInfo saves and restores this flag around its FILL_ calls, so a call straight from
        /// ApplyAllSettings also fills the controls with the flag set.
        /// </summary>
        private bool bRefreshing = false;
        /// <summary>
        /// Set as the last step of the constructor, after every control and child window exists.
        /// </summary>
        private bool bDoneInit = false;
        /// <summary>
        /// Each accepted remote SET_PARAM, zero or zero reset adds its description here.
        /// </summary>
        private ArrayList changeLog;

        public frmSettingsLoad loadSettings { get; set; }
        public frmSettingsSave saveSettings { get; set; }

        /// <summary>
        /// Built with the same SerialPort object as this form; terminal_print appends every
        /// received line to its terminal.
        /// </summary>
        private frmDebug debug;
        private frmBusyWait busyWait;
        private frmRebootWarning rebootWarning;
        /// <summary>
        /// Opened by the standalone constructor with a timestamped file name; the gateway
        /// constructor closes it, and terminal_print writes to it only while it is open.
        /// </summary>
        private Logger WirelessRSDlog;
        public frmWIOModule_debounce debouncefrm;
        public frmWIOModule_statelatch stateLatchfrm;
        /// <summary>
        /// Built with the value bRemoteConfig has at that moment; the gateway constructor disposes
        /// the first one and builds a new one with the flag true.
        /// </summary>
        public frmWirelessIO_Module_analog_zero zerofrm;

        // The Mini-A has one analog input; index 0 of each array is its box.
        private TextBox[] analog_scaleLowValues;
        private TextBox[] analog_scaleHighValues;
        private TextBox[] analog_adjustValues;
        /// <summary>
        /// One box per relay, chkFailsafe1 for relay 1 and chkFailsafe2 for relay 2.
        /// </summary>
        private CheckBox[] relay_failsafeButtons;

        // A relay button shows the action it takes.
        private const string ENERGIZE_RELAY1 = "Energize Relay 1";
        private const string ENERGIZE_RELAY2 = "Energize Relay 2";
        private const string DEENERGIZE_RELAY1 = "De-energize Relay 1";
        private const string DEENERGIZE_RELAY2 = "De-energize Relay 2";

        /// <summary>
        /// Check-in seconds by cbCheckin index, in the order of frmWirelessIO_Module's setCheckin.
        /// </summary>
        private static readonly UInt32[] checkinSeconds = { 60, 120, 270, 600, 900, 1800, 3600, 5, 15 };

        #endregion

        #region Constructor and interface

        /// <summary>
        /// Standalone window on a serial port picked from its own port list.
        /// </summary>
        public frmWIOModule_MiniA()
        {
            // Must run first, because every step below uses the designer controls.
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.WIOModuleMiniA];

            // frmDebug below receives this instance, so the port object must exist before the
            // debug window is built, even if it is never opened.
            serialPort = new SerialPort();
            init_changelog();
            // One-element arrays, so code written per channel can index input 0.
            analog_scaleLowValues = new TextBox[] { tbScaleLow };
            analog_scaleHighValues = new TextBox[] { tbScaleHigh };
            analog_adjustValues = new TextBox[] { tbScaleAdj };
            relay_failsafeButtons = new CheckBox[] { chkFailsafe1, chkFailsafe2 };
            // Index 0 is the local (gateway side) mode, index 1 the remote mode 1.
            cbRadioMode.Items.AddRange(new object[] { sfSettings.strRadioMode[4], sfSettings.strRadioMode[1] });

            debug = new frmDebug(serialPort, this.Text);
            WirelessRSDlog = new Logger("WIRELESS_RSD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.LogsDir);
            WirelessRSDlog.Open();
            debouncefrm = new frmWIOModule_debounce(this);
            stateLatchfrm = new frmWIOModule_statelatch(this);
            // bRemoteConfig is still false here, so this zero window takes the serial path.
            zerofrm = new frmWirelessIO_Module_analog_zero(this, bRemoteConfig);

            // Sets the relay captions from the default relay states in curCheckinData before
            // anything has been read.
            updateRelayControlButtons();
            fillcombox();
            // Every control that needs a module starts disabled, until a port opens, offline mode
            // starts or the gateway constructor unlocks them.
            lockButtons();
            bDoneInit = true;
        }

        /// <summary>
        /// Exposes chkCryptoOn to code outside this form.
        /// </summary>
        public CheckBox encryptionCheckBox
        {
            get { return chkCryptoOn; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return fenleTecWebsiteToolStripMenuItem; }
        }

        #endregion

        #region Serial link

        /// <summary>
        /// Refills the port list; it runs at construction and when offline mode ends, so ports
        /// attached in the meantime appear.
        /// </summary>
        private void fillcombox()
        {
            SerialLink.FillPortList(comList, null);
        }

        /// <summary>
        /// Opens the picked port, starts the reader and, like the first Shown with a link, reads
        /// all settings and the inputs.
        /// </summary>
        private void btnOpenPort_Click(object sender, EventArgs e)
        {
            // With no port picked, the status bar reports it and nothing is opened.
            if (comList.Text != "")
            {
                try
                {
                    // If the open throws, the buttons stay as they were and no reader thread is
                    // started.
                    SerialLink.Open(serialPort, comList.Text);
                }
                catch (Exception)
                {
                    mbstatuslabel.Text = "Failed to Open " + serialPort.PortName;
                    return;
                }
                mbstatuslabel.Text = serialPort.PortName + " Open";
                comList.Enabled = btnOpenPort.Enabled = btnOffline.Enabled = false;
                btnClosePort.Enabled = true;
                // The flag is set before the thread starts, because the reader's loop condition
                // reads it.
                serialReaderEnabled = true;
                reader = new Thread(new ThreadStart(SerialReader));
                reader.IsBackground = true;
                reader.Start();
                // unlockButtons checks serialPort.IsOpen, so it has to run after the open for the
                // linked controls to be enabled.
                unlockButtons();
                // Reads all settings under the busy dialog, then runs a check-in for the current
                // inputs.
                btnRefreshInfo_Click(this, new EventArgs());
                btnForceCheckin_Click(this, new EventArgs());
            }
            else
            {
                mbstatuslabel.Text = "No COM port selected";
            }
        }

        private void btnClosePort_Click(object sender, EventArgs e)
        {
            // The flag is cleared and pending messages are pumped before the close, so the reader
            // can see the flag while the port is still open.
            serialReaderEnabled = false;
            Application.DoEvents();
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            mbstatuslabel.Text = serialPort.PortName + " Closed";
            // Port selection and offline mode become available again, and the settings controls
            // are locked.
            comList.Enabled = btnOpenPort.Enabled = btnOffline.Enabled = true;
            btnClosePort.Enabled = false;
            lockButtons();
        }

        /// <summary>
        /// The caption holds the mode: "Offline" means online. Offline, the settings can be edited
        /// and saved to or loaded from a file without a module.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
            if (btnOffline.Text == "Offline")
            {
                // Entering offline mode: the port controls are disabled, and unlockButtons treats
                // the caption "Online" as editable without a link.
                btnOffline.Text = "Online";
                mbstatuslabel.Text = "Offline Mode";
                comList.Enabled = btnOpenPort.Enabled = false;
                unlockButtons();
            }
            else
            {
                btnOffline.Text = "Offline";
                // Leaving offline mode refreshes the port list and locks the settings again.
                fillcombox();
                mbstatuslabel.Text = "No COM Port Open";
                comList.Enabled = btnOpenPort.Enabled = true;
                lockButtons();
            }
        }

        private void SerialReader()
        {
            // The lambda lets ReadLines see serialReaderEnabled as it changes; each line it reads
            // goes to terminal_print on this form.
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new Action<string>(terminal_print));
        }

        /// <summary>
        /// Shows a received line in the debug terminal and the log, then parses it.
        /// </summary>
        private void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);
            if (WirelessRSDlog != null && WirelessRSDlog.isOpen)
            {
                WirelessRSDlog.AppendToLog(s, true);
            }
            // The line is parsed last, so the raw text reaches the terminal and the log even when
            // the parser ignores it.
            StringParser(s);
        }

        public void SendString(string s)
        {
            SerialLink.WriteLine(serialPort, s);
        }

        /// <summary>
        /// Sends one command and waits, pumping messages, until StringParser sets curCommand to
        /// NONE (true) or ABORT (false), or the timeout in seconds passes (false; curCommand is
        /// left set). Returns false at once when the port is not open.
        /// </summary>
        public bool mbcommand(WIOMCommand cmd, string cmdstring, int timeout)
        {
            // A null or closed port returns false without touching curCommand.
            if (serialPort?.IsOpen == true)
            {
                // At 2400 baud the wait is doubled, so a 5 s timeout becomes 10 s.
                if (serialPort.BaudRate == 2400)
                {
                    timeout = timeout * 2;
                }
                DateTime endTime = DateTime.Now.AddSeconds(timeout);
                // curCommand is set before the send, so a reply that comes back at once is already
                // matched to this command.
                curCommand = cmd;
                SendString(cmdstring);
                // The loop pumps the UI queue so received lines can reach StringParser and clear
                // curCommand; it does not sleep between checks.
                while ((curCommand != WIOMCommand.NONE) && (curCommand != WIOMCommand.ABORT))
                {
                    Application.DoEvents();
                    if (DateTime.Now >= endTime) break;
                }
                // The deadline is tested first, so a reply that clears curCommand only after the
                // deadline has passed still counts as a failure.
                if ((DateTime.Now >= endTime) || (curCommand == WIOMCommand.ABORT))
                    return false;
                return true;
            }
            return false;
        }

        #endregion

        #region Reply parser

        /// <summary>
        /// Parses one reply line by the pending curCommand, in the way of frmWirelessIO_Module's
        /// parser: each case stores what it reads and sets curCommand to NONE on the line that ends
        /// the reply (ABORT on a zero error). Check-in readings are taken while nothing else is
        /// pending.
        /// </summary>
        private void StringParser(string s)
        {
            char[] delim1 = new char[] { ' ' };
            char[] delim2 = new char[] { ':' };
            string[] parse;

            // The prompt character becomes a space and the blanks are trimmed, so ">
            // ai0=0123uA\r\n" becomes "ai0=0123uA".
            string line = s.TrimEnd(new char[] { '\r', '\n' });
            line = line.Replace('>', ' ');
            line = line.Trim();

            // A reboot banner opens one warning window.
            if (s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria"))
            {
                if (line.ToLower().Contains("module"))
                {
                    if (rebootWarning == null || rebootWarning.IsDisposed)
                    {
                        rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.WIOModuleMiniA], frmRebootWarning.RB_MSG.DC);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }

            // The pending command is copied because several cases clear curCommand but still need
            // to know which command it was, for example the COMM and MESG failsafe replies.
            WIOMCommand command = curCommand;
            switch (curCommand)
            {
                case WIOMCommand.INFO:
                    // INFO lines without exactly one colon are ignored.
                    parse = line.Split(delim2);
                    if (parse.Length != 2) break;
                    parse[1] = parse[1].Trim();
                    if (parse[0].Contains("Vendor"))
                    {
                        ToolkitLocale.HandleVendorName(this, parse[1]);
                    }
                    else if (parse[0].Contains("AP Firmware"))
                    {
                        decimal.TryParse(parse[1].TrimStart('r'), NumberStyles.Number, CultureInfo.InvariantCulture, out curAPversion);
                        updateAvailable.Visible = frmMain.checkforMainboardUpdate(ToolkitLocale.FirmwareLocation_WirelessRSD, curAPversion, false);
                    }
                    else if (parse[0].Contains("Radio Firmware"))
                    {
                        // Sleeping radio firmware reports its version plus 128. The Radio
                        // Firmware line is the last one of the INFO reply.
                        decimal.TryParse(parse[1].TrimStart('r'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d);
                        // For example, 130.5 shows the sleep warning and becomes 2.5, which is
                        // enough to enable encryption.
                        radioWarning.Visible = (d >= 128);
                        if (d >= 128) d -= 128;
                        // Below 2.5 the encryption checkbox is disabled, and RefreshInfo skips
                        // reading the key.
                        encryption_supported = chkCryptoOn.Enabled = (d >= 2.5M);
                        radioupdateAvailable.Visible = frmMain.checkforRadioUpdate("spiNode_300mw", d);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_LIST:
                case WIOMCommand.PROGRAM_ID:
                    // Both a program list read and an ID write end on the Modbus ID line; the
                    // other lines of the list are ignored.
                    if (line.Contains("MODBUS Slave ID"))
                    {
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        // The text after the colon keeps its leading space, which byte.TryParse
                        // accepts, so "MODBUS Slave ID: 12" gives 12; an ID above 255 does not
                        // parse and the reply goes on waiting.
                        if (parse.Length != 2 || !byte.TryParse(parse[1], out byte id)) break;
                        curModbusId = id;
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.DEVNAME:
                    if (line.Contains("DEVICE NAME set to"))
                    {
                        // Four tokens mean no name is set.
                        parse = line.Split(delim1);
                        // "DEVICE NAME set to PUMP1" gives five tokens and the name PUMP1; any
                        // other token count leaves the reply pending.
                        if (parse.Length == 4 || parse.Length == 5)
                        {
                            curNodeName = (parse.Length == 5) ? parse[4].Trim() : "";
                            curCommand = WIOMCommand.NONE;
                        }
                    }
                    break;
                case WIOMCommand.RADIO_KEY:
                    if (line.StartsWith("Key: "))
                    {
                        // The text after "Key: " takes three forms: "Not Set" turns encryption
                        // off, "Not Readable" means a key exists but cannot be read back, and
                        // anything else is the key itself.
                        string keystr = line.Substring(5);
                        if (keystr == "Not Set")
                        {
                            curEncryptionEnabled = 0;
                            curCryptoHide = 0;
                            curPassphrase = "";
                        }
                        else if (keystr == "Not Readable")
                        {
                            curEncryptionEnabled = 1;
                            curCryptoHide = 1;
                            curPassphrase = "<not shown>";
                        }
                        else
                        {
                            curEncryptionEnabled = 1;
                            curCryptoHide = 0;
                            curPassphrase = keystr;
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_CORPID:
                    if (line.Contains("----corporate ID ="))
                    {
                        // "----corporate ID = <id>----"
                        if (UInt32.TryParse(line.Substring(19).TrimEnd('-').Trim(), out UInt32 corpid))
                        {
                            curCorpID = corpid;
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_SHOW:
                    // Every line of the radio show dump passes through here; only the uart1_baud
                    // line ends the read, and lines that come after it fall to the check-in case.
                    parse = line.Split(new char[] { '=' });
                    if (line.Contains("Radio group select"))
                    {
                        parse = line.Split(delim1);
                        // The fourth space-separated token is taken as the group text.
                        if (parse.Length > 3) cbRadioGroup.Text = parse[3];
                    }
                    else if (parse.Length == 2 && parse[0].Contains("radio_power"))
                    {
                        // The power is printed unsigned; -20 (65516) is short range.
                        if (ushort.TryParse(parse[1].Trim(), out ushort power))
                            cbRadioRange.SelectedIndex = ((short)power == -20) ? 1 : 0;
                    }
                    else if (parse.Length == 2 && parse[0].Contains("radio_mode"))
                    {
                        // Mode 1 selects index 1 and any other number selects index 0, the same
                        // mapping SET_Radiomode sends back.
                        if (uint.TryParse(parse[1].Trim(), out uint mode))
                            cbRadioMode.SelectedIndex = (1 == mode) ? 1 : 0;
                    }
                    else if (parse.Length == 2 && parse[0].Contains("corporate ID"))
                    {
                        if (UInt32.TryParse(parse[1].Trim(), out UInt32 corpid))
                            curCorpID = corpid;
                    }
                    else if (parse.Length == 2 && parse[0].Contains("network"))
                    {
                        // The module reports a network as 16 plus the list index.
                        if (int.TryParse(parse[1].Trim().TrimEnd('-'), out int net) && (net - 16) % 8 >= 0 && (net - 16) % 8 < cbRadioNetwork.Items.Count)
                            cbRadioNetwork.SelectedIndex = (net - 16) % 8;
                    }
                    else if (line.Contains("uart1_baud ="))
                    {
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_NETWORK:
                case WIOMCommand.RADIO_GROUP:
                    // Network and group writes both end when the module echoes the network group
                    // line.
                    if (line.Contains("----network group ="))
                        curCommand = WIOMCommand.NONE;
                    break;
                case WIOMCommand.RADIO_MODE:
                    if (line.Contains("----mode ="))
                        curCommand = WIOMCommand.NONE;
                    break;
                case WIOMCommand.RADIO_POWER:
                    if (line.Contains("----power ="))
                        curCommand = WIOMCommand.NONE;
                    break;
                case WIOMCommand.CHECKIN_INTERVAL:
                    if (line.Contains("Checkin Interval set to"))
                    {
                        // "Checkin Interval set to 600 seconds" splits into six tokens, with the
                        // seconds at index 4.
                        parse = line.Split(delim1);
                        if (parse.Length != 6) break;
                        if (UInt32.TryParse(parse[4], out UInt32 sec))
                            curCheckinIntSeconds = sec;
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.STATECHANGE:
                    if (line.Contains("State Change Checkin"))
                    {
                        parse = line.Split(delim1);
                        // "State Change Checkin ON" splits into four tokens, and the mode is the
                        // last one.
                        if (parse.Length != 4) break;
                        curStateChangeCheckin = parse[3];
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.SCALE:
                case WIOMCommand.SCALE_SHOW_ALL:
                    if (line.StartsWith("SCALE ") && line.Contains("Ch="))
                    {
                        // "SCALE Ch=0 Low=a High=b" or "SCALE Ch=0 Disabled" (both limits 0). The
                        // Mini-A has one input, so its line ends the reply.
                        parse = line.Split(delim1);
                        // "SCALE Ch=0 Low=4.0 High=20.0" gives channel 0, low 4 and high 20.
                        if (parse.Length < 3 || !byte.TryParse(parse[1].Substring(parse[1].IndexOf('=') + 1), out byte ch)) break;
                        float low = 0f;
                        float high = 0f;
                        // A disabled channel, or a line without both limits, stores 0 for both.
                        if (parse[2] != "Disabled" && parse.Length >= 4)
                        {
                            float.TryParse(parse[2].Substring(parse[2].IndexOf('=') + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out low);
                            float.TryParse(parse[3].Substring(parse[3].IndexOf('=') + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out high);
                        }
                        curCheckinData.setAnalog_Scale_Low_Float(ch, low);
                        curCheckinData.setAnalog_Scale_High_Float(ch, high);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.SCALE_ADJ:
                case WIOMCommand.SCALE_ADJ_SHOW_ALL:
                    if (line.StartsWith("SCALE_ADJ") && line.Contains("Ch="))
                    {
                        // "SCALE_ADJ Ch=0 Adj=x"
                        parse = line.Split(delim1);
                        if (parse.Length < 3 || !byte.TryParse(parse[1].Substring(parse[1].IndexOf('=') + 1), out byte ch)) break;
                        // A value that does not parse stores an adjust of 0 and still ends the
                        // reply.
                        float.TryParse(parse[2].Substring(parse[2].IndexOf('=') + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float adj);
                        curCheckinData.setAnalog_Adjust_Float(ch, adj);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_COMMFAIL:
                case WIOMCommand.PROGRAM_MESGFAIL:
                    // "Comm Failsafe set to N seconds" or "Comm Failsafe is OFF"; "Mesg ..." alike.
                    if (line.Contains("Failsafe set to") || line.Contains("Failsafe is OFF"))
                    {
                        byte val = 0;
                        parse = line.Split(delim1);
                        // "Comm Failsafe set to 30 seconds" has six tokens with 30 at index 4; the
                        // "is OFF" form keeps val at 0.
                        if (line.Contains("Failsafe set to") && (parse.Length != 6 || !byte.TryParse(parse[4], out val))) break;
                        if (command == WIOMCommand.PROGRAM_COMMFAIL)
                            curCommFSTime = val;
                        else
                            curMsgFSTime = val;
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_FAILMASK:
                    if (line.Contains("FailMask"))
                    {
                        parse = line.Split(delim2);
                        // The last colon field is read as hex, so "FailMask: 05" gives 0x05, which
                        // by the bit layout in SET_RC_FailsafeOptions means both relays.
                        if (parse.Length < 2 || !byte.TryParse(parse[parse.Length - 1], NumberStyles.HexNumber, null, out byte mask)) break;
                        curCheckinData.set_RLY_failmask(mask);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_DEBOUNCE:
                    if (line.Contains("Debounce: "))
                    {
                        // "Debounce: 50,100" stores 50 for input 0 and 100 for input 1, and the
                        // debounce window is filled at once.
                        parse = line.Substring(line.IndexOf(':') + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 2 || !ushort.TryParse(parse[0], out ushort d0) || !ushort.TryParse(parse[1], out ushort d1)) break;
                        curCheckinData.setDebounce(0, d0);
                        curCheckinData.setDebounce(1, d1);
                        FILL_DebounceData();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_RELAY:
                    if (line.Contains("Relay Output") && (line.Contains("set LOW") || line.Contains("set HIGH")))
                    {
                        // Relays are numbered from 1 on the module and from 0 here.
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        // "Relay Output 2 set HIGH" has five tokens; relay 2 is stored at index 1
                        // with state 1.
                        if (parse.Length != 5 || !int.TryParse(parse[2], out int i)) break;
                        curCheckinData.setRelayOutput((i - 1), (ushort)((parse[4] == "HIGH") ? 1 : 0));
                        updateRelayControlButtons();
                        updateReadingsDisplayed();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_COUNTCLR:
                    if (line.Contains("Counter") && line.Contains("Cleared to 0x00000000"))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        // "Counter 1 Cleared to 0x00000000" has five tokens; counter 1 is reset at
                        // index 0.
                        if (parse.Length != 5 || !int.TryParse(parse[1], out int i)) break;
                        curCheckinData.setCounter((i - 1), 0);
                        updateReadingsDisplayed();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_STATE:
                case WIOMCommand.PROGRAM_SETSTATE:
                    if (line.Contains("State Change Latch"))
                    {
                        // "State Change Latch N: OFF" or "State Change Latch N: ON duration=D". A
                        // write ends on its one line, the read of both inputs on input 2.
                        parse = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                        // "State Change Latch 2: ON duration=30" splits into six tokens and gives
                        // input 2, ON and 30; the OFF form has five tokens and the duration is
                        // shown as 0.
                        if (parse.Length <= 4 || !int.TryParse(parse[3], out int ch) || ch < 1 || ch > 2) break;
                        ComboBox latch = (ch == 1) ? stateLatchfrm.latch1 : stateLatchfrm.latch2;
                        TextBox duration = (ch == 1) ? stateLatchfrm.duration1 : stateLatchfrm.duration2;
                        latch.Text = parse[4];
                        duration.Text = (parse.Length == 6) ? parse[5].Substring(parse[5].IndexOf('=') + 1) : "0";
                        if (command == WIOMCommand.PROGRAM_SETSTATE || ch == 2)
                            curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.SENSOR_ZERO:
                case WIOMCommand.SENSOR_ZERO_SHOW:
                case WIOMCommand.SENSOR_ZERO_RESET:
                    if (line.Contains("ZERO:"))
                    {
                        // "ZERO: OFFS x=<offset>"; the non-zeroed reading is the zero value
                        // minus the offset.
                        parse = line.Split(delim1);
                        // "ZERO: OFFS x=0.12" splits into three tokens; with 1.50 in the zero box
                        // the non-zeroed reading shown is 1.38.
                        if (parse.Length == 3 && line.Contains("OFFS"))
                        {
                            if (decimal.TryParse(parse[2].Substring(parse[2].IndexOf('=') + 1), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal offset))
                            {
                                zerofrm.lbloffset.Text = "Zero Offset: " + offset.ToString() + " " + zerofrm.unitslow.Text;
                                if (decimal.TryParse(zerofrm.zeroval.Text, out decimal fulloffset))
                                {
                                    zerofrm.lblnonzeroed.Text = "Non-Zeroed Reading: " + (fulloffset - offset).ToString() + " " + zerofrm.unitslow.Text;
                                }
                                curCommand = WIOMCommand.NONE;
                            }
                        }
                        else if (line.Contains("ERROR"))
                        {
                            // ABORT makes the waiting mbcommand return false at once instead of
                            // waiting for the timeout.
                            curCommand = WIOMCommand.ABORT;
                        }
                    }
                    break;
                case WIOMCommand.NONE:
                case WIOMCommand.CHECKIN:
                    // Lines that arrive with nothing pending are also read as check-in data.
                    parseCheckinLine(line);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// One line of the check-in dump: "name=HEX" (ai0 with a uA or mV suffix, scaled0 as float
        /// bits, di0/1, do0/1, counter0/1). The battery line "(NNNNmV)" ends the dump.
        /// </summary>
        private void parseCheckinLine(string line)
        {
            if (line.Contains("battery"))
            {
                // "battery (3600mV)" puts 3600 in row 9; the readings and relay captions are
                // redrawn only here, once per dump.
                if (line.EndsWith(")"))
                {
                    reportlist.Items[9].SubItems[1].Text = line.Substring(line.LastIndexOf('(') + 1).TrimEnd(')').Replace("mV", "");
                    updateRelayControlButtons();
                    updateReadingsDisplayed();
                    curCommand = WIOMCommand.NONE;
                }
                return;
            }
            string[] parse = line.Split(new char[] { '=' });
            // Values are hex with an optional unit suffix, so "ai0=0FA0uA" stores 4000 as
            // microamps; lines without exactly one '=' or with non-hex values are skipped.
            if (parse.Length != 2 || !UInt32.TryParse(parse[1].Replace("uA", "").Replace("mV", "").Trim(), NumberStyles.HexNumber, null, out UInt32 value)) return;
            string name = parse[0].Trim();
            if (name == "ai0")
            {
                if (parse[1].Contains("uA"))
                    curCheckinData.setAnalog_Reading_uA(0, (ushort)value);
                else if (parse[1].Contains("mV"))
                    curCheckinData.setAnalog_Reading_mV(0, (ushort)value);
            }
            else if (name == "scaled0")
                curCheckinData.setAnalog_Scaled_Reading(0, BitConverter.ToSingle(BitConverter.GetBytes(value), 0));
            else if (name == "di0" || name == "di1")
                curCheckinData.setDigitalInput(name[2] - '0', (ushort)value);
            else if (name == "do0" || name == "do1")
                curCheckinData.setRelayOutput(name[2] - '0', (ushort)value);
            else if (name == "counter0" || name == "counter1")
                curCheckinData.setCounter(name[7] - '0', value);
        }

        #endregion

        #region UI state

        private void setBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        /// <summary>
        /// Disables every control that reads, writes or edits module settings; the port controls
        /// are left to the callers.
        /// </summary>
        public void lockButtons()
        {
            btnRefreshInfo.Enabled = btnApplyAllSettings.Enabled = btnForceCheckin.Enabled = false;
            gbSettings.Enabled = gbEncryption.Enabled = gbScaling.Enabled = gbFailsafe.Enabled = gbRelays.Enabled = false;
            clearCountersToolStripMenuItem.Enabled = analogSensorZeroToolStripMenuItem.Enabled = false;
            digitalInputDebounceToolStripMenuItem.Enabled = stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// With a link everything is enabled. Offline only the settings can be edited; the buttons
        /// that talk to the module stay disabled.
        /// </summary>
        public void unlockButtons()
        {
            // Offline editing is recognised by the button caption "Online", which
            // offlineButton_Click sets when offline mode starts.
            bool linked = bRemoteConfig || (serialPort?.IsOpen == true);
            bool editable = linked || (btnOffline.Text == "Online");
            btnRefreshInfo.Enabled = btnApplyAllSettings.Enabled = btnForceCheckin.Enabled = linked;
            gbSettings.Enabled = gbEncryption.Enabled = gbScaling.Enabled = gbFailsafe.Enabled = editable;
            // Relay commands and counter or zero actions need a module, so they stay off in
            // offline mode.
            gbRelays.Enabled = linked;
            clearCountersToolStripMenuItem.Enabled = analogSensorZeroToolStripMenuItem.Enabled = linked;
            digitalInputDebounceToolStripMenuItem.Enabled = stateChangeLatchSettingsToolStripMenuItem.Enabled = editable;
            updateRelayOutputEnable();
        }

        private void updateRelayControlButtons()
        {
            // A relay that reads 0 offers to energize; any other value offers to de-energize.
            btnRelay1.Text = (0 == curCheckinData.getRelayOutput(0)) ? ENERGIZE_RELAY1 : DEENERGIZE_RELAY1;
            btnRelay2.Text = (0 == curCheckinData.getRelayOutput(1)) ? ENERGIZE_RELAY2 : DEENERGIZE_RELAY2;
        }

        /// <summary>
        /// Rows 0-8 of reportlist; row 9 (battery) is set by the check-in parser.
        /// </summary>
        private void updateReadingsDisplayed()
        {
            // The row order must match reportlist: current, voltage, scaled, two inputs, two
            // counters, two relays.
            reportlist.Items[0].SubItems[1].Text = curCheckinData.getAnalog_Reading_uA(0).ToString();
            reportlist.Items[1].SubItems[1].Text = curCheckinData.getAnalog_Reading_mV(0).ToString();
            reportlist.Items[2].SubItems[1].Text = curCheckinData.getAnalog_Scaled_Reading(0).ToString();
            reportlist.Items[3].SubItems[1].Text = curCheckinData.getDigitalInput(0).ToString();
            reportlist.Items[4].SubItems[1].Text = curCheckinData.getDigitalInput(1).ToString();
            reportlist.Items[5].SubItems[1].Text = curCheckinData.getCounter(0).ToString();
            reportlist.Items[6].SubItems[1].Text = curCheckinData.getCounter(1).ToString();
            reportlist.Items[7].SubItems[1].Text = curCheckinData.getRelayOutput(0).ToString();
            reportlist.Items[8].SubItems[1].Text = curCheckinData.getRelayOutput(1).ToString();
        }

        #endregion

        #region Encryption checks

        /// <summary>
        /// A key is 1 to 16 characters without spaces; the "&lt;not shown&gt;" placeholder of a
        /// write-only key is not a key.
        /// </summary>
        private Boolean ISVALID_Passphrase(ref String nKey)
        {
            // The trimmed text is returned through nKey even when it is refused; "abc def" is
            // refused for its space.
            nKey = tbPassphrase.Text.Trim();
            return (nKey.Length > 0) && (nKey.Length <= 16) && !nKey.Contains(" ") && (nKey != "<not shown>");
        }

        private Boolean HASCHANGED_Passphrase()
        {
            // Compares the untrimmed box text, so added surrounding spaces count as a change.
            return (tbPassphrase.Text != curPassphrase);
        }

        private Boolean ISVALID_CorpID(ref UInt16 nCorpID)
        {
            // Reads the passphrase box as an unsigned 16-bit number, so 0 to 65535 passes.
            return UInt16.TryParse(tbPassphrase.Text.Trim(), out nCorpID);
        }

        #endregion

        #region Refresh and apply

        private void btnRefreshInfo_Click(object sender, EventArgs e)
        {
            RefreshInfo_BusyWait();
        }

        /// <summary>
        /// Runs the refresh of the current link under the busy dialog, with bRefreshing set so the
        /// filled values are not coloured as edits.
        /// </summary>
        private bool RefreshInfo_BusyWait()
        {
            // With neither a gateway nor an open port it returns false without showing the dialog.
            if (bRemoteConfig || serialPort?.IsOpen == true)
            {
                bRefreshing = true;
                // The dialog runs the remote or the serial refresh and reports its result through
                // WasSuccessful.
                busyWait = new frmBusyWait(this, bRemoteConfig ? new Func<bool>(RC_RefreshInfo) : new Func<bool>(RefreshInfo));
                busyWait.ShowDialog();
                mbstatuslabel.Visible = true;
                bRefreshing = false;
                return busyWait.WasSuccessful;
            }
            return false;
        }

        private Boolean getSetting(WIOMCommand cmd, string cmdstring, string status)
        {
            mbstatuslabel.Text = status;
            // Every read waits 5 seconds; on failure curCommand stays set, and RefreshInfo clears
            // it.
            return mbcommand(cmd, cmdstring, 5);
        }

        /// <summary>
        /// Reads every setting over the serial port in a fixed order, stopping at the first
        /// failure, then fills the controls.
        /// </summary>
        public bool RefreshInfo()
        {
            if (serialPort?.IsOpen == true)
            {
                // An empty line goes out first, without waiting for any reply.
                SendString("");
                // The && chain stops at the first read that fails, and the status label then still
                // names that step, which the timeout message below prefixes.
                bool bReturn = getSetting(WIOMCommand.INFO, "info", "Getting version numbers...")
                    && getSetting(WIOMCommand.PROGRAM_LIST, "program list", "Getting Modbus ID...")
                    && getSetting(WIOMCommand.DEVNAME, "program devname", "Getting node name...")
                    && getSetting(WIOMCommand.RADIO_SHOW, "radio show", "Getting radio settings...")
                    && getSetting(WIOMCommand.CHECKIN_INTERVAL, "program checkin", "Getting checkin interval...")
                    && getSetting(WIOMCommand.STATECHANGE, "program statechange", "Getting state change checkin mode...")
                    && (!encryption_supported || GET_Passphrase())
                    && GET_ScaleSettings()
                    && GET_ScaleAdjust()
                    && GET_FailsafeComm()
                    && GET_FailSafeMsg()
                    && GET_FailSafeRelays()
                    && GET_DebounceSettings()
                    && getSetting(WIOMCommand.PROGRAM_STATE, "program statelatch", "Getting state latch settings...");
                if (!bReturn)
                {
                    mbstatuslabel.Text = "Timed out: " + mbstatuslabel.Text;
                    curCommand = WIOMCommand.NONE;
                    return false;
                }
                // Nothing is filled until every read has succeeded, so a failed refresh leaves the
                // controls unchanged.
                bool refreshing = bRefreshing;
                bRefreshing = true;
                FILL_DeviceSettings();
                FILL_Encryption();
                FILL_ScaleValues();
                FILL_ScaleAdjust();
                FILL_FailsafeComm();
                FILL_FailsafeMsg();
                FILL_FailsafeRelays();
                FILL_DebounceData();
                bRefreshing = refreshing;
                updateRelayOutputEnable();
                mbstatuslabel.Text = "Success";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads all parameters of the remote node in one GET_ALL_PARAMS request; ParseConfigResponse
        /// stores them. Then fills the controls.
        /// </summary>
        public bool RC_RefreshInfo()
        {
            // Unlike RefreshInfo, this path does not fill the encryption controls or set the
            // status to Success.
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame new_frame = new ota_frame(seqnum, (byte)OTACommandId.NC_CONFIG_COMMAND, (byte)NCConfigCommand.GET_ALL_PARAMS, new byte[0]);
            curCommandOTA = NCConfigCommand.GET_ALL_PARAMS;
            mbstatuslabel.Text = "Getting all parameters...";
            // A failed gateway request returns false before any control is filled.
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null))
            {
                return false;
            }
            FILL_DeviceSettings();
            FILL_FailsafeComm();
            FILL_FailsafeMsg();
            FILL_FailsafeRelays();
            FILL_ScaleValues();
            FILL_ScaleAdjust();
            FILL_DebounceData();
            updateRelayOutputEnable();
            return true;
        }

        /// <summary>
        /// Shows the Modbus ID, name, check-in interval and state change mode as last read.
        /// </summary>
        private void FILL_DeviceSettings()
        {
            modbusidbox.Text = curModbusId.ToString();
            tbNodeName.Text = curNodeName;
            // 270 matches index 2; 45 is not in the list and is shown as typed text through
            // ShowChoice; unknown_uint leaves the box as it is.
            int index = Array.IndexOf(checkinSeconds, curCheckinIntSeconds);
            if (index >= 0)
                cbCheckin.SelectedIndex = index;
            else if (unknown_uint != curCheckinIntSeconds)
                cbCheckin.ShowChoice(curCheckinIntSeconds.ToString());
            cbStateChange.Text = curStateChangeCheckin;
        }

        private void btnApplyAllSettings_Click(object sender, EventArgs e)
        {
            // The dialog runs ApplyAllSettings; its result is not read here.
            busyWait = new frmBusyWait(this, ApplyAllSettings);
            busyWait.ShowDialog();
            mbstatuslabel.Visible = true;
        }

        /// <summary>
        /// Writes every setting in the order importSettings uses, the key or corporate ID only when
        /// it was changed, stops at the first failure and reads everything back. Under a gateway
        /// the radio settings and the key, which have no over-the-air tag, are left as they are.
        /// </summary>
        private bool ApplyAllSettings()
        {
            // Remote configuration never counts a key change. Over serial it counts a changed
            // enable box, or a changed key when encryption is on, or a changed corporate ID when
            // it is off.
            bool cryptoChanged = !bRemoteConfig && (HASCHANGED_EncryptionEnable() || (chkCryptoOn.Checked ? HASCHANGED_Passphrase() : HASCHANGED_CorpID()));
            if (!ISVALID_AllSettings(cryptoChanged))
            {
                return false;
            }
            // Under a gateway the radio writes are skipped; each write after that runs only if
            // every write before it succeeded.
            bool bReturn = (bRemoteConfig || (SET_RadioNetwork() && SET_RadioGroup() && SET_Radiomode() && SET_RadioRange()))
                && SET_ModbusId() && SET_NodeName() && SET_CheckinInterval() && SET_StateChangeCheckin()
                && (!cryptoChanged || SET_RadioPassphrase())
                && SET_ScaleSettings() && SET_ScaleAdjust()
                && SET_FailsafeRelays() && SET_FailsafeComm() && SET_FailSafeMsg();
            // A full read-back follows only when every write succeeded.
            return bReturn && (bRemoteConfig ? RC_RefreshInfo() : RefreshInfo());
        }

        /// <summary>
        /// Checks every field Apply sends, before the first send, so a refused field changes
        /// nothing on the node; the status names the refused field.
        /// </summary>
        private Boolean ISVALID_AllSettings(bool cryptoChanged)
        {
            String key = "";
            UInt16 corpId = 0;
            // Each of these three checks sets its own status message when it refuses.
            if (!ISVALID_ModbusId(out _) || !ISVALID_NodeName(out _) || !ISVALID_CheckinInterval(out _))
            {
                return false;
            }
            if (!ISVALID_Scale())
            {
                mbstatuslabel.Text = "Invalid analog scaling: Enter both the low and the high value";
                return false;
            }
            if (cryptoChanged && !(chkCryptoOn.Checked ? ISVALID_Passphrase(ref key) : ISVALID_CorpID(ref corpId)))
            {
                mbstatuslabel.Text = chkCryptoOn.Checked ? "Invalid encryption key: 1 - 16 characters without spaces" : "Invalid corporate ID";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requests a check-in; the dump updates the readings and the relay buttons.
        /// </summary>
        private void btnForceCheckin_Click(object sender, EventArgs e)
        {
            // The remote check-in is sent without locking the buttons, and its result is not
            // checked.
            if (bRemoteConfig)
            {
                seqnum++;
                packet_mask = packet_mask_target = 0;
                ota_frame new_frame = new ota_frame(seqnum, (byte)OTACommandId.NC_CONFIG_COMMAND, (byte)NCConfigCommand.CHECKIN, new byte[0]);
                curCommandOTA = NCConfigCommand.CHECKIN;
                theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null);
            }
            else if (serialPort?.IsOpen == true)
            {
                // The buttons are locked so no second command starts while this one is waiting; a
                // dump gets 30 seconds.
                lockButtons();
                mbstatuslabel.Text = "Reading inputs...";
                if (mbcommand(WIOMCommand.CHECKIN, "checkin", 30))
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out reading inputs";
                    // Clearing the command lets any late dump lines still be parsed as check-in
                    // data.
                    curCommand = WIOMCommand.NONE;
                }
                unlockButtons();
            }
        }

        #endregion

        #region Setters

        /// <summary>
        /// Sends one setting; on failure the pending command is cleared.
        /// </summary>
        private Boolean setSetting(WIOMCommand cmd, string cmdstring, int timeout, string status, string failStatus)
        {
            mbstatuslabel.Text = status;
            Boolean bReturn = mbcommand(cmd, cmdstring, timeout);
            if (bReturn)
                mbstatuslabel.Text = "Success";
            else
            {
                mbstatuslabel.Text = failStatus;
                // Clearing the command after a failure lets the next command start clean and lets
                // any late reply lines be read as check-in data.
                curCommand = WIOMCommand.NONE;
            }
            return bReturn;
        }

        /// <summary>
        /// List index 0 to 7 is sent as network 16 to 23.
        /// </summary>
        private Boolean SET_RadioNetwork()
        {
            // List index 3 sends "radio network 19".
            return setSetting(WIOMCommand.RADIO_NETWORK, "radio network " + (cbRadioNetwork.SelectedIndex + 16).ToString(), 10,
                "Setting radio network...", "Timed out setting radio network");
        }

        private Boolean SET_RadioGroup()
        {
            return setSetting(WIOMCommand.RADIO_GROUP, "radio group " + cbRadioGroup.Text, 10, "Setting radio group...", "Timed out setting radio group");
        }

        private Boolean SET_Radiomode()
        {
            // Index 0 sends mode 0 and index 1 sends mode 1.
            return setSetting(WIOMCommand.RADIO_MODE, "radio mode " + cbRadioMode.SelectedIndex.ToString(), 5, "Setting radio mode...", "Timed out setting radio mode");
        }

        /// <summary>
        /// Long range sends "radio power 5", short range "radio power -20".
        /// </summary>
        private Boolean SET_RadioRange()
        {
            return setSetting(WIOMCommand.RADIO_POWER, (cbRadioRange.SelectedIndex == 1) ? "radio power -20" : "radio power 5", 10,
                "Setting radio range mode...", "Timed out setting radio range mode");
        }

        /// <summary>
        /// Modbus IDs run from 1 to 240.
        /// </summary>
        private Boolean ISVALID_ModbusId(out byte id)
        {
            // "0" and "241" are refused, and "300" already fails to parse as a byte.
            if (!byte.TryParse(modbusidbox.Text, out id) || (id < 1) || (id > 240))
            {
                mbstatuslabel.Text = "Invalid Modbus ID: Valid IDs are 1 to 240";
                return false;
            }
            return true;
        }

        private Boolean SET_ModbusId()
        {
            if (!ISVALID_ModbusId(out byte id))
            {
                return false;
            }
            if (bRemoteConfig)
            {
                return SET_RC_ModbusId(id);
            }
            return setSetting(WIOMCommand.PROGRAM_ID, "program id " + id.ToString(), 5, "Setting Modbus ID...", "Timed out setting Modbus ID");
        }

        /// <summary>
        /// Names are up to 10 characters without spaces; an empty name clears it.
        /// </summary>
        private Boolean ISVALID_NodeName(out string name)
        {
            // Only length and spaces are checked, after trimming, so " A " is sent as "A".
            name = tbNodeName.Text.Trim();
            if (name.Contains(" ") || (name.Length > 10))
            {
                mbstatuslabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
                return false;
            }
            return true;
        }

        private Boolean SET_NodeName()
        {
            if (!ISVALID_NodeName(out string name))
            {
                return false;
            }
            if (bRemoteConfig)
            {
                return SET_RC_NodeName(name);
            }
            // An empty name is sent as a single space after the command word.
            return setSetting(WIOMCommand.DEVNAME, "program devname " + ((name == "") ? " " : name), 5, "Setting node name...", "Timed out setting node name");
        }

        /// <summary>
        /// A list entry gives its seconds; a typed number is accepted from 5 to 7200 seconds.
        /// </summary>
        private Boolean ISVALID_CheckinInterval(out UInt32 sec)
        {
            // A list entry wins over typed text; only free text is range-checked.
            if (cbCheckin.SelectedIndex >= 0)
            {
                sec = checkinSeconds[cbCheckin.SelectedIndex];
            }
            else if (!UInt32.TryParse(cbCheckin.Text, out sec) || (sec < 5) || (sec > 7200))
            {
                mbstatuslabel.Text = "Enter checkin interval in seconds (5sec - 7200sec)";
                return false;
            }
            return true;
        }

        private Boolean SET_CheckinInterval()
        {
            if (!ISVALID_CheckinInterval(out UInt32 sec))
            {
                return false;
            }
            if (bRemoteConfig)
            {
                return SET_RC_CheckinInterval(sec);
            }
            return setSetting(WIOMCommand.CHECKIN_INTERVAL, "program checkin " + sec.ToString(), 5, "Setting checkin interval...", "Timed out setting checkin interval");
        }

        private Boolean SET_StateChangeCheckin()
        {
            if (bRemoteConfig)
            {
                // The remote path sends 1 for "ON" and 0 for any other text; the serial path sends
                // the text as it is.
                return SET_RC_StateChangeCheckin((byte)((cbStateChange.Text == "ON") ? 1 : 0));
            }
            return setSetting(WIOMCommand.STATECHANGE, "program statechange " + cbStateChange.Text, 5,
                "Setting state change checkin mode...", "Timed out setting state change checkin mode");
        }

        #endregion

        #region RC specific setters

        /// <summary>
        /// Sends one SET_PARAM payload to the remote node and, when it completes unrefused, logs the
        /// change.
        /// </summary>
        private bool SET_RC_Param(byte[] payload, string change)
        {
            seqnum++;
            ota_frame new_frame = new ota_frame(seqnum, (byte)OTACommandId.NC_CONFIG_COMMAND, (byte)NCConfigCommand.SET_PARAM, payload);
            curCommandOTA = NCConfigCommand.SET_PARAM;
            packet_mask = packet_mask_target = 0;
            // True only when the gateway request completed and the reply did not set curCommandOTA
            // to NAK.
            bool timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;
            if (timeOut)
            {
                // An accepted change is written both to the gateway's log, tagged with the node's
                // Modbus ID, and to changeLog.
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice.ToString() + ": " + change, true);
                changeLog.Add(change);
            }
            return timeOut;
        }

        private bool SET_RC_MesgFailsafeTimeout(byte timeoutValue)
        {
            // The payload is a tag byte followed by the value byte, so 30 s gives
            // {MIOM_MESG_TIMEOUT, 30}.
            return SET_RC_Param(new byte[] { (byte)NCConfigTag.MIOM_MESG_TIMEOUT, timeoutValue }, "Set Mesg Failsafe Timer to " + timeoutValue.ToString());
        }

        /// <summary>
        /// Bit 0x01 is relay 1 and bit 0x04 relay 2.
        /// </summary>
        private bool SET_RC_FailsafeOptions(byte failmask)
        {
            // Both relays give 0x05, which is logged as "0x05".
            return SET_RC_Param(new byte[] { (byte)NCConfigTag.MIOM_FAILSAFE_ENABLE, failmask }, "Set Failsafe Relays to 0x" + failmask.ToString("X2"));
        }

        /// <summary>
        /// A ZERO request on input 0 in 1-5 V mode: payload channel, mode and a float; the reply's
        /// offset is shown by ParseConfigResponse. A refusal (NAK) returns false.
        /// </summary>
        private bool RC_Zero(NCConfigMode mode, float zeroval)
        {
            // Six bytes: channel, mode, then the float's four bytes in the machine's byte order as
            // BitConverter gives them.
            byte[] payload = new byte[6];
            payload[0] = (byte)NCconfigChannel.CH_A;
            payload[1] = (byte)mode;
            Buffer.BlockCopy(BitConverter.GetBytes(zeroval), 0, payload, 2, 4);
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame new_frame = new ota_frame(seqnum, (byte)OTACommandId.NC_CONFIG_COMMAND, (byte)NCConfigCommand.ZERO, payload);
            curCommandOTA = NCConfigCommand.ZERO;
            return theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null)
                && curCommandOTA != NCConfigCommand.NAK;
        }

        public bool RC_ZeroSet(float zeroval)
        {
            // The zero is logged only when the node accepted it; the value is in volts.
            bool timeOut = RC_Zero(NCConfigMode.VOLTAGE_1_5_V, zeroval);
            if (timeOut)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice.ToString() + ": Zeroed Sensor at " + zeroval.ToString() + " V", true);
                changeLog.Add("Zeroed Sensor at " + zeroval.ToString() + " V");
            }
            return timeOut;
        }

        public bool RC_ZeroShow()
        {
            // The read mode sends 0 as its value; the node's reply carries the offset.
            return RC_Zero(NCConfigMode.READ_VOLTAGE_1_5_V, 0f);
        }

        public bool RC_ZeroReset()
        {
            // The reset sends 0 as its value and is logged only when the node accepted it.
            bool timeOut = RC_Zero(NCConfigMode.RESET, 0f);
            if (timeOut)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice.ToString() + ": Erased Sensor Zero", true);
                changeLog.Add("Erased Sensor Zero");
            }
            return timeOut;
        }

        #endregion
    }
}
