/*
 * Decodes the tag-length-value configuration a node sends back and copies each value into the
 * form's controls and into the ncconfiglist summary rows. Each parseTag call handles one tag and
 * reports how many bytes it used, so a caller can walk a payload tag by tag. Several tags share
 * form fields: b_alarms_enabled, sample_interval, samples_per_checkin, alwaysOn and sensorOn are
 * written by one tag and read by another, so what is shown depends on the order in which tags
 * arrive. getAllParameters sends one request through theParent.sendreceive and then acts on the
 * state those fields hold, and update_scaling_display redraws the second scaling group whenever
 * one of its values arrives.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using VSPortLib;
using static SyreMex.sfConfig;
#region Non-nodechecker
using SyreMex.Properties;

namespace SyreMex
{
   public partial class frmNodeChecker_config : Form, IToolkitForm
   {
        /// <summary>
        /// Decodes one tag at payload[index] and updates the form and the summary list. Returns the
        /// number of bytes consumed, the tag byte included, so the caller can advance to the next
        /// tag. A return of 0 means nothing was decoded: the index is past the payload, the tag's
        /// value would run past the end, or the tag is unhandled. The caller should stop on 0
        /// rather than loop forever.
        /// </summary>
        public int parseTag(ota_frame frame, int index)
        {
            // Only the Modbus step cases assign this. It holds the zero-based row of the step
            // being decoded, and it is reset to 0 on every call, so nothing carries over between
            // tags.
            int modbus_opindex = 0;
            // j keeps the start position, so every "return index - j" counts the tag byte plus the
            // value bytes read.
            int j = index;

            // The tag byte is read only while index is inside the payload. An index equal to the
            // payload length is the normal end of a frame and falls through to the last line.
            if (index < frame.payload.Length)
            {
                // Reading the tag also advances index, so from here on index points at the first
                // value byte and each case reads from there. A byte with no matching enum member
                // still casts without error and reaches the default case.
                NCConfigTag tag = (NCConfigTag)frame.payload[index++];
                // taglength counts the value bytes only, not the tag byte. The cases that return
                // taglength + 1 rely on this to report the full size even when they reject the
                // value and never read it.
                int taglength = getLengthfromTag(tag);
                // The length check relies on getLengthfromTag agreeing with the bytes each case
                // reads. If a case reads more than the table says, BitConverter can throw at the
                // end of the payload.
                if (((index + taglength)) > frame.payload.Length)
                    return 0;

                // Cases return in one of two ways. index - j counts the bytes actually read, and
                // taglength + 1 counts the size the table gives. The second form still lets the
                // caller move past a tag whose value was rejected.
                switch (tag)
                {
                    case NCConfigTag.CHECKIN_SENT:
                    {
                        // Device type 56 encodes the check-in value as the sample interval when
                        // alarms are enabled. Otherwise the value is the check-in interval itself.
                        // PROSONIX_FLOW shows the same box, checkinbox2.
                        if (56 == theParent.cur_pactware_device_type || (int)frmMain.DevType.PROSONIX_FLOW == theParent.cur_pactware_device_type)
                        {
                                // The two bytes are read with BitConverter in the host's byte
                                // order, without the in-place swap the Modbus step fields get.
                                var newCheckInInterval = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;

                                // b_alarms_enabled is set by the SENSOR_ALARM_LOW and
                                // SENSOR_ALARM_HIGH cases. Whether this value counts as a sample
                                // interval therefore depends on those tags having been decoded
                                // earlier, in this frame or a previous one.
                                if (b_alarms_enabled)
                                {
                                    // The received value replaces sample_interval, which the
                                    // PROGRAM_SAMPLECOUNT case also reads when it recomputes the
                                    // check-in time.
                                    sample_interval = newCheckInInterval;
                                    // The check-in time is derived from samples × interval. For
                                    // example, 12 samples at 5 s give 60 s. samples_per_checkin
                                    // comes from PROGRAM_SAMPLECOUNT, so it may still be stale if
                                    // that tag arrives later in the frame.
                                    checkin_int_seconds = this.samples_per_checkin * sample_interval;
                                    // The box is set up only on the change from disabled to
                                    // enabled. If it is already enabled, its selection and the
                                    // Sample Interval row are left as they are, even when the
                                    // interval has changed.
                                    if (!samplebox.Enabled)
                                    {
                                        samplebox.Enabled = true;
                                        // Only a 5 s interval maps to entry 0. Every other
                                        // interval shows as entry 1.
                                        if (5 == sample_interval)
                                            samplebox.SelectedIndex = 0;
                                        else
                                            samplebox.SelectedIndex = 1;
                                        this.AddOrUpdateListViewItem("Sample Interval", samplebox.Text);
                                }
                            }
                                else   // Sample interval disabled
                                {
                                    // Without alarms, the received value is the check-in time in
                                    // seconds. The sample box is reset to entry 0 and greyed out,
                                    // and its row reads Disabled.
                                    checkin_int_seconds = newCheckInInterval;
                                    samplebox.SelectedIndex = 0;
                                    samplebox.Enabled = false;
                                    this.AddOrUpdateListViewItem("Sample Interval", "Disabled");
                            }
                            
                            // Both branches set checkin_int_seconds before this call, so the box
                            // is refreshed from the new time. The summary row is then copied from
                            // checkinbox2, not from checkinbox.
                            setCheckinBox();
                            // Item 6 of the summary list is assumed to be the check-in row.
                            // Reordering the list breaks this and the matching writes below.
                            ncconfiglist.Items[6].SubItems[1].Text = checkinbox2.Text;
                            // Battery life is recomputed last, once the check-in values it may
                            // depend on are in place.
                            updateBatteryLife();
                        }
                        else
                        {
                            // All other device types use the plain check-in list, where the two
                            // bytes are an interval in seconds.
                            var myCheckInInterval = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;
                            // Values outside 5..7200 s are consumed but leave the form unchanged.
                            if ((myCheckInInterval >= 5) && (myCheckInInterval <= 7200))
                            {
                                // Only eight intervals have a named entry in CHECKIN_INTERVALS.
                                // For example, 600 selects TEN_MINUTES, and 300 falls to the
                                // default text.
                                switch (myCheckInInterval)
                                {
                                    case 5:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.FIVE_SECONDS;
                                        break;
                                    case 15:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.FIFTEEN_SECONDS;
                                        break;
                                    case 60:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.ONE_MINUTE;
                                        break;
                                    case 120:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.TWO_MINUTES;
                                        break;
                                    case 270:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.FOUR_POINT_FIVE_MINUTES;
                                        break;
                                    case 600:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.TEN_MINUTES;
                                        break;
                                    case 1800:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.THIRTY_MINUTES;
                                        break;
                                    case 3600:
                                        checkinbox.SelectedIndex = (int)CHECKIN_INTERVALS.ONE_HOUR;
                                        break;
                                    // A value not in the list is shown as free text, for example
                                    // "90 seconds".
                                    default:
                                        checkinbox.Text = myCheckInInterval.ToString() + " seconds";
                                        break;
                                }
                                // Row 6 is written only for in-range values, so a rejected
                                // interval leaves the earlier summary text in place.
                                ncconfiglist.Items[6].SubItems[1].Text = checkinbox.Text;
                            }
                        }
                        // Both branches read exactly the two value bytes, so this case always
                        // returns 3.
                        return index - j;
                    }
                    // Unlike CHECKIN_SENT, this tag carries the combo index itself rather than a
                    // time in seconds.
                    case NCConfigTag.CHECKIN_STICK:
                        // The value is a list index and is range-checked against the enum end. An
                        // out-of-range byte is skipped.
                        if ((frame.payload[index] >= 0) && (frame.payload[index] < (int)CHECKIN_INTERVALS.END_INTERVALS))
                        {
                            // The return below uses taglength + 1, so this increment has no effect
                            // on the reported size.
                            checkinbox.SelectedIndex = frame.payload[index++];
                            ncconfiglist.Items[6].SubItems[1].Text = checkinbox.Text;
                        }
                        // When the table gives this tag one value byte, the result is 2 whether or
                        // not the value was accepted.
                        return taglength + 1;
                    case NCConfigTag.MODBUS_ID:
                        // A Modbus ID outside 1..240 is skipped too.
                        if ((frame.payload[index] > 0) && (frame.payload[index] < 241))
                        {
                            // One accepted byte goes into both modbusidbox and changedevicebox and
                            // into summary row 7. For example, byte 17 shows as "17" in all three
                            // places, while 0 or 241 leaves them unchanged.
                            modbusidbox.Text = changedevicebox.Text = frame.payload[index++].ToString();
                            ncconfiglist.Items[7].SubItems[1].Text = modbusidbox.Text;
                        }
                        return taglength + 1;
                    case NCConfigTag.RADIO_MODE_SENT:
                        // Only modes 0 and 3 are accepted. Any other value is skipped.
                        if ((frame.payload[index] == 0) ||
                            (frame.payload[index] == 3))
                        {
                            // The wire value also serves as the index into strRadioMode: mode 0
                            // shows entry 0 and mode 3 shows entry 3.
                            byte rm = frame.payload[index++];
                            radiomodebox.Text = ((rm == 0) ? sfSettings.strRadioMode[0] : sfSettings.strRadioMode[3]);
                            this.AddOrUpdateListViewItem("Radio Mode", radiomodebox.Text);
                            // Radio mode feeds into the battery estimate, so the estimate is
                            // recomputed whenever an accepted mode arrives.
                            updateBatteryLife();
                        }
                        return taglength + 1;
                    case NCConfigTag.SENSOR_PWR_MODE:
                        if ((frame.payload[index] == 0) ||
                            (frame.payload[index] == 1))
                        {
                            // Only 0 and 1 pass the check above, so the mapping below needs no
                            // other cases.
                            byte cpm = frame.payload[index++];
                            // Wire value 1 selects entry 0 and wire value 0 selects entry 1. The
                            // combo order is the reverse of the wire value.
                            sensormodebox.SelectedIndex = ((cpm == 1) ? 0 : 1);
                            this.AddOrUpdateListViewItem("Sensor Power Mode", sensormodebox.Text);
                        }
                        return taglength + 1;
                    case NCConfigTag.STATE_CHANGE_CHECKIN:
                        {
                        // The byte is always consumed, but the box is only updated for device
                        // types other than PATarb, 0, 16 and 17.
                        byte vscc = frame.payload[index++];
                        if ((lastDevType != (int)sfm_device.sfmdevtype.PATarb) && (lastDevType != 0)
                            && (lastDevType != 16) && (lastDevType != 17))
                        {
                            // Only 1 selects entry 1. Every other byte, such as 2 or 255, selects
                            // entry 0.
                            statechangebox.SelectedIndex = (vscc == 1) ? 1 : 0;
                            this.AddOrUpdateListViewItem("State Change Checkin", statechangebox.Text);
                        }

                        // The byte is counted even when the box is left alone, so this case always
                        // returns 2.
                        return index - j;
                        }
                    case NCConfigTag.SENSOR_ON_A:
                        {
                            UInt16 onTime = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;
                            // The on time is sent in 1/20 s steps. For example, 100 is 5 s.
                            decimal cv = (decimal)onTime / (decimal)20;
                            // The all-ones raw value 65535 / 20 = 3276.75 is the "always on"
                            // marker, and it is stored as an on time of 0.
                            sensorOnTime = (cv == (decimal)327675 / (decimal)100) ? 0 : cv;

                            // cv is compared with the marker again because sensorOnTime has
                            // already been replaced by 0 for that case and can no longer tell the
                            // two apart. A raw 60 gives cv 3 and is kept as a 3 s on time.
                            if (cv == (decimal)327675 / (decimal)100)
                            {
                                sensoronbox.Text = "";
                                this.AddOrUpdateListViewItem("Sensor A On Time (sec)", "Always On");
                                // The click handler is detached on the transition into always-on
                                // and re-attached on the transition out. The alwaysOn check keeps
                                // it from being added or removed twice.
                                if (!alwaysOn)
                                    this.sensorpower.Click -= new EventHandler(this.sensorpower_Click);

                                // The assignment sets sensorOn and the checkbox together with
                                // alwaysOn.
                                this.alwaysOn = sensorOn = alwaysonsensor.Checked = true;
                            }
                            else
                            {
                                // For example, a raw 50 gives 2.5, and both the row and
                                // sensoronbox show 2.5.
                                this.AddOrUpdateListViewItem("Sensor A On Time (sec)", cv.ToString());
                                // The handler is re-attached only when leaving always-on, which
                                // pairs with the detach in the branch above.
                                if (this.alwaysOn)
                                    this.sensorpower.Click += new EventHandler(this.sensorpower_Click);
                                // Only alwaysOn and the checkbox are cleared here. sensorOn is
                                // left for SENSOR_POWER_STATUS to set.
                                this.alwaysOn = alwaysonsensor.Checked = false;
                                // Written after unchecking, whose handler fills in 2 s.
                                sensoronbox.Text = cv.ToString();
                            }

                            return index - j;
                        }
                    case NCConfigTag.SENSOR_ON_B:
                        {
                            // Sensor B uses the same 1/20 s scaling as A but has no always-on
                            // marker, so a raw 65535 is shown as 3276.75.
                            UInt16 cw = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;
                            decimal cx = (decimal)cw / (decimal)20;
                            sensorOnTimeB = cx;
                            sensoronboxB.Text = cx.ToString();
                            this.AddOrUpdateListViewItem("Sensor B On Time (sec)", cx.ToString());
                            return index - j;
                        }
                    case NCConfigTag.SENSOR_POWER_STATUS:
                        {
                            byte cy = frame.payload[index++];
                            // Any nonzero status means on. On the dual arbitrators, value 2 means
                            // channel B and any other nonzero value means channel A.
                            if (cy > 0)
                            {
                                // The button text depends on alwaysOn, so SENSOR_ON_A must come
                                // before this tag for the Always On label to appear.
                                this.sensorOn = true;
                                // This depends on alwaysOn having been set by SENSOR_ON_A earlier
                                // in the frame.
                                if (this.alwaysOn)
                                    set_sensorpower("Always On");
                                else
                                    set_sensorpower("Turn Off");
                            }
                            else
                            {
                                this.sensorOn = false;
                                set_sensorpower("Turn On");
                            }
                            // The row tests alwaysOn before the status byte, so while alwaysOn is
                            // set it reads ALWAYS ON whatever cy holds.
                            if (this.alwaysOn)
                            { this.AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON"); }
                            else if (this.sensorOn)
                            {
                                if ((lastDevType == (int)sfm_device.sfmdevtype.IAOarb) ||
                                 (lastDevType == (int)sfm_device.sfmdevtype.IIOarb))
                                {   // Dual analog or digital arbitrator, so indicate which sensor is on
                                    // For example, cy 1 or 3 reads Ch A ON and cy 2 reads Ch B ON.
                                    // Other device types just read ON.
                                    if (cy == 2)
                                    { this.AddOrUpdateListViewItem("Sensor Power", "Ch B ON"); }
                                    else
                                    { this.AddOrUpdateListViewItem("Sensor Power", "Ch A ON"); }
                                }
                                else
                                { this.AddOrUpdateListViewItem("Sensor Power", "ON"); }
                            }
                            else
                            { this.AddOrUpdateListViewItem("Sensor Power", "OFF"); }
                            return (index - j);
                        }
                    case NCConfigTag.SCALE_TYPE_A:
                        // Wire codes map to combo entries as 0→0, 4→1 and 1→2. Other codes are
                        // skipped.
                        if ((frame.payload[index] == 0) || (frame.payload[index] == 1) || (frame.payload[index] == 4))
                        {
                            switch (frame.payload[index++])
                            {
                                case 0:
                                    scaletypeboxA.SelectedIndex = 0;
                                    break;
                                case 1:
                                    scaletypeboxA.SelectedIndex = 2;
                                    break;
                                case 4:
                                    scaletypeboxA.SelectedIndex = 1;
                                    break;
                                default:
                                    scaletypeboxA.SelectedIndex = 0;
                                    break;
                            }
                            // The row holds the combo entry's own text. The scale value cases
                            // later read that text back and compare it with "None".
                            this.AddOrUpdateListViewItem("Scale A Type", scaletypeboxA.Text);
                        }
                        return taglength + 1;
                    case NCConfigTag.SCALE_HIGH_A:
                        {
                            // ToInt16 reads the limit as signed, so values below zero come
                            // through, for example -100.
                            var scale = BitConverter.ToInt16(frame.payload, index);
                            index += 2;
                            scalehighboxA.Text = scale.ToString();
                            // The displayed scale value depends on the Scale A Type row already
                            // being in the list. If the type tag has not arrived yet, only the
                            // text box is filled.
                            var type = ncconfiglist.FindItemWithText("Scale A Type");
                            if (type != null)
                            {
                                // The test matches the exact text "None", so it depends on the
                                // wording of the scale type entries. A type row with any other
                                // text lets the number through.
                                if (type.SubItems[1].Text == "None")
                                {
                                    this.AddOrUpdateListViewItem("Scale A High Value", "N/A");
                                    scalehighboxA.Text = "";
                                }
                                else
                                    this.AddOrUpdateListViewItem("Scale A High Value", scalehighboxA.Text);
                            }
                            // This returns 3: the tag byte and two value bytes.
                            return index - j;
                        }
                    case NCConfigTag.SCALE_LOW_A:
                        {
                            // The low limit follows the same steps as SCALE_HIGH_A, with its own
                            // box and row.
                            var scale = BitConverter.ToInt16(frame.payload, index);
                            index += 2;
                            scalelowboxA.Text = scale.ToString();
                            ListViewItem type = ncconfiglist.FindItemWithText("Scale A Type");
                            if (type != null)
                            {
                                if (type.SubItems[1].Text == "None")
                                {
                                    this.AddOrUpdateListViewItem("Scale A Low Value", "N/A");
                                    scalelowboxA.Text = "";
                                }
                                else
                                    this.AddOrUpdateListViewItem("Scale A Low Value", scalelowboxA.Text);
                            }
                            return index - j;
                        }
                    // Channel B uses the same code mapping as channel A: 0, 4 and 1 select entries
                    // 0, 1 and 2.
                    case NCConfigTag.SCALE_TYPE_B:
                        if ((frame.payload[index] == 0) ||
                            (frame.payload[index] == 1) ||
                            (frame.payload[index] == 4))
                        {
                            switch (frame.payload[index++])
                            {
                                case 0:
                                    scaletypeboxB.SelectedIndex = 0;
                                    break;
                                case 1:
                                    scaletypeboxB.SelectedIndex = 2;
                                    break;
                                case 4:
                                    scaletypeboxB.SelectedIndex = 1;
                                    break;
                                default:
                                    scaletypeboxB.SelectedIndex = 0;
                                    break;
                            }
                            this.AddOrUpdateListViewItem("Scale B Type", scaletypeboxB.Text);
                        }
                        return taglength + 1;
                    case NCConfigTag.SCALE_HIGH_B:
                        {
                            // The channel B limits check the Scale B Type row in the same way that
                            // channel A checks its own row.
                            var scale = BitConverter.ToInt16(frame.payload, index);
                            index += 2;
                            scalehighboxB.Text = scale.ToString();
                            ListViewItem type = ncconfiglist.FindItemWithText("Scale B Type");
                            if (type != null)
                            {
                                if (type.SubItems[1].Text == "None")
                                {
                                    this.AddOrUpdateListViewItem("Scale B High Value", "N/A");
                                    scalehighboxB.Text = "";
                                }
                                else
                                    this.AddOrUpdateListViewItem("Scale B High Value", scalehighboxB.Text);
                            }
                            return index - j;
                        }
                    case NCConfigTag.SCALE_LOW_B:
                        {
                            var scale = BitConverter.ToInt16(frame.payload, index);
                            index += 2;
                            scalelowboxB.Text = scale.ToString();
                            ListViewItem type = ncconfiglist.FindItemWithText("Scale B Type");
                            if (type != null)
                            {
                                if (type.SubItems[1].Text == "None")
                                {
                                    this.AddOrUpdateListViewItem("Scale B Low Value", "N/A");
                                    scalelowboxB.Text = "";
                                }
                                else
                                    this.AddOrUpdateListViewItem("Scale B Low Value", scalelowboxB.Text);
                            }
                            return index - j;
                        }
                    // SENSOR_ON_C and SCALE_TYPE_C have no box here; their value is skipped.
                    case NCConfigTag.SENSOR_ON_C:
                    // Both tags are passed over by the size the table gives, without the value
                    // being read.
                    case NCConfigTag.SCALE_TYPE_C:
                        return taglength + 1;
                    case NCConfigTag.SCALE_LOW_C:
                        // The channel C limits are 4-byte floats, unlike the 16-bit A and B
                        // limits, and they go into the floatScoutcal dialog, not the summary list.
                        var fscaleL = BitConverter.ToSingle(frame.payload, index);
                        index += 4;
                        // SCALE_LOW_C fills prodLvlCutoff and SCALE_HIGH_C fills intLvlCutoff.
                        // This case returns 5.
                        floatScoutcal.prodLvlCutoff.Text = fscaleL.ToString();
                        return index - j;
                    case NCConfigTag.SCALE_HIGH_C:
                        var fscaleH = BitConverter.ToSingle(frame.payload, index);
                        index += 4;
                        floatScoutcal.intLvlCutoff.Text = fscaleH.ToString();
                        return index - j;
                    case NCConfigTag.NAME:
                        {
                            // The name is a fixed 10-byte field, padded with NULs, which are
                            // stripped.
                            string name = Encoding.Default.GetString(frame.payload, index, 10).TrimEnd('\0');

                            index += 10;

                            nodenamebox.Text = name;
                            // An all-NUL field becomes an empty string. Row 8 then reads "not
                            // set", while nodenamebox is left empty.
                            ncconfiglist.Items[8].SubItems[1].Text = (name == "") ? "not set" : name;
                            return index - j;
                        }
                    case NCConfigTag.MODBUS_BAUD:
                        byte baud = frame.payload[index++];
                        // The raw code byte is passed on unchanged. The same holds for the UART
                        // byte below.
                        set_baudbox(baud);
                        return index - j;
                    case NCConfigTag.MODBUS_UART:
                        byte uart = frame.payload[index++];
                        set_uartbox(uart);
                        return index - j;
                    case NCConfigTag.MODBUS_PAUSE:
                        byte pause = frame.payload[index++];
                        // Pause and timeout are sent in 50 ms units. For example, 4 becomes 200.
                        set_cmdpause(pause * 50);
                        return index - j;
                    case NCConfigTag.MODBUS_TIMEOUT:
                        byte timeout = frame.payload[index++];
                        // The timeout uses the same 50 ms unit as the pause. For example, 10 gives
                        // 500, and the largest byte, 255, gives 12750.
                        set_cmdtimeout(timeout * 50);
                        return index - j;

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
                        // The step index is the tag offset from MODBUS_STEP1, so the step tags
                        // must stay contiguous and in order. The step lists must hold at least 34
                        // rows.
                        modbus_opindex = (byte)tag - (byte)sfConfig.NCConfigTag.MODBUS_STEP1;
                        // For example, MODBUS_STEP5 gives row 4. The byte read here is the step's
                        // device number.
                        byte modbusdev = frame.payload[index++];
                        // Device 0 marks an empty step. Its remaining 5 bytes (op, address and
                        // value) are skipped.
                        if (modbusdev > 0)
                        {
                            // GALAXY and TASK_2 use the modbussteps list, whose columns are
                            // shifted one to the left because the device goes into
                            // changedevicebox.
                            if ((lastDevType == (int)frmMain.DevType.GALAXY)
                                || (lastDevType == (int)frmMain.DevType.TASK_2))
                            {
                                // For these types the device number goes only to changedevicebox,
                                // so after a full frame the box holds the device of the last
                                // non-empty step.
                                changedevicebox.Text = modbusdev.ToString();

                                byte _op = frame.payload[index++];
                                // The opcode is shown with two digits, for example 3 as "03".
                                modbussteps.Items[modbus_opindex].SubItems[2].Text = _op.ToString().PadLeft(2, '0');

                                // Address and value are big-endian on the wire. They are
                                // byte-swapped in place, which changes frame.payload, so the frame
                                // cannot be decoded a second time.
                                Array.Reverse(frame.payload, index, 2);
                                UInt16 _loc = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;

                                // The raw Modbus address is shown in the PLC form that matches the
                                // opcode.
                                _loc = frmMain.ConvertMBAddrtoPLC(_loc, (frmMain.Opcode)_op);

                                modbussteps.Items[modbus_opindex].SubItems[3].Text = _loc.ToString();

                                Array.Reverse(frame.payload, index, 2);
                                // The value gets the same in-place swap as the address, so both
                                // fields are read as big-endian. For example, raw bytes 01 F4 give
                                // 500.
                                UInt16 _val = BitConverter.ToUInt16(frame.payload, index); index += 2;
                                modbussteps.Items[modbus_opindex].SubItems[4].Text = _val.ToString();

                                // Each step read from the node has its status column set to Saved
                                // in black.
                                modbussteps.Items[modbus_opindex].SubItems[5].Text = "Saved";
                                modbussteps.Items[modbus_opindex].SubItems[5].ForeColor = Color.Black;
                            }
                            else
                            {
                                // The modbussteps2 rows have one more column because the device
                                // number sits in column 2 of the row itself.
                                modbussteps2.Items[modbus_opindex].SubItems[2].Text = modbusdev.ToString();

                                byte _op = frame.payload[index++];
                                modbussteps2.Items[modbus_opindex].SubItems[3].Text = _op.ToString().PadLeft(2, '0');

                                Array.Reverse(frame.payload, index, 2);
                                UInt16 _loc = BitConverter.ToUInt16(frame.payload, index);
                                index += 2;

                                _loc = frmMain.ConvertMBAddrtoPLC(_loc, (frmMain.Opcode)_op);

                                modbussteps2.Items[modbus_opindex].SubItems[4].Text = _loc.ToString();

                                Array.Reverse(frame.payload, index, 2);
                                UInt16 _val = BitConverter.ToUInt16(frame.payload, index); index += 2;
                                modbussteps2.Items[modbus_opindex].SubItems[5].Text = _val.ToString();

                                modbussteps2.Items[modbus_opindex].SubItems[6].Text = "Saved";
                                modbussteps2.Items[modbus_opindex].SubItems[6].ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            // With device 0 the list row is not cleared, so the row keeps whatever
                            // it showed before.
                            index += 5;
                        }
                        // Both paths move index past six value bytes, so every step tag returns 7.
                        return index - j;
                    case NCConfigTag.CHANNEL1_MODE:
                        byte r1mode = frame.payload[index++];
                        // Any nonzero mode selects entry 1. The high and low buttons stay enabled
                        // unless the text reads "Input".
                        relay1mode.SelectedIndex = ((r1mode == 0) ? 0 : 1);
                        this.AddOrUpdateListViewItem("Channel 1 Mode", relay1mode.Text);
                        // The enable test reads back the combo text, so it depends on how the
                        // entries are worded.
                        if (relay1mode.Text == "Input")
                            btnrelay1high.Enabled = btnrelay1low.Enabled = false;
                        else
                            btnrelay1high.Enabled = btnrelay1low.Enabled = true;
                        return index - j;
                    case NCConfigTag.CHANNEL2_MODE:
                        byte r2mode = frame.payload[index++];
                        // Channel 2 follows the same rules with its own combo and buttons.
                        relay2mode.SelectedIndex = ((r2mode == 0) ? 0 : 1);
                        this.AddOrUpdateListViewItem("Channel 2 Mode", relay2mode.Text);
                        if (relay2mode.Text == "Input")
                            btnrelay2high.Enabled = btnrelay2low.Enabled = false;
                        else
                            btnrelay2high.Enabled = btnrelay2low.Enabled = true;
                        return index - j;
                    case NCConfigTag.RELAY1_STATUS:
                        byte r1status = frame.payload[index++];
                        // Any nonzero status reads ENERGIZED. Only 0 reads DE-ENERGIZED.
                        this.AddOrUpdateListViewItem("Relay 1 State", r1status > 0 ? "ENERGIZED" : "DE-ENERGIZED");
                        return index - j;
                    case NCConfigTag.RELAY2_STATUS:
                        byte r2status = frame.payload[index++];
                        this.AddOrUpdateListViewItem("Relay 2 State", r2status > 0 ? "ENERGIZED" : "DE-ENERGIZED");
                        return index - j;
                    case NCConfigTag.RSD_COMM_FAILSAFE:
                        {
                            byte fs = frame.payload[index++];
                            // A failsafe value of 0 is shown as "Disabled".
                            string value = fs == 0 ? "Disabled" : fs.ToString();
                            this.AddOrUpdateListViewItem("Relay Comm Failsafe", value);
                            // The text box gets the same string as the row, so it can hold
                            // "Disabled" instead of a number.
                            failsafetimer.Text = value;
                            return index - j;
                        }
                    case NCConfigTag.RSD_MESG_FAILSAFE:
                        {
                            byte fs = frame.payload[index++];
                            string value = fs == 0 ? "Disabled" : fs.ToString();
                            this.AddOrUpdateListViewItem("Relay Mesg Failsafe", value);
                            failsafetimer2.Text = value;
                            return index - j;
                        }
                    case NCConfigTag.CHANNEL1_LATCH_DURATION:
                        {
                            byte dur = frame.payload[index++];
                            // The latch settings go to stateLatch with channel number 1 or 2. The
                            // four latch cases add nothing to the summary list.
                            this.stateLatch.setChannelLatchDuration(1, dur);
                            return index - j;
                        }
                    case NCConfigTag.CHANNEL1_LATCH_STATE:
                        {
                            byte latch = frame.payload[index++];
                            this.stateLatch.setChannelLatch(1, latch);
                            return index - j;
                        }
                    case NCConfigTag.CHANNEL2_LATCH_DURATION:
                        {
                            byte dur = frame.payload[index++];
                            this.stateLatch.setChannelLatchDuration(2, dur);
                            return index - j;
                        }
                    case NCConfigTag.CHANNEL2_LATCH_STATE:
                        {
                            byte latch = frame.payload[index++];
                            this.stateLatch.setChannelLatch(2, latch);
                            return index - j;
                        }
                    case NCConfigTag.K_FACTOR:
                        {
                            // The K factor is a 4-byte float and appears with default float
                            // formatting in both the row and the box.
                            float kinFactor = BitConverter.ToSingle(frame.payload, index);
                            index += 4;
                            this.AddOrUpdateListViewItem("K Factor", kinFactor.ToString());
                            kfactor.Text = kinFactor.ToString();
                            return index - j;
                        }
                    case NCConfigTag.DEBOUNCE1:
                        {
                            UInt16 de = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;
                            // debounce_Values is indexed from 0, so DEBOUNCE1 writes entry 0 and
                            // DEBOUNCE2 writes entry 1.
                            debounce.debounce_Values[0].Text = de.ToString();
                            return index - j;
                        }
                    case NCConfigTag.DEBOUNCE2:
                        {
                            UInt16 de = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;
                            debounce.debounce_Values[1].Text = de.ToString();
                            return index - j;
                        }
                    case NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                        {
                            // These float limits write the same boxes and rows as SCALE_HIGH_A and
                            // SCALE_LOW_A, so whichever tag arrives later in the frame is the one
                            // shown.
                            var scale = BitConverter.ToSingle(frame.payload, index);
                            index += 4;
                            scalehighboxA.Text = scale.ToString();
                            ListViewItem type = ncconfiglist.FindItemWithText("Scale A Type");
                            if (type != null)
                            {
                                if (type.SubItems[1].Text == "None")
                                {
                                    this.AddOrUpdateListViewItem("Scale A High Value", "N/A");
                                    scalehighboxA.Text = "";
                                }
                                else
                                    this.AddOrUpdateListViewItem("Scale A High Value", scalehighboxA.Text);
                            }
                            return index - j;
                        }
                    case NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                        {
                            var scale = BitConverter.ToSingle(frame.payload, index);
                            index += 4;
                            scalelowboxA.Text = scale.ToString();
                            ListViewItem type = ncconfiglist.FindItemWithText("Scale A Type");
                            if (type != null)
                            {
                                if (type.SubItems[1].Text == "None")
                                {
                                    this.AddOrUpdateListViewItem("Scale A Low Value", "N/A");
                                    scalelowboxA.Text = "";
                                }
                                else
                                    this.AddOrUpdateListViewItem("Scale A Low Value", scalelowboxA.Text);
                            }
                            return index - j;
                        }
                    case NCConfigTag.CHEM_INJ_SPEC_GRAV:
                        {
                            var grav = BitConverter.ToSingle(frame.payload, index);
                            index += 4;
                            // Specific gravity is only shown when it lies between 0.1 and 2.0 and
                            // the dialog exists. Otherwise it is consumed silently.
                            if ((this.specGravity != null) && ((0.1 <= grav) && (grav <= 2.0)))
                                this.specGravity.specGravbox.Text = grav.ToString("0.000");
                            return (index - j);
                        }
                    case NCConfigTag.MONITOR_DURATION:
                        {
                            byte d = frame.payload[index++];

                            // fastpoll receives the raw duration byte. MONITOR_ADDRESS and
                            // MONITOR_THRESHOLD fill the same object.
                            this.fastpoll.setDuration(d);
                            return index - j;
                        }
                    case NCConfigTag.MONITOR_ADDRESS:
                        {
                            UInt16 a = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;

                            this.fastpoll.setAddress(a);
                            return index - j;
                        }
                    case NCConfigTag.MONITOR_THRESHOLD:
                        {
                            var f = BitConverter.ToSingle(frame.payload, index);
                            index += 4;

                            this.fastpoll.setThreshold(f);
                            return index - j;
                        }
                    case NCConfigTag.PROGRAM_SAMPLECOUNT:
                        // The count is stored first, so a CHECKIN_SENT that comes later in the
                        // same frame uses the new value.
                        this.samples_per_checkin = BitConverter.ToUInt16(frame.payload, index);
                        index += 2;
                        // A sample count marks the end of a refresh cycle started by
                        // getAllParameters.
                        if (b_refreshing)
                        {
                            b_refreshing = false;
                        }
                        // This branch repeats the alarm setup from CHECKIN_SENT, so the check-in
                        // time comes out right whichever of the two tags arrives last. For
                        // example, 12 samples at a sample_interval of 15 give 180 s.
                        if (this.b_alarms_enabled)
                        {
                        checkin_int_seconds = this.samples_per_checkin * sample_interval;
                        this.samplebox.Enabled = true;
                        if (5 == sample_interval)
                            this.samplebox.SelectedIndex = 0;
                        else
                            this.samplebox.SelectedIndex = 1;
                        this.AddOrUpdateListViewItem("Sample Interval", this.samplebox.Text);
                    }
                        else
                        {
                            // Without alarms, checkin_int_seconds is left alone, so the value from
                            // the last CHECKIN_SENT still applies.
                            this.samplebox.Enabled = false;
                            this.samplebox.SelectedIndex = 0;
                            this.AddOrUpdateListViewItem("Sample Interval", "Disabled");
                        }

                        // The closing steps match CHECKIN_SENT: the check-in box is refreshed,
                        // copied into row 6, and then the battery life is recomputed.
                        setCheckinBox();
                        ncconfiglist.Items[6].SubItems[1].Text = checkinbox2.Text;
                        updateBatteryLife();


                        
                        return index - j;
                    case NCConfigTag.SENSOR_SCALE2_HIGH:
                        {
                        var float_value = BitConverter.ToSingle(frame.payload, index);
                        index += 4;
                            // Each of the three scaling tags stores its own field and redraws the
                            // whole group. Until all three have arrived, the display mixes new
                            // values with older ones.
                            scale_high = float_value;
                            update_scaling_display();
                            return index - j;
                        }
                    case NCConfigTag.SENSOR_SCALE2_LOW:
                        {
                        var float_value = BitConverter.ToSingle(frame.payload, index);
                        index += 4;
                            scale_low = float_value;
                            update_scaling_display();
                            return index - j;
                        }
                    case NCConfigTag.SENSOR_SCALE2_OFFSET:
                        {
                        var float_value = BitConverter.ToSingle(frame.payload, index);
                        index += 4;
                            scale_offset = float_value;
                            update_scaling_display();
                            return index - j;
                        }
                    case NCConfigTag.SENSOR_ALARM_LOW:
                        {
                        var float_value = BitConverter.ToSingle(frame.payload, index);
                        index += 4;

                            // A threshold of 0 means the alarm is off. Sampling is disabled only
                            // when both alarms are off.
                            if (0 == float_value)
                            {
                                alarmLoVal.Text = "Disabled";
                                alarmLoVal.Enabled = false;
                                chkbxAlarmLo.Checked = false;
                                // chkbxAlarmHi still holds its state from before this tag, so when
                                // both thresholds are 0, sampling is switched off by whichever of
                                // the two alarm tags comes second.
                                if (false == chkbxAlarmHi.Checked)
                                {
                                    samplebox.SelectedIndex = 0;
                                    samplebox.Enabled = false;
                                    this.AddOrUpdateListViewItem("Sample Interval", "Disabled");
                                    b_alarms_enabled = false;
                                }
                            }
                            else
                            {
                                alarmLoVal.Text = float_value.ToString();
                                alarmLoVal.Enabled = true;
                                chkbxAlarmLo.Checked = true;
                                // A nonzero threshold turns sampling on at once, but the sample
                                // box selection is left for CHECKIN_SENT or PROGRAM_SAMPLECOUNT to
                                // set.
                                samplebox.Enabled = true;
                                b_alarms_enabled = true;
                            }
                            // The row shows either the threshold or Disabled, read back from the
                            // text box just written.
                            this.AddOrUpdateListViewItem("Alarm Low Threshold Interval", alarmLoVal.Text);
                            return index - j;
                        }
                    case NCConfigTag.SENSOR_ALARM_HIGH:
                        {
                        var float_value = BitConverter.ToSingle(frame.payload, index);
                        index += 4;

                            // This mirrors SENSOR_ALARM_LOW, with the high controls and a check on
                            // the low checkbox.
                            if (0 == float_value)
                            {
                                alarmHiVal.Text = "Disabled";
                                alarmHiVal.Enabled = false;
                                chkbxAlarmHi.Checked = false;
                                if (false == chkbxAlarmLo.Checked)
                                {
                                    samplebox.SelectedIndex = 0;
                                    samplebox.Enabled = false;
                                    this.AddOrUpdateListViewItem("Sample Interval", "Disabled");
                                    b_alarms_enabled = false;
                                }
                            }
                            else
                            {
                                alarmHiVal.Text = float_value.ToString();
                                alarmHiVal.Enabled = true;
                                chkbxAlarmHi.Checked = true;
                                samplebox.Enabled = true;
                                b_alarms_enabled = true;
                            }
                            this.AddOrUpdateListViewItem("Alarm High Threshold Interval", alarmHiVal.Text);
                            return index - j;
                        }


                    // Unknown tags return 0 even though the length check passed, so decoding stops
                    // at the first unhandled tag and the tags after it are not shown.
                    default:
                        return 0;
                }
            }
            return 0;
        }
        /// <summary>
        /// Scaling counts as disabled only when both high and low are 0. The offset alone does not
        /// enable it.
        /// </summary>
        private void update_scaling_display()
        {
            // The test compares exactly with 0, so any nonzero limit, even 0.001, turns the group
            // on.
            if ((0 == scale_high) && (0 == scale_low))
            {
                chkbxScaleA2on.Checked = false;
                this.gbScaling.Enabled = false;
                txtScaleA2High.Text = "Disabled";
                txtScaleA2Low.Text = "Disabled";
                // The offset box reads Disabled here even when scale_offset itself is nonzero.
                txtScaleA2Offset.Text = "Disabled";
            }
            else
            {
                chkbxScaleA2on.Checked = true;
                // Assigning true to the checkbox yields true, and that result enables gbScaling.
                this.gbScaling.Enabled = (chkbxScaleA2on.Checked = true);
                txtScaleA2High.Text = scale_high.ToString();
                txtScaleA2Low.Text = scale_low.ToString();
                txtScaleA2Offset.Text = scale_offset.ToString();
            }
            // The three rows are written on every call from the text boxes, so the summary always
            // matches what the group shows.
            this.AddOrUpdateListViewItem("Scale Low Value", txtScaleA2Low.Text);
            this.AddOrUpdateListViewItem("Scale High Value", txtScaleA2High.Text);
            this.AddOrUpdateListViewItem("Scale Offset Value", txtScaleA2Offset.Text);
        }
        /// <summary>
        /// Requests every parameter from the node, locks the buttons while waiting, and unlocks
        /// them for the last known device type afterwards, whether the request succeeds or fails.
        /// </summary>
        public void getAllParameters()
        {

            // seqnum is advanced before the frame is built, so each request carries a new number.
            // The frame itself has an empty payload.
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, (byte)frmNodeChecker.NCCommand.OTA_REQUEST, 0, new byte[0]);

            // curCommand records GET_ALL_PARAMS as the command in progress during the exchange.
            curCommand = sfConfig.NCConfigCommand.GET_ALL_PARAMS;

            LockButtons();

            // The packet masks are cleared so that tracking of received packets starts fresh for
            // this request.
            this.packet_mask = this.packet_mask_target = 0;

            this.ncconfiglabel.Text = "Getting all configurable parameters. Please Wait...";

            // This flag is cleared when PROGRAM_SAMPLECOUNT is parsed, and at the latest when the
            // request ends.
            b_refreshing = true;
            // The wait is 5000 ms. Parsing, and with it the state used below, happens through the
            // parent while it waits.
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                // On failure only the label changes. The sensor power step and the initial log are
                // skipped, but the steps after this block still run.
                this.ncconfiglabel.Text = "Failed to get all configurable parameters.";
            }
            else
            {
                // If the node has a timed sensor whose power is off, its power is switched on
                // through the same handler as the button.
                if (((theParent.vsport) != null) && ((theParent.vsport).IsCreated) && !this.sensorOn && (this.sensorOnTime != 0))    //Sensor power is "Turn On"
                    this.sensorpower_Click(this, new EventArgs());

                // The starting configuration is written to the log once only, before any change is
                // recorded.
                if (changeLog.Count == 0)
                {
                    // Now we log the initial configuration (before this ProgramSettings).
                    foreach (ListViewItem param in ncconfiglist.Items)
                    {
                        // Each summary row becomes one log line with the Modbus ID, label and
                        // value, for example "Configuration Modbus ID 7: K Factor = 1.5".
                        theParent.Configlog.AppendToLog(String.Format("Configuration Modbus ID {0:d}: {1} = {2}", theParent.cur_pactware_modbus_id, param.SubItems[0].Text, param.SubItems[1].Text), true);
                    }
                }
            }
            b_refreshing = false;
            // The buttons are unlocked for whatever lastDevType holds when the request ends.
            UnlockButtonsForDeviceType(lastDevType);
        }


        /// <summary>
        /// This is the shared handler for the output type buttons. The first checked one of btn420,
        /// btn15 and btnScaled sets the units text, and if none is checked the label keeps its old
        /// text.
        /// </summary>
        private void type_Checked(object sender, EventArgs e)
        {
            if (btn420.Checked)
                units.Text = "mA";
            else if (btn15.Checked)
                units.Text = "V";
            else if (btnScaled.Checked)
                units.Text = "units";
        }
    }
}
#endregion
