using System;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using static SyreMex.Globals;

namespace SyreMex
{
    /// <summary>
    /// What the Link Scout and Pressure Scout windows share: the serial port and its reader, the
    /// command/wait routine, the settings both nodes answer to in the same words (Modbus ID, name,
    /// check-in interval, radio network, group and encryption), the battery estimate, the refresh
    /// busy dialog and the confirm-changes prompt of remote mode. Each window adds its own reply
    /// parser, refresh sequence and lock/unlock of its controls.
    /// </summary>
    public abstract class frmScout : Form, IHaveSerialPort
    {
        #region Members
        /// <summary>
        /// Where the window was opened from: LINK_SCOUT is the Link Scout window opened standalone
        /// from the main window, on its own serial port; GATEWAY and NODECHECKER reach the node over
        /// the air through that parent. The Pressure Scout window leaves NONE when standalone; only
        /// GATEWAY and NODECHECKER are tested for the remote path.
        /// </summary>
        public enum PARENT_CONFIG
        {
            NONE,
            GATEWAY,
            NODECHECKER,
            LINK_SCOUT
        }

        public PARENT_CONFIG parentConfig = PARENT_CONFIG.NONE;
        public frmGW theParent;
        public frmNodeChecker parentNC;

        public SerialPort serialPort;
        public frmDebug debug;
        public Logger SCOUTlog;
        public SerialCommand curCommand = SerialCommand.NONE;
        public sfConfig.NCConfigCommand curOtaCommand = sfConfig.NCConfigCommand.NONE;
        protected byte seqnum = 0;
        protected bool serialReaderEnabled = false;
        protected Thread reader;
        protected frmBusyWait busyWait;
        protected frmNodeFileManager nfm;
        protected frmRadioStatsConfig radioStatsConfig;
        protected frmRebootWarning rebootWarning;
        protected System.Timers.Timer autoRefreshTimer;
        protected ArrayList changeLog;
        protected bool bRefreshing = false;
        protected bool foundBadFirmware = false;
        protected bool sffs_supported = false;
        protected decimal curAPversion = 0.0m;
        protected decimal curEngrRevison = 0.0m;
        protected int bootloader_version = 0;

        /// <summary>
        /// The Strap Code a node with unexpected firmware reports is compared with this.
        /// </summary>
        protected const int total_mask = 0x0F;
        protected const uint default_checkin_interval = 60;

        protected uint currentModbusId = unknown_uint;
        protected uint currentCheckinIntSeconds = unknown_uint;
        protected uint currentRadioGroup = unknown_uint;
        protected uint currentCorpID = unknown_uint;
        protected uint currentNetworkIndex = unknown_uint;
        protected uint currentCryptoOn = 0;
        protected uint currentCryptoHide = 0;
        protected string currentNodeName = "";
        protected string currentCryptoKey = "";
        protected string currentPassphrase = "";

        // Controls both windows' designers create
        protected ComboBox comList;
        protected Button openButton;
        protected Button closeButton;
        protected Button refreshButton;
        protected Label comStatus;
        protected ToolStripStatusLabel statuslabel;
        protected ToolStripMenuItem blUpdateAvailable;
        protected TextBox modbusidbox;
        protected TextBox nodenamebox;
        protected ComboBox checkinbox;
        protected ComboBox cbRadioNetwork;
        protected ComboBox cbRadioGroup;
        protected CheckBox cryptoOn;
        protected CheckBox cryptoHide;
        protected TextBox cryptoKey;
        protected Label lblBattLifeBox;
        #endregion

        #region What each window adds
        protected abstract void StringParser(string s);
        public abstract bool RefreshInfo();
        public abstract bool RC_RefreshInfo();
        public abstract void lockButtons();
        public abstract void unlockButtons();
        protected abstract int getNumSelectedHARTDevicesGUI();
        #endregion

