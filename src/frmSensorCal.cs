using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Two-point calibration of a node's analog sensor: the low and high points, the scale and
    /// offset the node works out from them, and the sensor power button used while calibrating.
    /// The owner's reply parser fills the displays.
    /// </summary>
    public partial class frmSensorCal : Form, IToolkitForm
    {
        #region Members
        /// <summary>
        /// The owner's request/wait routine: sends a command and returns true when its reply
        /// completes.
        /// </summary>
        private Func<SerialCommand, string, int, bool> sendCommand;

        public CheckBox encryptionCheckBox => null;
        public ToolStripMenuItem websiteMenuStrip => null;
        #endregion

        #region Constructor
        public frmSensorCal(Func<SerialCommand, string, int, bool> sendCommand)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendCommand = sendCommand;
        }
        #endregion

        #region Displays the owner's parser fills
        public void updateCalLowDisplay(decimal value)
        {
            lblCalLowDisplay.Text = value.ToString();
        }

        public void updateCalHighDisplay(decimal value)
        {
            lblCalHighDisplay.Text = value.ToString();
        }

        public void updateCalScaleOffset(decimal scale, decimal offset)
        {
            lblScaleDisplay.Text = scale.ToString();
            lblOffsetDisplay.Text = offset.ToString();
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Sends one calibration command with its buttons locked; the status tells the outcome.
        /// </summary>
        private bool runCommand(SerialCommand cmd, string cmdstring, string status)
        {
            calstatus.Text = status;
            calbox.Enabled = sensorpower.Enabled = false;
            bool success = sendCommand(cmd, cmdstring, 10);
            calstatus.Text = success ? "Success" : "Failed: " + status.TrimEnd('.');
            calbox.Enabled = sensorpower.Enabled = true;
            return success;
        }

        private void btnCalLow_Click(object sender, EventArgs e)
        {
            decimal value;
            if (!decimal.TryParse(calLowVal.Text, out value))
            {
                calstatus.Text = "Invalid low point: Must be a decimal number";
                return;
            }
            runCommand(SerialCommand.SENSOR_CAL_LOW, "sensor cal low " + value.ToString(System.Globalization.CultureInfo.InvariantCulture), "Calibrating low point...");
        }

        private void btnCalHigh_Click(object sender, EventArgs e)
        {
            decimal value;
            if (!decimal.TryParse(calHighVal.Text, out value))
            {
                calstatus.Text = "Invalid high point: Must be a decimal number";
                return;
            }
            runCommand(SerialCommand.SENSOR_CAL_HIGH, "sensor cal high " + value.ToString(System.Globalization.CultureInfo.InvariantCulture), "Calibrating high point...");
        }

        private void btnCalShow_Click(object sender, EventArgs e)
        {
            runCommand(SerialCommand.SENSOR_CAL_SHOW, "sensor cal show", "Reading calibration...");
        }

        private void btnCalReset_Click(object sender, EventArgs e)
        {
            runCommand(SerialCommand.SENSOR_CAL_RESET, "sensor cal reset", "Resetting calibration...");
        }

        /// <summary>
        /// "Turn ON" powers the sensor (the node holds its check-ins meanwhile) and "Turn OFF"
        /// powers it down; an always-on sensor has nothing to switch. A command the node answers
        /// turns the caption over (an owner's parser may also set it from the reply).
        /// </summary>
        private void sensorpower_Click(object sender, EventArgs e)
        {
            if (sensorpower.Text == "Turn ON")
            {
                if (runCommand(SerialCommand.SENSOR, "sensor on", "Turning sensor power on..."))
                    sensorpower.Text = "Turn OFF";
            }
            else if (sensorpower.Text == "Turn OFF")
            {
                if (runCommand(SerialCommand.SENSOR, "sensor off", "Turning sensor power off..."))
                    sensorpower.Text = "Turn ON";
            }
        }

        /// <summary>
        /// The window is kept for the owner's parser, so closing only hides it.
        /// </summary>
        private void frmSensorCal_FormClosing(object sender, FormClosingEventArgs e)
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
