using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// State change latch of the Sentinel's two digital inputs: per channel on/off, the latch
    /// value and its duration. The Sentinel's reply parser fills it through setChannelLatch.
    /// </summary>
    public partial class frmSentinel_statelatch : Form, IToolkitForm
    {
        #region Members
        private Func<SerialCommand, string, int, bool> sendCommand;

        public CheckBox encryptionCheckBox => null;
        public ToolStripMenuItem websiteMenuStrip => null;
        #endregion

        #region Constructor
        public frmSentinel_statelatch(Func<SerialCommand, string, int, bool> sendCommand)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendCommand = sendCommand;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows channel ch (1 or 2); latch and duration are shown only while the latch is on.
        /// </summary>
        public void setChannelLatch(int ch, bool on, int latch, int duration)
        {
            CheckBox chk = (ch == 1) ? chkLatch1 : chkLatch2;
            TextBox l = (ch == 1) ? latch1 : latch2;
            TextBox d = (ch == 1) ? duration1 : duration2;
            chk.Checked = on;
            l.Text = on ? latch.ToString() : "";
            d.Text = on ? duration.ToString() : "";
        }

        private bool runCommand(string cmdstring, string status)
        {
            latchstatus.Text = status;
            btnReadLatch.Enabled = btnSetLatch.Enabled = false;
            bool success = sendCommand(SerialCommand.STATELATCH, cmdstring, 5);
            latchstatus.Text = success ? "Success" : "Failed: " + status.TrimEnd('.');
            btnReadLatch.Enabled = btnSetLatch.Enabled = true;
            return success;
        }

        /// <summary>
        /// The command string for one channel: "on" with its latch and duration, or "off".
        /// </summary>
        private string latchCommand(int ch, CheckBox chk, TextBox l, TextBox d)
        {
            if (!chk.Checked)
            {
                return "program statelatch " + ch.ToString() + " off";
            }
            byte latch, duration;
            if (!byte.TryParse(l.Text, out latch) || !byte.TryParse(d.Text, out duration))
            {
                return null;
            }
            return "program statelatch " + ch.ToString() + " on " + latch.ToString() + " " + duration.ToString();
        }
        #endregion

        #region Handlers
        private void btnReadLatch_Click(object sender, EventArgs e)
        {
            runCommand("program statelatch", "Reading State Change Latch...");
        }

        private void btnSetLatch_Click(object sender, EventArgs e)
        {
            string cmd1 = latchCommand(1, chkLatch1, latch1, duration1);
            string cmd2 = latchCommand(2, chkLatch2, latch2, duration2);
            if (cmd1 == null || cmd2 == null)
            {
                latchstatus.Text = "Invalid Latch: Must be whole numbers 0 to 255";
                return;
            }
            if (runCommand(cmd1, "Setting Channel 1 Latch..."))
            {
                runCommand(cmd2, "Setting Channel 2 Latch...");
            }
        }

        /// <summary>
        /// The window is kept for the owner's parser, so closing only hides it.
        /// </summary>
        private void frmSentinel_statelatch_FormClosing(object sender, FormClosingEventArgs e)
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
