using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using VSPortLib;
using System.IO;

namespace SyreMex
{
    public partial class frmGW_ota_config_HART : Form, IToolkitForm, IRemoteConfig
    {
        #region Constants
        /// <summary>
        /// Default sensor-on time in seconds. It seeds the sensorOnTime field, and it is the text
        /// put back into sensoronbox whenever 'Sensor Always On' is unticked, so unticking offers 2
        /// s as a starting value.
        /// </summary>
        private static readonly decimal DEFAULT_SENSOR_ONTIME = 2m;
        private static readonly decimal BATTERY_ENERGY_AMP_HOUR = 32m;
        private static readonly decimal NINETY_PERCENT = 0.9m;
        private static readonly decimal MILLIAMPS_PER_AMP = 1000;
        /// <summary>
        /// SLEEP_POWER_PER_YR and HOURS_PER_YEAR feed only the Sentinel branch of
        /// updateBatteryLife. There the per-cycle sum is multiplied by HOURS_PER_YEAR and divided
        /// by the check-in seconds, and SLEEP_POWER_PER_YR is added before the total divides 28800.
        /// </summary>
        private static readonly decimal SLEEP_POWER_PER_YR = 543.12m;
        private static readonly decimal HOURS_PER_YEAR = 8760m;
        private static readonly decimal PROCESSOR_ONTIME1 = 4m;
        private static readonly decimal SENSOR_CONSTANT_VOLTAGE = 4m;
        /// <summary>
        /// CONSTANT3 and CONSTANT4 appear only in the Sentinel estimate, where each term that uses
        /// them is also multiplied by the number of sensors picked in cbNumSensors. With zero
        /// sensors those terms drop out and only the PROCESSOR_ONTIME1 × on-time term remains from
        /// the sum.
        /// </summary>
        private static readonly decimal CONSTANT3 = 0.6175m;
        private static readonly decimal CONSTANT4 = 32.52747252m;
        /// <summary>
        /// PROCESSOR_CURRENT is the one constant of this block that the Kingfisher estimate uses.
        /// The sensor current in that branch is chosen inline from the power mode (35 for HIGH, 25
        /// otherwise).
        /// </summary>
        private static readonly decimal PROCESSOR_CURRENT = 5;
        private static readonly decimal RX_MILLI_AMPS = 20;
        private static readonly decimal TX_MILLI_AMPS = 32;
        private static readonly decimal RX_ONTIME_SECS = 2;
        private static readonly decimal TX_ONTIME_SECS = 0.2m;
        /// <summary>
        /// Raw on-time value that marks 'sensor always on'. setsensorontime sends it as the two
        /// bytes FF FF, and parseTag recognises it after its usual 1/20 s scaling as 65535 / 20 =
        /// 3276.75 s.
        /// </summary>
        private const uint SENSOR_ALWAYS_ON_WAIT_TIME = 0xFFFF;
        #endregion
        #region Variables
        #region Variables-Privates
        /// <summary>
        /// Child settings windows. stateLatch, debounce and fastpoll are built with this form's
        /// sendConfigFrame and logChange, so their changes go through the same send path and change
        /// log. parseTag fills them from GET_ALL replies, and FormClosing hides them along with
        /// this form.
        /// </summary>
        private frmGW_ota_config_HART_statelatch stateLatch;
        private frmGW_ota_config_HART_debounce debounce;
        /// <summary>
        /// Not kept between uses: the network provisioning menu handler builds a new dialog each
        /// time, shows it modally, then closes and disposes it.
        /// </summary>
        private frmGW_ota_nwk_provisioning networkProvisioning;
        /// <summary>
        /// Created with the value sensorOn had at construction time (a bool argument is copied).
        /// Later it receives each decoded HART reply through ParseHARTResponse.
        /// </summary>
        private frmGW_HART_provisioning HARTprovisioning;
        private frmSentinel_fastpoll fastpoll;
        /// <summary>
        /// Gets this form as its IRemoteConfig. parseTag writes its enable box and interval text
        /// from the RADIO_STATS tag, and its menu entry is made visible only for superusers on
        /// Kingfisher HART nodes.
        /// </summary>
        private frmRadioStatsConfig radioStatsConfig;
        #endregion
        #region Variables-Publics
        /// <summary>
        /// Gateway form that owns the link. The frames built here are sent with
        /// theParent.mbcommand, and its configDeviceType, configMainVerNum, configModbusDevice and
        /// vsport fields steer what this form shows and does.
        /// </summary>
        public frmGW theParent;
        /// <summary>
        /// Reply the form is waiting for. Each sender sets it before calling mbcommand, and
        /// ParseConfigResponse uses it to pick a decoder. That method resets it to NONE when the
        /// node answers 0xFF and sets it to NAK when the node answers 0xFE. Senders test for NAK
        /// after mbcommand returns true to tell accepted changes from refused ones.
        /// </summary>
        public sfConfig.NCConfigCommand curCommand = sfConfig.NCConfigCommand.NONE;
        /// <summary>
        /// Human-readable list of changes the node accepted during this session. confirmChanges
        /// lists it on closing, init_changelog replaces it, and getAllParameters copies the full
        /// configuration to the gateway log only while it is empty.
        /// </summary>
        public ArrayList changeLog = new ArrayList();
        /// <summary>
        /// alwaysOn mirrors the node's always-on setting. It also tracks whether sensorpower's
        /// Click handler is detached: the handlers remove it when entering always-on and add it
        /// back when leaving, each step guarded by the previous alwaysOn value so it is not removed
        /// or added twice in a row.
        /// </summary>
        bool alwaysOn = false;
        /// <summary>
        /// Last sensor power state the node reported, through a SENSOR_*_POWER reply or the
        /// SENSOR_POWER_STATUS tag. sensorpower_Click sends 'off' when it is true and 'on' when it
        /// is false.
        /// </summary>
        bool sensorOn = false;
        /// <summary>
        /// Channel A on time in seconds, 0 when always-on. A non-zero value with sensorOn false
        /// makes getAllParameters and the HART provisioning menu switch the sensor on first, and
        /// the value also lengthens the zeroing timeout.
        /// </summary>
        decimal sensorOnTime = DEFAULT_SENSOR_ONTIME;
        /// <summary>
        /// Channel B on time in seconds, set by parseTag or a successful setsensorontimeB. In the
        /// shown code it only adds to the zeroing timeout in setzero.
        /// </summary>
        decimal sensorOnTimeB = 0;
        /// <summary>
        /// Cleared in the constructor for Sentinel 4-20 nodes older than main version 0.57. While
        /// false, the always-on box is disabled and an on-time of 65535 is shown as a plain number
        /// instead of 'Always On'.
        /// </summary>
        private bool bSensorAlwaysOnSupported = true;
        /// <summary>
        /// One-byte sequence number, incremented before every outgoing frame, so it wraps from 255
        /// to 0. ParseConfigResponse accepts a reply only when the frame's seqnum equals the
        /// current value, so a late reply to an earlier request is ignored.
        /// </summary>
        public byte seqnum = 1;
        /// <summary>
        /// Device type last passed to UnlockButtonsForDeviceType. The handlers hand it back when
        /// re-enabling controls, and updateBatteryLife and the power display read it to choose
        /// their branches.
        /// </summary>
        public int lastDevType = (int)frmMain.DevType.UNKNOWN;
        /// <summary>
        /// Copied from the constructor argument. When true, the remote-tool group box, the
        /// installer menu and the HART provisioning menu become visible and can be enabled.
        /// </summary>
        public bool bRemotePACTwareSupported = false;
        /// <summary>
        /// Chooses how a SCAN_HART_ID reply is read: as a 16-bit mask of found addresses when true,
        /// or as a single address byte when false. It is set for main version 0.73 and later on
        /// Sentinel and Kingfisher Plus types.
        /// </summary>
        public bool bExtendedHARTScanSupported = false;
        /// <summary>
        /// b_alarms_supported is fixed in the constructor for Kingfisher HART main version 0.5902
        /// and later. b_alarms_enabled follows the node's alarm thresholds: it is true when either
        /// the high or the low threshold is non-zero.
        /// </summary>
        public bool b_alarms_enabled = false;
        public bool b_alarms_supported = false;

        /// <summary>
        /// A multi-frame GET_ALL reply carries its position in one byte. The low nibble is the
        /// total frame count and the high nibble is this frame's 1-based index, e.g. 0x12 means
        /// frame 1 of 2.
        /// </summary>
        const int total_mask = 0x0F;
        int packet_total = 0;
        const int index_mask = 0xF0;
        int packet_index = 0;
        /// <summary>
        /// Bit n-1 is set when frame n of a GET_ALL reply arrives, and the target is 2^total − 1.
        /// With two frames the mask goes 1, then 3, and only when it equals the target of 3 is the
        /// read reported as a success. Senders zero both before each request.
        /// </summary>
        public int packet_mask = 0;
        public int packet_mask_target = 0;
        #endregion
        #region Variables-VSPort
        /// <summary>
        /// Loop flag for VSPortReader: the loop keeps polling while it is true and ends after the
        /// current pass once it is cleared.
        /// </summary>
        public bool vsportReaderEnabled = false;
        private Thread vsport_reader;
        #endregion
        #region VariablesTimers
        /// <summary>
        /// System.Timers timers raise Elapsed on a thread-pool thread, so their handlers reach the
        /// picture boxes through Invoke. rxTimer instead measures the quiet time since the last
        /// byte arrived on the virtual port.
        /// </summary>
        System.Timers.Timer rxLightTimer;
        System.Timers.Timer txLightTimer;
        Stopwatch rxTimer;
        #endregion
        #region Delegates
        /// <summary>
        /// Signatures used with Control.Invoke to run light updates and gateway string calls on the
        /// UI thread from timer and reader threads.
        /// </summary>
        private delegate void BoolDelegate(bool lit);
        private delegate void StringDelegate(string msg);
        #endregion
        #endregion
        /// <summary>
        /// InitializeComponent has to run first because every later step touches designer controls.
        /// theParent is assigned before the child forms are built, since HARTprovisioning is
        /// created with it. The device-type switch then shows and hides groups according to the
        /// type and firmware version the gateway reported.
        /// </summary>
        public frmGW_ota_config_HART(frmGW parent, bool supportsRemotePACTware)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            theParent = parent;
            stateLatch = new frmGW_ota_config_HART_statelatch(sendConfigFrame, logChange);
            debounce = new frmGW_ota_config_HART_debounce(sendConfigFrame, logChange);
            HARTprovisioning = new frmGW_HART_provisioning(theParent, sensorOn);
            fastpoll = new frmSentinel_fastpoll(sendConfigFrame, logChange);
            fastpoll.switchMap(frmSentinel.SentinelType.HART);
            // Passes itself through the IRemoteConfig interface, so the radio stats window calls
            // back only through RC_getAllParameters, RC_setRadioStats and the other interface
            // members.
            radioStatsConfig = new frmRadioStatsConfig(this as IRemoteConfig, true);

            //light light timers
            rxLightTimer = new System.Timers.Timer();
            // Intervals are set for each blink in blinkRXLight and blinkTXLight, and each Elapsed
            // handler switches its light off and stops its timer, so every blink is one-shot.
            rxLightTimer.Elapsed += new ElapsedEventHandler(rxLightTimer_Elapsed);
            txLightTimer = new System.Timers.Timer();
            txLightTimer.Elapsed += new ElapsedEventHandler(txLightTimer_Elapsed);
            rxTimer = new Stopwatch();

            // Administrator unlock in the user settings makes the Additional Settings menu and its
            // Network Provisioning entry visible for any device type.
            if (Properties.Settings.Default.unlockedRemoteAdmin)
            {
                additionalSettingsToolStripMenuItem.Visible = true;
                networkProvisioningToolStripMenuItem.Visible = true;
            }

            bRemotePACTwareSupported = supportsRemotePACTware;
            if (bRemotePACTwareSupported)
            {
                installerDownloadsToolStripMenuItem.Visible = true;
                hARTProvisioningToolStripMenuItem.Visible = true;
            }

            // Only two radio modes are offered, in this order. setradiomode, parseTag and
            // updateBatteryLife compare against the same sfSettings.strRadioMode strings, so the
            // displayed text is what picks the mode.
            radiomodebox.Items.Add(sfSettings.strRadioMode[(int)sfSettings.radioMode.DUTY_CYCLE]);
            radiomodebox.Items.Add(sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER]);
            // Chooses the layout from the gateway's configDeviceType at construction time. Later
            // enabling follows lastDevType instead, so the two are expected to name the same kind
            // of device.
            switch (theParent.configDeviceType)
            {
                case (int)frmMain.DevType.SENTINEL_420:  //cloned sentinel
                case (int)frmMain.DevType.SENTINEL_420_WELLCAP:
                    additionalSettingsToolStripMenuItem.Visible = true;
                    stateChangeLatchSettingsToolStripMenuItem.Visible = true;
                    digitalInputDebounceToolStripMenuItem.Visible = true;
                    // Version gates are inclusive decimal comparisons: a node at main version 0.73
                    // gets the extended address scan, and one at 0.72 keeps the single-address
                    // reply.
                    if (theParent.configMainVerNum >= 0.73m) { bExtendedHARTScanSupported = true; }
                    gbHartAlarmSettings.Visible = false;

                    //Energy Calcs
                    battlifebox.Visible = true;
                    lblNumSensors.Visible = true;
                    cbNumSensors.Visible = true;
                    // Starting at zero sensors raises SelectedIndexChanged, which calls
                    // updateBatteryLife, so the estimate box is recomputed as soon as it is shown.
                    cbNumSensors.SelectedIndex = 0;

                    // Sentinel 4-20 firmware before 0.57 cannot take the always-on marker, so the
                    // tick box is disabled and parseTag shows a raw 65535 on-time as a number.
                    if (theParent.configMainVerNum >= 0.57m) { bSensorAlwaysOnSupported = true; }
                    else { bSensorAlwaysOnSupported = false; }
                    alwaysonsensor.Enabled = bSensorAlwaysOnSupported;
                    break;
                case (int)frmMain.DevType.SENTINEL_HART:
                    additionalSettingsToolStripMenuItem.Visible = true;
                    stateChangeLatchSettingsToolStripMenuItem.Visible = true;
                    digitalInputDebounceToolStripMenuItem.Visible = true;
                    if (theParent.configMainVerNum >= 0.73m) { bExtendedHARTScanSupported = true; }
                    ncconfiglist.Height = 273;
                    gbHartAlarmSettings.Visible = false;
                    break;
                case (int)frmMain.DevType.KINGFISHER_HART:
                    // The Kingfisher check-in box becomes editable so a custom interval in seconds
                    // can be typed; setcheckininterval validates and sends it.
                    checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
                    additionalSettingsToolStripMenuItem.Visible = true;
                    editAdaptiveReportingSettingsToolStripMenuItem.Visible = true;
                    analogzerobox.Visible = false;
                    analogbox.Visible = false;
                    digitalbox.Visible = false;
                    gbHartAlarmSettings.Visible = true;
                    // Alarm settings are visible on Kingfisher HART, but they become usable only
                    // for firmware 0.5902 and later, through UnlockButtonsForDeviceType.
                    b_alarms_supported = (theParent.configMainVerNum >= 0.5902m);
                    //Energy Calcs
                    battlifebox.Visible = true;
                    // Radio stats appear only for superusers, and even then the entry stays greyed
                    // out on firmware before 0.64.
                    if (Properties.Settings.Default.unlockedSuperuser) { radioStatsToolStripMenuItem.Visible = true; }
                    if (theParent.configMainVerNum >= 0.64m) 
                    { radioStatsToolStripMenuItem.Enabled = true; }
                    else { radioStatsToolStripMenuItem.Enabled = false; }

                    break;
                case (int)frmMain.DevType.KINGFISHER_PLUS_HART:
                    if (theParent.configMainVerNum >= 0.73m) { bExtendedHARTScanSupported = true; }
                    ncconfiglist.Height = 273;
                    gbHartAlarmSettings.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Closing is always cancelled, so the form instance is kept and reused. If the user
        /// accepts the pending changes the form hides; if they decline it stays open. The child
        /// windows are hidden in both cases.
        /// </summary>
        private void frmGW_ota_config_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (confirmChanges())
            {
                this.Hide();
            }
            if (stateLatch != null) { stateLatch.Hide(); }
            if (debounce != null) { debounce.Hide(); }
            if (HARTprovisioning != null ) { HARTprovisioning.Hide(); }
            if (fastpoll != null) { fastpoll.Hide(); }
            if (radioStatsConfig != null) { radioStatsConfig.Hide(); }
            e.Cancel = true;
        }
        /// <summary>
        /// Assigns a new list rather than clearing the old one, so any reference taken to the
        /// previous list keeps its contents.
        /// </summary>
        public void init_changelog()
        {
            this.changeLog = new ArrayList();
        }
        /// <summary>
        /// Resets the check-in, Modbus ID and node name rows, keeps rows 0–4 as they are, and drops
        /// every row that parseTag or the Set handlers appended after the eight designer rows. The
        /// HART scan and set labels and the zero-offset text are cleared too.
        /// </summary>
        public void init_display()
        {
            // DEFAULT VALUES: 
            ncconfiglist.Items[5].SubItems[1].Text = "Unknown";// Checkin
            ncconfiglist.Items[6].SubItems[1].Text = "Unknown";// ModbusID 
            ncconfiglist.Items[7].SubItems[1].Text = "Unknown";// NodeName

            // REMOVE PREVIOUS ADDED ITEM:
            while (ncconfiglist.Items.Count > 8)
            {
                // Always removes the ninth row, so the loop ends with exactly the eight rows the
                // designer created.
                ncconfiglist.Items.Remove(ncconfiglist.Items[8]);
            }

            lblhartscansts.Text = "";
            lblhartsetstatus.Text = "";

            zerolabel.Text = "Zero Offset: Unknown";
        }
        /// <summary>
        /// Returns true straight away when nothing was changed. Otherwise it lists every logged
        /// change in a Yes/No box whose default button is No; Yes clears the log and returns true,
        /// and No returns false and keeps the log.
        /// </summary>
        public bool confirmChanges()
        {
            if (changeLog.Count > 0)
            {
                string message = "The following configuration changes have been made to Modbus ID " + theParent.configModbusDevice + ":\n\n";
                foreach (string str in changeLog)
                {
                    message += "- " + str + "\n";
                }
                message += "\nWould you like to continue?";
                string caption = "Confirm Configuration Changes";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;
                MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;

                // Only an explicit Yes counts as confirmation, so Enter or closing the box leaves
                // the changes pending.
                if (MessageBox.Show(message, caption, buttons, icon, defaultButton) == DialogResult.Yes)
                {
                    init_changelog();
                    return true;
                }
                return false;
            }
            return true;
        }

