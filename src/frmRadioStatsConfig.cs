using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Reads and sets a node's radio statistics report: whether it is sent and its interval in
    /// hours (1 to 24). A serial window reads it with "radio stats" and sets it with
    /// "radio stats enable interval"; its reply parser fills chkRadioStatsEnable and
    /// tbRadioStatsInterval and ends the command. A remote configuration window reads all
    /// parameters and sets the RADIO_STATS tag over the air. The window creates it once and
    /// shows it again from its menu, so closing only hides it.
    /// </summary>
    public partial class frmRadioStatsConfig : Form, IToolkitForm
    {
        private IHaveSerialPort serialHost;
        private IRemoteConfig remoteHost;
        private bool bRemoteConfig;

        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon
        {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        public frmRadioStatsConfig(IHaveSerialPort host)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            serialHost = host;
        }

        public frmRadioStatsConfig(IRemoteConfig host, bool remote)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            remoteHost = host;
            bRemoteConfig = remote;
        }

        /// <summary>
        /// Sends a command through the serial window and waits, pumping messages, until its parser
        /// sets NONE (done) or ABORT (failed), or the timeout in seconds passes.
        /// </summary>
        private bool SendCommand(string cmdstring, int timeout)
        {
            DateTime ToDT = DateTime.Now.AddSeconds(timeout);
            serialHost.SetCurrentSerialCommand(SerialCommand.RADIO_STATS);
            serialHost.SendString(cmdstring);
            while (SerialCommand.NONE != serialHost.GetCurrentSerialCommand() && SerialCommand.ABORT != serialHost.GetCurrentSerialCommand())
            {
                Application.DoEvents();
                if (DateTime.Now >= ToDT)
                    break;
            }
            // A failure resets the command, so late reply lines are not taken for this one.
            bool result = SerialCommand.NONE == serialHost.GetCurrentSerialCommand();
            if (!result)
            {
                serialHost.SetCurrentSerialCommand(SerialCommand.NONE);
            }
            return result;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            btnRead.Enabled = btnSet.Enabled = false;
            lblStatus.Text = "Reading...";
            bool success;
            if (bRemoteConfig)
            {
                success = remoteHost.RC_getAllParameters();
            }
            else
            {
                success = SendCommand("radio stats", 5);
            }
            lblStatus.Text = success ? "Read radio stats." : "Failed: no reply to the radio stats request.";
            btnRead.Enabled = btnSet.Enabled = true;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            byte interval;
            if (!byte.TryParse(tbRadioStatsInterval.Text, out interval) || 1 > interval || 24 < interval)
            {
                lblStatus.Text = "The interval must be 1 to 24 hours.";
                return;
            }
            byte enable = (byte)(chkRadioStatsEnable.Checked ? 1 : 0);

            btnRead.Enabled = btnSet.Enabled = false;
            lblStatus.Text = "Setting...";
            bool success;
            if (bRemoteConfig)
            {
                success = remoteHost.RC_setRadioStats(new byte[] { (byte)sfConfig.NCConfigTag.RADIO_STATS, enable, interval });
            }
            else
            {
                success = SendCommand("radio stats " + enable + " " + interval, 5);
            }
            lblStatus.Text = success ? "Set radio stats." : "Failed: the radio stats were not set.";
            btnRead.Enabled = btnSet.Enabled = true;
        }

        private void frmRadioStatsConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
