using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using VSPortLib;

namespace SyreMex
{
    public partial class frmNodeChecker_config : Form, IToolkitForm
    {
        #region Variables
        /// <summary>
        /// Changes made to the node since the window opened, also written to theParent.Configlog.
        /// </summary>
        public ArrayList changeLog = new ArrayList();
        /// <summary>
        /// The designer's size of the form; each device type shows a share of its width.
        /// </summary>
        private Size fullSize;
        private double SENSOR_scale;
        private double MB_scale;
        private double MB2_scale;
        /// <summary>
        /// Check-in lists: normalCheckins in sfConfig.CHECKIN_INTERVALS order (the list index is
        /// the interval code sent), RSDCheckins the same codes without the seconds intervals, and
        /// miniAnalogCheckins the Pressure Scout's list, which is read as seconds.
        /// </summary>
        private List<string> normalCheckins = new List<string> { "1 minute", "2 minutes", "4.5 minutes", "10 minutes", "30 minutes", "60 minutes", "5 seconds", "15 seconds" };
        private List<string> RSDCheckins = new List<string> { "1 minute", "2 minutes", "4.5 minutes", "10 minutes", "30 minutes", "60 minutes" };
        private List<string> miniAnalogCheckins = new List<string> { "1 minute", "2 minutes", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "60 minutes", "5 seconds", "15 seconds" };
        private bool b_alarms_enabled = false;
        /// <summary>
        /// True while getAllParameters runs, so the change handlers leave the values it fills
        /// alone.
        /// </summary>
        private bool b_refreshing = false;
        private uint samples_per_checkin = 1;
        private decimal sensorOnTime = 0;
        private decimal sensorOnTimeB = 0;
        private float scale_high;
        private float scale_low;
        private float scale_offset;
        private List<Control> disabledPactwareControls = new List<Control>();
        private bool ScaleFloatSupported = false;

        private frmGW_ota_config_HART_statelatch stateLatch;
        private frmGW_ota_config_HART_debounce debounce;
        private frmSentinel_fastpoll fastpoll;
        private frmSpecGravity specGravity;

        private bool vsportReaderEnabled = false;
        private Thread vsport_reader;
        private System.Timers.Timer rxLightTimer;
        private System.Timers.Timer txLightTimer;
        private Stopwatch rxTimer;
        private delegate void BoolDelegate(bool lit);
        private delegate void StringDelegate(string msg);
        #endregion

        /// <summary>
        /// Child windows are created once and kept for the life of the form; the node checker
        /// makes a new form for each node it configures.
        /// </summary>
        public frmNodeChecker_config(frmNodeChecker parent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            theParent = parent;
            fullSize = this.Size;
            // A type shows the form up to the right edge of its last panel.
            SENSOR_scale = (double)(fullSize.Width - ClientSize.Width + generalbox.Right + generalbox.Left) / fullSize.Width;
            MB_scale = (double)(fullSize.Width - ClientSize.Width + modbusstepsbox.Right + generalbox.Left) / fullSize.Width;
            MB2_scale = (double)(fullSize.Width - ClientSize.Width + modbusstepsbox2.Right + generalbox.Left) / fullSize.Width;

            stateLatch = new frmGW_ota_config_HART_statelatch(sendConfigFrame, logChange);
            debounce = new frmGW_ota_config_HART_debounce(sendConfigFrame, logChange);
            HARTprovisioning = new frmGW_HART_provisioning(theParent.SendHARTFrame);
            fastpoll = new frmSentinel_fastpoll(sendConfigFrame, logChange);
            specGravity = new frmSpecGravity(specGravityRequest);
            floatScoutcal = new frmNodeChecker_config_floatScout_cal(this);

            //light light timers
            rxLightTimer = new System.Timers.Timer();
            rxLightTimer.Elapsed += new ElapsedEventHandler(rxLightTimer_Elapsed);
            txLightTimer = new System.Timers.Timer();
            txLightTimer.Elapsed += new ElapsedEventHandler(txLightTimer_Elapsed);
            rxTimer = new Stopwatch();

            // The radio mode box holds duty cycle then repeater, the two modes sent (0 and 3).
            radiomodebox.Items.Add(sfSettings.strRadioMode[(int)sfSettings.radioMode.DUTY_CYCLE]);
            radiomodebox.Items.Add(sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER]);
        }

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

