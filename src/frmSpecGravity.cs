using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Specific gravity of the fluid a node measures (0.100 to 2.000). The owner's reply parser
    /// fills specGravbox.
    /// </summary>
    public partial class frmSpecGravity : Form, IToolkitForm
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
        public frmSpecGravity(Func<SerialCommand, string, int, bool> sendCommand)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendCommand = sendCommand;
        }
        #endregion

        #region Handlers
        private void runCommand(string cmdstring, string status)
        {
            sgstatus.Text = status;
            btnReadSG.Enabled = btnSetSG.Enabled = false;
            bool success = sendCommand(SerialCommand.PROGRAM_SPECGRAV, cmdstring, 5);
            sgstatus.Text = success ? "Success" : "Failed: " + status.TrimEnd('.');
            btnReadSG.Enabled = btnSetSG.Enabled = true;
        }

        private void btnReadSG_Click(object sender, EventArgs e)
        {
            runCommand("program specgrav", "Reading Specific Gravity...");
        }

        private void btnSetSG_Click(object sender, EventArgs e)
        {
            float value;
            if (!float.TryParse(specGravbox.Text, out value) || value < 0.1f || value > 2.0f)
            {
                sgstatus.Text = "Invalid Specific Gravity: 0.100 to 2.000";
                return;
            }
            runCommand("program specgrav " + value.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture), "Setting Specific Gravity...");
        }

        /// <summary>
        /// The window is kept for the owner's parser, so closing only hides it.
        /// </summary>
        private void frmSpecGravity_FormClosing(object sender, FormClosingEventArgs e)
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
