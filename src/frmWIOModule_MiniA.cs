/*
 * A settings form for a wireless I/O module. It covers the encryption key or corporate ID, linear
 * scaling and adjustment for analog channel 0, the communication and message failsafe timers, the
 * per-relay failsafe mask, input debounce, direct control of relay 1, firmware upgrades and
 * closing. Most settings use the same set of methods. A GET_ method sends a query through
 * mbcommand. A FILL_ method copies the stored cur* fields or curCheckinData into the controls and
 * resets their colour. Change handlers use ISVALID_ and HASCHANGED_ checks to colour a control red
 * when invalid, yellow when it differs from the stored value, and plain otherwise. The handlers do
 * nothing while bRefreshing is set or before bDoneInit. A SET_ method reads the controls and sends
 * the value, either as a serial command or, under remote configuration, through an SET_RC_ method
 * or the parent's OTA request; on failure it puts curCommand back to NONE.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmWIOModule_MiniA : Form, IToolkitForm, ImportExport_PrimarySettings
    {
        #region Fields

        //command to WIO_Module
        public enum WIOMCommand
        {
            /// <summary>
            /// NONE is the value that the SET_ methods and setRelay1 write back into curCommand
            /// after a failed exchange. This clears whatever command was recorded for that attempt.
            /// </summary>
            NONE,
            SHOW_ALL,
            ROUTING_SHOW_ALL,
            SCALE,
            SCALE_SHOW_ALL,
            SCALE_ADJ,
            SCALE_ADJ_SHOW_ALL,
            SCALE_ZERO,
            SCALE_ZERO_SHOW_ALL,
            SCALE_ZERO_ADJ,
            RELAY_CONTROL,
            PROGRAM_DEBOUNCE,
            PROGRAM_COMMFAIL,
            PROGRAM_MESGFAIL,
            PROGRAM_FAILMASK,
            PROGRAM_SETSTATE,
            PROGRAM_STATE,
            PROGRAM_STATE_DELAYS,
            PROGRAM_RELAY,
            RELAY_SET,
            RADIO_KEY,
            RADIO_CORPID,
            ABORT,
            INFO,
            PROGRAM_LIST,
            PROGRAM_ID,
            DEVNAME,
            RADIO_SHOW,
            RADIO_NETWORK,
            RADIO_GROUP,
            RADIO_MODE,
            RADIO_POWER,
            CHECKIN_INTERVAL,
            STATECHANGE,
            CHECKIN,
            PROGRAM_COUNTCLR,
            SENSOR_ZERO,
            SENSOR_ZERO_SHOW,
            SENSOR_ZERO_RESET
        }
        #endregion Fields

        #region Functions

        #region Encryption
        /// <summary>
        /// Compares the box text with the stored corporate ID written as a decimal string, so the
        /// comparison is on text rather than numbers. For example, "0042" against a stored 42
        /// counts as a change. When curCorpID equals unknown_uint, the result is always false
        /// whatever was typed.
        /// </summary>
        private Boolean HASCHANGED_CorpID()
        {
            Boolean bReturn = false;

            if (tbPassphrase.Text != curCorpID.ToString() && unknown_uint != curCorpID)
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// The encryption checkbox decides whether the shared box is judged as a passphrase or as a
        /// corporate ID, which matches what updateCryptoSettings last put in it. Invalid text turns
        /// red. Valid text that differs from the stored value turns yellow; otherwise the box gets
        /// the window colour.
        /// </summary>
        private void tbPassphrase_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && !bRefreshing && bDoneInit)
            {
                if (chkCryptoOn.Checked)
                {
                    // Only the validity result matters here, so the value that the check hands
                    // back by reference is discarded.
                    String dummy = "";
                    if (ISVALID_Passphrase(ref dummy))
                    {
                        if (HASCHANGED_Passphrase())
                        {
                            setBackColor(tbPassphrase, Color.Yellow);
                        }
                        else
                        {
                            setBackColor(tbPassphrase, SystemColors.Window);
                        }
                    }
                    else
                    {
                        setBackColor(tbPassphrase, Color.Red);
                    }
                }
                else
                {
                    UInt16 dummy = 0;
                    if (ISVALID_CorpID(ref dummy))
                    {
                        if (HASCHANGED_CorpID())
                        {
                            setBackColor(tbPassphrase, Color.Yellow);
                        }
                        else
                        {
                            setBackColor(tbPassphrase, SystemColors.Window);
                        }
                    }
                    else
                    {
                        setBackColor(tbPassphrase, Color.Red);
                    }
                }
            }
        }

        /// <summary>
        /// Switches the shared text box and its label between the key and the corporate ID so they
        /// follow the checkbox. The write-only box is visible only with encryption on. It is
        /// unticked every time, then ticked again when the stored key is the placeholder "&lt;not
        /// shown&gt;".
        /// </summary>
        private void updateCryptoSettings()
        {
            cryptoHide.Visible = chkCryptoOn.Checked;
            cryptoHide.Checked = false;

            if (chkCryptoOn.Checked)
            {
                if (curPassphrase == "<not shown>")
                {
                    cryptoHide.Checked = true;
                }
                lblPassphrase.Text = "              Key:";
                tbPassphrase.Text = curPassphrase;
            }
            else
            {
                lblPassphrase.Text = "Corporate ID:";
                tbPassphrase.Text = curCorpID.ToString();
            }

            // This check runs for either mode, so an empty key and an empty ID both mark the box
            // red and move the focus to it.
            if (String.Empty == tbPassphrase.Text)
            {
                setBackColor(tbPassphrase, Color.Red);
                tbPassphrase.Focus();
            }
            else
            {
                setBackColor(tbPassphrase, SystemColors.Window);
            }
        }

        /// <summary>
        /// updateCryptoSettings runs even during a refresh so the box always matches the checkbox.
        /// Only the checkbox's change colour waits until the refresh is over.
        /// </summary>
        private void cryptoOn_CheckedChanged(object sender, EventArgs e)
        {
            updateCryptoSettings();

            if (!bRefreshing)
            {
                if (HASCHANGED_EncryptionEnable())
                {
                    setBackColor(chkCryptoOn, Color.Yellow);
                }
                else
                {
                    setBackColor(chkCryptoOn, SystemColors.Control);
                }
            }
        }

        /// <summary>
        /// A ticked box differs from any stored value except 1, and an unticked box differs from
        /// any value except 0. A stored 0xFF never counts as a change. For example, a stored 2 with
        /// the box unticked reports a change.
        /// </summary>
        private Boolean HASCHANGED_EncryptionEnable()
        {
            Boolean bReturn = false;
            if (((chkCryptoOn.Checked && (1 != curEncryptionEnabled)) ||
                (!chkCryptoOn.Checked && (curEncryptionEnabled != 0))) &&
                (0xFF != curEncryptionEnabled))
            {
                bReturn = true;
            }

            return bReturn;
        }

        private void FILL_Encryption()
        {
            // Only 1 ticks the encryption checkbox; 0xFF (never read) leaves it clear.
            if (curEncryptionEnabled == 1)
            {
                chkCryptoOn.Checked = true;
            }
            else
            {
                chkCryptoOn.Checked = false;
            }
            // The checkbox goes back to the Control colour because its state was just taken from
            // the stored fields.
            setBackColor(chkCryptoOn, SystemColors.Control);

            // Any non-zero stored hide value ticks the write-only box, not only 1.
            if (curCryptoHide != 0)
            {
                cryptoHide.Checked = true;
            }
            else
            {
                cryptoHide.Checked = false;
            }

            // The corporate ID is shown whenever encryption is not on; with encryption on the
            // stored key is shown, so the last two branches give the same result.
            if (curEncryptionEnabled != 1)
            {
                tbPassphrase.Text = curCorpID.ToString();
            }
            else if (curEncryptionEnabled == 1 && curCryptoHide == 1)
            {
                tbPassphrase.Text = curPassphrase;
            }
            else
            {
                tbPassphrase.Text = curPassphrase;
            }
            // The filled box is reset to the Control colour here, while the TextChanged handler
            // uses the Window colour for the unchanged state.
            setBackColor(tbPassphrase, SystemColors.Control);

            return;
        }

        /// <summary>
        /// Sends the bare query and returns mbcommand's result. The label text passes through
        /// mbstatuslabel_TextChanged, so it goes to busyWait when that dialog is showing.
        /// </summary>
        private Boolean GET_Passphrase()
        {
            mbstatuslabel.Text = "Getting encryption key...";
            return mbcommand(WIOMCommand.RADIO_KEY, "radio key", 5);
        }

        /// <summary>
        /// Writes either the key or the corporate ID, depending on the checkbox. It returns false
        /// without sending anything when no port is open and remote configuration is off, when the
        /// text fails validation, or when the user declines the write-only warning; in those cases
        /// the status label keeps its old text.
        /// </summary>
        private Boolean SET_RadioPassphrase()
        {
            Boolean bReturn = false;

            if (serialPort?.IsOpen == true || bRemoteConfig)
            {
                if (chkCryptoOn.Checked == true)
                {
                    //Save a crypto key
                    String nKey = "";

                    // nKey is passed by reference, and its value after this call is what gets
                    // appended to the command.
                    if (ISVALID_Passphrase(ref nKey))
                    {
                        Boolean bWriteOK = false;
                        if (cryptoHide.Checked)
                        {
                            // Warn user if write-only is selected
                            DialogResult res = MessageBox.Show("Are you sure you want to set your encryption key write-only? It will be unrecoverable!",
                                        "Confirmation",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning);
                            // Any answer other than Yes leaves bWriteOK false, so nothing is sent
                            // and false is returned.
                            if (DialogResult.Yes == res)
                            {
                                bWriteOK = true;
                            }
                        }
                        else
                        {
                            bWriteOK = true;
                        }

                        if (bWriteOK)
                        {
                            mbstatuslabel.Text = "Setting encryption key...";
                            // The mode letter is joined to the key with no space between them: "w"
                            // when write-only is ticked and "r" otherwise. For example, key abc
                            // with write-only ticked sends "radio key wabc". This uses a timeout
                            // argument of 8.
                            bReturn = mbcommand(WIOMCommand.RADIO_KEY, "radio key " + (cryptoHide.Checked ? "w" : "r") + nKey, 8);
                            if (bReturn)
                            {
                                mbstatuslabel.Text = "Success";
                            }
                            else
                            {
                                mbstatuslabel.Text = "Timed out setting encryption key";
                            }
                        }
                    }
                }
                else
                {
                    //Save a corpID
                    UInt16 nCorpID = 0;
                    // nCorpID is passed by reference and sent after this call. An ID that fails
                    // the check sends nothing at all, not even the encryption-off step.
                    if (ISVALID_CorpID(ref nCorpID))
                    {
                        //First disable encryption
                        mbstatuslabel.Text = "Setting encryption key...";
                        // Turning encryption off uses the RADIO_KEY tag and the same timeout
                        // argument of 8 as a key write, which is why the status text speaks of the
                        // encryption key.
                        bReturn = mbcommand(WIOMCommand.RADIO_KEY, "radio key e", 8);
                        if (bReturn)
                        {
                            mbstatuslabel.Text = "Success";
                        }
                        else
                        {
                            mbstatuslabel.Text = "Timed out setting encryption key";
                        }

                        // The corporate ID is sent only once encryption has been turned off, and
                        // its result is returned, with a longer timeout of 16.
                        if (bReturn)
                        {
                            mbstatuslabel.Text = "Setting corporate ID...";
                            bReturn = mbcommand(WIOMCommand.RADIO_CORPID, "radio corpid " + nCorpID.ToString(), 16);
                            if (bReturn)
                            {
                                mbstatuslabel.Text = "Success";
                            }
                            else
                            {
                                mbstatuslabel.Text = "Timed out setting corporate ID";
                            }
                        }
                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// The help dialog is created for this click only and shown modally, so this form waits
        /// until it closes.
        /// </summary>
        private void cryptoHelp_Click(object sender, EventArgs e)
        {
            frmCryptoHelp cryptoHelpForm = new frmCryptoHelp();
            cryptoHelpForm.ShowDialog();
        }

        #endregion Encryption
        #region Linear Analog scaling
        /// <summary>
        /// Red takes priority over yellow. A box is yellow only when the pair passes ISVALID_Scale
        /// and its own text differs from the stored channel 0 value.
        /// </summary>
        private void updateBackColorScaleLow()
        {
            if (!ISVALID_Scale())
            {
                setBackColor(tbScaleLow, Color.Red);
            }
            else
            {
                if (HASCHANGED_ScaleLow())
                {
                    setBackColor(tbScaleLow, Color.Yellow);
                }
                else
                {
                    setBackColor(tbScaleLow, SystemColors.Window);
                }
            }
        }

        private void updateBackColorScaleHigh()
        {
            if (!ISVALID_Scale())
            {
                setBackColor(tbScaleHigh, Color.Red);
            }
            else
            {
                if (HASCHANGED_ScaleHigh())
                {
                    setBackColor(tbScaleHigh, Color.Yellow);
                }
                else
                {
                    setBackColor(tbScaleHigh, SystemColors.Window);
                }
            }
        }

        /// <summary>
        /// Both boxes are recoloured because validity depends on the pair. For example, low "1"
        /// with high empty turns both red, and clearing low again removes the red from both.
        /// </summary>
        private void tbScaleLow_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                updateBackColorScaleLow();
                updateBackColorScaleHigh();
            }
        }

        private void tbScaleHigh_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                updateBackColorScaleHigh();
                updateBackColorScaleLow();
            }
        }

        /// <summary>
        /// The pair is valid when both boxes are empty or both hold text. Whether the text is a
        /// number is not checked here, so "abc" with "1" passes; TryParseScaleBox catches it only
        /// when the values are sent.
        /// </summary>
        private Boolean ISVALID_Scale()
        {
            bool bReturn = true;

            //If one has empty and other not
            if ((("" == tbScaleLow.Text) && ("" != tbScaleHigh.Text)) ||
                (("" != tbScaleLow.Text) && ("" == tbScaleHigh.Text))
                )
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Reads a scale box as typed; an empty box, which FILL_ScaleValues and FILL_ScaleAdjust
        /// show for 0, counts as 0. False for text that is not a number.
        /// </summary>
        private static bool TryParseScaleBox(TextBox box, out float value)
        {
            value = 0f;
            return box.Text == "" || float.TryParse(box.Text, out value);
        }

        /// <summary>
        /// An empty box never counts as a change, and a stored -99.99 skips the comparison. The
        /// comparison is between strings using the current culture's float formatting. So "1.50"
        /// against a stored 1.5, shown as "1.5", reports a change even though the numbers are
        /// equal.
        /// </summary>
        private Boolean HASCHANGED_ScaleLow()
        {
            Boolean bReturn = false;
            if ("" != tbScaleLow.Text)
            {
                float tbValue = curCheckinData.getAnalog_Scale_Low_Float(0);
                if (-99.99f != tbValue &&
                    tbScaleLow.Text != tbValue.ToString())  //Higher risk of fp 
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        private Boolean HASCHANGED_ScaleHigh()
        {
            Boolean bReturn = false;
            if ("" != tbScaleHigh.Text)
            {
                float tbValue = curCheckinData.getAnalog_Scale_High_Float(0);
                if (-99.99f != tbValue &&
                    tbScaleHigh.Text != tbValue.ToString())  //Higher risk of fp 
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Nothing is filled when either stored value is -99.99, and the boxes keep their text.
        /// Otherwise every box in both arrays is cleared and only channel 0 is written back. A 0/0
        /// pair shows as two empty boxes, which ISVALID_Scale accepts and TryParseScaleBox reads
        /// back as 0.
        /// </summary>
        private void FILL_ScaleValues()
        {
            float ftmpLow = curCheckinData.getAnalog_Scale_Low_Float(0);
            float ftmpHigh = curCheckinData.getAnalog_Scale_High_Float(0);
            if ((-99.99f != ftmpLow) && (-99.99f != ftmpHigh))
            {
                foreach (TextBox tb in analog_scaleLowValues)
                {
                    tb.Text = "";
                }
                foreach (TextBox tb in analog_scaleHighValues)
                {
                    tb.Text = "";
                }

                if (0 != curCheckinData.getAnalog_Scale_Low_Float(0) ||
                    0 != curCheckinData.getAnalog_Scale_High_Float(0))
                {
                    analog_scaleLowValues[0].Text = curCheckinData.getAnalog_Scale_Low_Float(0).ToString();
                    analog_scaleHighValues[0].Text = curCheckinData.getAnalog_Scale_High_Float(0).ToString();
                }
                else
                {
                    analog_scaleLowValues[0].Text = "";
                    analog_scaleHighValues[0].Text = "";
                }

                // The colours are reset only inside the fill branch, so a skipped fill keeps any
                // red or yellow already showing.
                setBackColor(tbScaleLow, SystemColors.Window);
                setBackColor(tbScaleHigh, SystemColors.Window);
            }
        }

        /// <summary>
        /// FILL_ScaleValues later shows whatever curCheckinData holds for channel 0. This method
        /// only sends the query and reports the result of mbcommand.
        /// </summary>
        private Boolean GET_ScaleSettings()
        {
            mbstatuslabel.Text = "Getting scale settings...";
            return mbcommand(WIOMCommand.SCALE_SHOW_ALL, "scale", 5);
        }

        /// <summary>
        /// Remote configuration hands the write to SET_RC_ScaleValues. Otherwise both boxes are
        /// parsed and sent as one command. The invariant culture keeps '.' as the decimal point, so
        /// low 1.5 and high 20 send "scale 0 1.5 20" even where the UI culture writes 1,5. A box
        /// that does not parse stops the send and reaches the failure branch, whose status mentions
        /// a timeout.
        /// </summary>
        private Boolean SET_ScaleSettings()
        {
            Boolean bReturn = false;
            if (serialPort?.IsOpen == true || bRemoteConfig)
            {
                mbstatuslabel.Text = "Setting analog scaling...";
                if (bRemoteConfig)
                {
                    bReturn = SET_RC_ScaleValues();
                }
                else
                {
                    // Only analog channel 0 is set, with the values in the invariant culture.
                    bReturn = TryParseScaleBox(tbScaleLow, out float low) && TryParseScaleBox(tbScaleHigh, out float high)
                        && mbcommand(WIOMCommand.SCALE, "scale 0 " + low.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + high.ToString(System.Globalization.CultureInfo.InvariantCulture), 5);
                }
                if (bReturn)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting analog scaling";
                    curCommand = WIOMCommand.NONE;
                }
            }
            return bReturn;
        }
        #endregion Scaling
        #region Analog Scaling Adjust
        /// <summary>
        /// Unlike the scale pair, the adjust box has no validity check, so it is only ever yellow
        /// or plain and never red. Text that is not a number is caught only when SET_ScaleAdjust
        /// runs.
        /// </summary>
        private void tbScaleAdj_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                if (HASCHANGED_ScaleAdjust())
                {
                    setBackColor(tbScaleAdj, Color.Yellow);
                }
                else
                {
                    setBackColor(tbScaleAdj, SystemColors.Window);
                }
            }
        }

        /// <summary>
        /// Uses the same string comparison as the scale boxes. Empty text, or a stored -99.99,
        /// never counts as a change.
        /// </summary>
        private Boolean HASCHANGED_ScaleAdjust()
        {
            Boolean bReturn = false;
            if ("" != tbScaleAdj.Text)
            {
                float tbValue = curCheckinData.getAnalog_Adjust_Float(0);
                if (-99.99f != tbValue &&
                    tbScaleAdj.Text != tbValue.ToString())  //Higher risk of fp 
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// A stored 0 shows as an empty box, which TryParseScaleBox turns back into 0 on the next
        /// write, so the value round-trips. A stored -99.99 leaves both the box text and its colour
        /// untouched.
        /// </summary>
        private void FILL_ScaleAdjust()
        {
            float fTmp = curCheckinData.getAnalog_Adjust_Float(0);
            if (-99.99f != fTmp)
            {
                if (0 != curCheckinData.getAnalog_Adjust_Float(0))
                {
                    analog_adjustValues[0].Text = curCheckinData.getAnalog_Adjust_Float(0).ToString();
                }
                else
                {
                    analog_adjustValues[0].Text = "";
                }

                setBackColor(tbScaleAdj, SystemColors.Window);
            }
        }


        private Boolean GET_ScaleAdjust()
        {
            mbstatuslabel.Text = "Getting scale adjust...";
            return mbcommand(WIOMCommand.SCALE_ADJ_SHOW_ALL, "scale adjust", 5);
        }

        /// <summary>
        /// On the serial path, an adjust box holding "0.25" sends "scale adjust 0 0.25", and an
        /// empty box sends "scale adjust 0 0". Text that does not parse sends nothing and reports
        /// failure.
        /// </summary>
        private Boolean SET_ScaleAdjust()
        {
            Boolean bReturn = false;
            if (serialPort?.IsOpen == true || bRemoteConfig)
            {
                mbstatuslabel.Text = "Setting analog scaling adjustment...";
                if (bRemoteConfig)
                {
                    bReturn = SET_RC_ScaleAdjust();
                }
                else
                {
                    bReturn = TryParseScaleBox(tbScaleAdj, out float adjust)
                        && mbcommand(WIOMCommand.SCALE_ADJ, "scale adjust 0 " + adjust.ToString(System.Globalization.CultureInfo.InvariantCulture), 5);
                }
                if (bReturn)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting analog scaling";
                    curCommand = WIOMCommand.NONE;
                }
            }
            return bReturn;
        }
        #endregion
        #region FailSafe settings
        /// <summary>
        /// Decides whether the relay failsafe checkboxes can be edited. With radio mode index 0,
        /// either timer being non-zero enables them; in any other mode only the message timer
        /// counts. When disabled, both checkboxes drop their change colour so the greyed group
        /// shows no yellow. When enabled, they are recoloured from their stored values.
        /// </summary>
        private void updateRelayOutputEnable()
        {
            if (cbRadioMode.SelectedIndex == 0)
            {
                if (cbCommFailSafeTime.SelectedIndex == 0 && cbMsgFailSafeTime.SelectedIndex == 0)
                {
                    gbRelayOutputs.Enabled = false;
                    setBackColor(chkFailsafe1, SystemColors.Control);
                    setBackColor(chkFailsafe2, SystemColors.Control);
                }
                else
                {
                    gbRelayOutputs.Enabled = true;
                    updateBackColorFailsafe1();
                    updateBackColorFailsafe2();
                }
            }
            else if (cbMsgFailSafeTime.SelectedIndex == 0)
            {
                gbRelayOutputs.Enabled = false;
                setBackColor(chkFailsafe1, SystemColors.Control);
                setBackColor(chkFailsafe2, SystemColors.Control);
            }
            else
            {
                gbRelayOutputs.Enabled = true;
                updateBackColorFailsafe1();
                updateBackColorFailsafe2();
            }
        }

        /// <summary>
        /// The group's enabled state is recomputed first because, in radio mode 0, the comm timer
        /// is one of its inputs.
        /// </summary>
        private void cbCommFailSafeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                updateRelayOutputEnable();
                updateBackColorCommFailSafe();
            }
        }

        private void updateBackColorCommFailSafe()
        {
            if (HASCHANGED_FailsafeComm())
            {
                setBackColor(cbCommFailSafeTime, Color.Yellow);
            }
            else
            {
                setBackColor(cbCommFailSafeTime, SystemColors.Window);
            }
        }

        /// <summary>
        /// A stored 0xFF never counts as a change. Otherwise the byte parsed from the combo's text
        /// is compared with the stored byte.
        /// </summary>
        private Boolean HASCHANGED_FailsafeComm()
        {
            Boolean bReturn = false;
            if (curCommFSTime != 0xFF)
            {
                if (READ_FailsafeComm() != curCommFSTime) { bReturn = true; }
            }
            return bReturn;
        }

        /// <summary>
        /// Maps each known stored byte to a fixed combo position. READ_FailsafeComm later parses
        /// the selected item's text, so each position's text must read as the same number. For
        /// example, 0x3C selects index 3, and that item must read 60 for HASCHANGED_FailsafeComm to
        /// see no change. Any other stored byte selects index 0, and 0xFF leaves the selection
        /// alone.
        /// </summary>
        private void FILL_FailsafeComm()
        {
            if (curCommFSTime != 0xFF)
            {
                switch (curCommFSTime)
                {
                    case 0x00: cbCommFailSafeTime.SelectedIndex = 0; break;
                    case 0x0F: cbCommFailSafeTime.SelectedIndex = 1; break;
                    case 0x1E: cbCommFailSafeTime.SelectedIndex = 2; break;
                    case 0x3C: cbCommFailSafeTime.SelectedIndex = 3; break;
                    case 0x5A: cbCommFailSafeTime.SelectedIndex = 4; break;
                    case 0x78: cbCommFailSafeTime.SelectedIndex = 5; break;
                    case 0x96: cbCommFailSafeTime.SelectedIndex = 6; break;
                    case 0xB4: cbCommFailSafeTime.SelectedIndex = 7; break;
                    case 0xF0: cbCommFailSafeTime.SelectedIndex = 8; break;
                    default: cbCommFailSafeTime.SelectedIndex = 0; break;
                }
                setBackColor(cbCommFailSafeTime, SystemColors.Window);
            }

        }

        private Boolean GET_FailsafeComm()
        {
            mbstatuslabel.Text = "Getting communication failsafe timer...";
            return mbcommand(WIOMCommand.PROGRAM_COMMFAIL, "program commfail", 5);
        }

        /// <summary>
        /// Index 0 always gives 0 without reading its text. Any other item gives its text as a
        /// byte, or 0 when the text is not a whole number from 0 to 255.
        /// </summary>
        private Byte READ_FailsafeComm()
        {
            Byte tmpB = 0;
            if (0 != cbCommFailSafeTime.SelectedIndex)
            {
                if (Byte.TryParse(cbCommFailSafeTime.Text, out Byte tmp))
                {
                    tmpB = tmp;
                }
            }
            return tmpB;
        }

        /// <summary>
        /// The byte is read before the branch, so the remote and serial paths send the same value.
        /// On the serial path it is sent in decimal; for example, 60 sends "program commfail 60".
        /// </summary>
        private Boolean SET_FailsafeComm()
        {
            Boolean bReturn = false;
            if (serialPort?.IsOpen == true || bRemoteConfig)
            {
                Byte bTmp = READ_FailsafeComm();
                mbstatuslabel.Text = "Setting relay comm failsafe timer";
                
                if (bRemoteConfig)
                {
                    bReturn = SET_RC_CommFailsafeTimeout(bTmp);
                }
                else
                {
                    bReturn = mbcommand(WIOMCommand.PROGRAM_COMMFAIL, "program commfail " + bTmp.ToString(), 5);
                }
                if (bReturn)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting comm failsafe timer";
                    curCommand = WIOMCommand.NONE;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Follows the same steps as the comm timer handler: the relay group is recomputed, then
        /// the combo is coloured inline.
        /// </summary>
        private void cbMsgFailSafeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                updateRelayOutputEnable();
                if (HASCHANGED_FailsafeMsg())
                {
                    setBackColor(cbMsgFailSafeTime, Color.Yellow);
                }
                else
                {
                    setBackColor(cbMsgFailSafeTime, SystemColors.Window);
                }
            }
        }

        /// <summary>
        /// There is no 0xFF check here, unlike HASCHANGED_FailsafeComm, so a stored 0xFF is
        /// compared like any other byte against the value READ_FailsafeMsg parses.
        /// </summary>
        private Boolean HASCHANGED_FailsafeMsg()
        {
            Boolean bReturn = false;
            if (READ_FailsafeMsg() != curMsgFSTime) { bReturn = true; }
            return bReturn;
        }

        /// <summary>
        /// Uses the same byte-to-position table as FILL_FailsafeComm. A stored 0xFF leaves both the
        /// selection and its colour untouched.
        /// </summary>
        private void FILL_FailsafeMsg()
        {
            if (curMsgFSTime != 0xFF)
            {
                switch (curMsgFSTime)
                {
                    case 0x00: cbMsgFailSafeTime.SelectedIndex = 0; break;
                    case 0x0F: cbMsgFailSafeTime.SelectedIndex = 1; break;
                    case 0x1E: cbMsgFailSafeTime.SelectedIndex = 2; break;
                    case 0x3C: cbMsgFailSafeTime.SelectedIndex = 3; break;
                    case 0x5A: cbMsgFailSafeTime.SelectedIndex = 4; break;
                    case 0x78: cbMsgFailSafeTime.SelectedIndex = 5; break;
                    case 0x96: cbMsgFailSafeTime.SelectedIndex = 6; break;
                    case 0xB4: cbMsgFailSafeTime.SelectedIndex = 7; break;
                    case 0xF0: cbMsgFailSafeTime.SelectedIndex = 8; break;
                    default: cbMsgFailSafeTime.SelectedIndex = 0; break;
                }
                setBackColor(cbMsgFailSafeTime, SystemColors.Window);
            }
        }

        private Byte READ_FailsafeMsg()
        {
            Byte tmpB = 0;
            if (0 != cbMsgFailSafeTime.SelectedIndex)
            {
                if (Byte.TryParse(cbMsgFailSafeTime.Text, out Byte tmp))
                {
                    tmpB = tmp;
                }
            }
            return tmpB;
        }

        private Boolean GET_FailSafeMsg()
        {
            mbstatuslabel.Text = "Getting message failsafe timer...";
            return mbcommand(WIOMCommand.PROGRAM_MESGFAIL, "program mesgfail", 5);
        }

        private Boolean SET_FailSafeMsg()
        {
            Boolean bReturn = false;
            if (serialPort?.IsOpen == true || bRemoteConfig)
            {
                Byte bTmp = READ_FailsafeMsg();
                mbstatuslabel.Text = "Setting relay mesg failsafe timer";
                
                if (bRemoteConfig)
                {
                    bReturn = SET_RC_MesgFailsafeTimeout(bTmp);
                }
                else
                {
                    bReturn = mbcommand(WIOMCommand.PROGRAM_MESGFAIL, "program mesgfail " + bTmp.ToString(), 5);
                }
                if (bReturn)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting mesg failsafe timer";
                    curCommand = WIOMCommand.NONE;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// The unchanged colour is Control, as for the other checkboxes, not the Window colour the
        /// text boxes and combos use.
        /// </summary>
        private void updateBackColorFailsafe1()
        {
            if(HASCHANGED_Failsafe1())
            {
                setBackColor(chkFailsafe1, Color.Yellow);
            }
            else
            {
                setBackColor(chkFailsafe1, SystemColors.Control);
            }
        }

        private void ChkFailsafe1_CheckedChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                updateBackColorFailsafe1();
            }
        }

        /// <summary>
        /// Relay 1 is index 0, both in relay_failsafeButtons and in get_RLY_failsafe_enabled. Any
        /// non-zero stored value means enabled, and a stored 0xFF turns the comparison off.
        /// </summary>
        private Boolean HASCHANGED_Failsafe1()
        {
            Boolean bReturn = false;
            if (0xFF != curCheckinData.get_RLY_failsafe_enabled(0))
            {
                if (relay_failsafeButtons[0].Checked != (curCheckinData.get_RLY_failsafe_enabled(0) != 0))
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }
        private void updateBackColorFailsafe2()
        {
            if (HASCHANGED_Failsafe2())
            {
                setBackColor(chkFailsafe2, Color.Yellow);
            }
            else
            {
                setBackColor(chkFailsafe2, SystemColors.Control);
            }
        }

        private void ChkFailsafe2_CheckedChanged(object sender, EventArgs e)
        {
            if (!bRefreshing && bDoneInit)
            {
                updateBackColorFailsafe2();
            }
        }

        /// <summary>
        /// Relay 2 uses index 1, with the same rules as relay 1.
        /// </summary>
        private Boolean HASCHANGED_Failsafe2()
        {
            Boolean bReturn = false;
            if (0xFF != curCheckinData.get_RLY_failsafe_enabled(1))
            {
                if (relay_failsafeButtons[1].Checked != (curCheckinData.get_RLY_failsafe_enabled(1) != 0))
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Each relay is filled on its own. A stored 0xFF for one relay leaves that checkbox as it
        /// was while the other is still filled.
        /// </summary>
        private void FILL_FailsafeRelays()
        {
            if (0xFF != curCheckinData.get_RLY_failsafe_enabled(0))
            {
                relay_failsafeButtons[0].Checked = (curCheckinData.get_RLY_failsafe_enabled(0) != 0);
                setBackColor(relay_failsafeButtons[0], SystemColors.Control);
            }
            if (0xFF != curCheckinData.get_RLY_failsafe_enabled(1))
            {
                relay_failsafeButtons[1].Checked = (curCheckinData.get_RLY_failsafe_enabled(1) != 0);
                setBackColor(relay_failsafeButtons[1], SystemColors.Control);
            }
        }

        private Boolean GET_FailSafeRelays()
        {
            mbstatuslabel.Text = "Getting failsafe settings...";
            return mbcommand(WIOMCommand.PROGRAM_FAILMASK, "program failmask", 5);
        }

        /// <summary>
        /// Builds the mask from the two checkboxes: relay 1 sets bit 0x01 and relay 2 sets bit
        /// 0x04. With both ticked the mask is 0x05, which goes over serial as two upper-case hex
        /// digits, "program failmask 05". The remote path receives the same byte.
        /// </summary>
        private Boolean SET_FailsafeRelays()
        {
            Boolean bReturn = false;
            if (serialPort?.IsOpen == true || bRemoteConfig)
            {
                Byte bTmp = 0;
                if (relay_failsafeButtons[0].Checked) { bTmp = (Byte)(bTmp | (Byte)0x01); }
                if (relay_failsafeButtons[1].Checked) { bTmp = (Byte)(bTmp | (Byte)0x04); }

                mbstatuslabel.Text = "Setting failsafe settings...";
                if (bRemoteConfig)
                {
                    bReturn = SET_RC_FailsafeOptions(bTmp);
                }
                else
                {
                    bReturn = mbcommand(WIOMCommand.PROGRAM_FAILMASK, "program failmask " + bTmp.ToString("X2"), 5);
                }
                if (bReturn)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting failsafe settings";
                    curCommand = WIOMCommand.NONE;
                }
            }

            return bReturn;
        }
        #endregion FailSafe settings
        #region Debounce
        private Boolean GET_DebounceSettings()
        {
            mbstatuslabel.Text = "Getting debounce values...";
            return mbcommand(WIOMCommand.PROGRAM_DEBOUNCE, "program debounce", 5);
        }

        /// <summary>
        /// Does nothing when the debounce form does not exist. Otherwise it copies the two stored
        /// debounce values into that form's boxes and resets their colour.
        /// </summary>
        public void FILL_DebounceData()
        {
            if (debouncefrm != null)
            {
                for (int i = 0; i < 2; i++)
                {
                    debouncefrm.debounce_Values[i].Text = curCheckinData.getDebounce(i).ToString();
                    setBackColor(debouncefrm.debounce_Values[i], SystemColors.Control);
                }
            }
        }

        /// <summary>
        /// Copies the debounce form's two boxes into curCheckinData, clamping values as it goes.
        /// Any clamped or defaulted value is written back to its box so the form and the stored
        /// data agree.
        /// </summary>
        public void readDebounceData()
        {
            if (debouncefrm != null)
            {
                ushort usTmp;

                for (int i = 0; i < 2; i++)
                {
                    // A box that is not an unsigned 16-bit number, such as "-5", "abc" or "70000",
                    // becomes 0. A value like "1500" parses and is then cut to 1000.
                    if (ushort.TryParse(debouncefrm.debounce_Values[i].Text, out usTmp))
                    {
                        if (usTmp <= 1000)  // 1000mS = 1 second
                        {
                            curCheckinData.setDebounce(i, usTmp);
                        }
                        else
                        {
                            debouncefrm.debounce_Values[i].Text = 1000.ToString();
                            curCheckinData.setDebounce(i, 1000);
                        }
                    }
                    else
                    {
                        debouncefrm.debounce_Values[i].Text = 0.ToString();
                        curCheckinData.setDebounce(i, 0);
                    }
                }
            }
        }
        #endregion Debounce
                        #region MenuStrip
        /// <summary>
        /// Under remote configuration the parent's debug terminal opens instead of this form's own
        /// debug window.
        /// </summary>
        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bRemoteConfig)
            {
                theParent.debugTerminalToolStripMenuItem_Click(this, null);
            }
            else
            {
                debug?.Show();
                debug?.Focus();
            }
        }

                private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void openDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the Windows Device Manager console.
            Process.Start("devmgmt.msc");
        }

        private void firmwareDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.WebsiteCustomerLogin);
        }

        private void fenleTecWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.Website);
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Under remote configuration the close is always cancelled. The form hides only if
        /// confirmChanges returns true, and the debounce and zero forms hide either way, so the
        /// same instances can be shown again. Otherwise the reader flag is cleared, pending UI
        /// messages are pumped once before the open port closes, and each child form is closed and
        /// disposed.
        /// </summary>
        private void frmWirelessIO_Module_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(bRemoteConfig)
            {
                if(confirmChanges())
                {
                    Hide();
                }
                debouncefrm?.Hide();
                zerofrm?.Hide();
                e.Cancel = true;
            }
            else
            {
                WirelessRSDlog?.Close();
                // This is the same flag the firmware upgrade handlers clear to stop the reader
                // thread, and it is cleared here before the port is closed.
                this.serialReaderEnabled = false;
                if (serialPort?.IsOpen == true)
                {
                    System.Windows.Forms.Application.DoEvents();
                    serialPort?.Close();
                }
                debug?.Close();
                debug?.Dispose();
                debouncefrm?.Close();
                debouncefrm?.Dispose();
                zerofrm?.Close();
                zerofrm?.Dispose();
                stateLatchfrm?.Close();
                stateLatchfrm?.Dispose();
                busyWait?.Close();
                busyWait?.Dispose();
                rebootWarning?.Close();
                rebootWarning?.Dispose();
            }
        }

        /// <summary>
        /// The loader dialog is modal and receives this form's own serialPort, so the reader is
        /// stopped first. A new SerialReader thread starts only after the dialog closes, because a
        /// .NET Thread object cannot be started twice. RefreshInfo_BusyWait then runs against the
        /// reopened reader.
        /// </summary>
        private void upgradeMainboardFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort?.IsOpen == true)
            {
                this.serialReaderEnabled = false;   //Kill Thread
                frmNodeLoad fmNodeLoad = new frmNodeLoad(this.serialPort, "WIOModule_Mini_A", frmMain.FirmwareDir);
                fmNodeLoad.ShowDialog();
                this.serialReaderEnabled = true;
                this.reader = new Thread(new ThreadStart(this.SerialReader));
                // As a background thread it does not keep the process alive after the
                // application's foreground threads end.
                this.reader.IsBackground = true;
                this.reader.Start();
                RefreshInfo_BusyWait();
            }
            else
            {
                mbstatuslabel.Text = "Open a COM port before Upgrading Firmware";
            }
        }

        private void upgradeRadioFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort?.IsOpen == true)
            {
                this.serialReaderEnabled = false;   //Kill Thread
                // Works the same way as the mainboard upgrade, with the radio loader dialog taking
                // the port instead.
                frmRadioLoad fmRadioLoad = new frmRadioLoad(this.serialPort, "spiNode_300mw", frmMain.FirmwareDir, "");
                fmRadioLoad.ShowDialog();
                this.serialReaderEnabled = true;
                this.reader = new Thread(new ThreadStart(this.SerialReader));
                this.reader.IsBackground = true;
                this.reader.Start();
                RefreshInfo_BusyWait();
            }
            else
            {
                mbstatuslabel.Text = "Open a COM port before Upgrading Firmware";
            }
        }

        /// <summary>
        /// The update link, the radio update link and the radio warning all reuse the upgrade menu
        /// handlers, including their open-port check.
        /// </summary>
        private void updateAvailable_Click(object sender, EventArgs e)
        {
            upgradeMainboardFirmwareToolStripMenuItem_Click(this, new EventArgs());
        }

        private void radioupdateAvailable_Click(object sender, EventArgs e)
        {
            upgradeRadioFirmwareToolStripMenuItem_Click(this, new EventArgs());
        }

        private void radioWarning_Click(object sender, EventArgs e)
        {
            upgradeRadioFirmwareToolStripMenuItem_Click(this, new EventArgs());
        }

        /// <summary>
        /// The Shown event fires the first time the form is displayed. Here it requests an info
        /// refresh and then a forced check-in, but only when a port is open or remote configuration
        /// is on.
        /// </summary>
        private void frmWirelessIO_Module_Shown(object sender, EventArgs e)
        {
            if ((serialPort?.IsOpen == true) || bRemoteConfig)
            {
                btnRefreshInfo_Click(this, new EventArgs());
                btnForceCheckin_Click(this, new EventArgs());
            }
        }

        #endregion Buttons
        #region Status
        /// <summary>
        /// Show forms
        /// </summary>
        private void digitalInputDebounceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the debounce form closes, so BringToFront runs only after
            // that.
            debouncefrm?.ShowDialog();
            debouncefrm?.BringToFront();
        }

        /// <summary>
        /// While the busy dialog is visible, each status change is passed to it and the label stays
        /// hidden. The first change after the dialog is gone makes the label visible again.
        /// </summary>
        private void mbstatuslabel_TextChanged(object sender, EventArgs e)
        {
            if (busyWait != null && busyWait.Visible)
            {
                mbstatuslabel.Visible = false;
                busyWait.HandleMessage(mbstatuslabel.Text);
            }
            else
            {
                mbstatuslabel.Visible = true;
            }
        }

        /// <summary>
        /// Both relay buttons stay disabled while the command runs. The button's caption decides
        /// the direction: if it reads ENERGIZE_RELAY1 the relay is set to 1, otherwise to 0.
        /// </summary>
        private void BtnRelay1_Click(object sender, EventArgs e)
        {
            btnRelay1.Enabled = false;
            btnRelay2.Enabled = false;

            if (ENERGIZE_RELAY1 == btnRelay1.Text)
            {
                setRelay1(1);
            }
            else
            {
                setRelay1(0);
            }

            btnRelay1.Enabled = true;
            btnRelay2.Enabled = true;
        }

        private void BtnRelay2_Click(object sender, EventArgs e)
        {
            btnRelay1.Enabled = false;
            btnRelay2.Enabled = false;

            if (ENERGIZE_RELAY2 == btnRelay2.Text)
            {
                setRelay2(1);
            }
            else
            {
                setRelay2(0);
            }

            btnRelay1.Enabled = true;
            btnRelay2.Enabled = true;
        }

        /// <summary>
        /// Sends relay 1's new state either as an over-the-air packet through the parent form or as
        /// a serial command. With remote configuration off and no open port, nothing is sent, false
        /// is returned, and the status shows the timeout text.
        /// </summary>
        public Boolean setRelay1(int relayState)
        {
            Boolean bReturn = false;
            string sStatus = "Timed out setting relay";
            mbstatuslabel.Text = "Setting relay 1.";
            if (bRemoteConfig)
            {
                byte[] payload = new byte[1];
                payload[0] = (byte)relayState;
                // Each remote request takes the next sequence number, and both packet masks are
                // zeroed before the request is sent.
                seqnum++;

                packet_mask = packet_mask_target = 0;

                ota_frame packet = new ota_frame(seqnum, (byte)17, (byte)10, payload);
                curCommandOTA = sfConfig.NCConfigCommand.RELAY1_CTRL;
                // curCommandOTA is set before the request and read again after it. A NAK stored
                // there during the exchange turns a completed request into a failure.
                bReturn = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + packet.ToString(), 5, null) && curCommandOTA != sfConfig.NCConfigCommand.NAK;
                sStatus = "Failed setting relay 1";
            }
            else if (serialPort?.IsOpen == true)
            {
                // On the serial path, relayState 1 sends "program relay 1 1".
                bReturn = mbcommand(WIOMCommand.PROGRAM_RELAY, "program relay 1 " + relayState.ToString(), 5);
            }

            if (bReturn)
            {
                mbstatuslabel.Text = "Success";
                // Only the remote path updates the stored relay output and redraws the relay
                // buttons here.
                if (bRemoteConfig)
                {
                    curCheckinData.setRelayOutput(0, (UInt16)relayState);
                    updateRelayControlButtons();
                }
            }
            else
            {
                // sStatus holds the remote failure text only when the remote path ran; otherwise
                // it keeps the timeout text.
                mbstatuslabel.Text = sStatus;
                curCommand = WIOMCommand.NONE;
            }
            return bReturn;
        }
        #endregion
        #endregion

    }
}
