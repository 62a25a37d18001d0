using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// State change latch settings of a remote node's two digital inputs: whether each channel
    /// latches a state change and for how many seconds. The HART configuration window fills it
    /// when it reads all parameters and shows it from its menu; Set sends both channels over the
    /// air. Closing only hides it.
    /// </summary>
    public partial class frmGW_ota_config_HART_statelatch : Form, IToolkitForm
    {
        /// <summary>
        /// The configuration window's request routine and change log (gateway or node checker).
        /// </summary>
        private Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame;
        private Action<string> logChange;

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

        public frmGW_ota_config_HART_statelatch(Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame, Action<string> logChange)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendConfigFrame = sendConfigFrame;
            this.logChange = logChange;
        }

        /// <summary>
        /// Shows a channel's (1 or 2) latch duration in seconds.
        /// </summary>
        public void setChannelLatchDuration(int ch, byte duration)
        {
            (ch == 1 ? latchDuration1 : latchDuration2).Value = duration;
        }

        /// <summary>
        /// Shows whether a channel (1 or 2) latches; any non-zero state means it does.
        /// </summary>
        public void setChannelLatch(int ch, byte state)
        {
            (ch == 1 ? chkLatch1 : chkLatch2).Checked = (state != 0);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            byte[] payload = new byte[] {
                (byte)sfConfig.NCConfigTag.CHANNEL1_LATCH_STATE, (byte)(chkLatch1.Checked ? 1 : 0),
                (byte)sfConfig.NCConfigTag.CHANNEL1_LATCH_DURATION, (byte)latchDuration1.Value,
                (byte)sfConfig.NCConfigTag.CHANNEL2_LATCH_STATE, (byte)(chkLatch2.Checked ? 1 : 0),
                (byte)sfConfig.NCConfigTag.CHANNEL2_LATCH_DURATION, (byte)latchDuration2.Value };
            lblStatus.Text = "Setting...";
            if (sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
            {
                lblStatus.Text = "Success";
                string change = "Set State Change Latch Ch1 " + (chkLatch1.Checked ? "On " : "Off ") + latchDuration1.Value + " sec, Ch2 " + (chkLatch2.Checked ? "On " : "Off ") + latchDuration2.Value + " sec";
                logChange(change);
            }
            else
            {
                lblStatus.Text = "Failed to set state change latch";
            }
        }

        private void frmGW_ota_config_HART_statelatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