        #region Constructor
        /// <summary>
        /// Creates what a window needs before its port opens; called by each window's constructor
        /// after InitializeComponent.
        /// </summary>
        protected void createScout(string title, string logName)
        {
            Text = title;
            serialPort = new SerialPort();
            // The debug form gets this SerialPort instance, so it must be created first.
            debug = new frmDebug(serialPort, title);
            nfm = new frmNodeFileManager(this);
            radioStatsConfig = new frmRadioStatsConfig(this);
            autoRefreshTimer = new System.Timers.Timer();
            autoRefreshTimer.SynchronizingObject = this;
            autoRefreshTimer.Elapsed += autoRefreshTimer_Elapsed;
            init_changelog();

            SCOUTlog = new Logger(logName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.LogsDir);
            SCOUTlog.Open();

            fillcombox();
            lockButtons();
        }
        #endregion

        #region Serial port
        /// <summary>
        /// Fills comList with the sorted port names
        /// </summary>
        protected void fillcombox()
        {
            SerialLink.FillPortList(comList, Comparer.Default);
        }

        protected void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        protected void openButton_Click(object sender, EventArgs e)
        {
            if (comList.Text == "")
            {
                comStatus.Text = "No COM port selected";
                return;
            }
            try
            {
                SerialLink.Open(serialPort, comList.Text);
            }
            catch (Exception)
            {
                comStatus.Text = "Failed to Open " + serialPort.PortName;
                return;
            }
            comStatus.Text = serialPort.PortName + " Open";
            openButton.Enabled = refreshButton.Enabled = comList.Enabled = false;
            closeButton.Enabled = true;

            serialReaderEnabled = true;
            reader = new Thread(new ThreadStart(SerialReader));
            reader.IsBackground = true;
            reader.Start();
            connectionChanged();
        }

        protected void closeButton_Click(object sender, EventArgs e)
        {
            serialReaderEnabled = false;
            Application.DoEvents();
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            autoRefreshTimer.Stop();
            comStatus.Text = serialPort.PortName + " Closed";
            openButton.Enabled = refreshButton.Enabled = comList.Enabled = true;
            closeButton.Enabled = false;
            connectionChanged();
        }

        /// <summary>
        /// The port was opened or closed: the controls that talk to the node follow it.
        /// </summary>
        protected virtual void connectionChanged()
        {
            if (serialPort.IsOpen)
            {
                unlockButtons();
            }
            else
            {
                lockButtons();
            }
        }

        public SerialCommand GetCurrentSerialCommand()
        {
            return curCommand;
        }

        public void SetCurrentSerialCommand(SerialCommand cmd)
        {
            curCommand = cmd;
        }

        /// <summary>
        /// Sends s and a carriage return as UTF-8.
        /// </summary>
        public void SendString(string s)
        {
            SerialLink.WriteLine(serialPort, s);
        }

        public void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Reads the port byte by byte; each line ending in LF, without its ANSI colour codes, goes
        /// to the terminal and then to StringParser on the window's thread.
        /// </summary>
        protected void SerialReader()
        {
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new Action<string>(s => { terminal_print(s); StringParser(s); }));
        }

