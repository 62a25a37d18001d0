/*
 * Click handlers on the node configuration form that each write one setting to a remote node:
 * failsafe timers, node name, radio mode, sensor on times and power mode, analog scaling, and
 * state-change check-in. Each handler checks the form input, builds a small parameter packet whose
 * first byte names the parameter, locks the buttons, clears packet_mask and packet_mask_target,
 * increments seqnum and sends the packet in an ota_frame through theParent.sendreceive, waiting up
 * to 5000 ms. curCommand is set to SET_PARAM before the send. If the wait succeeds and curCommand
 * is not NAK afterwards, the handler updates the config list, theParent.Configlog and changeLog.
 * Input errors return before the buttons are locked, and every path that locks them ends with
 * UnlockButtonsForDeviceType(lastDevType). Two key handlers keep spaces out of the node name by
 * turning them into underscores.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SyreMex
{
	public partial class frmNodeChecker_config : System.Windows.Forms.Form, IToolkitForm {
		/// <summary>
		/// Sends parameter 0x3e with the timer in minutes as one byte, where 0 means disabled.
		/// With nothing selected (before the node reports the timer) nothing is sent.
		/// </summary>
		private void setfailsafetimer_Click(object sender, System.EventArgs e)
		{
			byte[] packet = new byte[2];
			packet[0] = 0x3e;
			// An empty combo box is rejected before LockButtons, so this early return needs no
			// unlock.
			if (failsafetimer.Text == "") {
				ncconfiglabel.Text = "Invalid Comm Failsafe Timer";
				return;
			}
			// Any text other than "Disabled" is parsed as the minute count and must fit in the one
			// data byte.
			byte val = (failsafetimer.Text == "Disabled") ? (byte)0 : Byte.Parse(failsafetimer.Text);
			packet[1] = val;

			LockButtons();
			// Both masks are cleared before every request, as in each handler in this file.
			packet_mask_target = packet_mask = 0x00;
			ncconfiglabel.Text = "Setting Comm Failsafe Timer...";
			// The counter is advanced before the frame is built, so each request carries a new
			// sequence number.
			seqnum++;
			// Every handler here builds its frame with the same two header values and changes only
			// the packet.
			ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
			// sendreceive returning true only means a reply arrived in time. The NAK test below
			// decides whether the node accepted the value.
			curCommand = sfConfig.NCConfigCommand.SET_PARAM;
			// Blocks for up to 5000 ms. The list, log and changeLog are updated only when the node
			// accepts the setting.
			if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
				ncconfiglabel.Text = "Timed out setting Comm Failsafe Timer";
			} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
				// The list row reads "Disabled" for 0. Any other value gets " minutes" appended,
				// so 15 is shown as "15 minutes".
				if (failsafetimer.Text == "Disabled") {
					AddOrUpdateListViewItem("Relay Comm Failsafe", failsafetimer.Text);
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay Comm Failsafe Disabled", true);
					changeLog.Add("Set Relay Comm Failsafe Disabled");
				} else {
					AddOrUpdateListViewItem("Relay Comm Failsafe", failsafetimer.Text + " minutes");
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay Comm Failsafe to " + failsafetimer.Text + " minutes", true);
					changeLog.Add("Set Relay Comm Failsafe to " + failsafetimer.Text + " minutes");
				}
			}
			// Runs after success, NAK and timeout alike, so the buttons are never left locked once
			// LockButtons has run.
			UnlockButtonsForDeviceType(lastDevType);
		}

		/// <summary>
		/// Works like setfailsafetimer_Click but for the message failsafe timer, parameter 0x3f. It
		/// sends one byte of minutes, with 0 for "Disabled", and updates the "Relay Mesg Failsafe"
		/// row.
		/// </summary>
		private void setfailsafetimer2_Click(object sender, System.EventArgs e)
		{
			byte[] packet = new byte[2];
			packet[0] = 0x3f;
			if (failsafetimer2.Text == "") {
				ncconfiglabel.Text = "Invalid Mesg Failsafe Timer";
				return;
			}
			// Same mapping as the comm timer: "Disabled" becomes 0, and any other text is parsed
			// as a one-byte minute count.
			byte val = (failsafetimer2.Text == "Disabled") ? (byte)0x00 : Byte.Parse(failsafetimer2.Text);
			packet[1] = val;

			LockButtons();
			packet_mask_target = packet_mask = 0x00;
			ncconfiglabel.Text = "Setting Mesg Failsafe Timer...";
			seqnum++;
			ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
			curCommand = sfConfig.NCConfigCommand.SET_PARAM;
			if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
				ncconfiglabel.Text = "Timed out setting Mesg Failsafe Timer";
			} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
				if (failsafetimer2.Text == "Disabled") {
					AddOrUpdateListViewItem("Relay Mesg Failsafe", failsafetimer2.Text);
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay Mesg Failsafe Disabled", true);
					changeLog.Add("Set Relay Mesg Failsafe Disabled");
				} else {
					AddOrUpdateListViewItem("Relay Mesg Failsafe", failsafetimer2.Text + " minutes");
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Relay Mesg Failsafe to " + failsafetimer2.Text + " minutes", true);
					changeLog.Add("Set Relay Mesg Failsafe to " + failsafetimer2.Text + " minutes");
				}
			}
			UnlockButtonsForDeviceType(lastDevType);
		}

		/// <summary>
		/// Writes the node name as parameter 0x04 followed by a fixed-size name field. Text that is
		/// blank after trimming clears the name by sending an all-zero field. Otherwise the name
		/// must have no inner spaces and at most 10 characters.
		/// </summary>
		private void setnodename_Click(object sender, System.EventArgs e)
		{
			// A new array is zero-filled, so any part of the name field that the name does not
			// cover is sent as zero bytes.
			byte[] packet = new byte[sfConfig.cNAME_CONFIG_DATA_LEN];
			packet[0] = 0x04;
			byte[] arr = new byte[sfConfig.cNCCONFIG_TAG_NAME_LEN];
			string val = "";
			// Text made only of whitespace trims to "" and is treated as a request to clear the
			// name.
			if (this.nodenamebox.Text.Trim() == "") {
				// Clear the node name
				val = this.nodenamebox.Text.Trim();
				LockButtons();
				packet_mask_target = packet_mask = 0x00;
				ncconfiglabel.Text = "Clearing node name...";
				Buffer.SetByte(arr, 0, 0x00);
				// The copy needs cNAME_CONFIG_DATA_LEN to be at least 1 + cNCCONFIG_TAG_NAME_LEN,
				// or BlockCopy throws.
				Buffer.BlockCopy(arr, 0, packet, 1, sfConfig.cNCCONFIG_TAG_NAME_LEN);
				seqnum++;
				ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
				curCommand = sfConfig.NCConfigCommand.SET_PARAM;
				// Wait for slave to respond, up to 5 seconds
				if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
					ncconfiglabel.Text = "Timed out clearing node name";
				} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
					// The node name row is updated by position, not by label, so the list must
					// keep it at index 8. Here val is the empty string.
					ncconfiglist.Items[8].SubItems[1].Text = val;
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Cleared Node Name", true);
					changeLog.Add("Cleared Node Name");
				}
				UnlockButtonsForDeviceType(lastDevType);
			} else {
				// Set the node name
				val = this.nodenamebox.Text.Trim();
				// Only inner spaces can remain after Trim. The empty case went to the clear
				// branch, so names that pass are 1 to 10 characters.
				if (val.Contains(" ") || val.Length > 10) {
					ncconfiglabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
					return;
				}
				LockButtons();
				packet_mask_target = packet_mask = 0x00;
				ncconfiglabel.Text = "Setting node name...";
				Buffer.SetByte(arr, 0, 0x00);
				// The length check counts characters; encoded bytes past the name field are cut.
				// The name is placed right after the id byte.
				arr = System.Text.Encoding.Default.GetBytes(val);
				Buffer.BlockCopy(arr, 0, packet, 1, Math.Min(arr.Length, sfConfig.cNCCONFIG_TAG_NAME_LEN));
				seqnum++;
				ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
				curCommand = sfConfig.NCConfigCommand.SET_PARAM;
				// Wait for slave to respond, up to 5 seconds
				if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
					ncconfiglabel.Text = "Timed out setting node name";
				} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
					// Same fixed row 8 as in the clear branch, now set to the trimmed name.
					ncconfiglist.Items[8].SubItems[1].Text = val;
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Node Name to " + val, true);
					changeLog.Add("Set Node Name to " + val);
				}
				// Unlocks on success, NAK and timeout; the validation return above happens before
				// LockButtons.
				UnlockButtonsForDeviceType(lastDevType);
			}
		}

		/// <summary>
		/// Stops the space key and puts an underscore at the caret, then moves the caret just past
		/// it. For example, "AB|C" becomes "AB_|C".
		/// </summary>
		private void nodenamebox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Space) {
				e.Handled = true;
				e.SuppressKeyPress = true;

				// Once the box already holds 10 characters, a space is dropped and nothing is
				// inserted.
				if (this.nodenamebox.Text.Length < 10) {
					int selected_index = nodenamebox.SelectionStart;
					this.nodenamebox.Text = this.nodenamebox.Text.Insert(nodenamebox.SelectionStart, "_");
					this.nodenamebox.SelectionStart = selected_index + 1;
				}
			}
		}

		/// <summary>
		/// Replaces any space that reaches the text another way, such as by paste, with an
		/// underscore.
		/// </summary>
		private void nodenamebox_TextChanged(object sender, System.EventArgs e)
		{
			this.nodenamebox.Text = this.nodenamebox.Text.Replace(' ', '_');
		}

		/// <summary>
		/// Sends parameter 0x02 with the value 0 when the combo text equals
		/// sfSettings.strRadioMode[0], and 3 for any other text.
		/// </summary>
		private void setradiomode_Click(object sender, System.EventArgs e)
		{
			byte[] packet = new byte[2];
			packet[0] = 0x02;
			packet[1] = (byte)((sfSettings.strRadioMode[0]==radiomodebox.Text)?0:3);

			LockButtons();
			packet_mask_target = packet_mask = 0x00;
			ncconfiglabel.Text = "Setting radio mode...";
			seqnum++;
			ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
			curCommand = sfConfig.NCConfigCommand.SET_PARAM;
			if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
				ncconfiglabel.Text = "Timed out setting radio mode";
			} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
				// On success this handler also writes "Success" to the status label.
				ncconfiglabel.Text = "Success";
				AddOrUpdateListViewItem("Radio Mode", radiomodebox.Text);
				theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Radio Mode to " + radiomodebox.Text, true);
				changeLog.Add("Set Radio Mode to " + radiomodebox.Text);
			}
			UnlockButtonsForDeviceType(lastDevType);
		}


		/// <summary>
		/// Sends sensor A's on time as parameter 0x05 with a 16-bit count of 50 ms steps, in
		/// seconds times 20. When alwaysonsensor is checked, it sends 65535 instead of reading the
		/// box. On success it updates the form state that tracks the always-on mode.
		/// </summary>
		private void setsensorontime_Click(object sender, System.EventArgs e)
		{
		  decimal val = 0.0M;
						if (!this.alwaysonsensor.Checked) {
					// Read textbox value
					if (!decimal.TryParse(this.sensoronbox.Text, out val)) {
						ncconfiglabel.Text = "Invalid sensor on time";
						return;
					} else {
						// This first check is in seconds and lets up to 2400 through. The real 120
						// s limit comes from the step check below; for example 150 s gives 3000
						// steps and is rejected there.
						if (val < 0 || val > 2400) {
							ncconfiglabel.Text = "Invalid sensor on time: On times are 0 to 120 seconds";
							return;
						}
						// decimal.Round uses round-half-to-even by default, so 1.125 becomes 1.12
						// before the 50 ms step is applied.
						val = decimal.Round(val, 2);
						// Rounds up to the next 50 ms step, and the cast then truncates. For
						// example, 1.23 becomes 1.28, which gives (uint)25.6 = 25 ticks, so 1.25
						// is sent, shown and logged.
						if (decimal.Remainder(val, 0.05M) != 0.00M) { val = val + 0.05M; } // Round up to next 50 ms
						// ms holds the number of 50 ms steps, not milliseconds, so 2400 steps is
						// the 120 s limit.
						uint ms = (uint) (val * 20);
						// The box is rewritten with the value rebuilt from the whole step count
						// before the range check, so a rejected entry also shows its rounded form.
						sensoronbox.Text = (val = ms/20.0M).ToString();
						if (ms < 0 || ms > 2400) {
							ncconfiglabel.Text = "Invalid sensor on time: On times are 0 to 120 seconds";
							return;
						}
					}
				} else {
					// 65535 / 20 = 3276.75 s, so val * 20 below gives exactly 65535, the largest
					// two-byte count. The success path tests for this exact value to recognise
					// always-on.
					val = 65535 / 20.0M;
				}

				// Build packet
				uint val_int = (uint) (val * 20);
				byte[] packet = new byte[3];
				packet[0] = 0x05;
				byte[] arr = BitConverter.GetBytes(val_int);
				packet[1] = arr[0];
				packet[2] = arr[1];

				LockButtons();
				packet_mask_target = packet_mask = 0x00;
				ncconfiglabel.Text = "Setting sensor on time...";
				seqnum++;
				ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
				curCommand = sfConfig.NCConfigCommand.SET_PARAM;
				if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
					ncconfiglabel.Text = "Timed out setting sensor on time";
				} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
					// The stored on time is 0 for always-on and otherwise the sent value in
					// seconds.
					sensorOnTime = val == 65535 / 20.0M ? 0.00M : val;
					if (val == 65535/20.0M)
					{
						sensoronbox.Text = "";
						AddOrUpdateListViewItem("Sensor A On Time (sec)", "Always On");
						AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
						theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Power Always On", true);
						changeLog.Add("Set Sensor Power Always On");
						// sensorpower_Click stays detached while alwaysOn is true. Testing the
						// flag first keeps the handler from being removed twice, or added twice in
						// the other branch.
						if (!alwaysOn)
							sensorpower.Click -= new System.EventHandler(this.sensorpower_Click);
						// Sets all three always-on flags together, so the checkbox and both fields
						// agree after success.
						alwaysOn = sensorOn = alwaysonsensor.Checked = true;
					}else
					{
						sensoronbox.Text = val.ToString();
						AddOrUpdateListViewItem("Sensor A On Time (sec)", val.ToString());
						AddOrUpdateListViewItem("Sensor Power", "OFF");
						theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor On Time to " + val.ToString() + " seconds", true);
						changeLog.Add("Set Sensor On Time to " + val.ToString() + " seconds");
						if (alwaysOn)
							sensorpower.Click += new System.EventHandler(this.sensorpower_Click);
						alwaysOn = sensorOn = alwaysonsensor.Checked = false;
					}
				}
				UnlockButtonsForDeviceType(lastDevType);
        }

        /// <summary>
        /// Same conversion as sensor A, but for sensor B as parameter 0x06, with no always-on
        /// choice.
        /// </summary>
        private void setsensorontimeB_Click(object sender, System.EventArgs e)
		{
			decimal val = 0.0M;
			// Read textbox value
			if (!decimal.TryParse(this.sensoronboxB.Text, out val)) {
				ncconfiglabel.Text = "Invalid sensor on time";
				return;
			} else {
				if (val < 0 || val > 2400) {
					ncconfiglabel.Text = "Invalid sensor on time: On times are 0 to 120 seconds";
					return;
				}
				val = decimal.Round(val, 2);
				// For example, 0.07 has a remainder of 0.02, so it becomes 0.12. That gives
				// (uint)2.4 = 2 steps, so the box shows 0.1.
				if (decimal.Remainder(val, 0.05M) != 0.00M) { val = val + 0.05M; } // Round up to next 50 ms
				uint ms = (uint) (val * 20);
				sensoronboxB.Text = (val = ms/20.0M).ToString();
				if (ms < 0 || ms > 2400) {
					ncconfiglabel.Text = "Invalid sensor on time: On times are 0 to 120 seconds";
					return;
				}
			}

			// Build packet
			uint val_int = (uint) (val * 20);
			byte[] packet = new byte[3];
			packet[0] = 0x06;
			byte[] arr = BitConverter.GetBytes(val_int);
			packet[1] = arr[0];
			packet[2] = arr[1];

			LockButtons();
			packet_mask_target = packet_mask = 0x00;
			ncconfiglabel.Text = "Setting sensor on time...";
			seqnum++;
			ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
			curCommand = sfConfig.NCConfigCommand.SET_PARAM;
			if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
				ncconfiglabel.Text = "Timed out setting sensor on time";
			} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
				// sensorOnTimeB keeps the value in seconds, rebuilt from the whole step count.
				sensorOnTimeB = val;
				sensoronboxB.Text = val.ToString();
					AddOrUpdateListViewItem("Sensor B On Time (sec)", val.ToString());
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor B On Time to " + val.ToString() + " seconds", true);
					changeLog.Add("Set Sensor B On Time to " + val.ToString() + " seconds");
				// Setting B's time also clears the always-on state and the checkbox that sensor A
				// uses, and gives the power button back its handler.
				if (alwaysOn)
					sensorpower.Click += new System.EventHandler(this.sensorpower_Click);
				alwaysOn = sensorOn = alwaysonsensor.Checked = false;
			}
			UnlockButtonsForDeviceType(lastDevType);
        }
        /// <summary>
        /// Checking the box disables and empties the sensor A on-time field. Unchecking enables it
        /// again and fills in "2" seconds.
        /// </summary>
        private void alwaysonsensor_CheckedChanged(object sender, System.EventArgs e)
		{
				if (alwaysonsensor.Checked)
				{
					sensoronbox.Enabled = false;
					sensoronbox.Text = "";
				}else {
					sensoronbox.Enabled = true;
					sensoronbox.Text = "2";
				}
		}

		/// <summary>
		/// Sends parameter 0x08. The first combo item sends 1 and any other item sends 0.
		/// </summary>
		private void setsensormode_Click(object sender, System.EventArgs e)
		{
			byte[] packet = new byte[2];
			packet[0] = 0x08;
			if (this.sensormodebox.SelectedIndex == 0)
			{
				packet[1] = 0x01;
			}else
			{
				packet[1] = 0x00;
 			}


			LockButtons();
			packet_mask_target = packet_mask = 0x00;
			ncconfiglabel.Text = "Setting sensor power mode...";
			seqnum++;
			ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
			curCommand = sfConfig.NCConfigCommand.SET_PARAM;
			if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
				ncconfiglabel.Text = "Timed out setting sensor power mode";
			} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
					AddOrUpdateListViewItem("Sensor Power Mode", sensormodebox.Text);
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Power Mode to " + sensormodebox.Text, true);
					changeLog.Add("Set Sensor Power Mode to " + sensormodebox.Text);
			} else if (curCommand == sfConfig.NCConfigCommand.NAK)
			{
				sensormodebox.SelectedIndex = 0;
				ncconfiglabel.Text = "Invalid Sensor Power Mode: Sentinel Analog 4-20mA only allows HIGH power mode";
			}
			UnlockButtonsForDeviceType(lastDevType);
		}

		/// <summary>
		/// Sets sensor A scaling. The ScaleFloatSupported flag picks one of two packet layouts, and
		/// both start with id 10 and a type byte. The integer layout is 8 bytes, with sub-ids 11
		/// (low) and 12 (high), each followed by a 16-bit value. The float layout is 12 bytes, with
		/// sub-ids 0x89 (low) and 0x88 (high), each followed by a 4-byte float.
		/// </summary>
		private void setscalevaluesA_Click(object sender, System.EventArgs e)
		{

			short scale_Low = 0;
			short scale_high = 0;

			if (!ScaleFloatSupported) { //Old Code
				// Read textboxes if scaling is to be enabled
				if (this.scaletypeboxA.SelectedIndex != 0) {
					// Int16.TryParse fails for text outside -32768 to 32767, so out-of-range
					// values end here with "Invalid scale values".
					if (!Int16.TryParse(this.scalelowboxA.Text, out scale_Low) || !Int16.TryParse(this.scalehighboxA.Text, out scale_high)) {
						ncconfiglabel.Text = "Invalid scale values";
						return;
					}
					if (scale_high > short.MaxValue || scale_high<short.MinValue || scale_Low > 32767 || scale_Low < -32768) {
						ncconfiglabel.Text = "Invalid scale values: Scale values are -32768 to 32767";
						return;
					}

				}

				// Build packet
				byte[] packet = new byte[8];
				packet[0] = 10;

				// Send packet to slave
				LockButtons();
				packet_mask_target = packet_mask = 0x00;
				// The disable packet lists the sub-ids high first (12, then 11), both with zero
				// values.
				if (this.scaletypeboxA.SelectedIndex == 0) {
					// Disable scaling
					packet[1] = (byte) 0x00;
					packet[2] = (byte) 12;
					packet[3] = (byte) 0x00;
					packet[4] = (byte) 0x00;
					packet[5] = (byte) 11;
					packet[6] = (byte) 0x00;
					packet[7] = (byte) 0x00;

					ncconfiglabel.Text = "Disabling sensor scaling...";
					seqnum++;
					ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
					curCommand = sfConfig.NCConfigCommand.SET_PARAM;
					// Wait for slave to respond, up to 5 seconds
					if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
						ncconfiglabel.Text = "Timed out disabling scaling";
					} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
						scalehighboxA.Text = "";
						scalelowboxA.Text = "";
						AddOrUpdateListViewItem("Scale A Type", "None");
						AddOrUpdateListViewItem("Scale A Low Value", "N/A");
						AddOrUpdateListViewItem("Scale A High Value", "N/A");
						theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Disabled Sensor A Scaling", true);
						changeLog.Add("Disabled Sensor A Scaling");
					}
				} else if (this.scaletypeboxA.SelectedIndex == 1 || this.scaletypeboxA.SelectedIndex == 2) {
					if (this.scaletypeboxA.SelectedIndex == 1) {
						// Type byte: 0x04 for 4-20mA and 0x01 for 1-5V. The disable branch sends
						// 0x00.
						packet[1] = (byte) 0x04;
						ncconfiglabel.Text = "Setting 4-20mA sensor scaling...";
					} else {
						packet[1] = (byte) 0x01;
						ncconfiglabel.Text = "Setting 1-5V sensor scaling...";
					}
					packet[2] = (byte) 11;
					// Each 16-bit value goes low byte first on a little-endian machine, so -100 is
					// sent as 0x9C, 0xFF.
					byte[] arr = BitConverter.GetBytes(scale_Low);
					packet[3] = arr[0];
					packet[4] = arr[1];
					packet[5] = (byte) 12;
					arr = BitConverter.GetBytes(scale_high);
					packet[6] = arr[0];
					packet[7] = arr[1];


					seqnum++;
					ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
					curCommand = sfConfig.NCConfigCommand.SET_PARAM;
					// Wait for slave to respond, up to 5 seconds
					if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
						ncconfiglabel.Text = "Timed out setting sensor scaling";
					} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
						// The list and log show the box text as typed, not the parsed short.
						AddOrUpdateListViewItem("Scale A Type", scaletypeboxA.Text);
						AddOrUpdateListViewItem("Scale A Low Value", scalelowboxA.Text);
						AddOrUpdateListViewItem("Scale A High Value", scalehighboxA.Text);
						theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor A Scaling Type=" + scaletypeboxA.Text + ", High=" + scalehighboxA.Text + ", Low=" + scalelowboxA.Text, true);
						changeLog.Add("Set Sensor A Scaling Type=" + scaletypeboxA.Text + ", High=" + scalehighboxA.Text + ", Low=" + scalelowboxA.Text);
					}
				}
				UnlockButtonsForDeviceType(lastDevType);

				} else
				{
					//Float supported code
					float sfscale_Low = 0;
					float sfscale_high = 0;

					// Read textboxes if scaling is to be enabled
					if (this.scaletypeboxA.SelectedIndex != 0) {
						// float.TryParse uses the current culture's number format. These values
						// get no range check.
						if (!float.TryParse(this.scalelowboxA.Text, out sfscale_Low) || !float.TryParse(this.scalehighboxA.Text, out sfscale_high)) {
							ncconfiglabel.Text = "Invalid scale values";
							return;
						}
					}

					// Build packet
					byte[] sfpacket = new byte[12];
					sfpacket[0] = 10;

					// Send packet to slave
					LockButtons();
					packet_mask_target = packet_mask = 0x00;
					if (this.scaletypeboxA.SelectedIndex == 0) {
						// Disable scaling
						sfpacket[1] = (byte) 0x00;
						// Disable again lists the high sub-id (0x88) first, with four zero bytes
						// for each value.
						sfpacket[2] = (byte) 0x88;
						sfpacket[3] = (byte) 0x00;
						sfpacket[4] = (byte) 0x00;
						sfpacket[5] = (byte) 0x00;
						sfpacket[6] = (byte) 0x00;
						sfpacket[7] = (byte) 0x89;
						sfpacket[8] = (byte) 0x00;
						sfpacket[9] = (byte) 0x00;
						sfpacket[10] = (byte) 0x00;
						sfpacket[11] = (byte) 0x00;

						ncconfiglabel.Text = "Disabling sensor scaling...";
						seqnum++;
						ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, sfpacket);
						curCommand = sfConfig.NCConfigCommand.SET_PARAM;
						// Wait for slave to respond, up to 5 seconds
						if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
							ncconfiglabel.Text = "Timed out disabling scaling";
						} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
							scalehighboxA.Text = "";
							scalelowboxA.Text = "";
							AddOrUpdateListViewItem("Scale A Type", "None");
							AddOrUpdateListViewItem("Scale A Low Value", "N/A");
							AddOrUpdateListViewItem("Scale A High Value", "N/A");
							theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Disabled Sensor A Scaling", true);
							changeLog.Add("Disabled Sensor A Scaling");
						}
					} else if (this.scaletypeboxA.SelectedIndex == 1 || this.scaletypeboxA.SelectedIndex == 2) {
						
						if (this.scaletypeboxA.SelectedIndex == 1) {
							sfpacket[1] = (byte) 0x04;
							ncconfiglabel.Text = "Setting 4-20mA sensor scaling...";
						} else {
							sfpacket[1] = (byte) 0x01;
							ncconfiglabel.Text = "Setting 1-5V sensor scaling...";
						}
						sfpacket[2] = (byte) 0x89; //Scaling Low Value
						// BitConverter gives the 4 bytes of an IEEE 754 single in machine order.
						// On a little-endian machine 1.0 is sent as 00 00 80 3F.
						byte[] arr = BitConverter.GetBytes(sfscale_Low);
						sfpacket[3] = arr[0];
						sfpacket[4] = arr[1];
						sfpacket[5] = arr[2];
						sfpacket[6] = arr[3];
						sfpacket[7] = (byte) 0x88; //Scaling High Value
						arr = BitConverter.GetBytes(sfscale_high);
						sfpacket[8] = arr[0];
						sfpacket[9] = arr[1];
						sfpacket[10] = arr[2];
						sfpacket[11] = arr[3];


						seqnum++;
						ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, sfpacket);
						curCommand = sfConfig.NCConfigCommand.SET_PARAM;
						// Wait for slave to respond, up to 5 seconds
						if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
							ncconfiglabel.Text = "Timed out setting sensor scaling";
						} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
							AddOrUpdateListViewItem("Scale A Type", scaletypeboxA.Text);
							AddOrUpdateListViewItem("Scale A Low Value", scalelowboxA.Text);
							AddOrUpdateListViewItem("Scale A High Value", scalehighboxA.Text);
							theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor A Scaling Type=" + scaletypeboxA.Text + ", High=" + scalehighboxA.Text + ", Low=" + scalelowboxA.Text, true);
							changeLog.Add("Set Sensor A Scaling Type=" + scaletypeboxA.Text + ", High=" + scalehighboxA.Text + ", Low=" + scalelowboxA.Text);
						}
					}
					UnlockButtonsForDeviceType(lastDevType);
				}
		}

		/// <summary>
		/// Sets sensor B scaling with the integer layout only: id 13, a type byte, then sub-id 14
		/// (low) and 15 (high), each followed by a 16-bit value. Unlike sensor A, it never sends
		/// floats, whatever ScaleFloatSupported holds.
		/// </summary>
		private void setscalevaluesB_Click(object sender, System.EventArgs e)
		{
			short scale_Low = 0;
			short scale_high = 0;
			// Read textboxes if scaling is to be enabled
			if (this.scaletypeboxB.SelectedIndex != 0) {
				// As for sensor A, Int16.TryParse already rejects text outside the short range.
				if (!Int16.TryParse(this.scalelowboxB.Text, out scale_Low) || !Int16.TryParse(this.scalehighboxB.Text, out scale_high)) {
					ncconfiglabel.Text = "Invalid scale values";
					return;
				}
				if (scale_high > short.MaxValue || scale_high < short.MinValue || scale_Low > short.MaxValue || scale_Low < short.MinValue) {
					ncconfiglabel.Text = "Invalid scale values: Scale values are -32768 to 32767";
					return;
				}
			}

			// Build packet
			byte[] packet = new byte[8];
			packet[0] = 13;

			// Send packet to slave
			LockButtons();
			packet_mask_target = packet_mask = 0x00;
			// The disable packet sends sub-id 15 then 14, both with zero values.
			if (this.scaletypeboxB.SelectedIndex == 0) {
				// Disable scaling
				packet[1] = (byte) 0x00;
				packet[2] = (byte) 15;
				packet[3] = (byte) 0x00;
				packet[4] = (byte) 0x00;
				packet[5] = (byte) 14;
				packet[6] = (byte) 0x00;
				packet[7] = (byte) 0x00;

				ncconfiglabel.Text = "Disabling sensor scaling...";
				seqnum++;
				ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
				curCommand = sfConfig.NCConfigCommand.SET_PARAM;
				// Wait for slave to respond, up to 5 seconds
				if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
					ncconfiglabel.Text = "Timed out disabling scaling";
				} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
					scalehighboxB.Text = "";
					scalelowboxB.Text = "";
					AddOrUpdateListViewItem("Scale B Type", "None");
					AddOrUpdateListViewItem("Scale B Low Value", "N/A");
					AddOrUpdateListViewItem("Scale B High Value", "N/A");
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Disabled Sensor B Scaling", true);
					changeLog.Add("Disabled Sensor B Scaling");
				}
			} else if (this.scaletypeboxB.SelectedIndex == 1 || this.scaletypeboxB.SelectedIndex == 2) {
				if (this.scaletypeboxB.SelectedIndex == 1) {
					packet[1] = (byte) 0x04;
					ncconfiglabel.Text = "Setting 4-20mA sensor scaling...";
				} else {
					packet[1] = (byte) 0x01;
					ncconfiglabel.Text = "Setting 1-5V sensor scaling...";
				}
				packet[2] = (byte) 14;
				byte[] arr = BitConverter.GetBytes(scale_Low);
				packet[3] = arr[0];
				packet[4] = arr[1];
				packet[5] = (byte) 15;
				arr = BitConverter.GetBytes(scale_high);
				packet[6] = arr[0];
				packet[7] = arr[1];

				seqnum++;
				ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
				curCommand = sfConfig.NCConfigCommand.SET_PARAM;
				// Wait for slave to respond, up to 5 seconds
				if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
					ncconfiglabel.Text = "Timed out setting sensor scaling";
				} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
					AddOrUpdateListViewItem("Scale B Type", scaletypeboxB.Text);
					AddOrUpdateListViewItem("Scale B Low Value", scalelowboxB.Text);
					AddOrUpdateListViewItem("Scale B High Value", scalehighboxB.Text);
					theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor B Scaling Type=" + scaletypeboxB.Text + ", High=" + scalehighboxB.Text + ", Low=" + scalelowboxB.Text, true);
					changeLog.Add("Set Sensor B Scaling Type=" + scaletypeboxB.Text + ", High=" + scalehighboxB.Text + ", Low=" + scalelowboxB.Text);
				}
			}
			UnlockButtonsForDeviceType(lastDevType);
		}



        private void setstatechange_Click(object sender, System.EventArgs e)
		{
			byte[] packet = new byte[2];
			// Only two options (ON & OFF), choice is made in the combo box
			packet[0] = 0x09;
			// Here the mapping is the reverse of the sensor mode handler: index 0 sends 0 and any
			// other index sends 1.
			if(this.statechangebox.SelectedIndex == 0)
			{
				packet[1] = 0x00;
			}
			else
			{
				packet[1] = 0x01;
			}

			LockButtons();
			packet_mask_target = packet_mask = 0x00;
			ncconfiglabel.Text = "Setting state change checkin...";
			seqnum++;
			ota_frame frame = new ota_frame(seqnum, 0x11, 0x02, packet);
			curCommand = sfConfig.NCConfigCommand.SET_PARAM;
			if (!theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + frame.ToString(), 5000)) {
				ncconfiglabel.Text = "Timed out setting state change checkin";
			} else if (curCommand != sfConfig.NCConfigCommand.NAK) {
				AddOrUpdateListViewItem("State Change Checkin", statechangebox.Text);
				theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set State Change Checkin " + statechangebox.Text, true);
				changeLog.Add("Set State Change Checkin " + statechangebox.Text);
			}
			UnlockButtonsForDeviceType(lastDevType);
		}

	}
}
