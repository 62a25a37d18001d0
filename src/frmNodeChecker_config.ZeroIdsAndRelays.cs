/*
 * Sends over-the-air configuration commands to a node from button handlers: set, read and erase a
 * sensor zero; set and scan the HART polling address; switch sensor power; set the Modbus ID and
 * the checkin interval; and set relay channel mode and state. Each handler checks the form input,
 * packs a small byte payload, increments the shared seqnum and wraps the payload in an ota_frame
 * with a command byte. It then passes "o" plus the frame text to theParent.sendreceive with a
 * timeout. curCommand is set before that call and read after it, and a value of NAK afterwards is
 * treated as a refusal by the node. Each request sits between LockButtons and
 * UnlockButtonsForDeviceType(lastDevType), and accepted changes are appended to
 * theParent.Configlog and, for most of them, to changeLog.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmNodeChecker_config : Form, IToolkitForm
    {
        /// <summary>
        /// Sends a ZERO_CMD frame that sets the zero point of channel A or B. The value is sent as
        /// a raw signal level in the mode chosen by the radio buttons. In scaled mode, the typed
        /// engineering value is first converted to a 4-20 mA or 1-5 V signal using that channel's
        /// low and high range.
        /// </summary>
        private void setzero_Click(object sender, EventArgs e)
        {
            byte channel;
            float zeroval;
            Byte[] payload = new Byte[6];

            // TryParse uses the current culture, so the decimal separator follows the Windows
            // settings. If the text does not parse, nothing is sent and only zerolabel changes.
            if (float.TryParse(this.zeroval.Text, out zeroval))
            {

                // Any state other than chAbutton checked selects channel B. The channel also picks
                // which scale boxes are read below.
                if (chAbutton.Checked == true)
                    channel = (byte)sfConfig.NCconfigChannel.CH_A;
                else
                    channel = (byte)sfConfig.NCconfigChannel.CH_B;

                byte mode; // mode type
                // The radio buttons are tested in order, 4-20 mA, then 1-5 V, then scaled. The
                // first checked one decides the mode byte.
                if (btn420.Checked == true)
                {
                    mode = (byte)sfConfig.NCConfigMode.CURRENT_4_20_MA;
                }
                else if (btn15.Checked == true)
                {
                    mode = (byte)sfConfig.NCConfigMode.VOLTAGE_1_5_V;
                }
                else if (btnScaled.Checked == true)
                {
                    if (chAbutton.Checked == true)
                    {
                        float lo, hi;
                        if (scaletypeboxA.Text != "None" && float.TryParse(scalelowboxA.Text, out lo) && float.TryParse(scalehighboxA.Text, out hi) && lo != hi)
                        {
                            // Only the exact text "4-20mA" selects current scaling. Every other
                            // scale type, apart from "None", falls through to 1-5 V scaling.
                            if (scaletypeboxA.Text == "4-20mA")
                            {
                                mode = (byte)sfConfig.NCConfigMode.CURRENT_4_20_MA;
                                // zeroval now holds the converted signal value instead of the
                                // typed one. That converted value is what goes into the payload
                                // below.
                                zeroval = (float)Scaling.scale_units_to_4to20mA((decimal)zeroval ,(decimal)lo, (decimal)hi);
                            }
                            else
                            {
                                mode = (byte)sfConfig.NCConfigMode.VOLTAGE_1_5_V;
                                zeroval = (float)Scaling.scale_units_to_1to5V((decimal)zeroval, (decimal)lo, (decimal)hi);
                            }
                        }
                        else
                        {
                            // Scaled mode needs a scale type other than "None" and numeric low and
                            // high bounds that differ. Otherwise nothing is sent.
                            zerolabel.Text = "Failed: Scaling must be enabled";
                            return;
                        }
                    }
                    else
                    {
                        float lo, hi;
                        // Mirrors the channel A branch using scaletypeboxB, scalelowboxB and
                        // scalehighboxB.
                        if (scaletypeboxB.Text != "None" && float.TryParse(scalelowboxB.Text, out lo) && float.TryParse(scalehighboxB.Text, out hi) && lo != hi)
                        {
                            if (scaletypeboxB.Text == "4-20mA")
                            {
                                mode = (byte)sfConfig.NCConfigMode.CURRENT_4_20_MA;
                                zeroval = (float)Scaling.scale_units_to_4to20mA((decimal)zeroval, (decimal)lo, (decimal)hi);
                            }
                            else
                            {
                                mode = (byte)sfConfig.NCConfigMode.VOLTAGE_1_5_V;
                                zeroval = (float)Scaling.scale_units_to_1to5V((decimal)zeroval, (decimal)lo, (decimal)hi);
                            }
                        }
                        else
                        {
                            zerolabel.Text = "Failed: Scaling must be enabled";
                            return;
                        }
                    }
                }
                else
                {
                    // With no mode radio checked, the method returns before locking buttons or
                    // sending, and it shows no message.
                    return;
                }

                // Payload layout is channel byte, mode byte, then the four bytes of the float zero
                // value.
                payload[0] = channel;
                payload[1] = mode;
                // BitConverter emits the float in the machine's byte order, which is little-endian
                // on x86 and x64. For example, 1.0f (0x3F800000) becomes the bytes 00 00 80 3F.
                byte[] bytes = BitConverter.GetBytes(zeroval);
                payload[2] = bytes[0];
                payload[3] = bytes[1];
                payload[4] = bytes[2];
                payload[5] = bytes[3];

                // The sequence number is advanced before every frame, so each request carries a
                // new seqnum.
                seqnum++;
                ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.ZERO_CMD, payload);

                // curCommand must be set before sendreceive, because the code reads it afterwards
                // to tell an accepted reply from a NAK.
                curCommand = sfConfig.NCConfigCommand.ZERO;
                LockButtons();
                // Both packet masks are cleared before the exchange starts.
                packet_mask_target = packet_mask = 0;
                ncconfiglabel.Text = zerolabel.Text = "Zeroing Sensor. Please Wait...";
                // The timeout grows with both sensors' on-times. With sensorOnTime 3 and
                // sensorOnTimeB 2, the limit passed is 10000; with both at 0 it is 5000.
                if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), (int)(sensorOnTime + sensorOnTimeB) * 1000 + 5000))
                {
                    ncconfiglabel.Text = zerolabel.Text = "Zeroing Sensor Failed";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    // zeroval was overwritten by the scaling step, so the log and change list
                    // record the number the user typed next to the units text.
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Zeroed Sensor " + ((chAbutton.Checked) ? "A" : "B") + " at " + this.zeroval.Text + " " + this.units.Text, true);
                    this.changeLog.Add("Zeroed Sensor " + ((chAbutton.Checked) ? "A" : "B") + " at " + this.zeroval.Text + " " + this.units.Text);
                }
                // This runs after both success and failure, so the buttons locked above are always
                // released once the exchange ends.
                UnlockButtonsForDeviceType(lastDevType);

            }
            else
            {
                zerolabel.Text = "Invalid Zero Value: Must be a decimal value";
            }
        }

        /// <summary>
        /// Sends a ZERO_CMD frame that asks for the stored zero offset of the selected channel,
        /// using the READ_ variant of the chosen mode. The method only reports a failed exchange;
        /// it reads no reply data and writes no log entries.
        /// </summary>
        private void readzero_Click(object sender, EventArgs e)
        {
            byte channel;
            Byte[] payload = new Byte[6];

            if (chAbutton.Checked == true)
                channel = (byte)sfConfig.NCconfigChannel.CH_A;
            else
                channel = (byte)sfConfig.NCconfigChannel.CH_B;

            byte mode; // mode type
            if (btn420.Checked == true)
            {
                mode = (byte)sfConfig.NCConfigMode.READ_CURRENT_4_20_MA;
            }
            else if (btn15.Checked == true)
            {
                mode = (byte)sfConfig.NCConfigMode.READ_VOLTAGE_1_5_V;
            }
            else if (btnScaled.Checked == true)
            {
                if (chAbutton.Checked == true)
                {
                    float lo, hi;
                    // Low and high only need to parse as numbers here. Their values are not used,
                    // because no conversion is done when reading.
                    if (scaletypeboxA.Text != "None" && float.TryParse(scalelowboxA.Text, out lo) && float.TryParse(scalehighboxA.Text, out hi))
                    {
                        // As in setzero_Click, any enabled scale type other than "4-20mA" maps to
                        // the voltage read mode.
                        if (scaletypeboxA.Text == "4-20mA")
                        {
                            mode = (byte)sfConfig.NCConfigMode.READ_CURRENT_4_20_MA;
                        }
                        else
                        {
                            mode = (byte)sfConfig.NCConfigMode.READ_VOLTAGE_1_5_V;
                        }
                    }
                    else
                    {
                        zerolabel.Text = "Failed: Scaling must be enabled";
                        return;
                    }
                }
                else
                {
                    float lo, hi;
                    if (scaletypeboxB.Text != "None" && float.TryParse(scalelowboxB.Text, out lo) && float.TryParse(scalehighboxB.Text, out hi))
                    {
                        if (scaletypeboxB.Text == "4-20mA")
                        {
                            mode = (byte)sfConfig.NCConfigMode.READ_CURRENT_4_20_MA;
                        }
                        else
                        {
                            mode = (byte)sfConfig.NCConfigMode.READ_VOLTAGE_1_5_V;
                        }
                    }
                    else
                    {
                        zerolabel.Text = "Failed: Scaling must be enabled";
                        return;
                    }
                }
            }
            else
            {
                // With no mode radio checked, nothing is sent and no message is shown.
                return;
            }

            // Bytes 2 to 5 stay zero, because a read carries no value. The payload still has the
            // same six-byte size as a set.
            payload[0] = channel;
            payload[1] = mode;
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.ZERO_CMD, payload);

            curCommand = sfConfig.NCConfigCommand.ZERO;
            LockButtons();
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = zerolabel.Text = "Reading zero offset...";
            // A fixed timeout of 5000 is used, unlike setzero_Click, whose limit depends on the
            // sensor on-times.
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = zerolabel.Text = "Reading Zero Offset Failed";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Sends a ZERO_CMD frame with the RESET mode to erase the zero offset of the selected
        /// channel. On acceptance it records the erase in both logs.
        /// </summary>
        private void resetzero_Click(object sender, EventArgs e)
        {
            byte channel;
            Byte[] payload = new Byte[6];

            if (chAbutton.Checked == true)
                channel = (byte)sfConfig.NCconfigChannel.CH_A;
            else
                channel = (byte)sfConfig.NCconfigChannel.CH_B;

            payload[0] = channel;
            // The mode radios are ignored here; only the channel byte and RESET are sent, and
            // bytes 2 to 5 stay zero.
            payload[1] = (byte)sfConfig.NCConfigMode.RESET;
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.ZERO_CMD, payload);

            curCommand = sfConfig.NCConfigCommand.ZERO;
            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = zerolabel.Text = "Erasing zero offset...";
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = zerolabel.Text = "Erasing Zero Offset Failed";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Erased Zero Offset " + ((chAbutton.Checked) ? "A" : "B"), true);
                this.changeLog.Add("Erased Zero Offset " + ((chAbutton.Checked) ? "A" : "B"));
            }
            UnlockButtonsForDeviceType(lastDevType);
        }


        /// <summary>
        /// Sends a HART_ADDRESS_WRITE_CMD frame that moves a HART device from one polling address
        /// to another. The two-byte payload is the old address followed by the new one.
        /// </summary>
        private void setHARTid_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[2];

            // If a combo box is empty, it is given a default selection. From then on the first
            // item stands for the old address and the second for the new one.
            if (fromHART.Text == "")
            {
                fromHART.SelectedIndex = 0;
            }

            if (toHART.Text == "")
            {
                toHART.SelectedIndex = 1;
            }

            byte from_short, to_short;

            // byte.TryParse accepts 0 to 255. No tighter range is checked here, so any address in
            // that span is sent as typed.
            if (byte.TryParse(fromHART.Text, out from_short) && byte.TryParse(toHART.Text, out to_short))
            {
                // Only the valid branch sets lblhartsetstatus to "Setting Address...". Its outcome
                // is then reported through ncconfiglabel.
                lblhartsetstatus.Text = "Setting Address...";
                payload[0] = from_short;
                payload[1] = to_short;

                seqnum++;
                ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.HART_ADDRESS_WRITE_CMD, payload);

                curCommand = sfConfig.NCConfigCommand.SET_HART_ID;
                LockButtons();
                packet_mask_target = packet_mask = 0;
                ncconfiglabel.Text = ("Setting new HART polling address...");
                // HART commands get a 10000 timeout, twice the 5000 used by most other commands in
                // this class.
                if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 10000))
                {
                    ncconfiglabel.Text = "Setting HART Polling Address Failed";
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Polling Address from " + from_short.ToString() + " to " + to_short.ToString(), true);
                    this.changeLog.Add("Set Polling Address from " + from_short.ToString() + " to " + to_short.ToString());
                }
                UnlockButtonsForDeviceType(lastDevType);
            }
            else
            {
                lblhartsetstatus.Text = "Invalid Polling Address";
            }

        }

        /// <summary>
        /// Sends a HART_POLL_CMD frame for channel A and reports only a failed exchange.
        /// lblhartscansts is set to "Scanning..." and is not changed again in this method.
        /// </summary>
        private void scanHART_Click(object sender, EventArgs e)
        {

            lblhartscansts.Text = "Scanning...";

            Byte[] payload = new Byte[1];
            // The scan is always sent for channel A, whatever the channel radio shows.
            payload[0] = (byte)sfConfig.NCconfigChannel.CH_A;

            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.HART_POLL_CMD, payload);

            curCommand = sfConfig.NCConfigCommand.SCAN_HART_ID;
            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Scanning for HART devices...";
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 10000))
            {
                ncconfiglabel.Text = "Scanning for HART Devices Failed";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Toggles power on sensor A or B with a one-byte POWER_ON or POWER_OFF payload. The
        /// command byte chooses the sensor, and sensorOn chooses the direction.
        /// </summary>
        private void sensorpower_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[1];
            byte preable;

            // When the power panel is disabled, channel A is forced and its radio is checked to
            // match. Otherwise the chApower radio picks A or B.
            if (!sensorpowerpanel.Enabled || chApower.Checked)
            {
                chApower.Checked = true;
                // Here curCommand takes a per-sensor value, not SET_PARAM. It is compared with NAK
                // after the exchange.
                curCommand = sfConfig.NCConfigCommand.SENSOR_A_POWER;
                preable = (byte)sfConfig.preable.SENSOR_A_POWER_CMD;
            }
            else
            {
                curCommand = sfConfig.NCConfigCommand.SENSOR_B_POWER;
                preable = (byte)sfConfig.preable.SENSOR_B_POWER_CMD;
            }

            // sensorOn is only read here, not updated. The next toggle therefore depends on
            // whatever else sets it.
            if (sensorOn)
            {
                payload[0] = (byte)sfConfig.sensorpower.POWER_OFF;
                seqnum++;
                ota_frame frame = new ota_frame(seqnum, 0x11, preable, payload);

                LockButtons();
                packet_mask_target = packet_mask = 0;
                ncconfiglabel.Text = "Turning sensor power off...";
                // Success needs both a completed exchange and a non-NAK curCommand. Only a success
                // is written to Configlog; changeLog gets nothing from this handler.
                if (theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000) && curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglabel.Text = "Success";
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Turned Sensor Power Off", true);
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    // This message appears only when the exchange fails without a NAK. After a
                    // NAK, this method leaves the label unchanged.
                    ncconfiglabel.Text = "Timed out turning sensor power off";
                }
            }
            else
            {
                payload[0] = (byte)sfConfig.sensorpower.POWER_ON;
                seqnum++;
                ota_frame frame = new ota_frame(seqnum, 0x11, preable, payload);

                LockButtons();
                packet_mask_target = packet_mask = 0;
                ncconfiglabel.Text = "Turning sensor power on...";
                if (theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000) && curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglabel.Text = "Success";
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Turned Sensor Power On", true);
                }
                else if (curCommand != sfConfig.NCConfigCommand.NAK)
                {
                    ncconfiglabel.Text = "Timed out turning sensor power on";
                }
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Only changes the button caption. sensorpower_Click picks its direction from sensorOn,
        /// not from this text.
        /// </summary>
        private void set_sensorpower(string caption)
        {
            sensorpower.Text = caption;
        }

        /// <summary>
        /// Sets the node's Modbus ID through a SETUP_CMD frame. The inner payload layout depends on
        /// lastDevType.
        /// </summary>
        private void setmodbusidBtn_Click(object sender, EventArgs e)
        {
            byte newmodbusid;

            // Accepted IDs run from 1 to 240 (0xF0). For example, 0, 241 and non-numeric text all
            // show "Invalid Modbus ID" and send nothing.
            if (byte.TryParse(this.modbusidbox.Text, out newmodbusid) && newmodbusid > 0 && newmodbusid <= 0xF0)
            {

                Byte[] payload;
                // For DEV_SENTINEL_4 and DEV_SENTINEL_2, the payload is 0x18, the new ID,
                // COMM_TYPE twice, 0xE8, 0x00 and then a parameter byte. Only that last byte
                // differs between the two types.
                if (this.lastDevType == (byte)frmMain.DevType.DEV_SENTINEL_4)
                {
                    payload = new Byte[7];
                    payload[0] = 0x18;
                    payload[1] = newmodbusid;
                    payload[2] = (byte)sfConfig.CPConfig.COMM_TYPE;
                    payload[3] = (byte)sfConfig.CPConfig.COMM_TYPE;
                    payload[4] = 0xE8;
                    payload[5] = 0x00;
                    payload[6] = (byte)sfConfig.SentinelParameter.MODBUS_4_AA;
                }
                else if (this.lastDevType == (byte)frmMain.DevType.DEV_SENTINEL_2)
                {
                    payload = new Byte[7];
                    payload[0] = 0x18;
                    payload[1] = newmodbusid;
                    payload[2] = (byte)sfConfig.CPConfig.COMM_TYPE;
                    payload[3] = (byte)sfConfig.CPConfig.COMM_TYPE;
                    payload[4] = 0xE8;
                    payload[5] = 0x00;
                    payload[6] = (byte)sfConfig.SentinelParameter.MODBUS_2_V;
                }
                else if (this.lastDevType == (byte)frmMain.DevType.DEV_SENTINEL_DL)
                {
                    // DEV_SENTINEL_DL uses the same seven-byte size, but only the first two bytes
                    // are set; bytes 2 to 6 are left at zero.
                    payload = new Byte[7];
                    payload[0] = 0x18;
                    payload[1] = newmodbusid;
                }
                else
                {
                    // All other device types get a two-byte payload: the MODBUS_ID_CMD byte, then
                    // the new ID.
                    payload = new Byte[2];
                    payload[0] = (byte)sfConfig.preable.MODBUS_ID_CMD;
                    payload[1] = newmodbusid;
                }

                LockButtons();
                packet_mask_target = packet_mask = 0;
                ncconfiglabel.Text = "Setting Modbus ID...";
                {
                    seqnum++;
                    // Every variant is carried inside SETUP_CMD, with curCommand set to SET_PARAM.
                    ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.SETUP_CMD, payload);
                    curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                    if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
                    {
                        ncconfiglabel.Text = "Timed out setting Modbus ID";
                    }
                    else
                    {
                        if (curCommand != sfConfig.NCConfigCommand.NAK)
                        {
                            this.AddOrUpdateListViewItem("Modbus ID", newmodbusid.ToString());
                            theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Modbus ID to " + newmodbusid.ToString(), true);
                            this.changeLog.Add("Set Modbus ID to " + newmodbusid.ToString());
                            // Later log lines, commands and the steps' ID box use the new ID only
                            // after the node has accepted it.
                            theParent.cur_pactware_modbus_id = newmodbusid;
                            changedevicebox.Text = newmodbusid.ToString();
                        }
                        else if (curCommand == sfConfig.NCConfigCommand.NAK)
                        {
                            MessageBox.Show("Modbus ID is set by the DIP switch on the device.", "Modbus ID Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                UnlockButtonsForDeviceType(lastDevType);

            }
            else
            {
                ncconfiglabel.Text = "Invalid Modbus ID";
            }
        }

        /// <summary>
        /// Sets how often the node checks in. There are three payload formats: one for MINI_ANALOG
        /// and PROSONIX_FLOW, one for Sentinel types, and one for everything else.
        /// </summary>
        private void setcheckininterval_Click(object sender, EventArgs e)
        {
            uint checkin_interval_seconds;
            uint checkin_counter;
            uint checkin_interval;
            byte[] bytes;
            ota_frame frame;

	        // The branch is chosen from theParent.cur_pactware_device_type, while the other two
	        // paths further down test lastDevType.
	        if( (int)frmMain.DevType.MINI_ANALOG == this.theParent.cur_pactware_device_type || (int)frmMain.DevType.PROSONIX_FLOW == this.theParent.cur_pactware_device_type )
	        {
		        // Options 0 to 6 are multiples of default_checkin_seconds, and options 7 and 8 are
		        // fixed at 5 and 15 seconds. Any other index, including -1 for typed text, is
		        // parsed as a custom value in seconds.
		        int checkinOption = checkinbox2.SelectedIndex;
		
                // Convert the selected option to seconds
                switch ( checkinOption )
		        {
			        case 0:
				        checkin_interval_seconds = default_checkin_seconds;
				        break;
			        case 1:	
				        checkin_interval_seconds = 2*default_checkin_seconds;
				        break;
			        case 2:
				        checkin_interval_seconds = 5*default_checkin_seconds;
				        break;
			        case 3:
				        checkin_interval_seconds = 10*default_checkin_seconds;
				        break;
			        case 4:
				        checkin_interval_seconds = 15*default_checkin_seconds;
				        break;
			        case 5:
				        checkin_interval_seconds = 30*default_checkin_seconds;
				        break;
			        case 6:
				        checkin_interval_seconds = 60*default_checkin_seconds;
				        break;
			        case 7:
				        checkin_interval_seconds = 5;
				        break;
			        case 8:
				        checkin_interval_seconds = 15; //15 seconds
				        break;
			        default: // Set custom checkin interval
                        if (UInt16.TryParse(checkinbox2.Text, out ushort interval)
                            && interval >= 5 && interval <= 7200) //5sec - 7200sec (2 hours)
                        {
                            checkin_interval_seconds = interval;
                            break;
                        }
                        else
                        {
                            checkinbox2.Text = "";
                            ncconfiglabel.Text ="Enter checkin interval in seconds (5sec - 7200sec)";
                            return;
                        }
		        }
		
		        // Without alarms, the node is sent the whole interval with a count of one sample
		        // per checkin.
		        checkin_counter = 1;
		        checkin_interval = checkin_interval_seconds;
		
		        // With alarms on, the interval sent is the sample interval and the count is how
		        // many samples make up one checkin. For 600 s with sample_interval 60, the counter
		        // is 10; for 610 s it is still 10, because the division truncates.
		        if(b_alarms_enabled ) // Samples between programmable checkin periods
		        {
    		        checkin_counter = checkin_interval_seconds / sample_interval;
		            checkin_interval = sample_interval;
                }
		
		        Byte[] payload = new Byte[6];

                // Payload layout: 0x01, two interval bytes, the CHECKIN_INTERVAL parameter byte,
                // then two counter bytes.
                payload[0] = 0x01;

		        // Only the low two bytes of each uint are copied, in little-endian order on x86
		        // and x64. For example, 600 (0x0258) is sent as 58 02.
		        bytes = System.BitConverter.GetBytes(checkin_interval);
		
		        payload[1] = bytes[0];
		        payload[2] = bytes[1];
		
		        payload[3] = (byte)sfConfig.pamrameters.CHECKIN_INTERVAL;
	
		        bytes = BitConverter.GetBytes(checkin_counter);

		        payload[4] = bytes[0];
		        payload[5] = bytes[1];
		
                seqnum++;
		        frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.SETUP_CMD, payload);

                curCommand = sfConfig.NCConfigCommand.SET_PARAM;

                ncconfiglabel.Text = "Setting checkin interval. Please Wait...";
                LockButtons();

                // The result is stored, and the buttons are unlocked before the outcome is
                // checked. Unlike the other handlers, this path does not clear packet_mask here.
                bool success = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000);
		
		        UnlockButtonsForDeviceType(lastDevType);
		
		        if( ! success )
		        {
                    ncconfiglabel.Text = "Timed out setting checkin interval.";
		        }
		        else if (curCommand != sfConfig.NCConfigCommand.NAK)
		        {	
			        ncconfiglabel.Text = "Success";
			        // The cached interval and samples_per_checkin are updated only after the node
			        // accepts. Only then is updateBatteryLife called, so the estimate follows the
			        // confirmed settings.
			        checkin_int_seconds = checkin_interval_seconds;
                    setCheckinBox();
			        samples_per_checkin = checkin_counter;
			        updateBatteryLife();

			        // The list row at index 6 is written directly, so ncconfiglist must already
			        // have at least seven rows.
			        ncconfiglist.Items[6].SubItems[1].Text = checkinbox2.Text;
			        if(b_alarms_enabled)
			        {
                        AddOrUpdateListViewItem("Sample Interval", samplebox.Text);
			        }
			        else
			        {
                        AddOrUpdateListViewItem("Sample Interval", "Disabled");
			        }
			        
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Checkin Interval to " + checkinbox2.Text, true);
			        this.changeLog.Add ("Set Checkin Interval to " + checkinbox2.Text);
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sample Interval to " + samplebox.Text, true);
                    this.changeLog.Add("Set Sample Interval to " + samplebox.Text);
		        }
	        }
	        else
	        {
		        // custom marks a typed value in seconds, so the list and log text get a " seconds"
		        // suffix.
		        bool custom = false;

		        // An empty checkinbox stops the method before anything is locked or sent.
		        if (checkinbox.Text == "") 
		        {
                    ncconfiglabel.Text = "No checkin interval selected";
		            return;
		        }

		        Byte[] payload;

		        // The Sentinel path sends a parameter id and a 16-bit interval in seconds. Options
		        // 0 to 5 map to preset values, and options 6 and 7 map to 5 and 15 seconds.
		        if (frmMain.isSentinel((frmMain.DevType)lastDevType) )
                {
                     payload= new Byte[3];

                     int checkin_option = this.checkinbox.SelectedIndex;
                     UInt16 checkin_int;

                      switch (checkin_option)
                     {					
                         case 0:
                             checkin_int = 60;
                             break;
                         case 1:
                             checkin_int = 120;
                             break;
                         case 2:
                             checkin_int = 270;
                             break;
                         case 3:
                             checkin_int = 600;
                             break;
                         case 4:
                             checkin_int = 1800;
                             break;
                         case 5:
                             checkin_int = 3600;
                             break;
                         case 6:
                             checkin_int = 5; //5sec
                             break;
                         case 7:
                             checkin_int = 15; //15sec
                             break;
                         default:
                             if (UInt16.TryParse(this.checkinbox.Text, out checkin_int) && checkin_int >= 5 && checkin_int <= 7200) //5sec - 7200sec (2 hours)
                             {
                                 custom = true;
                                 break;
                             }
                             else
                             {
                                 this.checkinbox.Text = "";
                                 this.ncconfiglabel.Text = "Enter checkin interval in seconds (5sec - 7200sec)";
                                 return;
                             }
                     }
                     // For example, 3600 (0x0E10) is sent as 10 0E after the parameter byte.
                     payload[0] = (byte)sfConfig.SentinelParameter.CHECKIN_INTERVAL_SECONDS;
                     bytes = BitConverter.GetBytes(checkin_int);
                     payload[1] = bytes[0];
                     payload[2] = bytes[1];
                }
                else
                {
	                payload= new Byte[2];

	                // For non-Sentinel devices, the node receives the selected index itself, not
	                // seconds. An index outside 0 to 7 is reset to 0 before sending.
	                if( checkinbox.SelectedIndex < 0 || checkinbox.SelectedIndex > 7 )
			           checkinbox.SelectedIndex = 0;

                    payload[0] = (byte)sfConfig.CIParam.CHECKIN_INTERVAL;
                    payload[1] = (byte)checkinbox.SelectedIndex;

                }
   
                seqnum++;
                frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.SETUP_CMD, payload);

                curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                LockButtons();
                packet_mask_target = packet_mask = 0;
                this.ncconfiglabel.Text = "Setting checkin inteval...";
		        if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
                {
                    this.ncconfiglabel.Text = "Setting Checkin Interval Failed";
                }
                else
                {
			        if(curCommand != sfConfig.NCConfigCommand.NAK){
                 	    // The list, Configlog and changeLog all record the box text, not the value
                 	    // that was encoded.
                 	    ncconfiglist.Items[6].SubItems[1].Text = checkinbox.Text + ((custom)? " seconds" : "");
                        theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Checkin Interval to " + checkinbox.Text + ((custom) ? " seconds" : ""), true);
                        this.changeLog.Add("Set Checkin Interval to " + checkinbox.Text + ((custom) ? " seconds" : ""));
			        }
           	        else if(curCommand == sfConfig.NCConfigCommand.NAK)
                    {
			      		// On these paths, a NAK is reported as the interval being set by the
			      		// rotary switch. The list and logs are left unchanged.
			      		MessageBox.Show("Checkin interval must be set using Rotary Switch", "Checkin Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
			        }
                }
                UnlockButtonsForDeviceType(lastDevType);
	        }
        }

        /// <summary>
        /// Sets relay channel 1 to one of two modes by index. When the node accepts, the relay
        /// buttons, the list and the logs are updated to match.
        /// </summary>
        private void relay1setmode_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[2];
            payload[0] = (byte)sfConfig.CIParam.RELAY_CH1_MODE;

            // Only indexes 0 and 1 are valid. Anything else, including no selection, is reset to 0
            // before the byte is sent.
            if (relay1mode.SelectedIndex < 0 || relay1mode.SelectedIndex > 1)
                relay1mode.SelectedIndex = 0;

            payload[1] = (byte)relay1mode.SelectedIndex;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Setting Channel 1 mode...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.SETUP_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out setting channel 1 mode";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                // Only the exact text "Input" disables the energize buttons and drops the "Relay 1
                // State" row. Any other mode text enables them.
                if (this.relay1mode.Text == "Input")
                {
                    this.btnrelay1high.Enabled = this.btnrelay1low.Enabled = false;
                    this.RemoveListViewItem("Relay 1 State");
                }
                else
                {
                    this.btnrelay1high.Enabled = this.btnrelay1low.Enabled = true;

                    // A placeholder "Unknown" row is added only if no state is listed yet, so an
                    // existing state value is kept.
                    if (this.GetListViewSubItem("Relay 1 State") == string.Empty)
                        this.AddOrUpdateListViewItem("Relay 1 State", "Unknown");

                    // This starts a second exchange with its own lock, unlock and seqnum while the
                    // outer handler is still running. The outer UnlockButtonsForDeviceType runs
                    // after it returns.
                    this.getrelay1status();
                }

                AddOrUpdateListViewItem("Channel 1 Mode", relay1mode.Text);
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay Channel 1 Mode to " + relay1mode.Text, true);
                this.changeLog.Add("Set Relay Channel 1 Mode to " + relay1mode.Text);
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Sends a CONFIG_GET_CMD frame asking for RELAY_CH1_STATE with curCommand GET_PARAM. This
        /// method only reports a timeout and reads no reply itself.
        /// </summary>
        private void getrelay1status()
        {
            Byte[] payload = new Byte[1];
            payload[0] = (byte)sfConfig.CIParam.RELAY_CH1_STATE;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Getting Relay 1 State...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.CONFIG_GET_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.GET_PARAM;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out getting relay 1 state";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Same as getrelay1status, but for RELAY_CH2_STATE.
        /// </summary>
        private void getrelay2status()
        {
            Byte[] payload = new Byte[1];
            payload[0] = (byte)sfConfig.CIParam.RELAY_CH2_STATE;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Getting Relay 2 State...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.CONFIG_GET_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.GET_PARAM;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out getting relay 2 state";
            }
            UnlockButtonsForDeviceType(lastDevType);
        }


        /// <summary>
        /// Mirrors relay1setmode_Click for channel 2, using relay2mode, the relay 2 buttons, the
        /// "Relay 2 State" row and getrelay2status.
        /// </summary>
        private void relay2setmode_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[2];
            payload[0] = (byte)sfConfig.CIParam.RELAY_CH2_MODE;

            if (relay2mode.SelectedIndex < 0 || relay2mode.SelectedIndex > 1)
                relay2mode.SelectedIndex = 0;

            payload[1] = (byte)relay2mode.SelectedIndex;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Setting Channel 2 mode...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.SETUP_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out setting channel 2 mode";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                if (this.relay2mode.Text == "Input")
                {
                    this.btnrelay2high.Enabled = this.btnrelay2low.Enabled = false;
                    this.RemoveListViewItem("Relay 2 State");
                }
                else
                {
                    this.btnrelay2high.Enabled = this.btnrelay2low.Enabled = true;

                    if (this.GetListViewSubItem("Relay 2 State") == string.Empty)
                        this.AddOrUpdateListViewItem("Relay 2 State", "Unknown");

                    this.getrelay2status();
                }

                AddOrUpdateListViewItem("Channel 2 Mode", relay2mode.Text);
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay Channel 2 Mode to " + relay2mode.Text, true);
                this.changeLog.Add("Set Relay Channel 2 Mode to " + relay2mode.Text);
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Sends DESELECT with RELAY1_CT_CMD. When the node accepts, the list shows "DE-ENERGIZED"
        /// and both logs record it.
        /// </summary>
        private void btnrelay1low_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[1];
            payload[0] = (byte)sfConfig.relay.DESELECT;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Setting Relay 1 State...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.RELAY1_CT_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.RELAY1_CTRL;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out setting relay 1 state";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay 1 De-Energized", true);
                this.changeLog.Add("Set Relay 1 De-Energized");
                AddOrUpdateListViewItem("Relay 1 State", "DE-ENERGIZED");
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Sends SELECT with RELAY1_CT_CMD. When the node accepts, the list shows "ENERGIZED".
        /// </summary>
        private void btnrelay1high_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[1];
            payload[0] = (byte)sfConfig.relay.SELECT;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Setting Relay 1 State...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.RELAY1_CT_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.RELAY1_CTRL;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out setting relay 1 state";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay 1 Energized", true);
                this.changeLog.Add("Set Relay 1 Energized");
                AddOrUpdateListViewItem("Relay 1 State", "ENERGIZED");
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Same as btnrelay1low_Click, but with RELAY2_CT_CMD and the "Relay 2 State" row.
        /// </summary>
        private void btnrelay2low_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[1];
            payload[0] = (byte)sfConfig.relay.DESELECT;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Setting Relay 2 State...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.RELAY2_CT_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.RELAY2_CTRL;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out setting relay 2 state";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay 2 De-Energized", true);
                this.changeLog.Add("Set Relay 2 De-Energized");
                AddOrUpdateListViewItem("Relay 2 State", "DE-ENERGIZED");
            }
            UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Same as btnrelay1high_Click, but with RELAY2_CT_CMD and the "Relay 2 State" row.
        /// </summary>
        private void btnrelay2high_Click(object sender, EventArgs e)
        {
            Byte[] payload = new Byte[1];
            payload[0] = (byte)sfConfig.relay.SELECT;

            LockButtons();
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Setting Relay 2 State...";
            seqnum++;
            ota_frame frame = new ota_frame(seqnum, 0x11, (byte)sfConfig.preable.RELAY2_CT_CMD, payload);
            curCommand = sfConfig.NCConfigCommand.RELAY2_CTRL;
            if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000))
            {
                ncconfiglabel.Text = "Timed out setting relay 2 state";
            }
            else if (curCommand != sfConfig.NCConfigCommand.NAK)
            {
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay 2 Energized", true);
                this.changeLog.Add("Set Relay 2 Energized");
                AddOrUpdateListViewItem("Relay 2 State", "ENERGIZED");
            }
            UnlockButtonsForDeviceType(lastDevType);

        }
    }
}
