/*
 * Checks the alarm and sample-interval fields of the pressure scout form, and reads and writes the
 * device's settings over the radio as tagged frames. The alarm low and high boxes are checked
 * against each other and coloured red when invalid, yellow when they differ from the last value
 * read, or the window colour otherwise. The RC_Set methods pack tag and value bytes into a
 * SET_PARAM frame, increment seqnum, set curOtaCommand and send through theParent.mbcommand.
 * ParseConfigResponse accepts only a reply whose seqnum matches, and decodes it by curOtaCommand
 * with parseTag, which fills the current* fields that the change checks compare against. On a
 * refusal it sets curOtaCommand to NAK, which each sender tests after mbcommand returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using static SyreMex.Globals;

namespace SyreMex
{
    public partial class frmPressureScout : frmScout, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig
    {
        /// <summary>
        /// Decides whether the alarm low box may be saved, and stores the answer in alarmLowIsValid
        /// as well as returning it. Unticked or "Disabled" is valid, and blank or non-numeric text
        /// is invalid. A number is compared with the high only when the high box is ticked and its
        /// text parses. Example: low 50 with high 40 is invalid, low 40 with high 40 is invalid,
        /// and low 0 with high 0 is valid.
        /// </summary>
        private bool isAlarmValLowValid()
        {
            // This starting value is never compared: TryParse overwrites it, and the comparison
            // runs only when that parse succeeded.
            float alarmHighValue = -1F;

            // Check if alarm low is enabled

            if (!chkbxAlarmLo.Checked)
            {
                // If it is not checked we will not save the value, so do not flag it as invalid.
                alarmLowIsValid = true;
                return alarmLowIsValid;
            }

            // Check if Disabled

            if ("Disabled" == alarmLoVal.Text)
            {
                // The text "Disabled" passes even though it is not a number; RC_SetAlarmSettings
                // then sends it as 0.
                alarmLowIsValid = true;
                return alarmLowIsValid;
            }

            // Check if the value is blank

            if ("" == alarmLoVal.Text)
            {
                // A ticked alarm with an empty box is flagged, so the box turns red.
                alarmLowIsValid = false;
                return alarmLowIsValid;
            }

            // Check if the value has a valid number

            float number;

            // float.TryParse with no format arguments follows the current culture's number format.
            if (!float.TryParse(alarmLoVal.Text, out number))
            {
                // Invalid float.
                alarmLowIsValid = false;
                return alarmLowIsValid;
            }

            // Check for Over-range of alarm high vs. low alarm value

            // Check if alarm high is enabled.  If not, no over-range.

            if (!chkbxAlarmHi.Checked)
            {
                // With the high alarm off there is nothing to compare against, so any number is
                // accepted.
                alarmLowIsValid = true;
                return alarmLowIsValid;
            }

            // Check if Alarm high value is valid.  If not, no over-range.

            if (!float.TryParse(alarmHiVal.Text, out alarmHighValue))
            {
                // High text that does not parse, such as blank or "Disabled", is not used as a
                // bound here; isAlarmHiValValid flags that box on its own.
                alarmLowIsValid = true;
                return alarmLowIsValid;
            }

            // Finally, check if the low value is higher than the high value.
            // Only save if the high value is set!
            if ((number == alarmHighValue && 0 != alarmHighValue) || number > alarmHighValue)
            {
                // An equal pair counts as overlapping only when the high is nonzero. Example: low
                // 40 with high 40 fails the first test, low 45 with high 40 fails the second, and
                // 0 with 0 passes both.
                alarmLowIsValid = false;
                return alarmLowIsValid;
            }

            // Every check passed, so the box holds a savable low limit.
            alarmLowIsValid = true;
            return alarmLowIsValid;
        }

        /// <summary>
        /// Compares the low box text with currentAlarmLowVal, which parseTag sets from the device's
        /// SENSOR_ALARM_LOW tag. The comparison is on exact strings, so "40.0" against a stored 40
        /// (whose ToString is "40") is reported as changed.
        /// </summary>
        private bool hasAlarmLowValChanged()
        {
            bool changed = false;

            // While currentAlarmLowVal equals unknown_float, the box never counts as changed,
            // whatever it holds.
            if (unknown_float != currentAlarmLowVal)
            {
                if (("Disabled" == alarmLoVal.Text && 0.0F != currentAlarmLowVal) || alarmLoVal.Text != currentAlarmLowVal.ToString())
                {
                    changed = true;
                }
            }

            return changed;
        }

        /// <summary>
        /// Recolours the low box and then the high box, because each is validated against the
        /// other. For example, lowering the low below a red high can clear the high's red.
        /// </summary>
        private void alarmLoVal_TextChanged(object sender, EventArgs e)
        {

            // Validation runs first, so red takes priority over yellow. The call also refreshes
            // alarmLowIsValid as a side effect.
            if (!isAlarmValLowValid())
            {
                setBackColor(alarmLoVal, Color.Red);
            }
            else
            // Check if alarm low is enabled and value has changed.
            if (chkbxAlarmLo.Checked && hasAlarmLowValChanged())
            {
                // Yellow marks a ticked alarm whose text differs from the device value last read.
                setBackColor(alarmLoVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmLoVal, SystemColors.Window);
            }

            // Edits to the alarm Low Value can put the alarm high value out of range

            if(!isAlarmHiValValid())
            {
                // Same three-way colouring as above, applied to the high box.
                setBackColor(alarmHiVal, Color.Red);
            }
            else
            if ((chkbxAlarmHi.Checked && hasAlarmHiValChanged()))
            {
                setBackColor(alarmHiVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmHiVal, SystemColors.Window);
            }
        }

        /// <summary>
        /// Mirror of isAlarmValLowValid for the high box, storing its answer in alarmHighIsValid. A
        /// number must stay above a ticked, parseable low. Example: high 30 with low 40 is invalid,
        /// high 40 with low 40 is invalid, and high 0 with low 0 is valid because equality counts
        /// only when the low is nonzero.
        /// </summary>
        private bool isAlarmHiValValid()
        {
            // Never compared at this value; TryParse replaces it before the comparison can run.
            float alarmLowVal = -1F;

            // Check if alarm high is enabled

            if (!chkbxAlarmHi.Checked)
            {
                // If it is not checked we will not save the value, so do not flag it as invalid.
                alarmHighIsValid = true;
                return alarmHighIsValid;
            }

            // Check if Disabled

            if ("Disabled" == alarmHiVal.Text)
            {
                // "Disabled" passes as off and is sent as 0 by RC_SetAlarmSettings.
                alarmHighIsValid = true;
                return alarmHighIsValid;
            }

            // Check if the value is blank

            if ("" == alarmHiVal.Text)
            {
                // A blank box on a ticked alarm is invalid.
                alarmHighIsValid = false;
                return alarmHighIsValid;
            }

            // Check if the value has a valid number

            float number;

            // A parse failure makes the high invalid even when the low is fine.
            if (!float.TryParse(alarmHiVal.Text, out number))
            {
                // Invalid float.
                alarmHighIsValid = false;
                return alarmHighIsValid;
            }

            // Check for Over-range of alarm high vs. low alarm value

            // Check if alarm low is enabled.  If not, no over-range.

            if(!chkbxAlarmLo.Checked)
            {
                // With the low alarm unticked, no lower bound applies.
                alarmHighIsValid = true;
                return alarmHighIsValid;
            }

            // Check if Alarm low value is valid.  If not, no over-range.

            if(!float.TryParse(alarmLoVal.Text, out alarmLowVal))
            {
                // Low text that does not parse is left for isAlarmValLowValid to flag.
                alarmHighIsValid = true;
                return alarmHighIsValid;
            }

            // Finally, check if the low value is higher than the high value

            if ((number == alarmLowVal && 0 != alarmLowVal) || number < alarmLowVal)
            {
                // Example: high 35 with low 40 fails the second test, and high 40 with low 40
                // fails the first.
                alarmHighIsValid = false;
                return alarmHighIsValid;
            }

            // All checks passed for the high limit.
            alarmHighIsValid = true;
            return alarmHighIsValid;
        }

        /// <summary>
        /// Mirror of hasAlarmLowValChanged, comparing against currentAlarmHiVal from the device's
        /// SENSOR_ALARM_HIGH tag.
        /// </summary>
        private bool hasAlarmHiValChanged()
        {
            bool changed = false;

            // No change is reported while currentAlarmHiVal equals unknown_float.
            if (unknown_float != currentAlarmHiVal)
            {
                // The test is a string comparison with ToString of the stored float, so "50.00"
                // against 50 counts as changed.
                if (("Disabled" == alarmHiVal.Text && 0.0F != currentAlarmHiVal) || alarmHiVal.Text != currentAlarmHiVal.ToString())
                {
                    changed = true;
                }
            }

            return changed;
        }

        /// <summary>
        /// Recolours the high box, then the low box, since an edit to one limit can make the other
        /// valid or invalid.
        /// </summary>
        private void alarmHiVal_TextChanged(object sender, EventArgs e)
        {
            // This also refreshes alarmHighIsValid before the colour is picked.
            if (!isAlarmHiValValid())
            {
                setBackColor(alarmHiVal, Color.Red);
            }
            else
            // Check if alarm high is enabled and value has changed.
            if (chkbxAlarmHi.Checked && hasAlarmHiValChanged())
            {
                setBackColor(alarmHiVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmHiVal, SystemColors.Window);
            }

            // Edits to the alarm high value can throw alarm low value out of range

            if (!isAlarmValLowValid())
            {
                // The low box is re-checked against the newly typed high.
                setBackColor(alarmLoVal, Color.Red);
            }
            else
            if ((chkbxAlarmLo.Checked && hasAlarmLowValChanged()))
            {
                setBackColor(alarmLoVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmLoVal, SystemColors.Window);
            }
        }

        /// <summary>
        /// Reports a change when the selected sample interval differs from currentSampleInterval,
        /// the value that parseTag derives from PROGRAM_SAMPLECOUNT. While currentSampleInterval
        /// equals unknown_uint, nothing counts as changed. Example: box 15 with current 5 gives
        /// true.
        /// </summary>
        private bool hasSampleIntervalChanged()
        {
            if (getSampleBox() != currentSampleInterval)
            {
                // Both tests must hold, so an unread device value never shows yellow.
                if(unknown_uint != currentSampleInterval)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When radioMode is anything but sleeping and the user has not yet accepted the repeater
        /// mode, warns about battery life and offers to switch to sleeping.
        /// </summary>
        private void checkRadioMode()
        {
            if (radioMode != (byte)sfConfig.NCConfigRadioMode.RADIO_SLEEPING)
            {
                // Once bRepeaterRadioAccepted is set, this warning is not shown again.
                if (bRepeaterRadioAccepted == false)
                {
                    string MessageString = "Battery life will be less than 1 month.\r\n\r\nRECOMMENDATION:\r\nWould you like to change the radio mode to sleeping?";

                    DialogResult result = MessageBox.Show(MessageString, "Radio Mode Repeater", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.Yes)
                    {
                        // Yes only records the choice in bSetRadioModeSleeping and leaves
                        // bRepeaterRadioAccepted false, so a later call can prompt again.
                        bSetRadioModeSleeping = true;
                    }
                    else
                    {
                        // No records that the user keeps the current mode, which suppresses later
                        // prompts.
                        bRepeaterRadioAccepted = true;
                    }
                }
            }
        }

        private void btnRadioState_Click(object sender, EventArgs e)
        {
            // Uses the same response wait time as the over-the-air setters in this form.
            SendCommand(SerialCommand.RADIO, "radio", waitForGoodRadioResponseTime);
        }

        /// <summary>
        /// Returns the span last decoded from a SENSOR_SPAN tag by parseTag.
        /// </summary>
        public int getSensorSpan()
        {
            return sensorSpan;
        }

        /// <summary>
        /// Rejects a 15 sample interval when check-in is 5 and alarms are enabled, then marks the
        /// box yellow if it differs from the device value and updates the battery estimate.
        /// </summary>
        private void samplebox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the checkin interval is 5 seconds, only allow samplecount of 1
            if (5 == getCheckinBox() && 15 == getSampleBox() && b_alarms_enabled)
            {
                // Error message
                MessageBox.Show("Sample interval may not be greater than checkin interval.",
                                        "Invalid Sample Interval",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                // The list is refilled rather than a selection being forced here.
                FILL_sampleInterval();
            }

            // While bRefreshing is set, the colour and battery estimate are left unchanged.
            if(!bRefreshing)
            {
                if (hasSampleIntervalChanged())
                {
                    setBackColor(samplebox, Color.Yellow);
                }
                else
                {
                    setBackColor(samplebox, SystemColors.Window);
                }

                // The battery estimate is updated after each selection made outside a refresh.
                updateBatteryLife();
            }
        }

        /// <summary>
        /// Handles a reply of the form "OTA RSP &lt;word&gt; &lt;frame&gt;": tokens1[0] and
        /// tokens1[1] are "OTA" and "RSP", and the frame text is the third token. Only a reply
        /// whose seqnum equals the last one sent is handled, and it is dispatched on curOtaCommand,
        /// the command this form sent. A command byte of 255 accepts and resets both curOtaCommand
        /// and theParent.curCommand to NONE, and 254 refuses and sets NAK.
        /// </summary>
        public void ParseConfigResponse(string response)
        {
            ota_frame frame;
            // Only the GET_ALL_PARAMS loop advances this value; GET_PARAM decodes just the tag at
            // 0.
            int payload_index = 0;

            if (response.StartsWith("OTA RSP "))
            {
                String[] tokens1 = response.Split(' ');
                // At least three tokens are needed before tokens1[2] can be read.
                if(tokens1.Length >= 3)
                {
                    // A stale reply, for example to an earlier timed-out request, carries an older
                    // seqnum and is dropped below.
                    frame = new ota_frame(tokens1[2]);

                    // is this response corresponding to our request?
                    if (frame.seqnum == seqnum)
                    {
                        // Dispatch depends on what was requested, not on anything in the reply.
                        switch (curOtaCommand)
                        {
                            case sfConfig.NCConfigCommand.ZERO:
                            {
                                if(frame.command == 255)
                                {
                                    // A ZERO reply carries the new zero offset as a float starting
                                    // at payload byte 2, and zerofrm shows it.
                                    float offset = BitConverter.ToSingle(frame.payload, 2);
                                    zerofrm.updateZeroOffset((decimal)offset);
                                    statuslabel.Text = "Success";
                                    theParent.curCommand = frmGW.GWCommand.NONE;
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                                break;
                            }
                            case sfConfig.NCConfigCommand.GET_PARAM:
                            {
                                if(frame.command == 255)
                                {
                                    // A single-parameter reply holds one tag at payload index 0.
                                    parseTag(frame, payload_index);
                                    statuslabel.Text = "Success";
                                    theParent.curCommand = frmGW.GWCommand.NONE;
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                                break;
                            }
                            case sfConfig.NCConfigCommand.GET_ALL_PARAMS:
                            {
                                // The frame's packet_index byte packs the packet total and this
                                // packet's 1-based number, which is shifted down by 4. These go
                                // into form fields so that progress survives across the several
                                // replies of one request.
                                packet_total = frame.packet_index & total_mask;
                                packet_index = (frame.packet_index & index_mask) >> 4;
                                // Each packet sets its own bit in packet_mask. The mask is not
                                // cleared in this method; RC_SetModbusId and RC_SetNodeName reset
                                // it before their requests.
                                packet_mask |= 1 << (packet_index - 1);
                                // Example: packet_total 3 gives a target of 2^3 - 1 = 7, binary
                                // 111. Packets 1, 2 and 3 set bits 0, 1 and 2 in any order, and a
                                // repeated packet sets the same bit again.
                                packet_mask_target = (int)Math.Pow(2, packet_total) - 1;

                                if (frame.command == 255)
                                {
                                    int returned;
                                    while( true )
                                    {
                                        // prevent payload index overrun
                                        if (payload_index + 1 >= frame.payload.Length)
                                        {
                                            // Stops once fewer than two bytes remain, which is
                                            // less than one tag plus a one-byte value.
                                            break;
                                        }

                                        // get the number of bytes read or 0
                                        returned = parseTag(frame, payload_index);

                                        // stop if 0 bytes returned
                                        if (returned == 0)
                                        {
                                            // Zero means an overrun or a tag that parseTag does
                                            // not list, and the rest of this packet is dropped.
                                            break;
                                        }

                                        // advance the payload index by # bytes returned to parse last tag's value
                                        payload_index = payload_index + returned;
                                    }

                                    // Until every packet has arrived, curOtaCommand stays
                                    // GET_ALL_PARAMS, so later packets of the same request,
                                    // carrying the same seqnum, still reach this branch.
                                    if (packet_mask == packet_mask_target)
                                    {
                                        statuslabel.Text = "Success";
                                        theParent.curCommand = frmGW.GWCommand.NONE;
                                        curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                    }
                                }

                                break;
                            }
                            case sfConfig.NCConfigCommand.SET_PARAM:
                            {
                                // This acceptance lets the RC_Set methods see a non-NAK
                                // curOtaCommand once mbcommand returns.
                                if (frame.command == 255)
                                {
                                    statuslabel.Text = "Success";
                                    theParent.curCommand = frmGW.GWCommand.NONE;
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                                break;
                            }
                            case sfConfig.NCConfigCommand.CHECKIN:
                            {
                                if (frame.command == 255)
                                {
                                    statuslabel.Text = "Success";
                                    theParent.curCommand = frmGW.GWCommand.NONE;
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                                break;
                            }

                            // Acceptance handling matches the other set-type commands.
                            case sfConfig.NCConfigCommand.NWK_PROVISION:
                            {
                                if (frame.command == 255)
                                {
                                    statuslabel.Text = "Success";
                                    theParent.curCommand = frmGW.GWCommand.NONE;
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                                break;
                            }

                            default:
                            {
                                if (frame.command == 255)
                                {
                                    // A reply to a command with no branch of its own still clears
                                    // the pending state.
                                    statuslabel.Text = "Unknown request accepted";
                                    theParent.curCommand = frmGW.GWCommand.NONE;
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                                break;
                            }

                        }

                        // A refusal is handled after the switch, so it applies to every command
                        // type.
                        if (frame.command == 254)
                        {
                            statuslabel.Text = "Request was not accepted";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            // NAK rather than NONE lets callers tell a refusal from an accepted
                            // reply after mbcommand returns, and keeps their timeout text from
                            // overwriting this message.
                            curOtaCommand = sfConfig.NCConfigCommand.NAK;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes one tag and its value starting at index and returns how many bytes were used,
        /// tag byte included. A return of 0 means stop: an overrun or an unlisted tag. Example: a
        /// 4-byte float tag returns 5.
        /// </summary>
        public int parseTag(ota_frame frame, int index)
        {
            // Despite its name, this holds the starting index. Each case returns index minus it,
            // so the count includes the tag byte. Example: a float tag at 10 reads the tag (index
            // 11), adds 4 (index 15) and returns 5.
            int total_bytes_read = index;

            // protect against overrun
            if (index >= frame.payload.Length)
            {
                return 0;
            }

            // get the tag and advance the buffer
            sfConfig.NCConfigTag elem = (sfConfig.NCConfigTag)frame.payload[index++];

            int tag_length;

            // The tag's length from sfConfig is used for the overrun check and for the cases that
            // return tag_length + 1. Most cases instead advance by a fixed width of their own.
            tag_length = sfConfig.getLengthfromTag(elem);

            // protect against overrun
            if (index + tag_length > frame.payload.Length)
            {
                // Example: a float tag with only 3 bytes left after it returns 0, which ends the
                // caller's loop.
                return 0;
            }

            switch (elem)
            {
                // Perform checks of samples_per_checkin and ota_radio_checkin
                case sfConfig.NCConfigTag.CHECKIN_SENT:
                {
                    // This is only stored here. PROGRAM_SAMPLECOUNT reads it, so it must be
                    // decoded earlier than that tag for the derived intervals to use the new
                    // value.
                    ota_radio_checkin = BitConverter.ToUInt16(frame.payload, index);
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.PROGRAM_SAMPLECOUNT:
                {
                    // The list holds strings, so the check-in value is compared through ToString.
                    // When it is not listed, the check-in seconds are the raw value and the
                    // sample-count bytes are not read.
                    isCheckinIntervalStandard = standardCheckinIntervalStrings.Contains(ota_radio_checkin.ToString());
                    if(!isCheckinIntervalStandard)
                    {
                        currentCheckinIntSeconds = ota_radio_checkin;
                    }
                    else
                    {
                        samples_per_checkin = BitConverter.ToUInt16(frame.payload, index);
                        currentCheckinIntSeconds = ota_radio_checkin * samples_per_checkin;

                        // Example: if 60 is listed and the sample count is 4, check-in becomes 240
                        // seconds and the sample interval 60. A count of 1 gives 60 seconds and an
                        // interval of 5.
                        if (1 == samples_per_checkin)
                        {
                            currentSampleInterval = 5;
                        }
                        else
                        {
                            currentSampleInterval = ota_radio_checkin;
                        }
                    }

                    // Two bytes are consumed in both branches, so the parse position stays
                    // aligned.
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.MODBUS_ID:
                {
                    // Only IDs 1 to 240 are taken. Any other value is skipped.
                    if (frame.payload[index] > 0 && frame.payload[index] < 241)
                    {
                        currentModbusId = frame.payload[index++];
                    }
                    // The step comes from tag_length whether or not the ID was taken, so the extra
                    // index++ above does not change the result.
                    return tag_length + 1;
                }
                case sfConfig.NCConfigTag.RADIO_MODE_SENT:
                {
                    // Only non-repeater and sleeping are taken. Any other mode is skipped in the
                    // same way as an out-of-range Modbus ID.
                    if(frame.payload[index] == (byte)sfConfig.NCConfigRadioMode.RADIO_NONREPEATER ||
                       frame.payload[index] == (byte)sfConfig.NCConfigRadioMode.RADIO_SLEEPING)
                    {
                        index++;
                    }
                    return tag_length + 1;
                }

                // The name field has a fixed length, cNCCONFIG_TAG_NAME_LEN bytes, whatever the
                // name's length.
                case sfConfig.NCConfigTag.NAME:
                {
                    // requiring compiling for any unicode charsets
                    String name = Encoding.Default.GetString(frame.payload, index, sfConfig.cNCCONFIG_TAG_NAME_LEN).TrimEnd('\0');
                    index = index + sfConfig.cNCCONFIG_TAG_NAME_LEN;
                    currentNodeName = name;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_SCALE2_HIGH:
                {
                    // BitConverter reads in the host's byte order, the same order the RC_Set
                    // methods write with GetBytes.
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    currentScaleHigh = result;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_SCALE2_LOW:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    currentScaleLow = result;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_SCALE2_OFFSET:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    currentScaleOffset = result;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_ALARM_LOW:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;

                    // A value of 0 is read as alarm off, matching RC_SetAlarmSettings, which sends
                    // 0 for an unticked or "Disabled" alarm.
                    if (0.0F != result)
                    {
                        currentAlarmLowVal = result;
                        currentAlarmLowOn = 1;
                    }
                    else
                    {
                        currentAlarmLowVal = 0.0F;
                        currentAlarmLowOn = 0;
                    }

                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_ALARM_HIGH:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;

                    // Same zero-as-off rule as the low alarm; the On flag follows the value.
                    if (0.0F != result)
                    {
                        currentAlarmHiVal = result;
                        currentAlarmHighOn = 1;
                    }
                    else
                    {
                        currentAlarmHiVal = 0.0F;
                        currentAlarmHighOn = 0;
                    }

                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_SPAN:
                {
                    // getSensorSpan returns this value.
                    sensorSpan = BitConverter.ToUInt16(frame.payload, index);
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.NEGATIVE_DEADBAND:
                {
                    // The deadband goes straight to the zero form and is not kept on this form.
                    zerofrm.updateZeroDeadband(BitConverter.ToUInt16(frame.payload, index));
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_CAL_GAIN_FACTOR:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    // The gain factor is stored without any range check.
                    gain_factor = result;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.PS_SCALED_PRESSURE:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    // This holds the latest scaled reading sent by the device.
                    pressure_reading = result;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.CHEM_INJ_SPEC_GRAV:
                {
                    float result = BitConverter.ToSingle(frame.payload, index);
                    index += 4;

                    // The specific gravity value is stored as a float (between 0.100 and 2.000, most likely) on the NC.
                    // Since we don't need that much precision on the client side, format it to a three-decimal place string.
                    if (specGravity != null && sfConfig.cCHEM_INJ_MIN_SPEC_GRAV <= result && result <= sfConfig.cCHEM_INJ_MAX_SPEC_GRAV)
                    {
                        specGravity.specGravbox.Text = result.ToString(sfConfig.cCHEM_INJ_SPEC_GRAV_STRING_FORMAT);
                    }
                    // An out-of-range value, or a missing specGravity form, is ignored, but its
                    // four bytes are still consumed.
                    return (index - total_bytes_read);
                }

                case sfConfig.NCConfigTag.CHECKIN_STICK:
                {
                    // The byte is checked but not stored; the step comes from tag_length either
                    // way.
                    if (frame.payload[index] >= 0 && frame.payload[index] < 8)
                    {
                        index++;
                    }
                    return tag_length + 1;
                }

                case sfConfig.NCConfigTag.SENSOR_PWR_MODE:
                {
                    // Only 0 or 1 pass the check, and nothing is stored.
                    if(frame.payload[index] == 0 || frame.payload[index] == 1)
                    {
                        index++;
                    }
                    return tag_length + 1;
                }

                // This form does not use these tags; their value is skipped.
                case sfConfig.NCConfigTag.SENSOR_ON_C:
                case sfConfig.NCConfigTag.SCALE_TYPE_C:
                {
                   return tag_length + 1;
                }

                // These tags are skipped with one value byte each, counted here rather than taken
                // from tag_length.
                case sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN:
                case sfConfig.NCConfigTag.CHANNEL1_MODE:
                case sfConfig.NCConfigTag.CHANNEL2_MODE:
                case sfConfig.NCConfigTag.RELAY1_STATUS:
                case sfConfig.NCConfigTag.RELAY2_STATUS:
                case sfConfig.NCConfigTag.RSD_COMM_FAILSAFE:
                case sfConfig.NCConfigTag.RSD_MESG_FAILSAFE:
                case sfConfig.NCConfigTag.CHANNEL1_LATCH_DURATION:
                case sfConfig.NCConfigTag.CHANNEL1_LATCH_STATE:
                case sfConfig.NCConfigTag.CHANNEL2_LATCH_DURATION:
                case sfConfig.NCConfigTag.CHANNEL2_LATCH_STATE:
                case sfConfig.NCConfigTag.MONITOR_DURATION:
                {
                    index++;
                    return (index - total_bytes_read);
                }
                // From here to RADIO_STATS, each case skips its value by its own fixed width of 1,
                // 2 or 4 bytes without storing it.
                case sfConfig.NCConfigTag.SENSOR_ON_A:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_ON_B:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SENSOR_POWER_STATUS:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_TYPE_A:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_HIGH_A:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_LOW_A:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_TYPE_B:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_HIGH_B:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_LOW_B:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_LOW_C:
                {
                    index += 4;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.SCALE_HIGH_C:
                {
                    index += 4;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.MODBUS_BAUD:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.MODBUS_UART:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.MODBUS_PAUSE:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                case sfConfig.NCConfigTag.MODBUS_TIMEOUT:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                // Each Modbus step tag carries a single value byte.
                case sfConfig.NCConfigTag.MODBUS_STEP1:
                case sfConfig.NCConfigTag.MODBUS_STEP2:
                case sfConfig.NCConfigTag.MODBUS_STEP3:
                case sfConfig.NCConfigTag.MODBUS_STEP4:
                case sfConfig.NCConfigTag.MODBUS_STEP5:
                case sfConfig.NCConfigTag.MODBUS_STEP6:
                case sfConfig.NCConfigTag.MODBUS_STEP7:
                case sfConfig.NCConfigTag.MODBUS_STEP8:
                case sfConfig.NCConfigTag.MODBUS_STEP9:
                case sfConfig.NCConfigTag.MODBUS_STEP10:
                case sfConfig.NCConfigTag.MODBUS_STEP11:
                case sfConfig.NCConfigTag.MODBUS_STEP12:
                case sfConfig.NCConfigTag.MODBUS_STEP13:
                case sfConfig.NCConfigTag.MODBUS_STEP14:
                case sfConfig.NCConfigTag.MODBUS_STEP15:
                case sfConfig.NCConfigTag.MODBUS_STEP16:
                case sfConfig.NCConfigTag.MODBUS_STEP17:
                case sfConfig.NCConfigTag.MODBUS_STEP18:
                case sfConfig.NCConfigTag.MODBUS_STEP19:
                case sfConfig.NCConfigTag.MODBUS_STEP20:
                case sfConfig.NCConfigTag.MODBUS_STEP21:
                case sfConfig.NCConfigTag.MODBUS_STEP22:
                case sfConfig.NCConfigTag.MODBUS_STEP23:
                case sfConfig.NCConfigTag.MODBUS_STEP24:
                case sfConfig.NCConfigTag.MODBUS_STEP25:
                case sfConfig.NCConfigTag.MODBUS_STEP26:
                case sfConfig.NCConfigTag.MODBUS_STEP27:
                case sfConfig.NCConfigTag.MODBUS_STEP28:
                case sfConfig.NCConfigTag.MODBUS_STEP29:
                case sfConfig.NCConfigTag.MODBUS_STEP30:
                case sfConfig.NCConfigTag.MODBUS_STEP31:
                case sfConfig.NCConfigTag.MODBUS_STEP32:
                case sfConfig.NCConfigTag.MODBUS_STEP33:
                case sfConfig.NCConfigTag.MODBUS_STEP34:
                {
                    index += 1;
                    return (index - total_bytes_read);
                }
                // These tags carry four-byte values.
                case sfConfig.NCConfigTag.K_FACTOR:
                case sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                case sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                case sfConfig.NCConfigTag.MONITOR_THRESHOLD:
                {
                    index += 4;
                    return (index - total_bytes_read);
                }
                // These tags carry two-byte values.
                case sfConfig.NCConfigTag.DEBOUNCE1:
                case sfConfig.NCConfigTag.DEBOUNCE2:
                case sfConfig.NCConfigTag.DEBOUNCE3:
                case sfConfig.NCConfigTag.DEBOUNCE4:
                case sfConfig.NCConfigTag.MONITOR_ADDRESS:
                {
                    index += 2;
                    return (index - total_bytes_read);
                }
                // Two value bytes: an enable flag, where 1 means on, and an interval shown as
                // decimal text in radioStatsConfig.
                case sfConfig.NCConfigTag.RADIO_STATS:
                {
                    radioStatsConfig.chkRadioStatsEnable.Checked = (1 == frame.payload[index++]);
                    radioStatsConfig.tbRadioStatsInterval.Text = frame.payload[index++].ToString();
                    return (index - total_bytes_read);
                }
            }

            // An unlisted tag returns 0, which stops GET_ALL_PARAMS decoding, because its length
            // is unknown here.
            return 0;
        }

        /// <summary>
        /// Sends the two alarm limits, the sample count and the check-in interval in one SET_PARAM
        /// frame. An unticked alarm, or text that does not parse ("Disabled"), is sent as 0, which
        /// the device takes as that alarm being off.
        /// </summary>
        private bool RC_SetAlarmSettings(uint tmp_sample_count, uint tmp_radio_checkin)
        {
            float alarmLo = 0.0F;
            float alarmHi = 0.0F;
            if (chkbxAlarmLo.Checked)
            {
                // The TryParse result is not checked, and a failed parse sets alarmLo to 0, which
                // is sent as alarm off.
                float.TryParse(alarmLoVal.Text, out alarmLo);
            }
            if (chkbxAlarmHi.Checked)
            {
                float.TryParse(alarmHiVal.Text, out alarmHi);
            }

            // Layout: bytes 0-4 hold the low tag and its float, 5-9 the high tag and its float,
            // 10-13 the sample-count tag and its bytes, and 14-15 the check-in.
            // cALARM_CONFIG_DATA_LEN must be at least 16.
            byte[] payload = new byte[sfConfig.cALARM_CONFIG_DATA_LEN];

            // Sensor Alarm Low
            byte[] bSAL = BitConverter.GetBytes(alarmLo);
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_ALARM_LOW;
            payload[1] = bSAL[0];
            payload[2] = bSAL[1];
            payload[3] = bSAL[2];
            payload[4] = bSAL[3];

            // Sensor Alarm High
            byte[] bSAH = BitConverter.GetBytes(alarmHi);
            payload[5] = (byte)sfConfig.NCConfigTag.SENSOR_ALARM_HIGH;
            payload[6] = bSAH[0];
            payload[7] = bSAH[1];
            payload[8] = bSAH[2];
            payload[9] = bSAH[3];

            // Sample Count
            payload[10] = (byte)sfConfig.NCConfigTag.PROGRAM_SAMPLECOUNT;
            // Only the low two bytes of the count are sent. Example: 4 goes out as 04 00 on a
            // little-endian host.
            byte[] bT = BitConverter.GetBytes(tmp_sample_count);
            payload[11] = bT[0];
            payload[12] = bT[1];
            payload[13] = (byte)1;

            // Field Radio Checkin interval - low byte setting residual (5), high byte setting chipped off
            bT = BitConverter.GetBytes(tmp_radio_checkin);
            // Only the two low bytes of the check-in value are sent.
            payload[14] = bT[0];
            payload[15] = bT[1];


            statuslabel.Text = "Setting alarm values. Please Wait...";

            // A fresh seqnum makes ParseConfigResponse ignore replies to earlier frames.
            seqnum++;
            ota_frame frameToSend = new ota_frame(seqnum, (byte)sfConfig.NCConfigCommand.SET_PARAM, (byte)sfConfig.NCConfigSubcommand.TAG_MODE, payload);
            // This must be set before sending so that the reply is handled by the SET_PARAM
            // branch.
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

            bool success = false;
            // Success means mbcommand returned true and the node did not refuse (NAK), whose
            // "Request was not accepted" then stays.
            if (success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), waitForGoodRadioResponseTime, null)
                && sfConfig.NCConfigCommand.NAK != curOtaCommand)
            {
                // The log records the box text, so "Disabled" is logged as typed even though 0 was
                // sent. All four settings go to both the gateway log and changeLog.
                statuslabel.Text = sfConfig.cSUCCESS_MESSAGE;
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Sensor Alarm Low to " + alarmLoVal.Text, true);
                changeLog.Add("Set Sensor Alarm Low to " + alarmLoVal.Text);
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Sensor Alarm High to " + alarmHiVal.Text, true);
                changeLog.Add("Set Sensor Alarm High to " + alarmHiVal.Text);
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Program Samplecount to " + samplebox.Text, true);
                changeLog.Add("Set Program Samplecount " + samplebox.Text);
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Checkin Interval to " + checkinbox.Text, true);
                changeLog.Add("Set Checkin Interval " + checkinbox.Text);
            }
            else if (sfConfig.NCConfigCommand.NAK != curOtaCommand)
            {
                // A NAK leaves ParseConfigResponse's "Request was not accepted" text in place.
                statuslabel.Text = "Timed out setting alarm values.";
            }

            return success;
        }

        /// <summary>
        /// Sends scale low, high and offset as three tag-and-float groups in one SET_PARAM frame.
        /// Equal low and high values are how scaling is turned off; the same bytes are sent, and
        /// only the status and log text change. Returns true only when mbcommand succeeds and the
        /// node does not refuse.
        /// </summary>
        private bool RC_SetScaleSettings()
        {
            float scale_low = 0.0F;
            float scale_high = 0.0F;
            float offset = 0.0F;
            // Nothing is sent unless all three boxes parse.
            if (!float.TryParse(txtScaleLow.Text, out scale_low) || !float.TryParse(txtScaleHigh.Text, out scale_high) || !float.TryParse(txtScaleOffset.Text, out offset))
            {
                statuslabel.Text = "Failed: scale values were invalid.";
                return false;
            }

            // Bytes 0-4, 5-9 and 10-14 hold the low, high and offset groups, so
            // cSCALE_CONFIG_DATA_LEN must be at least 15.
            byte[] payload = new byte[sfConfig.cSCALE_CONFIG_DATA_LEN];
            // Sensor Scale Low
            byte[] scaleLow = BitConverter.GetBytes(scale_low);
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_LOW;
            payload[1] = scaleLow[0];
            payload[2] = scaleLow[1];
            payload[3] = scaleLow[2];
            payload[4] = scaleLow[3];

            // Sensor Scale High
            byte[] scaleHigh = BitConverter.GetBytes(scale_high);
            payload[5] = (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_HIGH;
            payload[6] = scaleHigh[0];
            payload[7] = scaleHigh[1];
            payload[8] = scaleHigh[2];
            payload[9] = scaleHigh[3];

            // Sensor Scale Offset
            byte[] scaleOffset = BitConverter.GetBytes(offset);
            payload[10] = (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_OFFSET;
            payload[11] = scaleOffset[0];
            payload[12] = scaleOffset[1];
            payload[13] = scaleOffset[2];
            payload[14] = scaleOffset[3];

            // Example: low 0 and high 0 shows the disabling message, while 0 and 100 shows the
            // setting message.
            if (scale_low == scale_high)
            {
                statuslabel.Text = "Disabling sensor scaling. Please Wait...";
            }
            else
            {
                statuslabel.Text = "Setting scale values. Please Wait...";
            }

            seqnum++;
            ota_frame frameToSend = new ota_frame(seqnum, (byte)sfConfig.NCConfigCommand.SET_PARAM, (byte)sfConfig.NCConfigSubcommand.TAG_MODE, payload);
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

            bool success = false;
            // Assignment binds last, so success holds mbcommand's result combined with the NAK
            // test.
            if (success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), waitForGoodRadioResponseTime, null)
                && sfConfig.NCConfigCommand.NAK != curOtaCommand)
            {
                statuslabel.Text = "Success";

                if (scale_low == scale_high)
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Disabled Sensor A Scaling", true);
                    changeLog.Add("Disabled Sensor Scaling");
                }
                else
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Sensor Scale Low to " + txtScaleLow.Text, true);
                    changeLog.Add("Set Sensor Scale Low to " + txtScaleLow.Text);
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Sensor Scale High to " + txtScaleHigh.Text, true);
                    changeLog.Add("Set Sensor Scale High to " + txtScaleHigh.Text);
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Sensor Offset to " + txtScaleOffset.Text, true);
                    changeLog.Add("Set Sensor Offset " + txtScaleOffset.Text);
                }
            }
            else if (sfConfig.NCConfigCommand.NAK != curOtaCommand)
            {
                // The timeout wording matches the action that was attempted.
                if (scale_low == scale_high)
                {
                    statuslabel.Text = "Timed out disabling sensor scaling.";
                }
                else
                {
                    statuslabel.Text = "Timed out setting sensor scaling.";
                }
            }

            return success;
        }

        /// <summary>
        /// Text that is not an ID of 1 to 240 is refused. The mask reset stops a GET_ALL_PARAMS count
        /// from an earlier read carrying over.
        /// </summary>
        private bool RC_SetModbusId()
        {
            byte modbusId;
            // byte.TryParse already rejects negatives and values over 255, and the range test
            // narrows the ID to 1-240.
            if (!byte.TryParse(modbusidbox.Text, out modbusId) || (modbusId < 1) || (modbusId > 240))
            {
                statuslabel.Text = "Invalid Modbus ID: Valid IDs are 1 to 240";
                return false;
            }

            // The frame carries one tag and the one-byte ID.
            byte[] payload = new byte[2];
            payload[0] = (byte)sfConfig.NCConfigTag.MODBUS_ID;
            payload[1] = modbusId;

            // This clears GET_ALL_PARAMS progress before the new request.
            packet_mask_target = packet_mask = 0;

            seqnum++;
            ota_frame frameToSend = new ota_frame(seqnum, (byte)sfConfig.NCConfigCommand.SET_PARAM, (byte)sfConfig.NCConfigSubcommand.TAG_MODE, payload);
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting Modbus ID...";

            // The status below depends on mbcommand's result first, then on the NAK that
            // ParseConfigResponse may have set.
            bool success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), waitForGoodRadioResponseTime, null);

            if (!success)
            {
                statuslabel.Text = "Timed out setting Modbus ID";
            }
            else if (curOtaCommand != sfConfig.NCConfigCommand.NAK)
            {
                statuslabel.Text = sfConfig.cSUCCESS_MESSAGE;
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Modbus ID to " + modbusId.ToString(), true);
                changeLog.Add("Set Modbus ID to " + modbusId.ToString());
                // configModbusDevice changes only after acceptance, so later log lines in this
                // form name the new ID.
                theParent.configModbusDevice = modbusId;
            }
            else
            {
                // refused because jumpers are not on modbus address
                MessageBox.Show("Modbus ID is set by the DIP switch on the device.", "Modbus ID Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return success;
        }

        /// <summary>
        /// Sends the trimmed node name in a fixed-length NAME field, or an all-zero field when the
        /// box is blank or whitespace. Returns false on a timeout or a refusal, because success is
        /// reassigned from the NAK test.
        /// </summary>
        private bool RC_SetNodeName()
        {
            bool success = false;
            // New C# arrays are zero-filled, so the field bytes after a short name stay zero; for
            // example, a four-byte name leaves the rest of the field as padding.
            byte[] payload = new byte[sfConfig.cNAME_CONFIG_DATA_LEN];
            payload[0] = (byte)sfConfig.NCConfigTag.NAME;
            byte[] sensorName = new byte[sfConfig.cNCCONFIG_TAG_NAME_LEN];

            // Trim whitespace from the name.
            string newName = nodenamebox.Text.Trim();

            // Masks are reset here as in RC_SetModbusId.
            packet_mask_target = packet_mask = 0;

            // if no name, clear by sending ten zeros.
            if (String.IsNullOrWhiteSpace(newName))
            {
                // fill with 10 zeros
                Buffer.SetByte(sensorName, 0, 0x00);
                // sensorName is a fresh zeroed array, so the copied field is all zeros, which
                // parseTag reads back as an empty name.
                Buffer.BlockCopy(sensorName, 0, payload, 1, sfConfig.cNCCONFIG_TAG_NAME_LEN);

                seqnum++;
                ota_frame frameToSend = new ota_frame(seqnum, (byte)sfConfig.NCConfigCommand.SET_PARAM, (byte)sfConfig.NCConfigSubcommand.TAG_MODE, payload);
                curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

                statuslabel.Text = "Clearing node name. Please wait...";

                // success first takes mbcommand's result, and then, in the else-if, whether the
                // node accepted.
                if (!(success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), waitForGoodRadioResponseTime, null)))
                {
                    statuslabel.Text = "Timed out clearing node name";
                }
                else if (success = sfConfig.NCConfigCommand.NAK != curOtaCommand)
                {
                    statuslabel.Text = "Success";
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Cleared Node Name", true);
                    changeLog.Add("Cleared Node Name");
                }
            }
            else
            {
                Buffer.SetByte(sensorName, 0, 0x00);
                // Text encoded longer than the name field is cut to the field length.
                byte[] temp = Encoding.Default.GetBytes(newName);
                // The unused tail of the field is left at zero, and parseTag trims it on read.
                Buffer.BlockCopy(temp, 0, payload, 1, Math.Min(temp.Length, sfConfig.cNCCONFIG_TAG_NAME_LEN));

                seqnum++;
                ota_frame frameToSend = new ota_frame(seqnum, (byte)sfConfig.NCConfigCommand.SET_PARAM, (byte)sfConfig.NCConfigSubcommand.TAG_MODE, payload);
                curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

                statuslabel.Text = "Setting node name. Please wait...";

                // Same timeout and refusal handling as the clearing branch.
                if (!(success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), waitForGoodRadioResponseTime, null)))
                {
                    statuslabel.Text = "Timed out setting node name.";
                }
                else if (success = sfConfig.NCConfigCommand.NAK != curOtaCommand)
                {
                    statuslabel.Text = "Success";
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": Set Node Name to " + newName, true);
                    changeLog.Add("Set Node Name to " + newName);
                }
            }

            return success;
        }

        /// <summary>
        /// Passes RC_Checkin to ShowBusyWait and returns that call's result.
        /// </summary>
        public bool RC_Checkin_BusyWait()
        {
            return ShowBusyWait(this.RC_Checkin);
        }
    }
}