        #region Requests of the child windows
        /// <summary>
        /// Sends one request of a child window (state latch, debounce, network provisioning,
        /// float scout calibration, specific gravity) and waits for its reply; true when the node
        /// accepted it.
        /// </summary>
        public bool sendConfigFrame(byte action, sfConfig.NCConfigCommand command, byte[] payload)
        {
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame frame = new ota_frame(seqnum, sfConfig.OTA_config_command, action, payload);
            curCommand = command;
            LockButtons();
            bool success = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)
                && curCommand != sfConfig.NCConfigCommand.NAK;
            UnlockButtonsForDeviceType(lastDevType);
            return success;
        }

        /// <summary>
        /// Records a change made by a child window.
        /// </summary>
        public void logChange(string change)
        {
            theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": " + change, true);
            changeLog.Add(change);
        }

        /// <summary>
        /// The specific gravity window's requests: "program specgrav" reads the node's value
        /// (parseTag fills the window), "program specgrav &lt;value&gt;" sets it.
        /// </summary>
        private bool specGravityRequest(SerialCommand cmd, string line, int timeout)
        {
            string[] tokens = line.Split(' ');
            float value;
            if (tokens.Length > 2 && float.TryParse(tokens[2], out value))
            {
                byte[] payload = new byte[5];
                payload[0] = (byte)sfConfig.NCConfigTag.CHEM_INJ_SPEC_GRAV;
                BitConverter.GetBytes(value).CopyTo(payload, 1);
                if (!sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
                {
                    return false;
                }
                AddOrUpdateListViewItem("Specific Gravity", value.ToString(sfConfig.cCHEM_INJ_SPEC_GRAV_STRING_FORMAT));
                logChange("Set Specific Gravity to " + value.ToString(sfConfig.cCHEM_INJ_SPEC_GRAV_STRING_FORMAT));
                return true;
            }
            return sendConfigFrame((byte)sfConfig.preable.CONFIG_GET_CMD, sfConfig.NCConfigCommand.GET_PARAM, new byte[] { (byte)sfConfig.NCConfigTag.CHEM_INJ_SPEC_GRAV });
        }
        #endregion

        #region Modbus settings
        /// <summary>
        /// The Modbus serial settings are sent as the index of the entry in the baud and UART
        /// lists; both step panels show them.
        /// </summary>
        private void set_baudbox(byte baud)
        {
            if (baud < baudbox.Items.Count)
            {
                baudbox.SelectedIndex = baudbox2.SelectedIndex = baud;
            }
        }

        private void set_uartbox(byte uart)
        {
            if (uart < uartbox.Items.Count)
            {
                uartbox.SelectedIndex = uartbox2.SelectedIndex = uart;
            }
        }

        private void set_cmdpause(int ms)
        {
            cmdpause.Text = cmdpause2.Text = ms.ToString();
        }

        private void set_cmdtimeout(int ms)
        {
            cmdtimeout.Text = cmdtimeout2.Text = ms.ToString();
        }
        #endregion

        #region Virtual COM port
        /// <summary>
        /// Makes the node checker's virtual COM port for a PC HART tool, under the next free COM
        /// name, opens it and starts VSPortReader, which passes the tool's HART frames to the
        /// node. An existing port is kept unless recreate is true. False when no port can be made.
        /// </summary>
        private bool createVirtualCOM(bool recreate)
        {
            if (theParent.vsport == null)
            {
                theParent.vsport = new VSPort();
            }
            if (recreate && theParent.vsport.IsCreated)
            {
                theParent.vsport.Delete();
            }
            if (!theParent.vsport.IsCreated)
            {
                string portName = WindowsComDB.GetNewPortName();
                if (portName == null)
                {
                    return false;
                }
                if (!theParent.vsport.Create(portName))
                {
                    MessageBox.Show("Failed to create virtual COM port " + portName + ".", "Virtual COM Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                theParent.vsportCOM = portName;
            }
            theParent.vsport.Open();
            if (!vsportReaderEnabled)
            {
                vsportReaderEnabled = true;
                vsport_reader = new Thread(new ThreadStart(VSPortReader));
                vsport_reader.IsBackground = true;
                vsport_reader.Start();
            }
            vsportstatus.Text = theParent.vsportCOM + (theParent.vsport.IsOpened ? " is Open" : " is Ready for Connection");
            return true;
        }

        /// <summary>
        /// Collects the bytes the HART tool writes to the virtual port; 50 ms of silence ends a
        /// frame. A frame of at least 10 bytes whose check byte (XOR of everything after the 0xFF
        /// preamble) matches goes to the node on the UI thread.
        /// </summary>
        void VSPortReader()
        {
            byte[] vsportBytes = new byte[320];
            int curByte = 0;
            while (vsportReaderEnabled)
            {
                try
                {
                    while (theParent.vsport.InCount > 0)
                    {
                        byte[] bytes = theParent.vsport.ReadArray(vsportBytes.Length - curByte) as byte[];
                        Buffer.BlockCopy(bytes, 0, vsportBytes, curByte, bytes.Length);
                        curByte += bytes.Length;
                        rxTimer.Restart();
                    }
                    if (rxTimer.IsRunning && rxTimer.ElapsedMilliseconds > 50)
                    {
                        if (curByte >= 10)
                        {
                            int j = 0;
                            while (j < curByte && vsportBytes[j] == 0xFF)
                            {
                                j++;
                            }
                            byte check = 0;
                            for (; j < curByte - 1; j++)
                            {
                                check ^= vsportBytes[j];
                            }
                            if (check == vsportBytes[curByte - 1])
                            {
                                this.Invoke(new StringDelegate(theParent.SendHARTFrame), new object[] { BitConverter.ToString(vsportBytes, 0, curByte).Replace("-", "") });
                            }
                            blinkTXLight(curByte * 2);
                        }
                        curByte = 0;
                        rxTimer.Stop();
                    }
                }
                catch
                { }
                Thread.Sleep(1);
            }
        }
        #endregion

        #region Lights
        private void blinkTXLight(int ms)
        {
            this.Invoke(new BoolDelegate(setTXLight), new object[] { true });
            txLightTimer.Interval = ms;
            txLightTimer.Start();
        }

        private void txLightTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            txLightTimer.Stop();
            this.BeginInvoke(new BoolDelegate(setTXLight), new object[] { false });
        }

        private void setTXLight(bool lit)
        {
            txlight.BackColor = lit ? Color.LightGreen : SystemColors.ControlDark;
        }

        /// <summary>
        /// Lights Rx for ms milliseconds; called on the UI thread when the node's HART reply
        /// arrives.
        /// </summary>
        private void blinkRXLight(int ms)
        {
            setRXLight(true);
            rxLightTimer.Interval = ms;
            rxLightTimer.Start();
        }

        private void rxLightTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            rxLightTimer.Stop();
            this.BeginInvoke(new BoolDelegate(setRXLight), new object[] { false });
        }

        private void setRXLight(bool lit)
        {
            rxlight.BackColor = lit ? Color.Red : SystemColors.ControlDark;
        }
        #endregion

        #region Form events
        /// <summary>
        /// Reads all parameters as soon as the window shows.
        /// </summary>
        private void frmNodeChecker_config_Shown(object sender, EventArgs e)
        {
            getAllParameters();
        }

        /// <summary>
        /// Stops the virtual port reader and closes the child windows with the form.
        /// </summary>
        private void frmNodeChecker_config_FormClosing(object sender, FormClosingEventArgs e)
        {
            vsportReaderEnabled = false;
            stateLatch.Dispose();
            debounce.Dispose();
            HARTprovisioning.Dispose();
            fastpoll.Dispose();
            specGravity.Dispose();
            floatScoutcal.Dispose();
        }

        private void frmNodeChecker_config_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+D opens the node checker's terminal.
            if (e.Control && e.KeyCode == Keys.D)
            {
                theParent.debugTerminalToolStripMenuItem_Click(this, null);
            }
        }
        #endregion

        #region Buttons
        private void refreshbtn_Click(object sender, EventArgs e)
        {
            getAllParameters();
        }

        private void forceCheckin_Click(object sender, EventArgs e)
        {
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame frame = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.FORCE_CHECKIN, new byte[0]);
            curCommand = sfConfig.NCConfigCommand.CHECKIN;

            LockButtons();
            ncconfiglabel.Text = "Forcing device to checkin";
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Failed to force device to checkin";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        private void setkfactor_Click(object sender, EventArgs e)
        {
            float k;
            if (!float.TryParse(kfactor.Text, out k) || k <= 0)
            {
                ncconfiglabel.Text = "Invalid K Factor";
                return;
            }
            byte[] payload = new byte[5];
            payload[0] = (byte)sfConfig.NCConfigTag.K_FACTOR;
            BitConverter.GetBytes(k).CopyTo(payload, 1);
            ncconfiglabel.Text = "Setting K Factor...";
            if (!sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
            {
                ncconfiglabel.Text = "Failed setting K Factor";
                return;
            }
            AddOrUpdateListViewItem("K Factor", k.ToString());
            logChange("Set K Factor to " + k.ToString());
        }

        /// <summary>
        /// Starts Rosemount Radar Master on the virtual COM port, as pactware_Click starts
        /// PACTware.
        /// </summary>
        private void radarmaster_Click(object sender, EventArgs e)
        {
            if (!createVirtualCOM(false))
            {
                return;
            }
            if (!theParent.IsPacketSuppressionSupported)
            {
                MessageBox.Show("Warning - Node Checker firmware should be updated to version 1.7 or later to use remote sensor configuration.", "Update Node Checker", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string file = Path.Combine(frmMain.ProgramFilesx86(), "Rosemount", "RRM", "Rsx", "rsx.exe");
            if (!File.Exists(file) && DialogResult.Cancel == MessageBox.Show("Failed to find Radar Master installed on your computer (" + file + ").\n\nClick OK if Radar Master is installed elsewhere, or Cancel if it is not installed.", "Radar Master Not Found", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
            {
                return;
            }
            try
            {
                theParent.sendreceive(frmNodeChecker.NCCommand.RPSUPPRESS, "rpsuppress 1", 2000);
                Process.Start(file);
                MessageBox.Show("Rosemount Radar Master must be configured to connect to " + theParent.vsportCOM + ".\nThe HART Communication Preferences within Radar Master must be set to:\n\n- Modem: RS232\n- Handshake: None\n- Response Timeout: 2000 ms\n- Retries: 10\n- Max HART Query Length (bytes): 55", "Radar Master COM Port Settings", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            catch
            {
                MessageBox.Show("Failed to launch Rosemount Radar Master. Make sure it is installed on your computer, then launch it from the Start Menu", "Failed to Launch Radar Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Menus
        private void editAdaptiveReportingSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fastpoll.Show();
            fastpoll.BringToFront();
        }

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

        private void specificGravityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            specGravity.Show();
            specGravity.BringToFront();
        }

        private void floatScoutCalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            floatScoutcal.Show();
            floatScoutcal.BringToFront();
        }

        /// <summary>
        /// Opens once the radio network (row 4) and group (row 5) are known.
        /// </summary>
        private void networkProvisioningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ncconfiglist.Items[4].SubItems[1].Text != "Unknown" &&
               ncconfiglist.Items[5].SubItems[1].Text != "Unknown")
            {
                using (frmGW_ota_nwk_provisioning networkProvisioning = new frmGW_ota_nwk_provisioning(sendConfigFrame, logChange))
                {
                    networkProvisioning.radionetwork.Text = ncconfiglist.Items[4].SubItems[1].Text;
                    networkProvisioning.radionetworkgroup.Text = ncconfiglist.Items[5].SubItems[1].Text;
                    if (networkProvisioning.ShowDialog() == DialogResult.OK)
                    {
                        ncconfiglist.Items[4].SubItems[1].Text = networkProvisioning.radionetwork.Text;
                        ncconfiglist.Items[5].SubItems[1].Text = networkProvisioning.radionetworkgroup.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Clears counter 0 (counter 1, or a turbine's total volume) or counter 1 (counter 2).
        /// </summary>
        private bool clearCounter(byte counterIndex, string what)
        {
            ncconfiglabel.Text = "Zeroing " + what + "...";
            if (!sendConfigFrame((byte)sfConfig.NCConfigCommand.CLEAR_COUNTER, sfConfig.NCConfigCommand.CLEAR_COUNTER, new byte[] { counterIndex }))
            {
                ncconfiglabel.Text = "Failed zeroing " + what;
                return false;
            }
            logChange("Zeroed " + what);
            return true;
        }

        private void zeroBothCountersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (clearCounter(0, "Counter 1"))
            {
                clearCounter(1, "Counter 2");
            }
        }

        private void zeroCounter1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearCounter(0, "Counter 1");
        }

        private void zeroCounter2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearCounter(1, "Counter 2");
        }

        private void zeroTotalVolumeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearCounter(0, "Total Volume");
        }
        #endregion
    }
}