        #region VSPortOpenClose
        /// <summary>
        /// Reports the virtual port named by theParent.vsportCOM as open or waiting in the remote
        /// configuration group.
        /// </summary>
        private void VSPortOpenClose(bool opened)
        {
            if (opened)
            {
                vsportstatus.Text = theParent.vsportCOM + " is Open";
            }
            else
            {
                vsportstatus.Text = theParent.vsportCOM + " is Ready for Connection";
            }
        }
        #endregion
        #region TXLight
        /// <summary>
        /// Lights the transmit indicator on the UI thread through Invoke, because it is called from
        /// the VSPortReader loop, then starts the one-shot timer that turns it off. The interval is
        /// set by the caller, e.g. 2 ms per byte gives 40 ms for a 20-byte frame.
        /// </summary>
        private void blinkTXLight(int ms)
        {
            this.Invoke(new BoolDelegate(setTXLight), new object[] { true });
            txLightTimer.Enabled = true;
            txLightTimer.Interval = ms;
            txLightTimer.Start();
        }
        /// <summary>
        /// Runs on a timer thread, so it turns the light off through Invoke and then stops the
        /// timer to end the blink.
        /// </summary>
        private void txLightTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Invoke(new BoolDelegate(setTXLight), new object[] { false });
            txLightTimer.Stop();
        }
        /// <summary>
        /// Exceptions from touching the picture box are discarded, so a blink arriving while the
        /// form is being torn down does not stop the reader thread.
        /// </summary>
        private void setTXLight(bool lit)
        {
            try
            {
                if (lit)
                {
                    txlight.BackColor = Color.LightGreen;
                }
                else
                {
                    txlight.BackColor = SystemColors.ControlDark;
                }
                txlight.Refresh();
            }
            catch
            { }
        }
        #endregion
        #region RXLight
        /// <summary>
        /// Receive counterpart of blinkTXLight, called from ParseHARTResponse with 2 ms per reply
        /// byte.
        /// </summary>
        private void blinkRXLight(int ms)
        {
            this.Invoke(new BoolDelegate(setRXLight), new object[] { true });
            rxLightTimer.Enabled = true;
            rxLightTimer.Interval = ms;
            rxLightTimer.Start();
        }
        private void rxLightTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Invoke(new BoolDelegate(setRXLight), new object[] { false });
            rxLightTimer.Stop();
        }
        private void setRXLight(bool lit)
        {
            try
            {
                if (lit)
                {
                    rxlight.BackColor = Color.Red;
                }
                else
                {
                    rxlight.BackColor = SystemColors.ControlDark;
                }
                rxlight.Refresh();
            }
            catch
            { }
        }
        #endregion
        #region VSPortReader
        /// <summary>
        /// Background loop that frames raw HART requests from the virtual serial port. Bytes are
        /// appended to vsportBytes as they arrive, and a frame is taken as complete once 50 ms pass
        /// without new bytes. Frames of at least 10 bytes whose checksum matches are sent to the
        /// gateway with SendHARTFrame. Others are printed to the terminal as fragments. Exceptions
        /// are swallowed so the loop keeps polling.
        /// </summary>
        void VSPortReader()
        {
            // Accumulation buffer for one frame, with curByte as its fill level. hartBytes holds
            // the same bytes as uppercase hex for the gateway command.
            byte[] vsportBytes = new byte[320];
            int curByte = 0;
            byte[] bytes = new byte[320];
            int length = 0;
            string hartBytes = "";

            while (vsportReaderEnabled)
            {
                try
                {
                    if (theParent.vsport.IsCreated && theParent.vsport.IsOpened)
                    {
                        // Drains everything waiting on the port before looking at the quiet timer,
                        // so a frame that arrives in several chunks is joined into one buffer.
                        while (theParent.vsport.InCount > 0)
                        {
                            bytes = theParent.vsport.ReadArray(bytes.Length) as byte[];
                            length = bytes.Length;
                            if (length > 0)
                            {
                                Buffer.BlockCopy(bytes, 0, vsportBytes, curByte, length);
                                curByte += length;
                                // Restarting the stopwatch on each chunk makes the 50 ms measure
                                // the gap after the last byte, not the time since the first.
                                rxTimer.Restart();
                            }
                        }
                        if (rxTimer.IsRunning)
                        {
                            // A 50 ms silence marks the end of a request frame. The buffer is then
                            // either forwarded or dropped, and reset either way.
                            if (rxTimer.ElapsedMilliseconds > 50)
                            {
                                // Shorter bursts are discarded without forwarding or printing;
                                // only the reset below runs for them.
                                if (curByte >= 10)
                                {
                                    for (int i = 0; i < curByte; i++)
                                    {
                                        hartBytes += String.Format("{0:X2}", vsportBytes[i]);
                                    }
                                    // The last byte is the received check byte. The loop below
                                    // skips the leading 0xFF preamble bytes, and the next loop
                                    // XORs every byte from the first non-0xFF byte up to, but not
                                    // including, the check byte.
                                    byte checksum = vsportBytes[curByte - 1];
                                    byte check = 0;
                                    int j;
                                    for (j = 0; j < curByte; j++)
                                    {
                                        if (vsportBytes[j] != 0xFF)
                                        {
                                            break;
                                        }
                                    }
                                    // Example: FF FF 02 80 00 00 82. The preamble ends at 02, and
                                    // 02 ^ 80 ^ 00 ^ 00 = 82 equals the last byte, so the frame is
                                    // forwarded.
                                    for (; j < curByte - 1; j++)
                                    {
                                        check ^= vsportBytes[j];
                                    }
                                    // Both calls go through Invoke, so the gateway form is used
                                    // only on the UI thread, and this loop waits until the call
                                    // returns before reading more.
                                    if (checksum == check)
                                    {
                                        this.Invoke(new StringDelegate(theParent.SendHARTFrame), new object[] { hartBytes });
                                    }
                                    else
                                    {
                                        this.Invoke(new StringDelegate(theParent.terminal_print), new object[] { "radio ota fragment " + hartBytes + "\n" });
                                    }
                                    // Blink length is 2 ms per byte, so a 20-byte request lights
                                    // Tx for 40 ms.
                                    blinkTXLight(curByte * 2);
                                }
                                // Runs after every quiet gap, including for discarded short
                                // bursts, so the next frame starts from an empty buffer and a
                                // stopped timer.
                                curByte = 0;
                                hartBytes = "";
                                rxTimer.Stop();
                            }
                        }
                    }
                }
                catch
                { }
                // Yields for about a millisecond per pass so the polling loop does not spin a
                // core.
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Handles the gateway's 'OTA RSP FRAME &lt;hex&gt;' lines: it turns the hex into bytes,
        /// writes them to the virtual port when that port is created and open, passes them to the
        /// HART provisioning form and blinks the receive light. Lines of any other form are
        /// ignored.
        /// </summary>
        public void ParseHARTResponse(string line)
        {
            if (line.Contains("OTA RSP FRAME"))
            {
                string[] substrings = line.Split(' ');
                // Requires exactly four space-separated fields and an even-length hex field, e.g.
                // 'OTA RSP FRAME 0682...'. Odd-length or extra-field lines are dropped silently.
                if (substrings.Length == 4 && ((substrings[3].Length % 2) == 0))
                {
                    try
                    {
                        byte b;
                        byte[] hartBytes = new byte[substrings[3].Length / 2];
                        for (int i = 0; i < substrings[3].Length; i += 2)
                        {
                            // A pair that fails to parse as hex leaves a 0 byte at its position
                            // rather than stopping the conversion.
                            if (byte.TryParse(substrings[3].Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out b))
                            {
                                hartBytes[i >> 1] = b;
                            }
                        }
                        if (theParent.vsport != null && theParent.vsport.IsCreated && theParent.vsport.IsOpened)
                        {
                            // Waits, pumping UI messages, until no unread bytes remain on the
                            // port, so the reply is written only after the reader has taken the
                            // pending request.
                            while (theParent.vsport.InCount > 0)
                            {
                                Application.DoEvents();
                            }
                            theParent.vsport.WriteArray(hartBytes);
                        }
                        if (!object.ReferenceEquals(HARTprovisioning, null))
                        {
                            HARTprovisioning.ParseHARTResponse(hartBytes);
                        }
                        // Receive blink length is 2 ms per reply byte, e.g. 30 bytes light Rx for
                        // 60 ms.
                        blinkRXLight(hartBytes.Length * 2);
                    }
                    catch { }
                }
            }
        }
        #endregion

        #region UnlockButtons
        // call unlockbuttons after parseresponsebox or when channel is restored
        // this allows command buttons to be unlocked upon success or failure
        public void UnlockButtonsForDeviceType(int type)
        {
            // Remembers the type so every handler can re-enable the same set of controls after its
            // command. Locking first means any control that the chosen case does not switch back
            // on stays disabled.
            lastDevType = type;
            LockButtons();
            forceCheckin.Enabled = true;
            refreshbtn.Enabled = true;
            networkProvisioningToolStripMenuItem.Enabled = true;
            // The remote-tool box and installer menus are re-enabled only when the gateway
            // supports remote tools, whatever the device type.
            if (bRemotePACTwareSupported)
            {
                pactwarebox.Enabled = true;
                installerDownloadsToolStripMenuItem.Enabled = true;
                hARTProvisioningToolStripMenuItem.Enabled = true;
            }
            switch (type)
            {
                // Kingfisher HART has only channel A: the channel B on-time controls and the
                // channel chooser stay disabled, and channel A is forced. The power button caption
                // is rebuilt from alwaysOn and sensorOn.
                case (int)frmMain.DevType.KINGFISHER_HART:
                    editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;
                    generalbox.Enabled = sensorpowerbox.Enabled = hartbox.Enabled = true;
                    // When alarms are unsupported, the alarm group stays disabled from
                    // LockButtons. When they are supported, enableHartAlarmSettings or
                    // disableHartAlarmSettings sets its inner controls.
                    if (b_alarms_supported)
                    {
                        gbHartAlarmSettings.Enabled = true;
                        //update based on alarms supported or or always on
                        if (b_alarms_enabled)
                        {
                            enableHartAlarmSettings();
                        } else { disableHartAlarmSettings(); }
                    }

                    lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
                    sensorpowerpanel.Enabled = false;
                    chApower.Checked = true; chBpower.Enabled = chBpower.Checked = false;

                    if (alwaysOn)
                    {
                        sensoronbox.Enabled = false;
                        set_sensorpower("Always On");
                    }
                    else
                    {
                        sensoronbox.Enabled = true;
                        if (sensorOn)
                        {
                            set_sensorpower("Turn Off");
                        }
                        else
                        {
                            set_sensorpower("Turn On");
                        }
                    }
                    battlifebox.Enabled = true;
                    break;
                // Sentinel 4-20 nodes keep radio mode, channel B on-time and power mode greyed
                // out, and sensor power is driven on channel A only.
                case (int)frmMain.DevType.SENTINEL_420:  //cloned sentinel
                case (int)frmMain.DevType.SENTINEL_420_WELLCAP:
                    stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
                    digitalInputDebounceToolStripMenuItem.Enabled = true;
                    generalbox.Enabled = sensorpowerbox.Enabled = digitalbox.Enabled = hartbox.Enabled = true;
                    lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;
                    lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
                    lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;
                    sensorpowerpanel.Enabled = false;
                    chApower.Checked = true; chBpower.Enabled = chBpower.Checked = false;

                    if (alwaysOn)
                    {
                        sensoronbox.Enabled = false;
                        set_sensorpower("Always On");
                    }
                    else
                    {
                        sensoronbox.Enabled = true;
                        if (sensorOn)
                        {
                            set_sensorpower("Turn Off");
                        }
                        else
                        {
                            set_sensorpower("Turn On");
                        }
                    }

                    //Energy Calcs
                    battlifebox.Enabled = true;
                    break;
                // On Sentinel HART the always-on box is unticked and disabled, which through its
                // CheckedChanged handler puts the 2 s default into sensoronbox. The channel
                // chooser is enabled only while the sensor is off, so a channel is picked when
                // turning power on and the same command turns it off.
                case (int)frmMain.DevType.SENTINEL_HART:
                    stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
                    digitalInputDebounceToolStripMenuItem.Enabled = true;
                    generalbox.Enabled = sensorpowerbox.Enabled = digitalbox.Enabled
                        = hartbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = true;
                    lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;
                    lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;
                    alwaysonsensor.Checked = alwaysonsensor.Enabled = false;

                    if (sensorOn)
                    {
                        sensorpowerpanel.Enabled = false;
                        set_sensorpower("Turn Off");
                    }
                    else
                    {
                        sensorpowerpanel.Enabled = true;
                        set_sensorpower("Turn On");
                    }
                    break;
                // Kingfisher Plus gets only the general and HART groups; the sensor power,
                // digital, analog and alarm groups stay locked.
                case (int)frmMain.DevType.KINGFISHER_PLUS_HART:
                    generalbox.Enabled = hartbox.Enabled = true;
                    lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;
                    lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
                    lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;
                    alwaysonsensor.Checked = alwaysonsensor.Enabled = false;
                    break;
                // Any other type gets every control, as UnlockAllButtons sets.
                default:
                    UnlockAllButtons();
                    break;
            }
        }
        /// <summary>
        /// Disables every group and menu a command could be started from, so nothing new is sent
        /// while a request is waiting on mbcommand.
        /// </summary>
        public void LockButtons()
        {
            pactwarebox.Enabled = generalbox.Enabled = sensorpowerbox.Enabled = 
                digitalbox.Enabled = hartbox.Enabled = analogbox.Enabled =  analogzerobox.Enabled = false;
            gbHartAlarmSettings.Enabled = false;
            forceCheckin.Enabled = false;
            refreshbtn.Enabled = false;
            editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;
            stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
            networkProvisioningToolStripMenuItem.Enabled = false;
            digitalInputDebounceToolStripMenuItem.Enabled = false;
            installerDownloadsToolStripMenuItem.Enabled = false;
            hARTProvisioningToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// Enables every group and menu without regard to device type; it is the fallback for types
        /// the switch above does not list.
        /// </summary>
        public void UnlockAllButtons()
        {
            pactwarebox.Enabled = generalbox.Enabled = sensorpowerbox.Enabled = digitalbox.Enabled = hartbox.Enabled = 
                analogbox.Enabled = analogzerobox.Enabled = true;
            gbHartAlarmSettings.Enabled = true;
            forceCheckin.Enabled = true;
            refreshbtn.Enabled = true;
            editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;
            stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
            networkProvisioningToolStripMenuItem.Enabled = true;
            digitalInputDebounceToolStripMenuItem.Enabled = true;
            installerDownloadsToolStripMenuItem.Enabled = true;
            hARTProvisioningToolStripMenuItem.Enabled = true;
        }
        #endregion

        #region AddOrUpdateListViewItem
        /// <summary>
        /// Appends a new two-column row when no row has this exact label; otherwise it replaces the
        /// value in the second column of the first match.
        /// </summary>
        private void AddOrUpdateListViewItem(string item, string sub_item)
        {
            // The row whose first column is exactly this label is the one updated.
            ListViewItem tempItem = ncconfiglist.FindItemWithText(item, false, 0, false);
            if (tempItem == null)
            {
                ncconfiglist.Items.Add(item).SubItems.Add(sub_item);
            }
            else
            {
                tempItem.SubItems[1].Text = sub_item;
            }
        }
        #endregion
        #region RemoveListViewItem
        /// <summary>
        /// The one-argument FindItemWithText does a prefix search, so the first row whose label
        /// starts with this text is the one removed.
        /// </summary>
        private void RemoveListViewItem(string item)
        {
            ListViewItem tempItem = ncconfiglist.FindItemWithText(item);
            if (tempItem != null)
            {
                ncconfiglist.Items.Remove(tempItem);
            }
        }
        #endregion
        #region GetListViewSubItem
        /// <summary>
        /// Prefix match as in RemoveListViewItem. It returns an empty string when no row starts
        /// with the label.
        /// </summary>
        private string GetListViewSubItem(string item)
        {
            ListViewItem tempItem = ncconfiglist.FindItemWithText(item);
            if (tempItem == null)
            {
                return String.Empty;
            }
            else
            {
                return tempItem.SubItems[1].Text;
            }
        }
        #endregion

        #region EnergyCalcs
        /// <summary>
        /// Values above 10 are shown as '10+ years', and anything else with two decimals, e.g.
        /// 2.9044 becomes '2.90 years'.
        /// </summary>
        private void displayBattLife(decimal battLife)
        {
            lblBattLifeBox.ForeColor = SystemColors.ControlText;
            lblBattLifeBox.TextAlign = ContentAlignment.MiddleCenter;
            if (battLife > 10)
            {
                lblBattLifeBox.Text = ("10+ years");
            }
            else
            {
                lblBattLifeBox.Text = (String.Format("{0:0.00}", battLife)) + " years";
            }
        }
        /// <summary>
        /// Rebuilds the battery-life text from the check-in interval, the on-time text, the radio
        /// mode, the power mode, the always-on tick and the sensor count. Repeater or always-on
        /// configurations get power advice instead of a number, and only Kingfisher HART and
        /// Sentinel 4-20 types get an estimate.
        /// </summary>
        private void updateBatteryLife()
        {
            bool invalid = false;

            // This local on-time, parsed from sensoronbox, hides the field of the same name, so
            // the estimate follows what is typed rather than what the node last reported.
            decimal sensorOnTime = 0;
            decimal sensorOnTimeSec = getCheckinIntSeconds();

            // The flag ends true only when the check-in interval maps to non-zero seconds and the
            // on-time text parses as a decimal. When it is true the numeric estimate can run; when
            // false, 'Unknown' is shown. A custom typed interval maps to 0 seconds and so gives
            // 'Unknown'.
            if (0 != sensorOnTimeSec)
            {
                invalid = true;
            }             
            if (invalid)
            {
                invalid = false;
                if (decimal.TryParse(sensoronbox.Text, out sensorOnTime)){
                    invalid = true;
                }
            }
            
            bool repeater = true; //buy default will assume sleeping for extreme caluc
            // The radio mode the node reports (radiomodebox) decides: the radio version row holds
            // the version number the gateway lists, never a "sleeping" mark.
            if (lastDevType == (int)frmMain.DevType.SENTINEL_420 || 
                lastDevType == (int)frmMain.DevType.SENTINEL_420_WELLCAP ||
                lastDevType == (int)frmMain.DevType.KINGFISHER_HART)
            {
                if (radiomodebox.Text == sfSettings.strRadioMode[(int)sfSettings.radioMode.DUTY_CYCLE]) { repeater = false; }
            }
            
            // Types other than these three show 'Unknown'. This test compares lastDevType with the
            // sfConfig.NCConfigDevID members, while the branches below compare it with
            // frmMain.DevType.
            if (((int)sfConfig.NCConfigDevID.KINGFISHER_HART != lastDevType) &&
                ((int)sfConfig.NCConfigDevID.SENTINEL_420 != lastDevType) &&
                ((int)sfConfig.NCConfigDevID.SENTINEL_420_WELLCAP != lastDevType))
            {
                lblBattLifeBox.ForeColor = SystemColors.ControlText;
                lblBattLifeBox.TextAlign = ContentAlignment.MiddleCenter;
                lblBattLifeBox.Text = ("Unknown");
                return;
            }

            // Order matters: the combined repeater and always-on warning is checked before either
            // alone, and both are checked before the inputs, so advice wins over an estimate.
            if (repeater && alwaysonsensor.Checked)
            {
                lblBattLifeBox.ForeColor = Color.Red;
                lblBattLifeBox.TextAlign = ContentAlignment.MiddleLeft;
                lblBattLifeBox.Text = ("Use Solar or DC power. (High power draw with Sensor Always On and Repeater radio results in reduced solar capacity. Use only when absolutely necessary.)");
                return;
            }
            else if (repeater)
            {
                lblBattLifeBox.ForeColor = Color.Red;
                lblBattLifeBox.TextAlign = ContentAlignment.MiddleCenter;
                lblBattLifeBox.Text = ("Use Solar or DC power with Repeater radio.");
                return;
            }
            else if (alwaysonsensor.Checked)
            {
                lblBattLifeBox.ForeColor = Color.Red;
                lblBattLifeBox.TextAlign = ContentAlignment.MiddleCenter;
                lblBattLifeBox.Text = ("Use Solar or DC power with Sensor Always On.");
                return;
            }
            else if (!invalid)
            {
                lblBattLifeBox.ForeColor = SystemColors.ControlText;
                lblBattLifeBox.TextAlign = ContentAlignment.MiddleCenter;
                lblBattLifeBox.Text = ("Unknown");
                return;
            }
            else
            {
                // Kingfisher estimate. Example: LOW power mode (current 25), 2 s on-time, 1 minute
                // check-in. Per-cycle charge is (25 × 2.6 + 5 × 4.6 + 30) / 3600 = 118 / 3600 ≈
                // 0.03278. Cycles per year are 31536000 / (60 + 2) ≈ 508645.2, giving 50000 / (543
                // + 16672.3) ≈ 2.90 years.
                if (lastDevType == (int)frmMain.DevType.KINGFISHER_HART)
                {
                    decimal sensorConstantCurrent = 25;
                     // Index 0 of sensormodebox is HIGH, so HIGH uses 35 and LOW uses 25 in the
                     // sensor term.
                     if(sensormodebox.SelectedIndex == 0) { sensorConstantCurrent = 35; }
                    
                    decimal processorLifePerDay = (sensorConstantCurrent * (sensorOnTime + 0.6m) //SENSOR_ONTIME_SECS
                                                   + PROCESSOR_CURRENT * (sensorOnTime + 2.6m) // PROCESSOR_ONTIME_SECS1
                                                   + 30)  / 3600;
                    // 31536000 is the number of seconds in 365 days, so this is how many check-in
                    // cycles of interval plus on-time fit in a year.
                    decimal processorActiveOnTimes = 31536000m / (sensorOnTimeSec + sensorOnTime);

                    decimal batteryLifeDays = 50000m / (543m + processorLifePerDay * processorActiveOnTimes);
                   
                    displayBattLife(batteryLifeDays);
                }
                else if ( (lastDevType == (int)frmMain.DevType.SENTINEL_420) ||
                    (lastDevType == (int)frmMain.DevType.SENTINEL_420_WELLCAP) ) 
                { 
                    // Sentinel 4-20 estimate. Example: one sensor, 2 s on-time, 10 minute
                    // check-in. The parts are 23.0875 + 46.4 + (65.0549 + 8 + 20.0857 + 2.47) =
                    // 165.098; × 8760 / 600 = 2410.43; plus 543.12 = 2953.55; and 28800 / 2953.55
                    // ≈ 9.75 years.
                    decimal numberOfSensors = cbNumSensors.SelectedIndex;
                    
                    decimal  processorWakingPerHour = 20;
                    decimal sensorConstCurrent = 3.0875m * numberOfSensors;  
                    decimal processorPerDayFirst = processorWakingPerHour + sensorConstCurrent;

                    decimal processorCurrentDay = 40;
                    decimal secondEqation = 6.4m;
                    decimal processorCurrentPerDay = processorCurrentDay + secondEqation;

                    decimal firstEq = CONSTANT4 * numberOfSensors * sensorOnTime;
                    decimal secondEq = PROCESSOR_ONTIME1 * sensorOnTime;
                    decimal thirdEq = CONSTANT4 * numberOfSensors * (CONSTANT3 * numberOfSensors);
                    decimal fourthEq = PROCESSOR_ONTIME1 * (CONSTANT3 * numberOfSensors);
                    
                    decimal sum = (firstEq + secondEq + thirdEq + fourthEq);

                    // Dividing by the check-in seconds scales the per-cycle sum to the number of
                    // cycles; here the divisor is never 0 because the flag above needs non-zero
                    // seconds.
                    decimal processorConstant = (processorPerDayFirst + processorCurrentPerDay + sum) * HOURS_PER_YEAR / sensorOnTimeSec;
                    decimal finalBattCalc = processorConstant + SLEEP_POWER_PER_YR;

                    decimal totalLifeDays = 288000*0.10m/finalBattCalc;
                    displayBattLife(totalLifeDays);
                
                }

                
            }
        }
        #endregion

        #region GetCheckinIntSeconds
        /// <summary>
        /// Maps the check-in box position to seconds. The case order has to follow the designer's
        /// item list, and the same table appears in setcheckininterval and, reversed, in parseTag.
        /// </summary>
        private uint getCheckinIntSeconds()
        {
            uint sensorOnSec = 0;
            switch (checkinbox.SelectedIndex)
            {
                case 0://"1 minute"
                    {
                        sensorOnSec = 60;
                        break;
                    }
                case 1://"2 minute"
                    {
                        sensorOnSec = 120;
                        break;
                    }
                case 2://"4.5 minute"
                    {
                        sensorOnSec = 270;
                        break;
                    }
                case 3://"10 minute"
                    {
                        sensorOnSec = 600;
                        break;
                    }
                case 4://"30 minute"
                    {
                        sensorOnSec = 1800;
                        break;
                    }
                case 5: //"60 minute
                    {
                        sensorOnSec = 3600;
                        break;
                    }
                case 6: //"5 seconds"
                    {
                        sensorOnSec = 5;
                        break;
                    }
                case 7: //"15 seconds"
                    {
                        sensorOnSec = 15;
                        break;
                    }
                // No selection, such as a custom value typed into the Kingfisher box, gives 0,
                // which updateBatteryLife treats as no usable interval.
                default: // invalid index
                    {
                        sensorOnSec = 0;
                        break;
                    }
            }
            return sensorOnSec;
        }
        #endregion

        #region ParseConfigResponse
        /// <summary>
        /// The alarm source is always selectable here, but the alarm interval is selectable only
        /// while the sensor is always on, since the faster alarm check-ins described on the form
        /// depend on continuous sampling.
        /// </summary>
        private void enableHartAlarmSettings()
        {
            cbAlarmInterval.Enabled = alwaysOn;
            lblAlarmInterval.Enabled = alwaysOn;
            lblHartSource.Enabled = true;
            cbHartSource.Enabled = true;
        }
        private void disableHartAlarmSettings()
        {
            cbAlarmInterval.Enabled = false;
            lblAlarmInterval.Enabled = false;
            lblHartSource.Enabled = false;
            cbHartSource.Enabled = false;
        }
        /// <summary>
        /// Handles 'OTA RSP &lt;...&gt; &lt;hex frame&gt;' lines from the gateway. Only a frame
        /// whose seqnum matches the last request is acted on. The case for curCommand decodes a
        /// 0xFF reply and resets both the form's and the gateway's command to NONE. A 0xFE reply,
        /// except for a HART scan, is reported as refused and leaves curCommand at NAK for the
        /// waiting sender.
        /// </summary>
        public void ParseConfigResponse(string response)
        {
            ota_frame rxframe;
            int index = 0;
            int size;

            if (response.StartsWith("OTA RSP "))
            {
                string[] substrings = response.Split(' ');

                if (substrings.Length >= 3)
                {
                    // The third space-separated field holds the hex frame; shorter lines are
                    // ignored.
                    rxframe = new ota_frame(substrings[2]);

                    // Replies to any earlier request, which carry an older seqnum, fall through
                    // without changing state.
                    if (rxframe.seqnum == seqnum)
                    {
                        switch (curCommand)
                        {
                            // A zero reply carries a float in payload bytes 2–5 that becomes the
                            // zero-offset text. Set, read and erase zero requests all land here.
                            case sfConfig.NCConfigCommand.ZERO:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        float f = BitConverter.ToSingle(rxframe.payload, 2);
                                        ncconfiglabel.Text = "Success";
                                        zerolabel.Text = "Success. Zero Offset: " + f.ToString();

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            // A single-parameter reply holds one tag, so it is decoded once at
                            // offset 0.
                            case sfConfig.NCConfigCommand.GET_PARAM:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        parseTag(rxframe, 0);
                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            // Every frame of a multi-frame reply is decoded as it arrives, but
                            // success is reported only when the mask of seen frames reaches the
                            // target. Until then the command stays GET_ALL_PARAMS.
                            case sfConfig.NCConfigCommand.GET_ALL_PARAMS:
                                {
                                    packet_total = rxframe.packet_index & total_mask;
                                    packet_index = (rxframe.packet_index & index_mask) >> 4;
                                    packet_mask |= (1 << (packet_index - 1));
                                    packet_mask_target = (int)Math.Pow(2, packet_total) - 1;
                                    if (rxframe.command == 0xFF)
                                    {
                                        // Walks the tag list: each parseTag call returns the bytes
                                        // it used, and a 0 (unknown tag or too few bytes left)
                                        // stops decoding the rest of the frame.
                                        while (index + 1 < rxframe.payload.Length)
                                        {
                                            if ((size = parseTag(rxframe, index)) == 0)
                                            {
                                                break;
                                            }
                                            index += size;
                                        }
                                        if (packet_mask == packet_mask_target)
                                        {
                                            ncconfiglabel.Text = "Success";

                                            // reset command
                                            theParent.curCommand = frmGW.GWCommand.NONE;
                                            this.curCommand = sfConfig.NCConfigCommand.NONE;
                                        }
                                    }
                                    break;
                                }
                            case sfConfig.NCConfigCommand.SET_PARAM:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            case sfConfig.NCConfigCommand.CHECKIN:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            // payload[0] non-zero means the node's sensor is now powered. The
                            // caption and the 'Sensor Power' row are rebuilt from that and
                            // alwaysOn; EAGLE_HART and SENTINEL_HART nodes show 'Ch A ON' rather
                            // than 'ON'.
                            case sfConfig.NCConfigCommand.SENSOR_A_POWER:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        sensorOn = (0 != rxframe.payload[0]);
                                        if (sensorOn)
                                        {
                                            if (alwaysOn)
                                            {
                                                set_sensorpower("Always On");
                                            }
                                            else
                                            {
                                                set_sensorpower("Turn Off");
                                            }
                                        }
                                        else
                                        {
                                            set_sensorpower("Turn On");
                                        }
                                        if (alwaysOn)
                                        {
                                            AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
                                        }
                                        else if (sensorOn)
                                        {
                                            if (lastDevType == (int)sfConfig.NCConfigDevID.EAGLE_HART || lastDevType == (int)sfConfig.NCConfigDevID.SENTINEL_HART)
                                            {
                                                AddOrUpdateListViewItem("Sensor Power", "Ch A ON");
                                            }
                                            else
                                            {
                                                AddOrUpdateListViewItem("Sensor Power", "ON");
                                            }
                                        }
                                        else
                                        {
                                            AddOrUpdateListViewItem("Sensor Power", "OFF");
                                        }

                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            // Same handling as channel A, except the row reads 'Ch B ON' for
                            // EAGLE_HART and SENTINEL_HART nodes. Both channels share the one
                            // sensorOn flag.
                            case sfConfig.NCConfigCommand.SENSOR_B_POWER:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        sensorOn = (0 != rxframe.payload[0]);
                                        if (sensorOn)
                                        {
                                            if (alwaysOn)
                                            {
                                                set_sensorpower("Always On");
                                            }
                                            else
                                            {
                                                set_sensorpower("Turn Off");
                                            }
                                        }
                                        else
                                        {
                                            set_sensorpower("Turn On");
                                        }
                                        if (alwaysOn)
                                        {
                                            AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
                                        }
                                        else if (sensorOn)
                                        {
                                            if (lastDevType == (int)sfConfig.NCConfigDevID.EAGLE_HART || lastDevType == (int)sfConfig.NCConfigDevID.SENTINEL_HART)
                                            {
                                                AddOrUpdateListViewItem("Sensor Power", "Ch B ON");
                                            }
                                            else
                                            {
                                                AddOrUpdateListViewItem("Sensor Power", "ON");
                                            }
                                        }
                                        else
                                        {
                                            AddOrUpdateListViewItem("Sensor Power", "OFF");
                                        }

                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            case sfConfig.NCConfigCommand.SCAN_HART_ID:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        if (bExtendedHARTScanSupported)
                                        {
                                            // Bit i of the 16-bit mask means a device answered at
                                            // polling address i. For example 0x0005 gives ', 0,
                                            // 2', and dropping the first two characters shows
                                            // 'Found HART 0, 2'.
                                            ushort found = BitConverter.ToUInt16(rxframe.payload, 0);
                                            string devices = "";

                                            for (int i = 0; i < 16; i++)
                                            {
                                                if ((found & (1 << i)) != 0)
                                                {
                                                    devices += ", " + i.ToString();
                                                }
                                            }

                                            if (devices == "")
                                            {
                                                lblhartscansts.Text = "No HART Devices Found";
                                            }
                                            else
                                            {
                                                lblhartscansts.Text = "Found HART " + devices.Substring(2);
                                            }
                                        }
                                        else
                                        {
                                            // Older firmware returns one address. When it is in
                                            // the 0–15 list it is preselected as the 'from'
                                            // address, with '1' proposed as the target.
                                            lblhartscansts.Text = "Found HART " + rxframe.payload[0].ToString();
                                            if (fromHART.Items.Contains(rxframe.payload[0].ToString()))
                                            {
                                                fromHART.Text = rxframe.payload[0].ToString();
                                                toHART.Text = "1";
                                            }
                                        }
                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    else if (rxframe.command == 0xFE)
                                    {
                                        lblhartscansts.Text = "No HART Devices Found";
                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                        return;
                                    }
                                    break;
                                }
                            // On acceptance the status shows the address typed into toHART, since
                            // the reply itself carries no address.
                            case sfConfig.NCConfigCommand.SET_HART_ID:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        lblhartsetstatus.Text = "HART Device set to ID " + toHART.Text;
                                        ncconfiglabel.Text = "Success";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    else if (rxframe.command == 0xFE)
                                    {
                                        // A refused address change is also shown in the HART
                                        // status label. The block after the switch reports the
                                        // refusal and sets NAK.
                                        lblhartsetstatus.Text = "Failed to set HART ID";
                                    }
                                    break;
                                }
                            case sfConfig.NCConfigCommand.NWK_PROVISION:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        ncconfiglabel.Text = "Success";
                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                            // A 0xFF reply to a command without its own case is still accepted and
                            // clears the pending command.
                            default:
                                {
                                    if (rxframe.command == 0xFF)
                                    {
                                        ncconfiglabel.Text = "Unknown request accepted";

                                        // reset command
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        this.curCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                    break;
                                }
                        }
                        // Marks the refusal for the waiting sender. Cases above that already reset
                        // curCommand on 0xFF are unaffected, because a single frame has only one
                        // command byte.
                        if (rxframe.command == 0xFE)
                        {
                            ncconfiglabel.Text = "Request was not accepted";

                            // reset command
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            this.curCommand = sfConfig.NCConfigCommand.NAK;
                        }
                    }
                }
            }
        }
        #endregion
        #region parseTag
        /// <summary>
        /// Decodes one tag at index, updates the matching controls and list row, and returns the
        /// number of bytes consumed including the tag byte. It returns 0 when index is past the
        /// payload, the tag is unknown, or fewer value bytes remain than the tag's length from
        /// sfConfig.getLengthfromTag.
        /// </summary>
        public int parseTag(ota_frame frame, int index)
        {
            int startindex = index;

            if (index < frame.payload.Length)
            {
                int length;
                sfConfig.NCConfigTag tag = (sfConfig.NCConfigTag)frame.payload[index++];
                length = sfConfig.getLengthfromTag(tag);
                // Bounds check against the length sfConfig gives for the tag, so the BitConverter
                // reads below stay inside the payload.
                if (index + length <= frame.payload.Length)
                {
                    byte val1;
                    ushort val2;
                    float f;
                    switch (tag)
                    {
                        // Interval in seconds, 16-bit little-endian. Values from 5 to 7200 are
                        // shown; preset values select their box entry (e.g. 270 selects '4.5
                        // minutes') and others show as text, e.g. 300 as '300 seconds'.
                        // Out-of-range values are skipped but still consumed.
                        case sfConfig.NCConfigTag.CHECKIN_SENT:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                if (5 <= val2 && val2 <= 7200)
                                {
                                    switch (val2)
                                    {
                                        case 5:
                                            {
                                                checkinbox.SelectedIndex = 6;
                                                break;
                                            }
                                        case 15:
                                            {
                                                checkinbox.SelectedIndex = 7;
                                                break;
                                            }
                                        case 60:
                                            {
                                                checkinbox.SelectedIndex = 0;
                                                break;
                                            }
                                        case 120:
                                            {
                                                checkinbox.SelectedIndex = 1;
                                                break;
                                            }
                                        case 270:
                                            {
                                                checkinbox.SelectedIndex = 2;
                                                break;
                                            }
                                        case 600:
                                            {
                                                checkinbox.SelectedIndex = 3;
                                                break;
                                            }
                                        case 1800:
                                            {
                                                checkinbox.SelectedIndex = 4;
                                                break;
                                            }
                                        case 3600:
                                            {
                                                checkinbox.SelectedIndex = 5;
                                                break;
                                            }
                                        default:
                                            {
                                                checkinbox.Text = val2.ToString()+" seconds";
                                                break;
                                            }
                                    }
                                    // The check-in row copies whatever text the box ended up
                                    // showing, preset or custom.
                                    ncconfiglist.Items[5].SubItems[1].Text = checkinbox.Text;
                                }
                                return index - startindex;
                            }
                        // A preset index 0–7 in the same order as the box items. The 0 <= test
                        // always holds for a byte, so only the upper bound filters.
                        case sfConfig.NCConfigTag.CHECKIN_STICK:
                            {
                                if ((0 <= frame.payload[index]) && (frame.payload[index] < 8))
                                {
                                    checkinbox.SelectedIndex = (int)frame.payload[index++];
                                    ncconfiglist.Items[5].SubItems[1].Text = checkinbox.Text;
                                }
                                // Returning 1 + length rather than the advanced index lets a
                                // rejected value still be skipped, so the next tag is read from
                                // the right place.
                                return 1 + length;
                            }
                        // Valid Modbus IDs are 1 to 240, the same range setmodbusidBtn_Click
                        // enforces; other values leave the box and row as they were.
                        case sfConfig.NCConfigTag.MODBUS_ID:
                            {
                                if ((0 < frame.payload[index]) && (frame.payload[index] < 241))
                                {
                                    modbusidbox.Text = frame.payload[index++].ToString();
                                    ncconfiglist.Items[6].SubItems[1].Text = modbusidbox.Text;
                                }
                                return 1 + length;
                            }
                        // Only the duty-cycle and repeater codes are accepted. The box gets the
                        // matching sfSettings string, and the estimate is refreshed because the
                        // radio mode decides between advice and a number.
                        case sfConfig.NCConfigTag.RADIO_MODE_SENT:
                            {
                                if ((frame.payload[index] == (int)sfSettings.radioMode.DUTY_CYCLE) ||
                                    frame.payload[index] == (int)sfSettings.radioMode.REPEATER)
                                {
                                    val1 = frame.payload[index++];
                                    radiomodebox.Text = val1 == (int)sfSettings.radioMode.DUTY_CYCLE ? sfSettings.strRadioMode[(int)val1] : sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER];
                                    AddOrUpdateListViewItem("Radio Mode", radiomodebox.Text);

                                    updateBatteryLife();
                                }
                                return 1 + length;
                            }
                        // The wire value is the reverse of the box order: 1 selects index 0 (HIGH)
                        // and 0 selects index 1 (LOW), matching what setsensormode sends.
                        case sfConfig.NCConfigTag.SENSOR_PWR_MODE:
                            {
                                if (frame.payload[index] == 0 || frame.payload[index] == 1)
                                {
                                    val1 = frame.payload[index++];
                                    sensormodebox.SelectedIndex = (val1 == 1) ? 0 : 1;  //value inverted from spreadsheet
                                    AddOrUpdateListViewItem("Sensor Power Mode", sensormodebox.Text);
                                }
                                return 1 + length;
                            }
                        // 1 selects 'On' and any other byte selects 'Off'.
                        case sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN:
                            {
                                val1 = frame.payload[index++];
                                statechangebox.SelectedIndex = (val1 == 1) ? 1 : 0;
                                AddOrUpdateListViewItem("State Change Checkin", statechangebox.Text);
                                return index - startindex;
                            }
                        // On time in 1/20 s units, e.g. raw 40 gives 2 s. The raw 65535 marker,
                        // when supported, switches the form into always-on and stores 0 as the on
                        // time.
                        case sfConfig.NCConfigTag.SENSOR_ON_A:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                decimal onTimeA = val2;
                                decimal onTime = (onTimeA / 20m);
                                sensorOnTime = (onTime == 65535.0m / 20.0m) ? 0 : onTime;

                                // Entering always-on clears the on-time box, ticks the box,
                                // detaches the power button handler unless it is already detached,
                                // marks the sensor as powered, and sets the alarm controls
                                // according to b_alarms_enabled.
                                if (bSensorAlwaysOnSupported && (onTime == 65535.0m/20.0m))
                                {
                                    sensoronbox.Text = "";
                                    AddOrUpdateListViewItem("Sensor A On Time (sec)", "Always On");
                                    alwaysonsensor.Checked = true;
                                    if (alwaysOn == false)
                                    {
                                        this.sensorpower.Click -= new System.EventHandler(this.sensorpower_Click);
                                    }
                                    alwaysOn = true;
                                    sensorOn = true;
                                    if (b_alarms_enabled)
                                    {
                                        enableHartAlarmSettings();
                                    } else { disableHartAlarmSettings(); }
                                }
                                else
                                {
                                    AddOrUpdateListViewItem("Sensor A On Time (sec)", onTime.ToString());
                                    alwaysonsensor.Checked = false;
                                    // Written after unticking, whose handler fills in 2 s.
                                    sensoronbox.Text = onTime.ToString();
                                    // Leaving always-on re-attaches the power button handler only
                                    // if the previous state had detached it, and disables the
                                    // alarm interval and source controls.
                                    if (alwaysOn == true)
                                    {
                                        this.sensorpower.Click += new System.EventHandler(this.sensorpower_Click);
                                    }
                                    alwaysOn = false;
                                    disableHartAlarmSettings();
                                }
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.SENSOR_ON_B:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                decimal onTimeB = val2;
                                // Channel B uses the same 1/20 s units as A, so a raw 100 means 5
                                // s. Only the channel A time decides the always-on state.
                                sensorOnTimeB = onTimeB / 20m;
                                sensoronboxB.Text = sensorOnTimeB.ToString();
                                AddOrUpdateListViewItem("Sensor B On Time (sec)", sensorOnTimeB.ToString());
                                return index - startindex;
                            }
                        // Wire codes 1 and 4 select the 1-5V and 4-20mA entries and 0 selects
                        // None, the same codes setscalevaluesB sends. Any other byte is skipped
                        // without changing the box.
                        case sfConfig.NCConfigTag.SCALE_TYPE_B:
                            {
                                if ( frame.payload[index] == 0 || 
                                     frame.payload[index] == 1 || 
                                     frame.payload[index] == 4 )
                                {
                                    switch (frame.payload[index++])
                                    {
                                        case 1: { scaletypeboxB.SelectedIndex = 2; break; } //1-5V
                                        case 4: { scaletypeboxB.SelectedIndex = 1; break; } //4-20mA
                                        default: { scaletypeboxB.SelectedIndex = 0; break; } //scaling inactive
                                    }
                                    AddOrUpdateListViewItem("Scale B Type", scaletypeboxB.Text);
                                }
                                return 1 + length;
                            }
                        // The 16-bit value is reinterpreted as signed, e.g. raw 0xFF9C shows as
                        // -100. The row is written only when the 'Scale B Type' row already
                        // exists, so it depends on the type tag coming first; with type None the
                        // row reads 'N/A' and the box is cleared.
                        case sfConfig.NCConfigTag.SCALE_HIGH_B:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                scalehighboxB.Text = ((short)val2).ToString();
                                ListViewItem temp = ncconfiglist.FindItemWithText("Scale B Type");
                                if (temp != null)
                                {
                                    if (temp.SubItems[1].Text == "None")
                                    {
                                        AddOrUpdateListViewItem("Scale B High Value", "N/A");
                                        scalehighboxB.Text = "";
                                    }
                                    else
                                    {
                                        AddOrUpdateListViewItem("Scale B High Value", scalehighboxB.Text);
                                    }
                                }
                                return index - startindex;
                            }
                        // Low value: same signed reading and the same dependence on the 'Scale B
                        // Type' row as the high value.
                        case sfConfig.NCConfigTag.SCALE_LOW_B:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                scalelowboxB.Text = ((short)val2).ToString();
                                ListViewItem temp = ncconfiglist.FindItemWithText("Scale B Type");
                                if (temp != null)
                                {
                                    if (temp.SubItems[1].Text == "None")
                                    {
                                        AddOrUpdateListViewItem("Scale B Low Value", "N/A");
                                        scalelowboxB.Text = "";
                                    }
                                    else
                                    {
                                        AddOrUpdateListViewItem("Scale B Low Value", scalelowboxB.Text);
                                    }
                                }
                                return index - startindex;
                            }
                        // Any non-zero byte means powered. On EAGLE_HART and SENTINEL_HART nodes a
                        // 2 is shown as channel B and every other non-zero value as channel A.
                        case sfConfig.NCConfigTag.SENSOR_POWER_STATUS:
                            {
                                val1 = frame.payload[index++];
                                if (val1 > 0)
                                {
                                    sensorOn = true;
                                    if (alwaysOn)
                                    {
                                        set_sensorpower("Always On");
                                    }
                                    else
                                    {
                                        set_sensorpower("Turn Off");
                                    }
                                }
                                else
                                {
                                    sensorOn = false;
                                    set_sensorpower("Turn On");
                                }
                                if (alwaysOn)
                                {
                                    AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
                                }
                                else if (sensorOn)
                                {
                                    if (lastDevType == (int)sfConfig.NCConfigDevID.EAGLE_HART || lastDevType == (int)sfConfig.NCConfigDevID.SENTINEL_HART)
                                    {
                                        if (val1 == 2)
                                        {
                                            AddOrUpdateListViewItem("Sensor Power", "Ch B ON");
                                        }
                                        else
                                        {
                                            AddOrUpdateListViewItem("Sensor Power", "Ch A ON");
                                        }
                                    }
                                    else
                                    {
                                        AddOrUpdateListViewItem("Sensor Power", "ON");
                                    }
                                }
                                else
                                {
                                    AddOrUpdateListViewItem("Sensor Power", "OFF");
                                }
                                return index - startindex;
                            }
                        // Fixed 10-byte name field decoded with the system default encoding, with
                        // trailing zero bytes trimmed; an all-zero field shows as 'not set' in the
                        // list.
                        case sfConfig.NCConfigTag.NAME:
                            {
                                string val3 = Encoding.Default.GetString(frame.payload, index, 10).TrimEnd('\0');
                                index += 10;
                                nodenamebox.Text = val3;
                                ncconfiglist.Items[7].SubItems[1].Text = (val3 == "") ? "not set" : val3;
                                return index - startindex;
                            }
                        // Latch duration and state values go straight to the state-latch window
                        // for channels 1 and 2; nothing is shown here.
                        case sfConfig.NCConfigTag.CHANNEL1_LATCH_DURATION:
                            {
                                val1 = frame.payload[index++];
                                stateLatch.setChannelLatchDuration(1, val1);
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.CHANNEL1_LATCH_STATE:
                            {
                                val1 = frame.payload[index++];
                                stateLatch.setChannelLatch(1, val1);
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.CHANNEL2_LATCH_DURATION:
                            {
                                val1 = frame.payload[index++];
                                stateLatch.setChannelLatchDuration(2, val1);
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.CHANNEL2_LATCH_STATE:
                            {
                                val1 = frame.payload[index++];
                                stateLatch.setChannelLatch(2, val1);
                                return index - startindex;
                            }
                        // Debounce values are 16-bit and written as text into the debounce
                        // window's boxes, index 0 for input 1 and index 1 for input 2.
                        case sfConfig.NCConfigTag.DEBOUNCE1:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                debounce.debounce_Values[0].Text = val2.ToString();
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.DEBOUNCE2:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                debounce.debounce_Values[1].Text = val2.ToString();
                                return index - startindex;
                            }
                        // Adaptive-reporting duration, address and float threshold are handed to
                        // the fastpoll window setters.
                        case sfConfig.NCConfigTag.MONITOR_DURATION:
                            {
                                val1 = frame.payload[index++];
                                fastpoll.setDuration(val1);
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.MONITOR_ADDRESS:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                fastpoll.setAddress(val2);
                                return index - startindex;
                            }
                        case sfConfig.NCConfigTag.MONITOR_THRESHOLD:
                            {
                                f = BitConverter.ToSingle(frame.payload, index);
                                index += 4;
                                fastpoll.setThreshold(f);
                                return index - startindex;
                            }                            
                        // 0.0 means the high alarm is off. Alarms as a whole count as disabled
                        // only when the low box is also unticked. A non-zero value enables alarms,
                        // and the interval control is offered only while the sensor is always on.
                        case sfConfig.NCConfigTag.SENSOR_ALARM_HIGH:
                            {
                                f = BitConverter.ToSingle(frame.payload, index);
                                index += 4;
                                if (0.0f == f)
                                {
                                    AddOrUpdateListViewItem("Alarm High Threshold", "Disabled");
                                    alarmHiVal.Text = "Disabled";
                                    alarmHiVal.Enabled = false;
                                    chkbxAlarmHi.Checked = false;

                                    if (!chkbxAlarmLo.Checked)
                                    {
                                        b_alarms_enabled = false;
                                        disableHartAlarmSettings();
                                    }
                                }
                                else
                                {
                                    AddOrUpdateListViewItem("Alarm High Threshold", f.ToString());
                                    alarmHiVal.Text = f.ToString();
                                    alarmHiVal.Enabled = true;
                                    chkbxAlarmHi.Checked = true;
                                    b_alarms_enabled = true;  
                                    if (alwaysOn)
                                    {
                                        enableHartAlarmSettings();
                                    } else { disableHartAlarmSettings(); }
                                }
                                return index - startindex;
                            }
                        // Low threshold, handled as the high threshold with the roles of the two
                        // tick boxes swapped.
                        case sfConfig.NCConfigTag.SENSOR_ALARM_LOW:
                            {
                                f = BitConverter.ToSingle(frame.payload, index);
                                index += 4;
                                if (0.0f == f)
                                {
                                    AddOrUpdateListViewItem("Alarm Low Threshold", "Disabled");
                                    alarmLoVal.Text = "Disabled";
                                    alarmLoVal.Enabled = false;
                                    chkbxAlarmLo.Checked = false;

                                    if (!chkbxAlarmHi.Checked)
                                    {
                                        b_alarms_enabled = false;
                                        disableHartAlarmSettings();
                                    }
                                }
                                else
                                {
                                    AddOrUpdateListViewItem("Alarm Low Threshold", f.ToString());
                                    alarmLoVal.Text = f.ToString();
                                    alarmLoVal.Enabled = true;
                                    chkbxAlarmLo.Checked = true;
                                    b_alarms_enabled = true;
                                    if (alwaysOn)
                                    {
                                        enableHartAlarmSettings();
                                    } else { disableHartAlarmSettings(); }
                                }
                                return index - startindex;
                            }
                        // 5 and 15 seconds select their entries; any other value, including 0,
                        // means alarms follow the check-in interval.
                        case sfConfig.NCConfigTag.ALARM_INTERVAL:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                switch (val2)
                                {
                                    case 5:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Interval", "5 seconds");
                                            cbAlarmInterval.SelectedIndex = 1;
                                            break;
                                        }
                                    case 15:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Interval", "15 seconds");
                                            cbAlarmInterval.SelectedIndex = 2;
                                            break;
                                        }
                                    default:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Interval", "Checkin Interval");
                                            cbAlarmInterval.SelectedIndex = 0;
                                            break;
                                        }
                                }
                                return index - startindex;
                            }
                        // 1–3 map to SV, TV and QV in cbHartSource order; every other value falls
                        // back to PV at index 0.
                        case sfConfig.NCConfigTag.ALARM_SOURCE:
                            {
                                val2 = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;
                                switch (val2)
                                {
                                    case 1:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Source", "SV");
                                            cbHartSource.SelectedIndex = 1;
                                            break;
                                        }
                                    case 2:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Source", "TV");
                                            cbHartSource.SelectedIndex = 2;
                                            break;
                                        }
                                    case 3:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Source", "QV");
                                            cbHartSource.SelectedIndex = 3;
                                            break;
                                        }
                                    default:
                                        {
                                            AddOrUpdateListViewItem("HART Alarm Source", "PV");
                                            cbHartSource.SelectedIndex = 0;
                                            break;
                                        }
                                }
                                return index - startindex;
                            }
                        // Two bytes: an enable flag (only 1 ticks the box) and the interval number
                        // written as text into the radio stats window.
                        case sfConfig.NCConfigTag.RADIO_STATS:
                            {
                                radioStatsConfig.chkRadioStatsEnable.Checked = (frame.payload[index++] == 1);
                                radioStatsConfig.tbRadioStatsInterval.Text = frame.payload[index++].ToString();
                                return index - startindex;
                            }
                        default:
                            {
                                return 0;
                            }
                    }
                }
            }
            return 0;
        }
        #endregion

        #region getAllParameters
        /// <summary>
        /// Asks the node for its full configuration and waits through mbcommand while the reply
        /// frames are decoded by ParseConfigResponse. On success it may power the sensor for remote
        /// tools and copies every row to the gateway log. Controls are re-enabled whatever the
        /// outcome.
        /// </summary>
        public bool getAllParameters()
        {
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_GET_ALL, new byte[0]);
            curCommand = sfConfig.NCConfigCommand.GET_ALL_PARAMS;
            LockButtons();
            // Clearing the mask and target before sending means a multi-frame reply is counted
            // only from the frames of this request.
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Getting all configurable parameters. Please Wait...";
            bool success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null);
            if (!success)
            {
                ncconfiglabel.Text = "Failed to get all configurable parameters.";
            }
            else
            {
                // sensor always off
                if (theParent.vsport != null && theParent.vsport.IsCreated && !(sensorOn) && sensorOnTime != 0)
                {
                    // Powers the sensor for the virtual-port tools when the port exists, the node
                    // reported power off and the on-time is not the always-on 0. sensorpower_Click
                    // sends 'on' because sensorOn is false.
                    sensorpower_Click(this, new System.EventArgs());
                }

                //write parameters to configlog
                if (changeLog.Count == 0)
                {
                    // The whole configuration is logged only when no change is pending in this
                    // session, so a refresh made after local edits does not add a full snapshot to
                    // the log.
                    foreach (ListViewItem thisitem in ncconfiglist.Items)
                    {
                        this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": " + thisitem.SubItems[0].Text + " = " + thisitem.SubItems[1].Text, true);
                    }
                }
            }
            UnlockButtonsForDeviceType(lastDevType);
            return success;
        }

        #endregion
        #region HARTbox
        #region HARTbox_SetHARTid
        /// <summary>
        /// Moves a HART device from one polling address to another. Blank fields default to 0 and
        /// 1, and typed text is accepted if it parses as a byte. The two addresses form a two-byte
        /// payload, and the reply is given twice the normal OTA timeout.
        /// </summary>
        private void setHARTid_Click(object sender, System.EventArgs e)
        {
            byte[] payload = new byte[2];

            if (fromHART.Text == "")
            {
                fromHART.SelectedIndex = 0;
            }
            if (toHART.Text == "")
            {
                toHART.SelectedIndex = 1;
            }
            byte fromParameter;
            byte toParameter;
            if (byte.TryParse(fromHART.Text, out fromParameter) && byte.TryParse(toHART.Text, out toParameter))
            {
                
                lblhartsetstatus.Text = "Setting Address...";
                payload[0] = fromParameter;
                payload[1] = toParameter;
                
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.SET_HART_ID, payload);
                curCommand = sfConfig.NCConfigCommand.SET_HART_ID;

                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Setting new HART polling address...";
                // The reply is given twice the normal timeout, like the scan below. A refusal sets
                // the status label in ParseConfigResponse, and only an accepted change is logged.
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT * 2, null))
                {
                    ncconfiglabel.Text = "Setting HART Polling Address Failed";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Polling Address from " + fromParameter.ToString() + " to " + toParameter.ToString(), true);
                    changeLog.Add("Set Polling Address from " + fromParameter.ToString() + " to " + toParameter.ToString());
                }
                UnlockButtonsForDeviceType(lastDevType);

            } else { lblhartsetstatus.Text = "Invalid Polling Address"; }
        }
        #endregion
        #region HARTbox_scanHART
        /// <summary>
        /// Starts a scan for HART devices; the result text is filled in by ParseConfigResponse. The
        /// single payload byte is 0, and the wait is twice the normal OTA timeout.
        /// </summary>
        private void scanHART_Click(object sender, System.EventArgs e)
        {
            lblhartscansts.Text = "Scanning...";
            byte[] payload = new byte[1];
            payload[0] = 0;
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.SCAN_HART_ID, payload);
            curCommand = sfConfig.NCConfigCommand.SCAN_HART_ID;

            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Scanning for HART devices...";
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT * 2, null))
            {
                ncconfiglabel.Text = "Scanning for HART Devices Failed";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        #endregion
        #region setmodbusid
        /// <summary>
        /// Accepts 1–240 only. On acceptance the new ID becomes theParent.configModbusDevice, so
        /// later log lines name the node by its new address; a refusal means the ID comes from the
        /// device's DIP switch.
        /// </summary>
        private void setmodbusidBtn_Click(object sender, EventArgs e)
        {
            byte parameter;
            if (byte.TryParse(modbusidbox.Text, out parameter) && parameter > 0 && parameter <= 240)
            {
                byte[] payload = new byte[2];
                payload[0] = sfConfig.MODBUS_ID;
                payload[1] = parameter;
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Setting Modbus ID...";
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out setting Modbus ID";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    AddOrUpdateListViewItem("Modbus ID", parameter.ToString());
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Modbus ID to " + parameter.ToString(), true);
                    changeLog.Add("Set Modbus ID to " + parameter.ToString());
                    theParent.configModbusDevice = parameter;
                }
                else if (curCommand == sfConfig.NCConfigCommand.NAK)
                {
                    MessageBox.Show("Modbus ID is set by the DIP switch on the device.", "Modbus ID Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
            else
            {
                ncconfiglabel.Text = "Invalid Modbus ID";
            }
        }
        #endregion
        #endregion
        #region SENSORPOWERbox_sensorpower
        /// <summary>
        /// Toggles sensor power on the selected channel: 'off' (0) when sensorOn is true, 'on' (1)
        /// otherwise. sensorOn itself is updated only by the node's reply in ParseConfigResponse.
        /// </summary>
        private void sensorpower_Click(object sender, System.EventArgs e)
        {
            byte[] payload = new byte[1];
            byte cmd;
            // With the channel chooser disabled (every type except Sentinel HART with power off)
            // channel A is used and re-ticked, so B is reachable only through the enabled chooser.
            if (!sensorpowerpanel.Enabled || chApower.Checked)
            {
                chApower.Checked = true;
                this.curCommand = sfConfig.NCConfigCommand.SENSOR_A_POWER;
                cmd = sfConfig.SENSOR_A_POWER;
            }
            else
            {
                this.curCommand = sfConfig.NCConfigCommand.SENSOR_B_POWER;
                cmd = sfConfig.SENSOR_B_POWER;
            }
            if (sensorOn)
            {
                payload[0] = 0;
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, cmd, payload);
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Turning sensor power off...";
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out turning sensor power off";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglabel.Text = "Success";
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Turned Sensor Power Off", true);
                }
            }
            else
            {
                payload[0] = 1;
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, cmd, payload);
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Turning sensor power on...";
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out turning sensor power on";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglabel.Text = "Success";
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Turned Sensor Power On", true);
                }
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        #endregion
        #region SENSORPOWERbox_checkinint
        /// <summary>
        /// Only the caption changes; whether a click does anything depends on whether the Click
        /// handler is attached.
        /// </summary>
        private void set_sensorpower(string caption)
        {
            sensorpower.Text = caption;
        }
        /// <summary>
        /// Sends the check-in interval from checkinbox and, on acceptance, updates the list row,
        /// the gateway log and the change list. A refusal means the interval is fixed by the rotary
        /// switch: the current row value is shown and put back into the box.
        /// </summary>
        private void setcheckininterval_Click(object sender, System.EventArgs e)
        {
            bool customchk = false;
            if (checkinbox.Text == "")
            {
                ncconfiglabel.Text = "No checkin interval selected";
            }
            else
            {
                byte[] payload;
                // Sentinel types, and text typed in the Kingfisher's box, take the interval in
                // seconds (CHECKIN_SENT, 2 bytes little-endian). Other types take the preset index
                // (CHECKIN_STICK). The case indices here have to follow checkinbox's item order,
                // getCheckinIntSeconds and parseTag.
                if (frmMain.isSentinel((frmMain.DevType)lastDevType) || !checkinbox.Items.Contains(checkinbox.Text))
                {
                    payload = new byte[3];
                    ushort sleeptime;
                    // For seconds-based frames, a preset is found by its text position, e.g. '4.5
                    // minutes' is index 2 and gives 270 seconds.
                    switch (checkinbox.Items.IndexOf(checkinbox.Text))
                    {
                        case 0:
                            {
                                sleeptime = 60;
                                break;
                            }
                        case 1:
                            {
                                sleeptime = 120;
                                break;
                            }
                        case 2:
                            {
                                sleeptime = 270;
                                break;
                            }
                        case 3:
                            {
                                sleeptime = 600;
                                break;
                            }
                        case 4:
                            {
                                sleeptime = 1800;
                                break;
                            }
                        case 5:
                            {
                                sleeptime = 3600;
                                break;
                            }
                        case 6:
                            {
                                sleeptime = 5;
                                break;
                            }
                        case 7:
                            {
                                sleeptime = 15;
                                break;
                            }
                        default:
                            {
                                ushort parameter;
                                // Custom text must be a whole number of seconds from 5 to 7200,
                                // e.g. '300'. Text such as '300 seconds', as parseTag writes it,
                                // does not parse and is cleared with a prompt.
                                if (ushort.TryParse(checkinbox.Text, out parameter) && parameter >= 5 && parameter <= 7200)
                                {
                                    customchk = true;
                                    sleeptime = parameter;
                                }
                                else
                                {
                                    checkinbox.Text = "";
                                    ncconfiglabel.Text = "Enter checkin interval in seconds (5sec - 7200sec)";
                                    return;
                                }
                                break;
                            }
                    }
                    payload[0] = sfConfig.CHECKIN_SENT;
                    // 270 is 0x010E, so the payload becomes CHECKIN_SENT, 0x0E, 0x01 on a
                    // little-endian machine.
                    byte[] time = BitConverter.GetBytes(sleeptime);
                    payload[1] = time[0];
                    payload[2] = time[1];
                }
                else
                {
                    payload = new byte[2];
                    // An index outside 0..7 falls back to the first preset, 1 minute.
                    if (checkinbox.SelectedIndex < 0 || checkinbox.SelectedIndex > 7)
                    {
                        checkinbox.SelectedIndex = 0;
                    }
                    payload[0] = sfConfig.CHECKIN_STICK;
                    payload[1] = (byte)checkinbox.SelectedIndex;
                }
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Setting checkin inteval...";
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Setting Checkin Interval Failed";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    // Custom values get ' seconds' appended so the row reads like parseTag's
                    // output, e.g. '300 seconds'.
                    ncconfiglist.Items[5].SubItems[1].Text = checkinbox.Text + (customchk ? " seconds" : "");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Checkin Interval to " + checkinbox.Text + (customchk ? " seconds" : ""), true);
                    changeLog.Add("Set Checkin Interval to " + checkinbox.Text + (customchk ? " seconds" : ""));
                }
                else if (curCommand == sfConfig.NCConfigCommand.NAK)
                {
                    MessageBox.Show("Checkin Interval is set to " + ncconfiglist.Items[5].SubItems[1].Text + " using Rotary Switch", "Checkin Interval Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    checkinbox.Text = ncconfiglist.Items[5].SubItems[1].Text;
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
        }
        #endregion
        #region GENERALbox - nodename
        /// <summary>
        /// Sends the node name as a fixed-length field after the SET_NAME tag. Blank text (after
        /// trimming) sends an all-zero field, which clears the name. Otherwise the name must have
        /// no spaces and at most 10 characters.
        /// </summary>
        private void setnodename_Click(object sender, System.EventArgs e)
        {
            byte[] payload = new byte[sfConfig.cNAME_CONFIG_DATA_LEN];
            payload[0] = sfConfig.SET_NAME;
            string parameter = "";
            byte[] data = new byte[sfConfig.cNCCONFIG_TAG_NAME_LEN];
            if (nodenamebox.Text.Trim() == "")
            {
                parameter = nodenamebox.Text.Trim();//gateway may not support special chars
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Clearing node name...";
                Buffer.SetByte(data, 0, 0);
                

                Buffer.BlockCopy(data, 0, payload, 1, sfConfig.cNCCONFIG_TAG_NAME_LEN);
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out clearing node name";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglist.Items[7].SubItems[1].Text = parameter;
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Cleared Node Name", true);
                    changeLog.Add("Cleared Node Name");
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
            else
            {
                parameter = nodenamebox.Text.Trim();//gateway may not support special chars
                // Spaces can remain only inside the trimmed text if pasted, since typing and
                // TextChanged both turn them into underscores.
                if (parameter.Contains(" ") || parameter.Length > 10)
                {
                    ncconfiglabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
                    return;
                }
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Setting node name...";
                Buffer.SetByte(data, 0, 0);
                // GetBytes replaces data with an array sized to the name, and at most the 10 bytes
                // of the field are copied. The rest of the field stays 0.
                data = Encoding.Default.GetBytes(parameter);
                Buffer.BlockCopy(data, 0, payload, 1, Math.Min(data.Length, sfConfig.cNCCONFIG_TAG_NAME_LEN));
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out setting node name";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglist.Items[7].SubItems[1].Text = parameter;
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Node Name to " + parameter, true);
                    changeLog.Add("Set Node Name to " + parameter);
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
        }
        /// <summary>
        /// Space is replaced by '_' at the caret instead of being typed. The substitution is
        /// skipped once the box holds 10 characters, the designer's MaxLength, so the limit is not
        /// exceeded.
        /// </summary>
        private void nodenamebox_KeyDown(object sender, KeyEventArgs e)
        {
            //prevent space from being typed in nodename box, substitute with '_'
            if (e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (nodenamebox.Text.Length < 10) // only insert while fewer than 10 characters
                {
                    int sst = nodenamebox.SelectionStart;
                    nodenamebox.Text = nodenamebox.Text.Insert(nodenamebox.SelectionStart, "_");
                    nodenamebox.SelectionStart = sst + 1;
                }
            }
        }
        //extra protection for 'spaces' typed into nodename box
        private void nodenamebox_TextChanged(object sender, EventArgs e)
        {
            // Catches spaces that arrive by paste or by setting Text, so the sent name never
            // contains a space.
            nodenamebox.Text = nodenamebox.Text.Replace(' ', '_');
        }
        #endregion
        #region GENERALbox - radiomode
        /// <summary>
        /// Sends the duty-cycle code when the box shows the duty-cycle string and the repeater code
        /// for any other text, including an empty box.
        /// </summary>
        private void setradiomode_Click(object sender, System.EventArgs e)
        {
            byte[] payload = new byte[2];
            payload[0] = sfConfig.SET_MODE;
            payload[1] = (byte)((sfSettings.strRadioMode[(int)sfSettings.radioMode.DUTY_CYCLE] == radiomodebox.Text) ? sfSettings.RADIO_MODE_DUTYCYCLE : sfSettings.RADIO_MODE_REPEATER);
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Setting radio mode...";
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = "Timed out setting radio mode";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                AddOrUpdateListViewItem("Radio Mode", radiomodebox.Text);
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Radio Mode to " + radiomodebox.Text, true);
                changeLog.Add("Set Radio Mode to " + radiomodebox.Text);
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        
        #endregion
        #region SENSORPOWERbox - sensorontime
        /// <summary>
        /// Sends the channel A on time in 1/20 s units, or the always-on marker when the box is
        /// ticked and supported. On acceptance, sensorOnTime, the list rows, the power button
        /// handler and alwaysOn/sensorOn are brought in line with the new mode.
        /// </summary>
        private void setsensorontime_Click(object sender, System.EventArgs e)
        {
            decimal duration = 0;
            int parameter;
            if (alwaysonsensor.Checked && bSensorAlwaysOnSupported)
            {
                parameter = (int)SENSOR_ALWAYS_ON_WAIT_TIME;
            }
            else if (decimal.TryParse(sensoronbox.Text, out duration))
            {
                // The value is rounded up to the next 0.05 s step, then converted to 1/20 s units.
                // Example: 1.23 has remainder 0.03, becomes 1.25, and 1.25 × 20 = 25, which is the
                // 1.25 s the change list shows. A value already on a step, such as 2.00, gives 40.
                duration = decimal.Round(duration, 2);
                if (decimal.Remainder(duration, 0.05m) != 0)
                {
                    duration += 0.05m - decimal.Remainder(duration, 0.05m);
                }
                parameter = (int)(duration * 20);
                // The accepted range after rounding is 0–2400 raw units, i.e. 0–120 s. For example
                // 120.01 rounds up to 120.05, gives 2401 and is rejected.
                if (parameter < 0 || parameter > 2400)
                {
                    ncconfiglabel.Text = "Invalid sensor on time: On times are 0 to 120 seconds";
                    return;
                }
            }
            else
            {
                ncconfiglabel.Text = "Invalid sensor on time";
                return;
            }
            byte[] payload = new byte[3];
            payload[0] = sfConfig.SENSOR_ON_A;
            // Only the low two bytes of the int are sent, low byte first on little-endian
            // machines, e.g. 40 gives 0x28, 0x00 and the marker gives 0xFF, 0xFF.
            byte[] data = BitConverter.GetBytes(parameter);
            payload[1] = (byte)data[0];
            payload[2] = (byte)data[1];
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Setting sensor on time...";
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = "Timed out setting sensor on time";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK && (int)SENSOR_ALWAYS_ON_WAIT_TIME == parameter)
            {
                // Stored and shown as parseTag does for the always-on marker.
                sensorOnTime = 0;
                AddOrUpdateListViewItem("Sensor A On Time (sec)", "Always On");
                AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor Power Always On", true);
                changeLog.Add("Set Sensor Power Always On");
                // The handler is detached only on the change into always-on, so it is not removed
                // twice.
                if (alwaysOn == false)
                {
                    this.sensorpower.Click -= new System.EventHandler(this.sensorpower_Click);
                }
                alwaysOn = sensorOn = true;
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                // A timed setting reports power as OFF and re-attaches the button handler if
                // always-on had detached it.
                sensorOnTime = duration;
                AddOrUpdateListViewItem("Sensor A On Time (sec)", duration.ToString());
                AddOrUpdateListViewItem("Sensor Power", "OFF");
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor On Time to " + duration.ToString() + " seconds", true);
                changeLog.Add("Set Sensor On Time to " + duration.ToString() + " seconds");
                if (alwaysOn == true)
                {
                    this.sensorpower.Click += new System.EventHandler(this.sensorpower_Click);
                }
                alwaysOn = sensorOn = false;
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        /// <summary>
        /// Channel B on time, rounded and range-checked like channel A but without an always-on
        /// option. On acceptance it clears alwaysOn and sensorOn and unticks the always-on box,
        /// which refills sensoronbox with 2 s through its handler.
        /// </summary>
        private void setsensorontimeB_Click(object sender, System.EventArgs e)
        {
            decimal duration = 0;
            if (decimal.TryParse(sensoronboxB.Text, out duration))
            {
                duration = decimal.Round(duration, 2);
                if (decimal.Remainder(duration, 0.05m) != 0)
                {
                    duration += 0.05m - decimal.Remainder(duration, 0.05m);
                }
                int parameter = (int)(duration * 20);
                if (parameter < 0 || parameter > 2400)
                {
                    ncconfiglabel.Text = "Invalid sensor on time: On times are 0 to 120 seconds";
                    return;
                }
                byte[] payload = new byte[3];
                payload[0] = sfConfig.SENSOR_ON_B;
                byte[] data = BitConverter.GetBytes(parameter);
                payload[1] = (byte)data[0];
                payload[2] = (byte)data[1];
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = "Setting sensor on time...";
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out setting sensor on time";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    sensorOnTimeB = duration;
                    sensoronboxB.Text = duration.ToString();
                    AddOrUpdateListViewItem("Sensor B On Time (sec)", duration.ToString());
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor B On Time to " + duration.ToString() + " seconds", true);
                    changeLog.Add("Set Sensor B On Time to " + duration.ToString() + " seconds");
                    alwaysOn = sensorOn = alwaysonsensor.Checked = false;
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
            else
            {
                ncconfiglabel.Text = "Invalid sensor on time";
            }
        }
        /// <summary>
        /// Ticking clears and disables the channel A on-time box, since the marker replaces a timed
        /// value. Unticking restores the 2 s default, and the estimate is refreshed either way.
        /// </summary>
        private void alwaysonsensor_CheckedChanged(object sender, EventArgs e)
        {
            if (alwaysonsensor.Checked)
            {
                sensoronbox.Enabled = false;
                sensoronbox.Text = "";
            }
            else
            {
                sensoronbox.Enabled = true;
                sensoronbox.Text = DEFAULT_SENSOR_ONTIME.ToString();
            }
            updateBatteryLife();
        }
        #endregion
        #region SENSORPOWERbox - sensormode
        /// <summary>
        /// Index 0 (HIGH) is sent as 1 and LOW as 0, the inverse mapping parseTag reads back.
        /// </summary>
        private void setsensormode_Click(object sender, System.EventArgs e)
        {
            byte[] payload = new byte[2];
            payload[0] = sfConfig.SET_SENSOR_PWR_MODE;
            if (sensormodebox.SelectedIndex == 0) { payload[1] = 1; }
            else { payload[1] = 0; }
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Setting sensor power mode...";
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = "Timed out setting sensor power mode";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                AddOrUpdateListViewItem("Sensor Power Mode", sensormodebox.Text);
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor Power Mode to " + sensormodebox.Text, true);
                changeLog.Add("Set Sensor Power Mode to " + sensormodebox.Text);
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        #endregion
        #region ANALOGbox - set values
        /// <summary>
        /// Sends channel B scaling. None sends zero values for both scale fields; 4-20mA and 1-5V
        /// send type code 4 or 1 with the low and high values parsed as 16-bit signed numbers.
        /// </summary>
        private void setscalevaluesB_Click(object sender, EventArgs e)
        {
            //do not verify current settings, just overwrite 
            short H = 0, L = 0;
            // Values are parsed only when a scaling type is chosen. short.TryParse already limits
            // them to -32768..32767, so non-numbers and out-of-range text both fail here.
            if (0 != scaletypeboxB.SelectedIndex)
            {
                if (!short.TryParse(scalelowboxB.Text, out L) || !short.TryParse(scalehighboxB.Text, out H))
                {
                    ncconfiglabel.Text = "Invalid scale values";
                    return;
                }
                else if (H > 32767 || H < -32768 || L > 32767 || L < -32768)
                {
                    ncconfiglabel.Text = "Invalid scale values: Scale values are -32768 to 32767";
                    return;
                }
            }
            // Payload layout: SET_ISCALE_B, the type byte, then two 3-byte groups, each a one-byte
            // field tag (0x0E or 0x0F) followed by a 16-bit value.
            byte[] payload = new byte[8];
            payload[0] = sfConfig.SET_ISCALE_B;
            byte[] data;
            LockButtons();
            packet_mask = packet_mask_target = 0;
            // A selection outside the three items (e.g. typed text) matches neither branch, so
            // nothing is sent and the controls are only locked and unlocked.
            if (0 == scaletypeboxB.SelectedIndex)
            {
                payload[1] = (byte)0; // scaling inactive
                payload[2] = (byte)0x0F;
                payload[3] = (byte)0;
                payload[4] = (byte)0;
                payload[5] = (byte)0x0E;
                payload[6] = (byte)0;
                payload[7] = (byte)0;
                ncconfiglabel.Text = "Disabling sensor scaling...";
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out disabling scaling";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    scalehighboxB.Text = "";
                    scalelowboxB.Text = "";
                    AddOrUpdateListViewItem("Scale B Type", "None");
                    AddOrUpdateListViewItem("Scale B Low Value", "N/A");
                    AddOrUpdateListViewItem("Scale B High Value", "N/A");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Disabled Sensor B Scaling", true);
                    changeLog.Add("Disabled Sensor B Scaling");
                }
            }
            else if (1 == scaletypeboxB.SelectedIndex || 2 == scaletypeboxB.SelectedIndex)
            {
                if (1 == scaletypeboxB.SelectedIndex)
                {
                    payload[1] = 4; // 4-20mA
                    ncconfiglabel.Text = "Setting 4-20mA sensor scaling...";
                }
                else
                {
                    payload[1] = 1; // 1-5V
                    ncconfiglabel.Text = "Setting 1-5V sensor scaling...";
                }
                payload[2] = 0xE;
                // The low value goes after 0x0E and the high after 0x0F; e.g. -100 is 0xFF9C and
                // is sent as 0x9C, 0xFF.
                data = BitConverter.GetBytes(L);
                payload[3] = (byte)data[0];
                payload[4] = (byte)data[1];
                payload[5] = 0x0f;
                data = BitConverter.GetBytes(H);
                payload[6] = (byte)data[0];
                payload[7] = (byte)data[1];
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = "Timed out setting sensor scaling";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    AddOrUpdateListViewItem("Scale B Type", scaletypeboxB.Text);
                    AddOrUpdateListViewItem("Scale B Low Value", scalelowboxB.Text);
                    AddOrUpdateListViewItem("Scale B High Value", scalehighboxB.Text);
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor B Scaling Type=" + scaletypeboxB.Text + ", High=" + scalehighboxB.Text + ", Low=" + scalelowboxB.Text, true);
                    changeLog.Add("Set Sensor B Scaling Type=" + scaletypeboxB.Text + ", High=" + scalehighboxB.Text + ", Low=" + scalelowboxB.Text);
                }
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        #endregion
        #region DIGITALbox
        #region DIGITALbox - statechange
        /// <summary>
        /// Index 0 ('Off') sends 0 and any other selection sends 1, matching parseTag's reading of
        /// the STATE_CHANGE_CHECKIN tag.
        /// </summary>
        private void setstatechange_Click(object sender, System.EventArgs e)
        {
            byte[] payload = new byte[2];
            payload[0] = sfConfig.SET_STATE_CHANGE_CHECKIN;
            if (statechangebox.SelectedIndex == 0)
            {
                payload[1] = 0;
            }
            else
            {
                payload[1] = 1;
            }
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Setting state change checkin...";
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = "Timed out setting state change checkin";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                AddOrUpdateListViewItem("State Change Checkin", statechangebox.Text);
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set State Change Checkin " + statechangebox.Text, true);
                changeLog.Add("Set State Change Checkin " + statechangebox.Text);
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        #endregion
        #endregion
 
        #region ANALOGzerobox
        /// <summary>
        /// Shared by both sensor-type radio buttons; it only sets the unit shown next to the zero
        /// value.
        /// </summary>
        private void type_Checked(object sender, System.EventArgs e)
        {
            if (btn420.Checked)
            {
                unitslow.Text = "mA";
            }
            else
            {
                unitslow.Text = "V";
            }
        }
        /// <summary>
        /// Zeroes channel B at the typed value through a BATCH_CONFIG frame. The payload is address
        /// 1, the sensor-type code (4 for 4-20mA, 1 for 1-5V) and the float value's four bytes.
        /// Non-numeric text is rejected before anything is sent.
        /// </summary>
        private void setzero_Click(object sender, EventArgs e)
        {
            byte address = (byte)1;
            byte ans;
            float zeroVal;
            if (btn420.Checked)
            {
                ans = (byte)0x04;
            }
            else
            {
                ans = (byte)0x01;
            }
            byte[] payload = new byte[6];
            if (float.TryParse(zeroval.Text, out zeroVal))
            {
                payload[0] = address;
                payload[1] = ans;

                byte[] data = BitConverter.GetBytes(zeroVal);
                payload[2] = (byte)data[0];
                payload[3] = (byte)data[1];
                payload[4] = (byte)data[2];
                payload[5] = (byte)data[3];
                seqnum++;
                ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.BATCH_CONFIG, payload);
                curCommand = sfConfig.NCConfigCommand.ZERO;
                LockButtons();
                packet_mask = packet_mask_target = 0;
                ncconfiglabel.Text = zerolabel.Text = "Zeroing Sensor. Please Wait...";
                // The wait is lengthened by both channels' on times, truncated to whole seconds,
                // e.g. 2 s + 5 s adds 7 s to the OTA timeout, since the node has to power the
                // sensors before it can answer.
                if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), (int)(this.sensorOnTime + this.sensorOnTimeB) + sfConfig.OTA_TIMEOUT, null))
                {
                    ncconfiglabel.Text = zerolabel.Text = "Zeroing Sensor Failed";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Zeroed Sensor B at " + zeroVal.ToString() + (btn420.Checked ? " mA" : " V"), true);
                    changeLog.Add("Zeroed Sensor B at " + zeroVal.ToString() + (btn420.Checked ? " mA" : " V"));
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
            else
            {
                zerolabel.Text = "Invalid Zero Value: Must be a decimal value";
            }
        }
        /// <summary>
        /// Reads the stored offset with the same address and type code as setzero, with 0x80 added,
        /// and zero value bytes. The offset text is filled in by ParseConfigResponse's ZERO case.
        /// </summary>
        private void readzero_Click(object sender, EventArgs e)
        {
            byte address = (byte)1;
            byte ans;
            if (btn420.Checked)
            {
                ans = (byte)0x84; //output selection | 0x80 == 4-20mA feed forward
            }
            else
            {
                ans = (byte)0x81; //output selection
            }
            byte[] payload = new byte[6];
            payload[0] = address;
            payload[1] = ans;
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.BATCH_CONFIG, payload);
            curCommand = sfConfig.NCConfigCommand.ZERO;
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = zerolabel.Text = "Reading zero offset...";
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = zerolabel.Text = "Reading Zero Offset Failed";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        /// <summary>
        /// A type byte of 0 asks the node to erase the stored offset; only an accepted erase is
        /// logged.
        /// </summary>
        private void resetzero_Click(object sender, EventArgs e)
        {
            byte address = (byte)1;
            byte[] payload = new byte[6];
            payload[0] = address;
            payload[1] = 0;
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.BATCH_CONFIG, payload);
            curCommand = sfConfig.NCConfigCommand.ZERO;
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = zerolabel.Text = "Erasing zero offset...";
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = zerolabel.Text = "Erasing Zero Offset Failed";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Erased Zero Offset B", true);
                changeLog.Add("Erased Zero Offset B");
            }
            UnlockButtonsForDeviceType(lastDevType);
        }
        #endregion
        #region IToolkitForm Members - Icon

        /// <summary>
        /// Explicit interface members forward to the form's own Icon and Name, so toolkit code sees
        /// the same values the window shows.
        /// </summary>
        Icon IToolkitForm.Icon
        {
            get
            {
                return this.Icon;
            }
            set
            {
                this.Icon = value;
            }
        }

        string IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        #endregion

        /// <summary>
        /// Ctrl+D opens the gateway's debug terminal from this window; KeyPreview is on, so the
        /// form sees the keys before the focused control.
        /// </summary>
        private void frmGW_ota_config_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D)
            {
                theParent.debugTerminalToolStripMenuItem_Click(this, null);
            }
        }

        /// <summary>
        /// The latch, debounce and adaptive-reporting windows are kept alive and only shown and
        /// brought to the front; their values come from parseTag.
        /// </summary>
        private void stateChangeLatchSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stateLatch.Show();
            stateLatch.BringToFront();
        }
        private void digitalInputDebounceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debounce.Show();
            debounce.BringToFront();
        }

        private void editAdaptiveReportingSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fastpoll.Show();
            fastpoll.BringToFront();
        }

        /// <summary>
        /// Opens only when the radio network and network group rows (list rows 3 and 4) hold
        /// values. A fresh dialog is prefilled from them on each use and disposed after its modal
        /// run.
        /// </summary>
        private void networkProvisioningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ncconfiglist.Items[3].SubItems[1].Text != "Unknown" &&
               ncconfiglist.Items[4].SubItems[1].Text != "Unknown")
            {
                networkProvisioning = new frmGW_ota_nwk_provisioning(sendConfigFrame, logChange);
                networkProvisioning.radionetwork.Text = ncconfiglist.Items[3].SubItems[1].Text;
                networkProvisioning.radionetworkgroup.Text = ncconfiglist.Items[4].SubItems[1].Text;
                networkProvisioning.ShowDialog();
                networkProvisioning.Close();
                networkProvisioning.Dispose();
            }
        }

        /// <summary>
        /// Powers the sensor first when it is off and has a timed on-time, then asks the gateway to
        /// suppress radio traffic. Input is locked while the provisioning window reloads all
        /// values, and unlocked afterwards.
        /// </summary>
        private void hARTProvisioningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!sensorOn && sensorOnTime != 0)
            {
                sensorpower_Click(this, new System.EventArgs());
            }
            HARTprovisioning.Show();
            HARTprovisioning.BringToFront();
            this.theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_SUPPRESS, "radio ota suppress 1", 2, null);
            HARTprovisioning.lockInput();
            HARTprovisioning.refreshAllValues(true, true);
            HARTprovisioning.unlockInput();
        }

        /// <summary>
        /// Asks the node to check in to the gateway now; the empty payload carries no parameters.
        /// </summary>
        private void forceCheckin_Click(object sender, EventArgs e)
        {
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.FORCE_CHECKIN, new byte[0]);
            curCommand = sfConfig.NCConfigCommand.CHECKIN;

            LockButtons();
            ncconfiglabel.Text = "Forcing device to checkin";
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = "Failed to force device to checkin";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Resets the same rows init_display resets, but leaves the HART and zero-offset labels
        /// alone, then reloads everything through getAllParameters.
        /// </summary>
        public void refreshbtn_Click(object sender, EventArgs e)
        {
            // DEFAULT VALUES: 
            ncconfiglist.Items[5].SubItems[1].Text = "Unknown";// Checkin
            ncconfiglist.Items[6].SubItems[1].Text = "Unknown";// ModbusID 
            ncconfiglist.Items[7].SubItems[1].Text = "Unknown";// NodeName

            // REMOVE PREVIOUS ADDED ITEM:
            while (ncconfiglist.Items.Count > 8)
            {
                ncconfiglist.Items.Remove(ncconfiglist.Items[8]);
            }

            getAllParameters();
        }

        /// <summary>
        /// Turns status text into the pass/fail box in the menu bar, and only while the gateway
        /// link is open. 'Success' is tested first, so 'Success. Zero Offset: …' shows Passed.
        /// Timeouts, aborts, failures and refusals show Failed, invalid input clears the box, and
        /// logging messages leave it unchanged.
        /// </summary>
        private void ncconfiglabel_TextChanged(object sender, EventArgs e)
        {
            if (theParent.serialPort.IsOpen || theParent.tcpSocketOpened)
            {
                if (ncconfiglabel.Text.Contains("Success"))
                {
                    status.ForeColor = Color.ForestGreen;
                    status.Text = "Passed";
                }
                else if (ncconfiglabel.Text.Contains("timed out") ||
                         ncconfiglabel.Text.Contains("Timed out") ||
                         ncconfiglabel.Text.Contains("Aborted") ||
                         ncconfiglabel.Text.Contains("aborted") ||
                         ncconfiglabel.Text.Contains("Failed") ||
                         ncconfiglabel.Text.Contains("failed") ||
                         ncconfiglabel.Text.Contains("Request was not accepted"))
                {
                    status.ForeColor = Color.Red;
                    status.Text = "Failed";
                }
                else if (ncconfiglabel.Text.Contains("Invalid") ||
                         ncconfiglabel.Text.Contains("invalid") ||
                         ncconfiglabel.Text.Contains("Not supported") ||
                         ncconfiglabel.Text.Contains("not supported"))
                {
                    // Invalid-input messages blank the box because nothing was sent.
                    status.Text = "";
                }
                else if (!ncconfiglabel.Text.Contains("Logging to") &&
                         !ncconfiglabel.Text.Contains("Logging Disabled"))
                {
                    // Any other message, such as 'Setting radio mode...', means a request is under
                    // way.
                    status.ForeColor = Color.Blue;
                    status.Text = "Active";
                }
            }
        }

        #region PACTwareLaunch
        /// <summary>
        /// Starts the HART frame application against the virtual port. The gateway must accept
        /// 'radio ota unlock' and the virtual port must be created; otherwise an unlock notice is
        /// shown or nothing further happens.
        /// </summary>
        private void PACTware_launch()
        {
            if (theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_UNLOCK, "radio ota unlock", (int)sfConfig.OTA_TIMEOUT, null))
            {
                if (createVirtualCOM(false))
                {
                    string PACTware41 = System.IO.Path.Combine(frmMain.ProgramFilesx86(), "PACTware Consortium", "PACTware 4.1", "APP", "PACTWARE.EXE");
                    string PACTware5 = System.IO.Path.Combine(frmMain.ProgramFilesx86(), "PACTware Consortium", "PACTware 5.0", "PACTWARE.EXE");
                    string PACTware6 = System.IO.Path.Combine(frmMain.ProgramFilesx86(), "PACTware Consortium", "PACTware 6", "PACTWARE.EXE");
                    string pactwarefile = frmMain.PACTwareDir + "\\FenleTec.TPW";
                    string pactware6File = frmMain.PACTwareDir + "\\FenleTec.TP6";
                    // The OK/Cancel question is asked only when none of the three install paths
                    // exist, because && stops at the first existing file. OK continues with a
                    // project file anyway.
                    if (!File.Exists(PACTware41) && !File.Exists(PACTware5) && 
                        !File.Exists(PACTware6) && 
                        DialogResult.Cancel == MessageBox.Show("Failed to find PACTware 4.1, PACTware 5, or PACTware 6 installed on your computer." +
                                                                 "\n\nClick OK if PACTware is installed elsewhere, or Cancel if PACTware is not installed.", "PACTware Not Found", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                    {
                        return;
                    }
                    else
                    {
                        // Same short-circuit: the DTM question appears only when the required
                        // version is not detected, and Cancel stops the launch.
                        if (!frmMain.IsCodeWrightsHARTCommDTMInstalled() &&
                            DialogResult.Cancel == MessageBox.Show("The CodeWrights HART CommDTM must be upgraded " +
                                                                    "to version 1.0.0.51 or later to use remote sensor configuration. " +
                                                                    "Click OK to continue, or Cancel to go back.", 
                                                                    "Update CodeWrights HART CommDTM", 
                                                                    MessageBoxButtons.OKCancel, 
                                                                    MessageBoxIcon.Asterisk))
                        
                        {
                            return;
                        }
                        else
                        {
                            try
                            {
                                // Radio suppression is requested before the tool starts, and its
                                // result is not checked.
                                this.theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_SUPPRESS, "radio ota suppress 1", 2, null);
                                // The newer project file is used when the newest install exists;
                                // either project file is written once from the embedded resource
                                // and then opened through the shell, which starts the associated
                                // program.
                                if (File.Exists(PACTware6))
                                {
                                    if (!File.Exists(pactware6File))
                                    {
                                        FileStream fs = File.Create(frmMain.PACTwareDir + "\\FenleTec.TP6");
                                        fs.Write(Properties.Resources.FenleTecTP6, 0, Properties.Resources.FenleTecTP6.Length);
                                        fs.Flush();
                                        fs.Close();
                                    }
                                    Process.Start(pactware6File);
                                }
                                else
                                {
                                    if (!File.Exists(pactwarefile))
                                    {
                                        FileStream fs = File.Create(frmMain.PACTwareDir + "\\FenleTec.TPW");
                                        fs.Write(Properties.Resources.FenleTecTPW, 0, Properties.Resources.FenleTecTPW.Length);
                                        fs.Flush();
                                        fs.Close();
                                    }
                                    Process.Start(pactwarefile);
                                }
                                // DefaultDesktopOnly makes the port reminder appear even while the
                                // launched program has focus.
                                MessageBox.Show("Select " + theParent.vsportCOM + " in CodeWrights HART CommDTM", "CodeWrights HART CommDTM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            catch
                            {
                                // Any exception in this block, including failing to write the
                                // project file or to start the program, ends here with the same
                                // message.
                                MessageBox.Show("Failed to launch PACTware. Make sure it is installed on your computer, then launch it from the Start Menu", "Failed to Launch PACTware", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            else
            {
                string message = "This gateway requires an unlock code to use Remote Sensor Configuration.";
                string caption = "Gateway Unlock Required";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                MessageBox.Show(message, caption, buttons, icon);
            }
        }
        /// <summary>
        /// Same unlock and virtual-port steps as the other launcher. It then starts the radar
        /// configuration program from its expected install path and lists the HART settings it must
        /// use.
        /// </summary>
        private void RadarMaster_launch()
        {
            if (theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_UNLOCK, "radio ota unlock", (int)sfConfig.OTA_TIMEOUT, null))
            {
                if (createVirtualCOM(false))
                {
                    string file = frmMain.ProgramFilesx86() + @"\Rosemount\RRM\Rsx\rsx.exe";
                    if (!File.Exists(file) && DialogResult.Cancel == MessageBox.Show("Failed to find Radar Master installed on your computer (" + file + ")." + "\n\nClick OK if Radar Master is installed elsewhere, or Cancel if it is not installed.", "Radar Master Not Found", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                    {
                        return;
                    }
                    else
                    {
                        try
                        {
                            this.theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_SUPPRESS, "radio ota suppress 5", 2, null);
                            Process.Start(file);
                            MessageBox.Show("Rosemount Radar Master must be configured to connect to " + theParent.vsportCOM + ".\nThe HART Communication Preferences within Radar Master must be set to:\n\n- Modem: RS232\n- Handshake: None\n- Response Timeout: 2000 ms\n- Retries: 10\n- Max HART Query Length (bytes): 55", "Radar Master COM Port Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        catch
                        {
                            MessageBox.Show("Failed to launch Rosemount Radar Master. Make sure it is installed on your computer, then launch it from the Start Menu", "Failed to Launch Radar Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                string message = "This gateway requires an unlock code to use Remote Sensor Configuration.";
                string caption = "Gateway Unlock Required";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                MessageBox.Show(message, caption, buttons, icon);
            }
        }
        #endregion
        private void launchPACTware_Click(object sender, EventArgs e)
        {
            PACTware_launch();
        }
        private void launchRadarMaster_Click(object sender, EventArgs e)
        {
            RadarMaster_launch();
        }
        /// <summary>
        /// Creates the virtual port without starting any program, for any HART frame application,
        /// after the same unlock check, and shows the modem settings to enter.
        /// </summary>
        private void createVirtualCOMPort_Click(object sender, EventArgs e)
        {
            if (theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_UNLOCK, "radio ota unlock", (int)sfConfig.OTA_TIMEOUT, null))
            {
                if (createVirtualCOM(false))
                {
                    this.theParent.mbcommand(frmGW.GWCommand.RADIO_OTA_SUPPRESS, "radio ota suppress 5", 2, null);
                    MessageBox.Show("The HART frame application must be configured to connect to " + theParent.vsportCOM + ".\n\nRecommended HART modem parameters:\n\n- Serial interface: " + theParent.vsportCOM + "\n- Modem: RS232\n- Response Timeout: 2000 ms\n- Retries: 10\n", "Virtual COM Port", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            else
            {
                string message = "This gateway requires an unlock code to use Remote Sensor Configuration.";
                string caption = "Gateway Unlock Required";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                MessageBox.Show(message, caption, buttons, icon);
            }
        }
        /// <summary>
        /// The three installer entries open fixed download locations through the shell, which
        /// normally hands them to the default browser.
        /// </summary>
        private void installPACTwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/downloads/PACTware/PACTware_5_0_4_20_FINAL.exe");
        }
        private void installHARTCommDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/downloads/PACTware/HART Communication 1_0_55.zip");
        }
        private void installRosemountRadarMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://vendor.example/downloads/RadarMaster/rrm_3h1_build_5.zip");
        }

        private void btnSetHartAlarmSettings_Click(object sender, EventArgs e)
        {
            setAlarmSettings();
        }
        /// <summary>
        /// Sends both thresholds, the alarm interval and the alarm source in one frame. An unticked
        /// threshold is sent as 0.0, which the node and parseTag treat as disabled. On acceptance
        /// each of the four settings is written to the list, the gateway log and the change list.
        /// </summary>
        public void setAlarmSettings()
        {
            float hi = 0.0f, lo = 0.0f;
            ncconfiglabel.Text = "Setting alarm parameters";

            // Threshold text is parsed only for ticked boxes, and invalid text stops before
            // anything is sent.
            if (chkbxAlarmLo.Checked && chkbxAlarmLo.Enabled && (!float.TryParse(alarmLoVal.Text, out lo)))
            {
                ncconfiglabel.Text = "Failed: Invalid low alarm value.";
                return;
            }
            if (chkbxAlarmHi.Checked && chkbxAlarmHi.Enabled && (!float.TryParse(alarmHiVal.Text, out hi)))
            {
                ncconfiglabel.Text = "Failed: Invalid high alarm value.";
                return;
            }
            // The order check applies only when both thresholds are set: lo 10 with hi 100 passes,
            // lo 100 with hi 10 is refused, and hi 0 with lo 50 is not compared.
            if ((0.0f != hi) && (0.0f != lo) && (lo >= hi))
            {
                MessageBox.Show("Low alarm value must be less than high alarm value.", "Invalid Alarm Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ncconfiglabel.Text = "Failed: Low alarm must be less than high alarm.";
                return;
            }

            // Box positions map to seconds: 2 gives 15, 1 gives 5, and anything else gives 0,
            // meaning the check-in interval.
            uint interval = 0;
            if (2==cbAlarmInterval.SelectedIndex)
            {
                interval = 15;
            }
            else if(1==cbAlarmInterval.SelectedIndex)
            {
                interval = 5;
            }
            else
            {
                interval = 0;
            }

            uint hart_source = 0;
            hart_source = (uint)cbHartSource.SelectedIndex;

            // Four tag groups in the order the node reads them: SENSOR_ALARM_HIGH with 4 float
            // bytes, SENSOR_ALARM_LOW with 4 float bytes, SET_ALARM_INTERVAL and ALARM_SOURCE each
            // with the low 2 bytes of a uint.
            byte[] payload = new byte[16];
            payload[0] = sfConfig.SENSOR_ALARM_HIGH;
            byte[] data_al_h = BitConverter.GetBytes(hi);
            payload[1] = (byte)data_al_h[0];
            payload[2] = (byte)data_al_h[1];
            payload[3] = (byte)data_al_h[2];
            payload[4] = (byte)data_al_h[3];
            payload[5] = sfConfig.SENSOR_ALARM_LOW;
            byte[] data_al_l = BitConverter.GetBytes(lo);
            payload[6] = (byte)data_al_l[0];
            payload[7] = (byte)data_al_l[1];
            payload[8] = (byte)data_al_l[2];
            payload[9] = (byte)data_al_l[3];
            payload[10] = sfConfig.SET_ALARM_INTERVAL;
            byte[] data_interval = BitConverter.GetBytes(interval);
            payload[11] = (byte)data_interval[0];
            payload[12] = (byte)data_interval[1];
            payload[13] = sfConfig.ALARM_SOURCE;
            byte[] data_hart_source = BitConverter.GetBytes(hart_source);
            payload[14] = (byte)data_hart_source[0];
            payload[15] = (byte)data_hart_source[1];

            ncconfiglabel.Text = "Setting alarm values. Please Wait...";
            seqnum++;
            ota_frame txframe1 = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            LockButtons();
            if (!theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe1.ToString(), sfConfig.OTA_TIMEOUT, null))
            {
                ncconfiglabel.Text = "Timed out setting alarm values.";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                ncconfiglabel.Text = "Success";
                // Alarms count as enabled when either threshold is non-zero; this flag then
                // decides whether UnlockButtonsForDeviceType enables the interval and source
                // controls.
                b_alarms_enabled = (hi != 0.0) || (lo != 0.0);
                if (0.0f == hi)
                {
                    AddOrUpdateListViewItem("Alarm High Threshold", "Disabled");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Disabled Sensor Alarm High", true);
                    changeLog.Add("Disabled Sensor Alarm High");
                }
                else
                {
                    AddOrUpdateListViewItem("Alarm High Threshold", hi.ToString());
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor Alarm High to " + alarmHiVal.Text, true);
                    changeLog.Add("Set Sensor Alarm High to " + alarmHiVal.Text);
                }
                if (0.0f == lo)
                {
                    AddOrUpdateListViewItem("Alarm Low Threshold", "Disabled");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Disabled Sensor Alarm Low", true);
                    changeLog.Add("Disabled Sensor Alarm Low");
                }
                else
                {
                    AddOrUpdateListViewItem("Alarm Low Threshold", lo.ToString());
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Sensor Alarm Low to " + alarmLoVal.Text, true);
                    changeLog.Add("Set Sensor Alarm Low to " + alarmLoVal.Text);
                }
                if (15 == interval)
                {
                    AddOrUpdateListViewItem("HART Alarm Interval", "15 seconds");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Interval to 15 seconds", true);
                    changeLog.Add("Set HART Alarm Interval to 15 seconds");
                }
                else if (5 == interval)
                {
                    AddOrUpdateListViewItem("HART Alarm Interval", "5 seconds");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Interval to 5 seconds", true);
                    changeLog.Add("Set HART Alarm Interval to 5 seconds");
                }
                else if (0 == interval)
                {
                    AddOrUpdateListViewItem("HART Alarm Interval", "Checkin Interval");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Interval to Checkin Interval", true);
                    changeLog.Add("Set HART Alarm Interval to Checkin Interval");
                }
                if (0 == hart_source)
                {
                    AddOrUpdateListViewItem("HART Alarm Source", "PV");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Source to PV", true);
                    changeLog.Add("Set HART Alarm Source to PV");
                }
                else if (1 == hart_source)
                {
                    AddOrUpdateListViewItem("HART Alarm Source", "SV");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Source to SV", true);
                    changeLog.Add("Set HART Alarm Source to SV");
                }
                else if (2 == hart_source)
                {
                    AddOrUpdateListViewItem("HART Alarm Source", "TV");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Source to TV", true);
                    changeLog.Add("Set HART Alarm Source to TV");
                }
                else if (3 == hart_source)
                {
                    AddOrUpdateListViewItem("HART Alarm Source", "QV");
                    this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set HART Alarm Source to QV", true);
                    changeLog.Add("Set HART Alarm Source to QV");
                }          
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Ticking clears the 'Disabled' placeholder so a value can be typed and enables the alarm
        /// controls. Unticking puts the placeholder back, and the alarm controls are disabled only
        /// when the low box is also unticked.
        /// </summary>
        private void chkbxAlarmHi_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxAlarmHi.Checked) 
            { 
                if (alarmHiVal.Text == "Disabled")
                {
                    alarmHiVal.Text = "";
                    alarmHiVal.Enabled = true;
                    enableHartAlarmSettings();
                }
            } 
            else 
            { 
                alarmHiVal.Text = "Disabled";
                alarmHiVal.Enabled = false;
                if (!chkbxAlarmLo.Checked) { disableHartAlarmSettings(); }
            }
        }

        /// <summary>
        /// Mirror of the high-threshold handler, disabling the alarm controls only when the high
        /// box is unticked too.
        /// </summary>
        private void chkbxAlarmLo_CheckedChanged(object sender, EventArgs e)
        {
            if(chkbxAlarmLo.Checked) 
            { 
                if (alarmLoVal.Text == "Disabled")
                {
                    alarmLoVal.Text = "";
                    alarmLoVal.Enabled = true;
                    enableHartAlarmSettings();
                }
            } 
            else 
            { 
                alarmLoVal.Text = "Disabled";
                alarmLoVal.Enabled = false;
                if (!chkbxAlarmHi.Checked) { disableHartAlarmSettings(); }
            }
        }
        /// <summary>
        /// These handlers keep the battery estimate in step with each of its inputs: on-time text,
        /// check-in interval, radio mode, power mode and sensor count.
        /// </summary>
        private void sensoronbox_TextChanged(object sender, EventArgs e)
        {
            updateBatteryLife();
        }
        private void checkinbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateBatteryLife();
        }
        private void radiomodebox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateBatteryLife();
        }
        private void sensormodebox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateBatteryLife();
        }

        private void cbNumSensors_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateBatteryLife();
        }

        #region IRemoteConfig Members
        /// <summary>
        /// This form offers no encryption option or website menu, so both interface properties
        /// return null.
        /// </summary>
        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }
        public bool RC_getAllParameters()
        {
            return getAllParameters();
        }
        /// <summary>
        /// Sends radio stats bytes built by the radio stats window: bytes[0] is the tag, bytes[1]
        /// the enable flag and bytes[2] the interval in hours. The call counts as a success only
        /// when mbcommand returns true and the node did not refuse; only then are both settings
        /// logged.
        /// </summary>
        public bool RC_setRadioStats(byte[] bytes)
        {
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, bytes);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            LockButtons();
            bool success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null)
                && curCommand != sfConfig.NCConfigCommand.NAK;
            UnlockButtonsForDeviceType(lastDevType);
            if (success)
            {
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Radio Stats Enable to " + ((bytes[1] == 0) ? "false" : "true"), true);
                changeLog.Add("Set Radio Stats Enable to " + ((bytes[1] == 0) ? "false" : "true"));
                this.theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + this.theParent.configModbusDevice + ": Set Radio Stats Interval to " + bytes[2] + " hour(s)", true);
                changeLog.Add("Set Radio Stats Interval to " + bytes[2] + " hour(s)");
            }
            return success;
        }
        #endregion

        /// <summary>
        /// The window is kept alive and only shown and brought forward; its values come from the
        /// RADIO_STATS tag in parseTag.
        /// </summary>
        private void radioStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioStatsConfig.Show();
            radioStatsConfig.BringToFront();
        }
    }
}