        private void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);

            if (SCOUTlog != null && SCOUTlog.isOpen)
            {
                SCOUTlog.AppendToLog(s, true);
            }
        }

        /// <summary>
        /// The one-shot timer the parsers arm: after a check-in report (1 s) or a disconnected radio
        /// (15 s) the device info is asked for again while no command is pending.
        /// </summary>
        private void autoRefreshTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (SerialCommand.NONE == curCommand && null != serialPort && serialPort.IsOpen)
            {
                SendCommand(SerialCommand.INFO, "info", 5);
            }
        }

        // Send a command out, while keeping an eye out for a busy-wait dialog that aborted the update attempt
        public bool SendCommand(SerialCommand cmd, String cmdstring, int timeout)
        {
            // While the busy-wait dialog is visible, a command that timed out is retried until it
            // succeeds, the dialog is cancelled or disposed, or the port is closed; one the parser
            // ended with ABORT (a refusal or a device type conflict) fails at once and leaves ABORT
            // for the caller to see. Otherwise it is tried once. Any other failure resets
            // curCommand so that late reply lines are parsed as unsolicited data rather than as
            // this command.
            bool result = true;

            if (null != busyWait && busyWait.Visible)
            {
                while (!SendCommand1(cmd, cmdstring, timeout))
                {
                    if (SerialCommand.ABORT == curCommand)
                    {
                        return false;
                    }
                    // Each failed attempt is reported to the dialog before the cancel check, so
                    // the dialog gets a chance to cancel after every timeout.
                    busyWait.HandleTimeout();
                    // the busy wait dialog has asked us to shut down the entire process, or the
                    // port is closed and no retry can be answered
                    if(busyWait.WasCancelled || busyWait.Disposing || busyWait.IsDisposed || !serialPort.IsOpen)
                    {
                        curCommand = SerialCommand.NONE;
                        return false;
                    }
                }
            }
            else
            {
                result = SendCommand1(cmd, cmdstring, timeout); 
                if (!result)
                {
                    curCommand = SerialCommand.NONE;
                }
            }

            // The status label is cleared on every return except the cancel and abort paths.
            statuslabel.Text = "";

            return result;
        }


        // Send a command out, return if timeout occurs
        public bool SendCommand1(SerialCommand cmd, String cmdstring, int timeout)
        {
            // Returns true only when the reply completes before the timeout, given in seconds. A
            // closed port returns false without touching curCommand.
            if (true == serialPort.IsOpen)
            {
                System.DateTime ToDT = System.DateTime.Now.AddSeconds(timeout);
                // curCommand must be set before sending so that the reply is matched to this
                // command in StringParser.
                curCommand = cmd;
                SendString(cmdstring);

                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
                {
                    // The loop pumps the message queue while waiting. It ends when StringParser
                    // sets NONE or ABORT, or when the deadline passes.
                    Application.DoEvents();
                    if (System.DateTime.Now >= ToDT)
                        break;
                }

                // If we timed out, or got an abort for some reason, give back false
                if (System.DateTime.Now >= ToDT || curCommand == SerialCommand.ABORT)
                {
                    // The deadline is tested again here, so a reply that completes exactly at the
                    // deadline still counts as a timeout. On timeout curCommand keeps this
                    // command, and SendCommand resets it.
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Settings both nodes share
        /// <summary>
        /// Remote configs (gateway or node checker) refresh through RC_RefreshInfo and need no
        /// local port. Standalone needs an open port and otherwise returns false without showing
        /// the dialog.
        /// </summary>
        protected bool RefreshInfo_BusyWait()
        {
            if (PARENT_CONFIG.GATEWAY == parentConfig || PARENT_CONFIG.NODECHECKER == parentConfig)
            {
                // ShowDialog blocks, so bRefreshing is true only while the busy dialog runs the
                // refresh.
                bRefreshing = true;
                bool success = ShowBusyWait(RC_RefreshInfo);
                bRefreshing = false;
                return success;
            }
            else if (null != serialPort && serialPort.IsOpen)
            {
                bRefreshing = true;
                bool success = ShowBusyWait(RefreshInfo);
                bRefreshing = false;
                return success;
            }
            return false;
        }

        /// <summary>
        /// Runs work behind the busy dialog and returns whether it succeeded. The status line,
        /// hidden while the dialog is up, shows the work's last message again afterwards, and a
        /// command the work left aborted is over.
        /// </summary>
        protected bool ShowBusyWait(Func<bool> work)
        {
            busyWait = new frmBusyWait(this, work);
            busyWait.ShowDialog();
            statuslabel.Visible = true;
            if (SerialCommand.ABORT == curCommand)
            {
                curCommand = SerialCommand.NONE;
            }
            return busyWait.WasSuccessful;
        }

        /// <summary>
        /// Version-dependent features: the file manager upgrade path is offered with the developer
        /// unlock only.
        /// </summary>
        protected virtual void setVersionDependentFlags()
        {
            if (SyreMex.Properties.Settings.Default.unlockedFenleTecDev)
            {
                sffs_supported = true;
            }
        }

        protected bool GET_settingsRadio()
        {
            statuslabel.Text = "Getting radio settings...";
            return SendCommand(SerialCommand.RADIO_SHOW, "radio show", 5);
        }

        protected bool GET_settingsEncryption()
        {
            statuslabel.Text = "Getting encryption key...";
            return SendCommand(SerialCommand.RADIO_KEY, "radio key", 5);
        }

        protected bool GET_settingsCheckinInterval()
        {
            statuslabel.Text = "Getting checkin interval...";
            return SendCommand(SerialCommand.CHECKIN_INTERVAL, "program checkin", 5);
        }

        protected bool GET_settingsModbusId()
        {
            statuslabel.Text = "Getting Modbus ID...";
            return SendCommand(SerialCommand.LIST, "program list", 5);
        }

        protected bool GET_settingsNodeName()
        {
            statuslabel.Text = "Getting node name...";
            return SendCommand(SerialCommand.DEVNAME, "program devname", 5);
        }

        protected bool SET_radioKeyErased()
        {
            statuslabel.Text = "Erasing encryption key...";
            return SendCommand(SerialCommand.RADIO_KEY, "radio key e", 5);
        }

        protected bool SET_radioCorpId()
        {
            statuslabel.Text = "Setting corporate ID...";
            return SendCommand(SerialCommand.RADIO_CORPID, "radio corpid " + cryptoKey.Text, 5);
        }

        protected bool SET_radioKey()
        {
            statuslabel.Text = "Setting encryption key...";
            // The w/r flag is joined to the key with no space between them, e.g. "radio key w"
            // followed by the key text.
            return SendCommand(SerialCommand.RADIO_KEY, "radio key " + (cryptoHide.Checked ? "w" : "r") + cryptoKey.Text, 5);
        }

        protected bool SET_radioNetwork()
        {
            statuslabel.Text = "Setting radio network...";

            // The combo box starts at network 16: index 0 sends "radio network 16", index 3 sends
            // "radio network 19".
            return SendCommand(SerialCommand.RADIO_NETWORK, "radio network " + (cbRadioNetwork.SelectedIndex + 16).ToString(),
                5);
        }

        protected bool SET_radioGroup()
        {
            statuslabel.Text = "Setting radio group...";
            return SendCommand(SerialCommand.RADIO_GROUP, "radio group " + cbRadioGroup.Text, 5);
        }

        protected bool SET_checkinInterval(uint setCheckinIntSeconds)
        {
            statuslabel.Text = "Setting checkin interval...";
            return SendCommand(SerialCommand.CHECKIN_INTERVAL, "program checkin " + setCheckinIntSeconds.ToString(), 5);
        }

        /// <summary>
        /// A number the user typed, read in the user's culture, as a device command takes it (with a
        /// point); text that is no number goes as typed.
        /// </summary>
        protected static string deviceNumber(string typed)
        {
            decimal value;
            return decimal.TryParse(typed, out value) ? value.ToString(System.Globalization.CultureInfo.InvariantCulture) : typed;
        }

        protected bool SET_modbusId()
        {
            return SendCommand(SerialCommand.ID, "program id " + modbusidbox.Text, 5);
        }

        protected bool SET_nodeName()
        {
            bool success = false;

            // A blank name is still sent with an argument. A bare "program devname" is the read
            // command used by GET_settingsNodeName.
            if ("" == nodenamebox.Text.Trim())
            {
                success = SendCommand(SerialCommand.DEVNAME, "program devname  ", 5);
            }
            else
            {
                success = SendCommand(SerialCommand.DEVNAME, "program devname " + nodenamebox.Text, 5);
            }

            return success;
        }

        /// <summary>
        /// Writes the radio network and group, and the encryption only when the boxes differ from
        /// what the node reported (a key shown as "&lt;not shown&gt;" is never sent back).
        /// </summary>
        protected bool SET_radioSettings()
        {
            if (!SET_radioNetwork() || !SET_radioGroup())
            {
                return false;
            }
            if (cryptoOn.Checked == (1 == currentCryptoOn) && cryptoHide.Checked == (1 == currentCryptoHide)
                && cryptoKey.Text == (cryptoOn.Checked ? currentPassphrase : currentCorpID.ToString()))
            {
                return true;
            }
            if (cryptoOn.Checked)
            {
                return SET_radioKey();
            }
            return SET_radioKeyErased() && SET_radioCorpId();
        }

        protected void FILL_modbusId()
        {
            modbusidbox.Text = (unknown_uint == currentModbusId) ? "" : currentModbusId.ToString();
        }

        protected void FILL_nodename()
        {
            nodenamebox.Text = currentNodeName;
        }

        /// <summary>
        /// Selects the check-in item of the interval read; an interval not in the list selects
        /// nothing.
        /// </summary>
        protected void FILL_checkinInterval()
        {
            checkinbox.SelectedIndex = -1;
            for (int i = 0; i < checkinbox.Items.Count; i++)
            {
                if (getCheckinIntSeconds(i) == currentCheckinIntSeconds)
                {
                    checkinbox.SelectedIndex = i;
                }
            }
        }

        protected void FILL_radioNetwork()
        {
            cbRadioNetwork.SelectedIndex = (unknown_uint == currentNetworkIndex) ? -1 : (int)currentNetworkIndex;
        }

        protected void FILL_radioGroup()
        {
            cbRadioGroup.Text = (unknown_uint == currentRadioGroup) ? "" : currentRadioGroup.ToString();
        }

        /// <summary>
        /// With encryption off the key box shows the corporate ID, otherwise the key.
        /// </summary>
        protected void FILL_settingsEncryption()
        {
            cryptoOn.Checked = (1 == currentCryptoOn);
            cryptoHide.Checked = (1 == currentCryptoHide);
            cryptoKey.Text = (1 == currentCryptoOn) ? currentPassphrase : currentCorpID.ToString();
        }
        /// <summary>
        /// The estimate is in years. The starting value is 0 ("Unknown") for a zero interval or
        /// more than 4 sensors, else 10 ("10+ years"). The table below then overrides it only for
        /// the listed interval and sensor pairs.
        /// </summary>
        protected void setBatteryLife(uint checkinIntSecs, int numSensors)
        {
            float approx_life;

            if (0 == checkinIntSecs)
            {
                approx_life = 0;
            }
            else if (4 < numSensors)
            {
                approx_life = 0; //unknown
            }
            else
            {
                approx_life = 10;
            }

            // default_checkin_interval is a case label, so it must be a constant. Intervals not
            // listed (600, 900, 1800, 3600) keep the starting value.
            switch (checkinIntSecs)
            {
                case default_checkin_interval: //1 min intervals
                    switch (numSensors)
                    {
                        // Under these intervals, 0 or more than 4 sensors also take the 1-sensor
                        // figure, replacing the "Unknown" set above.
                        case 1:
                        default:
                            approx_life = 8.3F;
                            break;
                        case 2:
                            approx_life = 5.1F;
                            break;
                        case 3:
                            approx_life = 4.0F;
                            break;
                        case 4:
                            approx_life = 2.9F;
                            break;
                    }
                    break;
                // No 1-sensor entry here: 120 s with 1 sensor keeps 10 and shows "10+ years". 120
                // s with 3 sensors shows "6.3 years".
                case 120: //2 min intervals
                    switch (numSensors)
                    {
                        case 2:
                            approx_life = 8.4F;
                            break;
                        case 3:
                            approx_life = 6.3F;
                            break;
                        case 4:
                            approx_life = 4.2F;
                            break;
                    }
                    break;
                // Only 4 sensors are listed. 300 s with 2 sensors shows "10+ years".
                case 300: //5 min intervals
                    switch (numSensors)
                    {
                        case 4:
                            approx_life = 7F;
                            break;
                    }
                    break;
                case 5: //5 sec intervals
                    switch (numSensors)
                    {
                        case 1:
                        default:
                            approx_life = 1.1F;
                            break;
                        case 2:
                            approx_life = 0.6F;
                            break;
                        case 3:
                            approx_life = 0.4F;
                            break;
                        case 4:
                            approx_life = 0.3F;
                            break;
                    }
                    break;

                case 15: //15 sec intervals
                    switch (numSensors)
                    {
                        case 1:
                        default:
                            approx_life = 2.8F;
                            break;
                        case 2:
                            approx_life = 1.5F;
                            break;
                        case 3:
                            approx_life = 1.1F;
                            break;
                        case 4:
                            approx_life = 0.7F;
                            break;
                    }
                    break;

                case 30: //30 sec intervals
                    switch (numSensors)
                    {
                        case 1:
                        default:
                            approx_life = 5.8F;
                            break;
                        case 2:
                            approx_life = 2.9F;
                            break;
                        case 3:
                            approx_life = 2.1F;
                            break;
                        case 4:
                            approx_life = 1.4F;
                            break;
                    }
                    break;

            }

            // ForeColor is reset only when a figure is shown. "Unknown" keeps whatever colour the
            // label already has.
            if (0 == approx_life)
            {
                lblBattLifeBox.Text = "Unknown";
            }
            else
            {
                lblBattLifeBox.Text = (approx_life >= 10 ? "10+" : approx_life.ToString()) + " years";
                lblBattLifeBox.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Maps the checkin combo box index to seconds. The order is not sorted: indexes 7 to 9 are
        /// the sub-minute intervals. Any other index, including -1 for no selection, gives 0, which
        /// shows "Unknown" battery life.
        /// </summary>
        protected uint getCheckinIntSeconds(int checkin_index)
        {
            uint p_seconds = 0;

            switch (checkin_index)
            {
                case 0: //1min
                    p_seconds = default_checkin_interval;
                    break;
                case 1: //2min
                    p_seconds = 120;
                    break;
                case 2: // 5min
                    p_seconds = 300;
                    break;
                case 3: // 10min
                    p_seconds = 600;
                    break;
                case 4: // 15min
                    p_seconds = 900;
                    break;
                case 5: // 30min
                    p_seconds = 1800;
                    break;
                case 6: // 1hr
                    p_seconds = 3600;
                    break;
                case 7: // 5secs
                    p_seconds = 5;
                    break;
                case 8: //15 sec
                    p_seconds = 15;
                    break;
                case 9: //30 sec
                    p_seconds = 30;
                    break;

                default:
                    p_seconds = 0;
                    break;
            }
            return p_seconds;
        }

        protected void updateBatteryLife()
        {
            int checkin_index = checkinbox.SelectedIndex;
            uint seconds = getCheckinIntSeconds(checkin_index);
            int numSensors = getNumSelectedHARTDevicesGUI();
            setBatteryLife(seconds, numSensors);
        }

        /// <summary>
        /// Re-read the node after the upload so the shown versions reflect it.
        /// </summary>
        protected void blUpdateAvailable_Click(object sender, EventArgs e)
        {
            nfm.SetUploadFile("sentinel_bootloader", 3, true);
            nfm.ShowDialog();
            RefreshInfo_BusyWait();
        }

        /// <summary>
        /// Reads the number before the first space, times 60 if the text contains "minute": "2
        /// minutes" gives 120, "15 seconds" gives 15. Empty or unparsable text gives 0.
        /// </summary>
        protected uint getCheckinBox()
        {
            UInt32 p_seconds = 0;
            bool result = false;
            if (String.Empty != checkinbox.Text)
            {
                // Non-empty text must contain a space. Otherwise IndexOf returns -1 and Substring
                // throws.
                result = UInt32.TryParse(checkinbox.Text.Substring(0, checkinbox.Text.IndexOf(' ')), out p_seconds);
            }

            if (true == result && checkinbox.Text.Contains("minute"))
            {
                p_seconds *= 60;
            }

            return p_seconds;
        }
        #endregion

        #region Menus
        protected void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In remote mode the node is reached through the parent, so its terminal is used
            // instead of the local debug window.
            if (PARENT_CONFIG.GATEWAY == parentConfig)
            {
                theParent.debugTerminalToolStripMenuItem_Click(this, null);
            }
            else if (PARENT_CONFIG.NODECHECKER == parentConfig)
            {
                parentNC.debugTerminalToolStripMenuItem_Click(this, null);
            }
            else
            {
                debug.Show();
                debug.Focus();
            }
        }

        protected void radioStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioStatsConfig.Show();
            radioStatsConfig.BringToFront();
        }

        /// <summary>
        /// While the busy dialog is up, progress text set by the GET_ and SET_ helpers is forwarded
        /// to it and the form's own label is hidden.
        /// </summary>
        protected void statuslabel_TextChanged(object sender, EventArgs e)
        {
            if (null != busyWait && busyWait.Visible)
            {
                statuslabel.Visible = false;
                busyWait.HandleMessage(statuslabel.Text);
            }
            else
            {
                statuslabel.Visible = true;
            }
        }
        #endregion

        #region Remote configuration
        public void init_changelog()
        {
            changeLog = new ArrayList();
        }

        /// <summary>
        /// Returns true when there is nothing to confirm. The log is cleared only on Yes, so after
        /// No the same changes are listed again next time. No is the default button.
        /// </summary>
        public bool confirmChanges()
        {
            if (changeLog.Count != 0)
            {
                string MessageString = "The following configuration changes have been made to Modbus ID " + remoteModbusId + ":\n\n";
                string MessageCaption;
                MessageBoxButtons MessageButton;
                MessageBoxIcon MessageIcon;
                DialogResult FPdialogResult;

                foreach (string change in changeLog)
                {
                    MessageString = MessageString + "- " + change + "\n";
                }

                MessageString = MessageString + "\nWould you like to continue?";
                MessageCaption = "Confirm Configuration Changes";
                MessageButton = MessageBoxButtons.YesNo;
                MessageIcon = MessageBoxIcon.Question;

                FPdialogResult = MessageBox.Show(
                                                 MessageString,
                                                 MessageCaption,
                                                 MessageButton,
                                                 MessageIcon,
                                                 MessageBoxDefaultButton.Button2
                                                 );

                if (FPdialogResult == DialogResult.Yes)
                {
                    init_changelog();
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Ends the parent's wait for the reply of a remote request (gateway or node checker).
        /// </summary>
        protected void endRemoteRequest()
        {
            if (PARENT_CONFIG.NODECHECKER == parentConfig)
            {
                parentNC.curCommand = frmNodeChecker.NCCommand.NONE;
            }
            else
            {
                theParent.curCommand = frmGW.GWCommand.NONE;
            }
        }

        /// <summary>
        /// Modbus ID of the remote node, and the parent's configuration log.
        /// </summary>
        protected int remoteModbusId
        {
            get { return (PARENT_CONFIG.NODECHECKER == parentConfig) ? parentNC.cur_pactware_modbus_id : theParent.configModbusDevice; }
            set
            {
                if (PARENT_CONFIG.NODECHECKER == parentConfig)
                {
                    parentNC.cur_pactware_modbus_id = value;
                }
                else
                {
                    theParent.configModbusDevice = (byte)value;
                }
            }
        }

        protected Logger remoteConfiglog
        {
            get { return (PARENT_CONFIG.NODECHECKER == parentConfig) ? parentNC.Configlog : theParent.GWConfiglog; }
        }

        /// <summary>
        /// Sends one configuration frame to the remote node through the parent and waits until the
        /// reply ends it (the parent's command back to NONE) or the OTA timeout passes.
        /// </summary>
        protected bool RC_Request(sfConfig.NCConfigCommand cmd, byte action, byte[] payload)
        {
            seqnum++;
            ota_frame frameToSend = new ota_frame(seqnum, sfConfig.OTA_config_command, action, payload);
            curOtaCommand = cmd;
            if (PARENT_CONFIG.NODECHECKER == parentConfig)
            {
                return parentNC.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frameToSend.ToString(), sfConfig.OTA_TIMEOUT * 1000);
            }
            return theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), sfConfig.OTA_TIMEOUT, null);
        }

        public bool RC_Checkin()
        {
            statuslabel.Text = "Requesting check-in...";
            return RC_Request(sfConfig.NCConfigCommand.CHECKIN, sfConfig.FORCE_CHECKIN, new byte[0]);
        }

        public bool RC_getAllParameters()
        {
            return RC_RefreshInfo();
        }

        public bool RC_setRadioStats(byte[] bytes)
        {
            return RC_Request(sfConfig.NCConfigCommand.SET_PARAM, sfConfig.ACTION_SET_PARAM, bytes);
        }
        #endregion
    }
}
