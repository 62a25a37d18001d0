/*
 * Gives a dialog that reads and writes the meter's zero-button options over the parent's serial
 * link. Showing the form or pressing Get sends each query with no argument, while Set adds the
 * current checkbox state or combo index to the same commands. Replies are not read here: the
 * parent's parser calls the public setters, so the boxes change as answers arrive. The parent's
 * port, command state and support flag are shared, and the same instance is reused across
 * openings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// What the meter's front-panel zero button does: in batch mode it may end the batch and may
    /// zero the grand total; from firmware 1.1 the resettable total also has a mode and a period.
    /// The parent's parser fills the boxes from the replies; closing only hides the form.
    /// </summary>
    public partial class frmTotalizerV2_zeroBtnOptions : Form, IToolkitForm
    {
        /// <summary>
        /// Owner of the serial port, command state and support flag; every send goes through it.
        /// </summary>
        private frmTotalizerV2 parentForm;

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

        /// <summary>
        /// Returns null, since this form has neither an encryption checkbox nor a website menu
        /// item.
        /// </summary>
        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        public frmTotalizerV2_zeroBtnOptions(frmTotalizerV2 theParent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.parentForm = theParent;
        }

        #region Filled by the parent's parser
        /// <summary>
        /// Batch mode shown; the batch zero option only applies in batch mode.
        /// </summary>
        public void enableBatchMode(bool bEnable)
        {
            cbBatchMode.Checked = bEnable;
            cbBatchZeroEnable.Enabled = bEnable;
        }

        public void enableBatchGrandTotalZeroEnable(bool bEnable)
        {
            cbGrandTotalZeroEnable.Checked = bEnable;
        }

        public void enableBatchZeroEnable(bool bEnable)
        {
            cbBatchZeroEnable.Checked = bEnable;
        }

        public void setResettableMode(byte mode)
        {
            // A reply outside the item list leaves the selection as it was; for example, mode 2
            // with two items fails 2 < 2.
            if (mode < cbResettableMode.Items.Count)
            {
                cbResettableMode.SelectedIndex = mode;
            }
        }

        public void setResettablePeriod(byte period)
        {
            // With three items, period 3 is ignored and the old selection stays.
            if (period < cbResettablePeriod.Items.Count)
            {
                cbResettablePeriod.SelectedIndex = period;
            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Sends each option (with its value when setting) and stops at the first failure.
        /// </summary>
        private void sendOptions(bool set)
        {
            // With the port closed it returns at once, leaving the status text and controls
            // unchanged.
            if (!parentForm.serialPort.IsOpen)
            {
                return;
            }
            // Disabling the whole form stops a second Get or Set from starting while commands are
            // pending.
            this.Enabled = false;
            bool modes = parentForm.bResettableModesSupported;
            // The combos follow the parent's support flag, checked again on every send.
            cbResettableMode.Enabled = cbResettablePeriod.Enabled = modes;
            status.Text = set ? "Setting zero button options..." : "Getting zero button options...";
            // The && chain stops at the first failed command, so later options are not sent. When
            // modes are unsupported, the two resettable commands are skipped and count as success.
            bool ok = parentForm.SendCommand(SerialCommand.FTV2_BATCHMODE, "ftv2 batchmode" + (set ? (cbBatchMode.Checked ? " true" : " false") : ""), 5)
                && parentForm.SendCommand(SerialCommand.FTV2_GRANDTOTAL_ZERO_ENABLE, "ftv2 grandtotalzero" + (set ? (cbGrandTotalZeroEnable.Checked ? " true" : " false") : ""), 5)
                && parentForm.SendCommand(SerialCommand.FTV2_BATCH_ZERO_ENABLE, "ftv2 batchzero" + (set ? (cbBatchZeroEnable.Checked ? " true" : " false") : ""), 5)
                && (!modes || parentForm.SendCommand(SerialCommand.FTV2_RESETTABLE_MODE, "ftv2 resettablemode" + (set ? " " + cbResettableMode.SelectedIndex : ""), 5))
                && (!modes || parentForm.SendCommand(SerialCommand.FTV2_RESETTABLE_PERIOD, "ftv2 resettableperiod" + (set ? " " + cbResettablePeriod.SelectedIndex : ""), 5));
            if (ok)
            {
                status.Text = "Success";
            }
            else
            {
                // ABORT in curCommand is reported as an error and any other state as a timeout.
                // Resetting it to NONE clears the state before the next exchange.
                status.Text = (parentForm.curCommand == SerialCommand.ABORT) ? "ERROR: Zero Button Options" : "Timed out";
                parentForm.curCommand = SerialCommand.NONE;
            }
            this.Enabled = true;
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            sendOptions(false);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            sendOptions(true);
        }

        private void frmTotalizerV2_zeroBtnOptions_Shown(object sender, EventArgs e)
        {
            // Each showing re-reads the options, so reopening the hidden form refreshes it.
            btnGet_Click(this, null);
        }

        private void frmTotalizerV2_zeroBtnOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance alive so the parent can show and fill it
            // again.
            e.Cancel = true;
            this.Hide();
        }
        #endregion
    }
}
