/*
 * Lets a user read, set and erase the zero offset of one analog input channel by sending text
 * commands through the parent form that opened it. The first constructor ties the form to a
 * frmWirelessIO_Module, lets the user pick channels AI1-AI4 and mirrors each channel's 4-20 mA or
 * 1-5 V mode from the parent's curCheckinData. The second ties it to a frmWIOModule_MiniA and
 * fixes channel 0 in volts; when remote configuration is requested, it uses the parent's RC_Zero*
 * calls instead of mbcommand. Each button handler locks the controls and builds a "sensor zero
 * <channel> ..." command. It then shows Success, a rejection or a timeout in the status strip, and
 * on failure resets the parent's current command before unlocking. bParentIsRSD and bRemoteConfig,
 * fixed at construction, choose which parent and command path every handler uses.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SyreMex.sfConfig;

namespace SyreMex
{
    public partial class frmWirelessIO_Module_analog_zero : Form, IToolkitForm
	{
		#region interface

		System.Drawing.Icon IToolkitForm.Icon
		{
			get { return this.Icon; }
			set { this.Icon = value; }
		}
		string IToolkitForm.Name
		{
			get { return this.Name; }
			set { this.Name = value; }
		}

		/// <summary>
		/// Both of these interface members return null because this form has no encryption checkbox
		/// or website menu item.
		/// </summary>
		public CheckBox encryptionCheckBox
		{
			get { return null; }
		}

		public ToolStripMenuItem websiteMenuStrip
		{
			get { return null; }
		}

		#endregion   // interface


		#region ctor

		/// <summary>
		/// True only when the frmWIOModule_MiniA constructor builds the form; parentForm then stays
		/// null, and every handler must avoid it.
		/// </summary>
		private bool bParentIsRSD = false;
		/// <summary>
		/// Only meaningful together with bParentIsRSD; it selects the RC_* calls and curCommandOTA
		/// instead of mbcommand and curCommand.
		/// </summary>
		private bool bRemoteConfig = false;

		private frmWirelessIO_Module parentForm;

		private frmWIOModule_MiniA parentFormWIOM_MINIA;

		public frmWirelessIO_Module_analog_zero(frmWirelessIO_Module theParent)
		{
			InitializeComponent();
			ToolkitLocale.setup(this);

			parentForm = theParent;

			// Setting the index fires channelSelect_SelectedIndexChanged, which reads
			// parentForm.curCheckinData and sends a zero-show command, so parentForm must already
			// be assigned.
			channelSelect.SelectedIndex = 0;
		}

		public frmWirelessIO_Module_analog_zero (frmWIOModule_MiniA theParent, bool inRemoteConfig)
		{
			InitializeComponent();
			ToolkitLocale.setup(this);

			parentFormWIOM_MINIA = theParent;
			// Must be set before the radio-button and SelectedIndex changes below. Their event
			// handlers test this flag, and without it they would dereference the null parentForm.
			bParentIsRSD = true;
			bRemoteConfig = inRemoteConfig;

			// Force checked to 1-5V 
			// uA mode not supported in latest Turnkey FW.
			btn420.Checked = false;
			btn15.Checked = true;
			// Set directly because btnType_CheckedChanged ignores changes once bParentIsRSD is
			// true.
			unitslow.Text = "V";
			analogtypebox.Enabled = false;

			// Always force Channel 0 since it is the only one that will exist
			// on WIOM-A Mini.
			channelSelect.SelectedIndex = 0;
			
			// Disable the channel select box, since we are force
			// it to Channel 0 and not changing the combo in this form...
			channelbox.Enabled = false;
			channelSelect.Enabled = false;
		}

		private void lockButtons()
        {
			zeroval.Enabled = false;
			setzero.Enabled = false;
			// Keeps the input and all buttons disabled while a command is outstanding; each
			// handler path that calls lockButtons later calls unlockButtons.
			readzero.Enabled = resetzero.Enabled = false;
		}

		private void unlockButtons()
        {
			zeroval.Enabled = true;
			setzero.Enabled = true;
			readzero.Enabled = resetzero.Enabled = true;
		}

		private void parentClearCurCommand()
        {
            // bRemoteConfig is tested first because it is only ever true alongside bParentIsRSD.
            // This resets the same status field the handlers inspect to tell a NAK or abort apart
            // from a timeout.
            if (true == bRemoteConfig)
            {
                // OTA config from Field Service Setting form.
                parentFormWIOM_MINIA.curCommandOTA = NCConfigCommand.NONE;
            }
            else if (true == bParentIsRSD)
            {
                parentFormWIOM_MINIA.curCommand = frmWIOModule_MiniA.WIOMCommand.NONE;
            }
            else
            {
                parentForm.curCommand = frmWirelessIO_Module.WIOMCommand.NONE;
            }
        }

		/// <summary>
		/// Fires for both radio buttons on each switch, so the zero value and the result labels are
		/// cleared twice. The unit label follows whichever button is now checked.
		/// </summary>
		private void btnType_CheckedChanged(object sender, EventArgs e)
        {
			if (false == bParentIsRSD)
            {
                if (btn15.Checked == true)
                {
                    unitslow.Text = "V";
                }
                else if (btn420.Checked == true)
                {
                    unitslow.Text = "mA";
                }

                zeroval.Text = "";

                // update the zero read labels to reflect new units
                lblnonzeroed.Text = "Non-Zeroed Reading:";
                lbloffset.Text = "Zero Offset:";


            }
        }

		private void channelSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			// don't bother doing extra work if we don't have to; only do this 
			// when user has explicitly changed the selected channel. Otherwise,
			// Shown() or Activated() events could repetitively execute this code.
			if (bParentIsRSD == false)
			{
				// A SelectedIndex of -1 means no channel is selected, so the parent's mode lookup
				// is skipped.
				if ((-1 < channelSelect.SelectedIndex) && (channelSelect.SelectedIndex < 8))
                {
					if (true == parentForm.curCheckinData.is4_20mAmode(channelSelect.SelectedIndex))
					{
						btn420.Checked = true;
						btn15.Checked = false;
					}
					else
					{
						btn420.Checked = false;
						btn15.Checked = true;
					}
					// Reads the offset for the newly selected channel straight away, inside the
					// selection event.
					readzero_Click(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// For a modeless form the close is cancelled and the form hidden, so the same instance and
		/// its fields remain for the next Show.
		/// </summary>
		private void frmMultiIO_Module_analog_zero_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Tell the system that we want to cancel out of the close/dispose. A modal (ShowDialog)
			//close only hides the form, so it is not cancelled: cancelling it would leave the
			//parent disabled.
			e.Cancel = !this.Modal;

			//Exit out.
			this.Hide();
		}

		private void setzero_Click(object sender, EventArgs e)
        {
			// On the MiniA path parentForm is null, so "?? true" makes this check pass; for a
			// frmWirelessIO_Module parent, the outcome depends on ScaleFloatandZeroSupported.
			if ((parentForm?.ScaleFloatandZeroSupported ?? true) || (true == bParentIsRSD))
            {
				lblnonzeroed.Text = "Non-Zeroed Reading:";

				bool bSuccess = false;
				int zeroarg = 0;
				string ch = channelSelect.SelectedIndex.ToString();

				decimal zeroDecimal;
				// The text is parsed with the current culture but sent in invariant form. For
				// example, "1,5" typed under a comma-decimal culture becomes "sensor zero 0 1.5"
				// for channel 0.
				if (decimal.TryParse(zeroval.Text, out zeroDecimal))
				{
					calstatus.Text = "Setting Zero Offset...please wait";
					lockButtons();

					// execute the command
					frmWirelessIO_Module.WIOMCommand cmd = frmWirelessIO_Module.WIOMCommand.SENSOR_ZERO;

					string cmdstr = "sensor zero " + ch + " " + zeroDecimal.ToString(System.Globalization.CultureInfo.InvariantCulture);

					if (true == bParentIsRSD)
                    {
                        // The remote path passes the parsed number itself, cast to float, instead
                        // of cmdstr.
                        if (true == bRemoteConfig)
                        {
                            // OTA config from Field Service Setting form.
                            bSuccess = parentFormWIOM_MINIA.RC_ZeroSet((float) zeroDecimal);
                        }
                        else
                        {
                            bSuccess = parentFormWIOM_MINIA.mbcommand(frmWIOModule_MiniA.WIOMCommand.SENSOR_ZERO, cmdstr, 5);
                        }
                    }
					else
                    {
						bSuccess = parentForm.mbcommand(cmd, cmdstr, 5);
					}
					
					if (true == bSuccess)
					{
						calstatus.Text = "Success";
					}
					else
					{
						// The NAK or abort status must be read before parentClearCurCommand resets
						// it to NONE; otherwise every failure would be reported as a timeout.
						bool bNAK = false;
						if (true == bRemoteConfig)
						{
							bNAK = (parentFormWIOM_MINIA.curCommandOTA == NCConfigCommand.NAK);
						}
						else if (true == bParentIsRSD)
						{
							bNAK = (parentFormWIOM_MINIA.curCommand == frmWIOModule_MiniA.WIOMCommand.ABORT);
						}
						else
						{
							bNAK = (parentForm.curCommand == frmWirelessIO_Module.WIOMCommand.ABORT);
						}

						// NAK is currently the only condition that really tells us anything different.
						if (true == bNAK)
						{
							calstatus.Text = "ERROR: Check Zero Value";
						}
						else
						{
							// Timed out
							calstatus.Text = "Timed out setting zero offset value";
						}
						parentClearCurCommand();
					}
					 // Runs after both success and failure, but is not reached when parsing fails,
					 // because lockButtons was never called in that case.
					 unlockButtons();
				}
				else
				{
					calstatus.Text = "Invalid Zero Value: Must be a decimal number";
				}
			}
			else
            {
				calstatus.Text = "Zeroing not supported";
			}
		}

        /// <summary>
        /// Follows the same flow as setzero_Click without input parsing, and sends "sensor zero 2
        /// show" for channel 2. Any failure is reported as a timeout because no NAK check is made
        /// here.
        /// </summary>
        private void readzero_Click(object sender, EventArgs e)
        {
			if ((parentForm?.ScaleFloatandZeroSupported ?? true) || (true == bParentIsRSD))
            {
				bool bSuccess = false;
				string ch = channelSelect.SelectedIndex.ToString();

				calstatus.Text = "Reading Zero Offset Value";
				lockButtons();

				// execute the command
				frmWirelessIO_Module.WIOMCommand cmd = frmWirelessIO_Module.WIOMCommand.SENSOR_ZERO_SHOW;

				string cmdstr = "sensor zero " + ch + " show";

				if (true == bParentIsRSD)
                {
                    if (true == bRemoteConfig)
                    {
                        // OTA config from Field Service Setting form.
                        bSuccess = parentFormWIOM_MINIA.RC_ZeroShow();
                    }
                    else
                    {
                        bSuccess = parentFormWIOM_MINIA.mbcommand(frmWIOModule_MiniA.WIOMCommand.SENSOR_ZERO_SHOW, cmdstr, 5);
                    }
                }
				else
                {
					bSuccess = parentForm.mbcommand(cmd, cmdstr, 5);
				}
				
				if (true == bSuccess)
				{
					calstatus.Text = "Success";
				}
				else
				{
					calstatus.Text = "Timed out reading zero offset value";
					parentClearCurCommand();
				}
				unlockButtons();
			}
			else
			{
				calstatus.Text = "Zeroing not supported";
			}
		}

		/// <summary>
		/// Sends "sensor zero &lt;ch&gt; reset"; as in readzero_Click, failures are reported only
		/// as timeouts.
		/// </summary>
		private void resetzero_Click(object sender, EventArgs e)
        {
			if ((parentForm?.ScaleFloatandZeroSupported ?? true) || (true == bParentIsRSD))
            {
				bool bSuccess = false;
				string ch = channelSelect.SelectedIndex.ToString();

				calstatus.Text = "Erasing Zero Offset Value";
				lockButtons();

				// execute the command
				frmWirelessIO_Module.WIOMCommand cmd = frmWirelessIO_Module.WIOMCommand.SENSOR_ZERO_RESET;

				string cmdstr = "sensor zero " + ch + " reset";

				if (true == bParentIsRSD)
                {
                    if (true == bRemoteConfig)
                    {
                        // OTA config from Field Service Setting form.
                        bSuccess = parentFormWIOM_MINIA.RC_ZeroReset();
                    }
                    else
                    {
                        bSuccess = parentFormWIOM_MINIA.mbcommand(frmWIOModule_MiniA.WIOMCommand.SENSOR_ZERO_RESET, cmdstr, 5);
                    }
                }
				else
                {
					bSuccess = parentForm.mbcommand(cmd, cmdstr, 5);
				}
				
				if (true == bSuccess)
				{
					calstatus.Text = "Success";
				}
				else
				{
					calstatus.Text = "Timed out erasing zero offset value";
					parentClearCurCommand();
				}
				unlockButtons();
			}
			else
			{
				calstatus.Text = "Zeroing not supported";
			}
		}

		/// <summary>
		/// Syncs the disabled mode radio buttons to the parent's mask for the current channel, then
		/// reads the offset on either parent path.
		/// </summary>
		private void frmWirelessIO_Module_analog_zero_Shown(object sender, EventArgs e)
		{
			if (bParentIsRSD == false)
            {
				if (true == parentForm.curCheckinData.is4_20mAmode(channelSelect.SelectedIndex))
				{
					btn420.Checked = true;
					btn15.Checked = false;
				}
				else
				{
					btn420.Checked = false;
					btn15.Checked = true;
				}
			}
			readzero_Click(this, new System.EventArgs());
		}

		/// <summary>
		/// Re-syncs the radio buttons with the parent's mask each time the form is activated;
		/// unlike Shown, it sends no command.
		/// </summary>
		private void frmWirelessIO_Module_analog_zero_Activated(object sender, EventArgs e)
		{
			if (bParentIsRSD == false)
            {
				if (true == parentForm.curCheckinData.is4_20mAmode(channelSelect.SelectedIndex))
				{
					btn420.Checked = true;
					btn15.Checked = false;
				}
				else
				{
					btn420.Checked = false;
					btn15.Checked = true;
				}
			}
		}

		#endregion    // ctor
	}
}
