using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Zero offset and deadband of a node's analog sensor. The owner's reply parser fills the
    /// displays.
    /// </summary>
    public partial class frmSensorZero : Form, IToolkitForm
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
        public frmSensorZero(Func<SerialCommand, string, int, bool> sendCommand)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendCommand = sendCommand;
        }
        #endregion

        #region Displays the owner's parser fills
        public void updateZeroOffset(decimal offset)
        {
            lblZeroOffsetDisplay.Text = offset.ToString();
        }

        public void updateZeroDeadband(uint deadband)
        {
            deadbandval.Text = deadband.ToString();
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Sends one command with the buttons locked; the status tells the outcome.
        /// </summary>
        private bool runCommand(SerialCommand cmd, string cmdstring, string status)
        {
            zerostatus.Text = status;
            zerobox.Enabled = deadbandbox.Enabled = false;
            bool success = sendCommand(cmd, cmdstring, 5);
            zerostatus.Text = success ? "Success" : "Failed: " + status.TrimEnd('.');
            zerobox.Enabled = deadbandbox.Enabled = true;
            return success;
        }

        /// <summary>
        /// The node's one analog input is channel 0.
        /// </summary>
        private void setzero_Click(object sender, EventArgs e)
        {
            decimal value;
            if (!decimal.TryParse(zeroval.Text, out value))
            {
                zerostatus.Text = "Invalid Zero Value: Must be a decimal number";
                return;
            }
            runCommand(SerialCommand.SENSOR_ZERO, "sensor zero 0 " + value.ToString(System.Globalization.CultureInfo.InvariantCulture), "Setting Zero Offset...");
        }

        private void readzero_Click(object sender, EventArgs e)
        {
            runCommand(SerialCommand.SENSOR_ZERO_SHOW, "sensor zero 0 show", "Reading Zero Offset...");
        }

        private void resetzero_Click(object sender, EventArgs e)
        {
            runCommand(SerialCommand.SENSOR_ZERO_RESET, "sensor zero 0 reset", "Erasing Zero Offset...");
        }

        private void setdeadband_Click(object sender, EventArgs e)
        {
            ushort value;
            if (!ushort.TryParse(deadbandval.Text, out value))
            {
                zerostatus.Text = "Invalid Deadband: Must be a whole number 0 to 65535";
                return;
            }
            runCommand(SerialCommand.SENSOR_DEADBAND, "sensor deadband " + value.ToString(), "Setting Deadband...");
        }

        private void readdeadband_Click(object sender, EventArgs e)
        {
            runCommand(SerialCommand.SENSOR_DEADBAND, "sensor deadband", "Reading Deadband...");
        }

        /// <summary>
        /// The window is kept for the owner's parser, so closing only hides it.
        /// </summary>
        private void frmSensorZero_FormClosing(object sender, FormClosingEventArgs e)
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
