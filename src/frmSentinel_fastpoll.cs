using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Adaptive reporting (fast poll): when the chosen register of the node's report map moves
    /// past the threshold, the node reports for the given number of seconds. The register map
    /// follows the Sentinel type; a register's address is its row in the node's report. A remote
    /// configuration window reads and sets it as the MONITOR_ tags, which its parser shows here.
    /// </summary>
    public partial class frmSentinel_fastpoll : Form, IToolkitForm
    {
        #region Members
        /// <summary>
        /// The Sentinel window's request/wait routine; null when a remote configuration window
        /// owns this one, whose request routine and change log are the other two.
        /// </summary>
        private Func<SerialCommand, string, int, bool> sendCommand;
        private Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame;
        private Action<string> logChange;

        public CheckBox encryptionCheckBox => null;
        public ToolStripMenuItem websiteMenuStrip => null;

        static readonly string[] analogMap = { "Raw Counts", "Sensor Current (uA)", "Sensor Voltage (mV)", "Scaled Value", "Alarm High Is Set", "Alarm Low Is Set", "Alarm High TH", "Alarm Low TH", "Low Battery", "Battery (mV)" };
        static readonly string[] hartMap = { "Manufacturer ID", "Device Type", "Device ID", "PV Units", "SV Units", "TV Units", "QV Units", "PV", "SV", "TV", "QV", "HART Devices", "Alarm High Alert", "Alarm Low Alert", "Low Battery", "Battery (mV)" };
        static readonly string[] digitalMap = { "Counter 1", "State 1", "Frequency 1", "Instant Frequency 1", "Counts/Minute 1", "Counter 2", "State 2", "Frequency 2", "Instant Frequency 2", "Counts/Minute 2", "Low Battery", "Battery (mV)" };
        static readonly string[] turbineMap = { "Volume (integer)", "Volume (fraction)", "Flow Rate", "K Factor", "Low Battery", "Battery (mV)" };
        #endregion

        #region Constructors
        /// <summary>
        /// For a remote configuration window (gateway or node checker): its request routine, whose
        /// replies it shows here with setDuration, setAddress and setThreshold, and its change log.
        /// </summary>
        public frmSentinel_fastpoll(Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame, Action<string> logChange)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendConfigFrame = sendConfigFrame;
            this.logChange = logChange;
        }

        /// <summary>
        /// For the Sentinel window, which reads and sets the monitor over its serial port.
        /// </summary>
        public frmSentinel_fastpoll(Func<SerialCommand, string, int, bool> sendCommand)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendCommand = sendCommand;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lists the registers of the report of the given Sentinel type. The register chosen stays
        /// chosen: the node checker's window lists them again after each of its requests.
        /// </summary>
        public void switchMap(frmSentinel.SentinelType type)
        {
            string[] map;
            switch (type)
            {
                case frmSentinel.SentinelType.HART:
                    map = hartMap;
                    break;
                case frmSentinel.SentinelType.DIGITAL:
                case frmSentinel.SentinelType.MODBUS_2DI:
                    map = digitalMap;
                    break;
                case frmSentinel.SentinelType.TURBINE_METER:
                    map = turbineMap;
                    break;
                default:
                    map = analogMap;
                    break;
            }
            int selected = cbRegister.SelectedIndex;
            cbRegister.Items.Clear();
            for (int i = 0; i < map.Length; i++)
            {
                cbRegister.Items.Add(i.ToString() + " - " + map[i]);
            }
            cbRegister.SelectedIndex = (selected < map.Length) ? selected : -1;
        }

        public void monitorON(ushort address, byte duration, bool thresholdOn, float threshold)
        {
            chkMonitor.Checked = true;
            setAddress(address);
            tbDuration.Text = duration.ToString();
            tbThreshold.Text = threshold.ToString();
            chkThreshold.Checked = thresholdOn;
        }

        public void monitorOFF()
        {
            chkMonitor.Checked = false;
        }

        /// <summary>
        /// A duration of 0 seconds means adaptive reporting is off.
        /// </summary>
        public void setDuration(byte duration)
        {
            tbDuration.Text = duration.ToString();
            chkMonitor.Checked = duration > 0;
        }

        public void setAddress(ushort address)
        {
            cbRegister.SelectedIndex = (address < cbRegister.Items.Count) ? address : -1;
        }

        /// <summary>
        /// A threshold of 0 means none.
        /// </summary>
        public void setThreshold(float threshold)
        {
            tbThreshold.Text = threshold.ToString();
            chkThreshold.Checked = threshold > 0f;
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Sends the serial command, or else runs the remote request.
        /// </summary>
        private void runCommand(string cmdstring, string status, Func<bool> remote)
        {
            monitorstatus.Text = status;
            btnReadMonitor.Enabled = btnSetMonitor.Enabled = false;
            bool success = (null != sendCommand) ? sendCommand(SerialCommand.MONITOR, cmdstring, 5) : remote();
            monitorstatus.Text = success ? "Success" : "Failed: " + status.TrimEnd('.');
            btnReadMonitor.Enabled = btnSetMonitor.Enabled = true;
        }

        /// <summary>
        /// Over the air each tag is asked for on its own: the parsers read one tag of a reply.
        /// </summary>
        private bool getTag(sfConfig.NCConfigTag tag)
        {
            return sendConfigFrame((byte)sfConfig.preable.CONFIG_GET_CMD, sfConfig.NCConfigCommand.GET_PARAM, new byte[] { (byte)tag });
        }

        /// <summary>
        /// Sets the tags of the payload; a change the node accepted goes to the change log.
        /// </summary>
        private bool setTags(byte[] payload, string change)
        {
            if (!sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
            {
                return false;
            }
            logChange(change);
            return true;
        }

        private void btnReadMonitor_Click(object sender, EventArgs e)
        {
            runCommand("monitor", "Reading Adaptive Reporting...",
                () => getTag(sfConfig.NCConfigTag.MONITOR_DURATION) && getTag(sfConfig.NCConfigTag.MONITOR_ADDRESS) && getTag(sfConfig.NCConfigTag.MONITOR_THRESHOLD));
        }

        /// <summary>
        /// Sends the register address, the seconds of fast reporting and the threshold (0 when
        /// unchecked), or "off" (over the air a duration of 0).
        /// </summary>
        private void btnSetMonitor_Click(object sender, EventArgs e)
        {
            if (!chkMonitor.Checked)
            {
                runCommand("monitor off", "Turning Adaptive Reporting off...",
                    () => setTags(new byte[] { (byte)sfConfig.NCConfigTag.MONITOR_DURATION, 0 }, "Turned Adaptive Reporting off"));
                return;
            }
            byte duration;
            float threshold = 0f;
            if (cbRegister.SelectedIndex < 0 || !byte.TryParse(tbDuration.Text, out duration)
                || (chkThreshold.Checked && !float.TryParse(tbThreshold.Text, out threshold)))
            {
                monitorstatus.Text = "Select a register and enter the seconds (0-255) and threshold";
                return;
            }
            byte[] payload = new byte[10];
            payload[0] = (byte)sfConfig.NCConfigTag.MONITOR_DURATION;
            payload[1] = duration;
            payload[2] = (byte)sfConfig.NCConfigTag.MONITOR_ADDRESS;
            BitConverter.GetBytes((ushort)cbRegister.SelectedIndex).CopyTo(payload, 3);
            payload[5] = (byte)sfConfig.NCConfigTag.MONITOR_THRESHOLD;
            BitConverter.GetBytes(threshold).CopyTo(payload, 6);
            runCommand("monitor " + cbRegister.SelectedIndex.ToString() + " " + duration.ToString() + " " + threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), "Setting Adaptive Reporting...",
                () => setTags(payload, "Set Adaptive Reporting to register " + cbRegister.Text + " for " + duration + " seconds, threshold " + threshold));
        }

        private void chkThreshold_CheckedChanged(object sender, EventArgs e)
        {
            tbThreshold.Enabled = chkThreshold.Checked;
        }

        /// <summary>
        /// The window is kept by its owner, so closing only hides it.
        /// </summary>
        private void frmSentinel_fastpoll_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
        #endregion
    }
}
