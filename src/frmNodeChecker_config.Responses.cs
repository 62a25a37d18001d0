/*
 * Parses replies from a wireless node into updates on a configuration form. Text lines from the
 * radio link are filtered, turned into bytes or `ota_frame` objects and matched against the
 * pending command. The results go into status labels, the `ncconfiglist` rows, the
 * float-calibration and HART-provisioning dialogs, and a virtual serial port. `seqnum`,
 * `curCommand` and `lastDevType` must hold the values for the outstanding request before its reply
 * arrives, because they decide whether a reply is used and how it is read. When a request
 * completes, `curCommand` here and `curCommand` on the parent form are both cleared, so a
 * request's state is split across both forms. `LockButtons` and `UnlockAllButtons` switch most
 * controls off or on together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace SyreMex
{
	public partial class frmNodeChecker_config : Form, IToolkitForm
	{
		/// <summary>
		/// Receives the level offset and the uncalibrated reading when a ZERO reply arrives for
		/// device type 52.
		/// </summary>
		frmNodeChecker_config_floatScout_cal floatScoutcal;
		/// <summary>
		/// When not null, receives every decoded HART reply as raw bytes.
		/// </summary>
		frmGW_HART_provisioning HARTprovisioning;


		/// <summary>
		/// Its curCommand is reset to NONE when a reply completes a request, and its vsport
		/// receives decoded HART bytes.
		/// </summary>
		public frmNodeChecker theParent;

		/// <summary>
		/// Chooses which branch of ParseConfigResponse reads a reply; set to NONE on success or NAK
		/// when the node refuses.
		/// </summary>
		public sfConfig.NCConfigCommand curCommand;

		/// <summary>
		/// Read by the sensor power replies; when true it overrides the reported on/off state in
		/// both the button text and the list row.
		/// </summary>
		private bool alwaysOn = false;
		private bool sensorOn = false;
		/// <summary>
		/// Chooses how SCAN_HART_ID replies are read: as a 16-bit address bitmap when true, as a
		/// single address byte when false.
		/// </summary>
		protected internal bool extended_find_supported = false;

		/// <summary>
		/// Low nibble of the frame's packet byte holds the number of packets in a multi-packet
		/// reply.
		/// </summary>
		private const int total_mask = 0x0F;
		private int packet_total = 0;

		/// <summary>
		/// High nibble holds this packet's 1-based position. Example: 0x23 is packet 2 of 3.
		/// </summary>
		private const int index_mask = 0xF0;
		private int packet_index = 0;
		/// <summary>
		/// One bit per GET_ALL_PARAMS packet received, with packet n setting bit n-1;
		/// ParseConfigResponse only ORs bits in and never clears them.
		/// </summary>
		public int packet_mask = 0;
		/// <summary>
		/// All-ones mask for the expected packet count, e.g. 3 packets give 7 (binary 111).
		/// </summary>
		public int packet_mask_target = 0;

		/// <summary>
		/// One minute in seconds; setCheckinBox also divides by it to show whole minutes.
		/// </summary>
		private const uint default_checkin_seconds = 60;
		/// <summary>
		/// Designer-created controls; LockButtons and UnlockAllButtons switch many of them as a
		/// group.
		/// </summary>
		private GroupBox generalbox;
		private GroupBox analogbox;
		private TextBox scalehighboxA;
		private TextBox scalelowboxA;
		private ComboBox scaletypeboxA;
		private GroupBox sensorpowerbox;
		private GroupBox analogzerobox;
		private GroupBox digitalbox;
		protected internal ListView ncconfiglist;
		protected internal Label zerolabel;
		private ComboBox cmdpause;
		private ComboBox cmdtimeout;
		private Button writenewsteps;
		private Button readcurrentsteps;
		private TextBox changedevicebox;
		private Button deletechecked;
		private Button deleteall;
		private Button addnewstep;
		private ComboBox regsizebox;
		private TextBox regcountbox;
		private TextBox addrbox;
		private ComboBox funccodebox;
		private Button movedown;
		private Button moveup;
		private Button mbuncheckall;
		private Button mbcheckall;
		private ComboBox uartbox;
		private ComboBox baudbox;
		private ComboBox cmdpause2;
		private ComboBox cmdtimeout2;
		private Button writenewsteps2;
		private Button readcurrentsteps2;
		private Button deletechecked2;
		private Button deleteall2;
		private Button addnewstep2;
		private ComboBox regsizebox2;
		private TextBox regcountbox2;
		private TextBox addrbox2;
		private ComboBox funccodebox2;
		private TextBox mbdeviceidbox;
		private Button movedown2;
		private Button moveup2;
		private Button mbuncheckall2;
		private Button mbcheckall2;
		private ComboBox uartbox2;
		private ComboBox baudbox2;
		private Button forceCheckin;
		private ComboBox toHART;
		private ComboBox fromHART;
		private Label lblhartscansts;
		private Label lblhartsetstatus;
		private GroupBox hartbox;
		private TextBox scalehighboxB;
		private TextBox scalelowboxB;
		private ComboBox scaletypeboxB;
		private GroupBox relaybox;
		private RadioButton chAbutton;
		private Button refreshbtn;
		protected internal ToolStripStatusLabel ncconfiglabel;
		private ToolStripMenuItem stateChangeLatchSettingsToolStripMenuItem;
		private ToolStripMenuItem networkProvisioningToolStripMenuItem;
		private ToolStripMenuItem zeroCountersToolStripMenuItem;
		private ToolStripMenuItem zeroTotalVolumeToolStripMenuItem;
		private GroupBox turbinebox;
		private ToolStripMenuItem digitalInputDebounceToolStripMenuItem;
		private ToolStripMenuItem specificGravityToolStripMenuItem;
		private ToolStripMenuItem editAdaptiveReportingSettingsToolStripMenuItem;
		private RadioButton btnScaled;
		private PictureBox txlight;
		private PictureBox rxlight;
		private Label txlabel;
		private Label rxlabel;
		private Button radarmaster;
		private Button pactware;
		protected internal Label lblOffset;
		private ComboBox samplebox;
		private GroupBox gbPressureScout;
		private ComboBox checkinbox2;




		/// <summary>
		/// A reply whose frame sequence number differs from this value is dropped without any
		/// change.
		/// </summary>
		public byte seqnum = 0;
		/// <summary>
		/// Starts at one minute and is shown through setCheckinBox.
		/// </summary>
		private uint checkin_int_seconds = default_checkin_seconds;

		/// <summary>
		/// Device type code that selects device-specific branches: 52 and 56 in ZERO handling, 37
		/// and 38 in sensor power labels.
		/// </summary>
		public int lastDevType = 0;

		/// <summary>
		/// setSampleBox maps 15 to list index 1 and any other value to index 0.
		/// </summary>
		private uint sample_interval = 15;

		/// <summary>
		/// Disables the settings group boxes, both sets of communication and Modbus step controls,
		/// the tool launch buttons, their indicator lights and the menu items.
		/// </summary>
		public void LockButtons()
		{

			generalbox.Enabled = false;
			sensorpowerbox.Enabled = false;
			analogbox.Enabled = false;
			digitalbox.Enabled = false;
			analogzerobox.Enabled = false;
			hartbox.Enabled = false;
			relaybox.Enabled = false;
			turbinebox.Enabled = false;

			//comm
			baudbox.Enabled = false;
			uartbox.Enabled = false;
			cmdtimeout.Enabled = false;
			cmdpause.Enabled = false;

			baudbox2.Enabled = false;
			uartbox2.Enabled = false;
			cmdtimeout2.Enabled = false;
			cmdpause2.Enabled = false;


			//masters
			pactware.Enabled = false;
			radarmaster.Enabled = false;
			rxlabel.Enabled = false;
			rxlight.Enabled = false;
			txlabel.Enabled = false;
			txlight.Enabled = false;

			//modbus
			changedevicebox.Enabled = false;
			mbcheckall.Enabled = false;
			mbuncheckall.Enabled = false;
			moveup.Enabled = false;
			movedown.Enabled = false;
			deletechecked.Enabled = false;
			deleteall.Enabled = false;
			mbdeviceidbox.Enabled = false;
			mbcheckall2.Enabled = false;
			mbuncheckall2.Enabled = false;
			moveup2.Enabled = false;
			movedown2.Enabled = false;
			deletechecked2.Enabled = false;
			deleteall2.Enabled = false;
			readcurrentsteps.Enabled = false;
			writenewsteps.Enabled = false;
			readcurrentsteps2.Enabled = false;
			writenewsteps2.Enabled = false;

			//add modbus
			addnewstep.Enabled = false;
			funccodebox.Enabled = false;
			addrbox.Enabled = false;
			regcountbox.Enabled = false;
			regsizebox.Enabled = false;

			addnewstep2.Enabled = false;
			funccodebox2.Enabled = false;
			addrbox2.Enabled = false;
			regcountbox2.Enabled = false;
			regsizebox2.Enabled = false;

			forceCheckin.Enabled = false;
			refreshbtn.Enabled = false;
			stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
			digitalInputDebounceToolStripMenuItem.Enabled = false;
			networkProvisioningToolStripMenuItem.Enabled = false;
			zeroCountersToolStripMenuItem.Enabled = false;
			zeroTotalVolumeToolStripMenuItem.Enabled = false;
			specificGravityToolStripMenuItem.Enabled = false;
			editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

			// UnlockAllButtons does not re-enable this box, so it stays disabled after an unlock.
			gbPressureScout.Enabled = false;
		}

		/// <summary>
		/// Enables the same controls as LockButtons, except gbPressureScout.
		/// </summary>
		public void UnlockAllButtons()
		{

			generalbox.Enabled = true;
			sensorpowerbox.Enabled = true;
			analogbox.Enabled = true;
			digitalbox.Enabled = true;
			analogzerobox.Enabled = true;
			hartbox.Enabled = true;
			relaybox.Enabled = true;
			turbinebox.Enabled = true;

			baudbox.Enabled = true;
			uartbox.Enabled = true;
			cmdtimeout.Enabled = true;
			cmdpause.Enabled = true;

			baudbox2.Enabled = true;
			uartbox2.Enabled = true;
			cmdtimeout2.Enabled = true;
			cmdpause2.Enabled = true;

			pactware.Enabled = true;
			radarmaster.Enabled = true;
			rxlabel.Enabled = true;
			rxlight.Enabled = true;
			txlabel.Enabled = true;
			txlight.Enabled = true;

			changedevicebox.Enabled = true;
			mbcheckall.Enabled = true;
			mbuncheckall.Enabled = true;
			moveup.Enabled = true;
			movedown.Enabled = true;
			deletechecked.Enabled = true;
			deleteall.Enabled = true;
			mbdeviceidbox.Enabled = true;
			mbcheckall2.Enabled = true;
			mbuncheckall2.Enabled = true;
			moveup2.Enabled = true;
			movedown2.Enabled = true;
			deletechecked2.Enabled = true;
			deleteall2.Enabled = true;
			readcurrentsteps.Enabled = true;
			writenewsteps.Enabled = true;
			readcurrentsteps2.Enabled = true;
			writenewsteps2.Enabled = true;

			addnewstep.Enabled = true;
			funccodebox.Enabled = true;
			addrbox.Enabled = true;
			regcountbox.Enabled = true;
			regsizebox.Enabled = true;

			addnewstep2.Enabled = true;
			funccodebox2.Enabled = true;
			addrbox2.Enabled = true;
			regcountbox2.Enabled = true;
			regsizebox2.Enabled = true;

			forceCheckin.Enabled = true;
			refreshbtn.Enabled = true;
			stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
			digitalInputDebounceToolStripMenuItem.Enabled = true;
			networkProvisioningToolStripMenuItem.Enabled = true;
			zeroCountersToolStripMenuItem.Enabled = true;
			zeroTotalVolumeToolStripMenuItem.Enabled = true;
			specificGravityToolStripMenuItem.Enabled = true;
			editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// Keeps one two-column row per label: it adds the row if the label is missing, otherwise
		/// it overwrites the second column.
		/// </summary>
		private void AddOrUpdateListViewItem(string item, string sub_item)
		{
			// The row whose first column is exactly this label is the one updated.
			if (ncconfiglist.FindItemWithText(item, false, 0, false) == null)
			{
				// Items.Add returns the new item, so SubItems.Add appends the value as the second
				// column.
				ncconfiglist.Items.Add(item).SubItems.Add(sub_item);
			}
			else
			{
				// Index 1 is the value column, which every row added by this method has.
				ncconfiglist.FindItemWithText(item, false, 0, false).SubItems[1].Text = sub_item;
			}
		}

		/// <summary>
		/// Removes the first row whose first column matches; an absent label does nothing.
		/// </summary>
		private void RemoveListViewItem(string item)
		{
			if (ncconfiglist.FindItemWithText(item, false, 0, false) != null)
			{
				ncconfiglist.Items.Remove(ncconfiglist.FindItemWithText(item, false, 0, false));
			}
		}

		/// <summary>
		/// Returns the value column of the matching row, or an empty string when no row matches.
		/// </summary>
		private string GetListViewSubItem(string item)
		{
			if (ncconfiglist.FindItemWithText(item, false, 0, false) != null)
			{
				return ncconfiglist.FindItemWithText(item, false, 0, false).SubItems[1].Text;
			}
			return "";
		}

		/// <summary>
		/// Lines starting with "h" or containing OK or ERROR are treated as modem chatter and
		/// skipped. Any other line is read as hex pairs, so "0A1B" becomes {0x0A, 0x1B}. A pair
		/// that fails to parse leaves 0 in its byte. Any exception in the block, including the one
		/// Substring throws on an odd-length line, is swallowed, so nothing is forwarded and
		/// theParent.curCommand stays unchanged.
		/// </summary>
		public void ParseHARTResponse(string line)
		{
			if (!line.StartsWith("h") && !line.Contains("OK") && !line.Contains("ERROR"))
			{
				//response
				try
				{
					// One byte per two hex characters; integer division drops a trailing odd
					// character from the size.
					byte[] bytes = new byte[line.Length / 2];
					byte value;
					for (int i = 0; i < line.Length; i += 2)
					{
						if (byte.TryParse(line.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out value))
						{
							// i >> 1 maps the character offset to the byte offset, e.g. i = 4 goes
							// into bytes[2].
							bytes[i >> 1] = value;
						}
					}


					//collect this data and send it to PC, then clear command and return
					if (theParent.vsport != null && theParent.vsport.IsCreated && theParent.vsport.IsOpened)
					{
						// Waits until the port has no pending input before writing, pumping UI
						// messages so the form keeps responding while it waits.
						while (theParent.vsport.InCount > 0)
						{
							Application.DoEvents();
						}
						theParent.vsport.WriteArray(bytes);
					}

					// The provisioning dialog gets the same bytes that were sent to the port.
					if (HARTprovisioning != null)
					{
						HARTprovisioning.ParseHARTResponse(bytes);
					}

					// Passes the hex character count, not the byte count.
					blinkRXLight(bytes.Length * 2);

					// Only the parent's command is cleared; this form's curCommand is left as it
					// was.
					theParent.curCommand = frmNodeChecker.NCCommand.NONE;
				}
				catch
				{
				}
			}

		}

		/// <summary>
		/// Other traces: 30 s shows "30 seconds", 60 s "1 minute", 180 s "3 minutes".
		/// </summary>
		private void setCheckinBox()
		{
			// Whole minutes are shown in minutes and other intervals in seconds. Example: 90 s
			// shows as "90 seconds".
			if (checkin_int_seconds < default_checkin_seconds || checkin_int_seconds % default_checkin_seconds != 0)
			{
				checkinbox2.Text = checkin_int_seconds.ToString() + " seconds";
			}
			else if (checkin_int_seconds == default_checkin_seconds)
			{
				checkinbox2.Text = "1 minute";
			}
			else
			{
				checkinbox2.Text = (checkin_int_seconds / default_checkin_seconds).ToString() + " minutes";
			}
		}

		/// <summary>
		/// Depends on samplebox listing the 15-unit choice as its second item.
		/// </summary>
		private void setSampleBox()
		{
			if (15 == sample_interval)
			{
				samplebox.SelectedIndex = 1;
			}
			else
			{
				samplebox.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// Skips lines that start with "o" or contain OK or ERROR, and drops frames whose sequence
		/// number is not the current seqnum. Then it dispatches on curCommand. In this code command
		/// 255 means accepted and 254 means refused. Most branches act only on 255, and any other
		/// code leaves the request pending.
		/// </summary>
		public void ParseConfigResponse(string response)
		{
			ota_frame ota;
			// Byte position in the payload for parseTag; GET_PARAM reads one tag at 0,
			// GET_ALL_PARAMS advances it.
			int offset = 0;
			// Bytes consumed by the last parseTag call; 0 ends the tag loop.
			int ret;

			if (!response.StartsWith("o") && !response.Contains("OK") && !response.Contains("ERROR"))
			{
				//response
				ota = new ota_frame(response);

				if (ota.seqnum != seqnum)
				{
					return; //ignore response
				}

				switch (curCommand)
				{
					// Three paths by device type: 52 fills the float-calibration dialog, 56 shows
					// a raw offset in lblOffset, and others fill zerolabel, scaled if asked.
					case sfConfig.NCConfigCommand.ZERO:
						if (ota.command == 0xff)
						{
							if (lastDevType == 52)
							{
								// The offset is a float at payload bytes 2 to 5, split into feet
								// and inches. Example: 30 gives 2 ft 6.0 in. Truncation goes
								// toward zero, so -30 gives -2 ft -6.0 in.
								float zval = BitConverter.ToSingle(ota.payload, 2);
								float ft = zval / 12;
								ft = (float)Math.Truncate(ft);
								float inch = zval % 12;
								// The chained assignment puts "Success" on both the status bar and
								// the dialog.
								ncconfiglabel.Text = floatScoutcal.calstatus.Text = "Success";
								floatScoutcal.lbloffset.Text = "Level Offset: " + ft.ToString() + " ft  " + inch.ToString("0.0") + " in";

								float ftFmValue, zeroValue;
								// The user's uncalibrated entry in total inches; a box that fails
								// to parse counts as 0.
								bool b1 = float.TryParse(floatScoutcal.zeroval_ft.Text, out ftFmValue);
								bool b2 = float.TryParse(floatScoutcal.zeroval_in.Text, out zeroValue);
								float uncalval = ftFmValue * 12;
								uncalval += zeroValue;

								// Shown only if at least one box parsed and the total is not
								// negative. Example: 5 ft 0 in (60) minus an offset of 30 gives
								// 30, shown as 2 ft 6.0 in.
								if (uncalval >= 0 && (b1 || b2))
								{
									uncalval -= zval;
									ftFmValue = uncalval / 12;
									ftFmValue = (float)Math.Truncate(ftFmValue);
									zeroValue = uncalval % 12;

									floatScoutcal.lblnonzeroed.Text = "Uncalibrated Reading: " + ftFmValue.ToString() + " ft  " + zeroValue.ToString("0.0") + " in";
								}
								else
								{
									floatScoutcal.lblnonzeroed.Text = "Uncalibrated Reading:";
								}
							}
							else
							{

								if (lastDevType == 56)
								{
									if (ota.command == 255)
									{
										// Device type 56 shows the raw value with no unit scaling.
										float zval = BitConverter.ToSingle(ota.payload, 2);
										lblOffset.Text = "Success. Zero Offset: " + zval.ToString();
										ncconfiglabel.Text = "Success";
										theParent.curCommand = frmNodeChecker.NCCommand.NONE;
										curCommand = sfConfig.NCConfigCommand.NONE;
									}
								}
								else
								{


									// With Scaled chosen, the value is converted using channel A's
									// or channel B's scale settings, depending on chAbutton.
									float zval = BitConverter.ToSingle(ota.payload, 2);
									ncconfiglabel.Text = "Success";
									if (btnScaled.Checked)
									{
										float high, low;
										if (chAbutton.Checked)
										{
											// Converts only when a scale type is chosen and both
											// bounds parse; otherwise zval stays raw. Any type
											// other than "4-20mA" uses the voltage conversion.
											if (scaletypeboxA.Text != "None" && float.TryParse(scalelowboxA.Text, out low) && float.TryParse(scalehighboxA.Text, out high))
											{
												if (scaletypeboxA.Text == "4-20mA")
												{
													zval = (float)Scaling.convert_mA_to_units((decimal)zval, (decimal)low, (decimal)high);
												}
												else
												{
													zval = (float)Scaling.convert_V_to_units((decimal)zval, (decimal)low, (decimal)high);
												}
											}
										}
										else
										{
											if (scaletypeboxB.Text != "None" && float.TryParse(scalelowboxB.Text, out low) && float.TryParse(scalehighboxB.Text, out high))
											{
												if (scaletypeboxB.Text == "4-20mA")
												{
													zval = (float)Scaling.convert_mA_to_units((decimal)zval, (decimal)low, (decimal)high);
												}
												else
												{
													zval = (float)Scaling.convert_V_to_units((decimal)zval, (decimal)low, (decimal)high);
												}
											}
										}
									}

									zerolabel.Text = "Success. Zero Offset: " + zval.ToString();
								}
							}
							// Every accepted ZERO reply clears both pending commands; a 254 reply
							// is left to the shared handler after the switch.
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.GET_PARAM:
						if (ota.command == 255)
						{
							// Parses the single tag at offset 0; its return value is not used
							// here.
							parseTag(ota, offset);
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.GET_ALL_PARAMS:
						// Example: packet byte 0x23 gives total 3 and index 2, which sets bit 1;
						// the target is 7.
						packet_total = ota.packet_index & total_mask;
						packet_index = (ota.packet_index & index_mask) >> 4;
						packet_mask |= 1 << (packet_index - 1);
						// Math.Pow returns a double, so the result is cast; a total of 0 gives a
						// target of 0.
						packet_mask_target = (int)Math.Pow(2, packet_total) - 1;

						// The mask bit was recorded above before this check, so a packet with any
						// command code counts as received.
						if (ota.command == 255)
						{
							// Each call consumes one tag and returns its length; the loop stops at
							// the end of the payload or on a 0 return.
							while (offset < ota.payload.Length)
							{
								if ((ret = parseTag(ota, offset)) == 0)
								{
									//end of string
									break;
								}
								else
								{
									offset += ret;
								}
							}

							// Until every packet has arrived, curCommand stays GET_ALL_PARAMS, so
							// later packets with the same seqnum come back to this branch.
							if (packet_mask == packet_mask_target)
							{
								ncconfiglabel.Text = "Success";
								theParent.curCommand = frmNodeChecker.NCCommand.NONE;
								curCommand = sfConfig.NCConfigCommand.NONE;
							}
						}
						break;
					// Acknowledgement only: on 255 the payload is ignored, Success is shown and
					// both commands are cleared.
					case sfConfig.NCConfigCommand.SET_PARAM:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.CHECKIN:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					// payload[0] non-zero means powered. The button shows the next action: "Turn
					// Off" when on, "Always On" when alwaysOn is set, "Turn On" when off.
					case sfConfig.NCConfigCommand.SENSOR_A_POWER:
						if (ota.command == 255)
						{
							sensorOn = (ota.payload[0] == 0x00) ? false : true;
							if (sensorOn == true)
							{
								if (alwaysOn == true)
								{
									set_sensorpower("Always On");
								}
								else
								{
									set_sensorpower("Turn Off");
								}
							}
							else
							{
								set_sensorpower("Turn On");
							}

							// alwaysOn takes priority over the reported state in the list row.
							if (alwaysOn == true)
							{
								AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
							}
							else
							{
								if (sensorOn == true)
								{
									// Types 37 and 38 name the channel in the row text.
									if (lastDevType == 37 || lastDevType == 38)
									{
										AddOrUpdateListViewItem("Sensor Power", "Ch A ON");
									}
									else
									{
										AddOrUpdateListViewItem("Sensor Power", "ON");
									}
								}
								else
								{
									AddOrUpdateListViewItem("Sensor Power", "OFF");

								}
							}

							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					// Same as channel A, differing only in the "Ch B ON" text. Both channels write
					// the single "Sensor Power" row and share sensorOn, so the latest reply of
					// either channel wins.
					case sfConfig.NCConfigCommand.SENSOR_B_POWER:
						if (ota.command == 255)
						{
							sensorOn = (ota.payload[0] == 0x00) ? false : true;
							if (sensorOn == true)
							{
								if (alwaysOn == true)
								{
									set_sensorpower("Always On");
								}
								else
								{
									set_sensorpower("Turn Off");
								}
							}
							else
							{
								set_sensorpower("Turn On");
							}

							if (alwaysOn == true)
							{
								AddOrUpdateListViewItem("Sensor Power", "ALWAYS ON");
							}
							else
							{
								if (sensorOn == true)
								{
									if (lastDevType == 37 || lastDevType == 38)
									{
										AddOrUpdateListViewItem("Sensor Power", "Ch B ON");
									}
									else
									{
										AddOrUpdateListViewItem("Sensor Power", "ON");
									}
								}
								else
								{
									AddOrUpdateListViewItem("Sensor Power", "OFF");

								}
							}

							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.SCAN_HART_ID:
						if (ota.command == 255)
						{
							if (extended_find_supported == true)
							{
								// In extended mode the payload holds a 16-bit bitmap. Bit i set
								// means bus address i answered. Example: 0x0005 lists addresses
								// 0 and 2.
								ushort usVal = BitConverter.ToUInt16(ota.payload, 0);
								string hart_device_ids = "";
								for (int i = 0; i < 16; i++)
								{
									if ((usVal & (ushort)((ushort)1 << i)) != 0)
									{
										// Each address is prefixed with ", ", and Substring(2)
										// strips the first separator, so addresses 0 and 2 show as
										// "Found HART 0, 2".
										hart_device_ids += ", " + i.ToString();
									}
								}

								if (hart_device_ids == "")
								{
									lblhartscansts.Text = "No HART Devices Found";
								}
								else
								{
									lblhartscansts.Text = "Found HART " + hart_device_ids.Substring(2, hart_device_ids.Length - 2);
								}
							}
							else
							{
								// payload[0] is the single found address. If fromHART lists it, it
								// becomes the source and the target is set to "1".
								lblhartscansts.Text = "Found HART " + ota.payload[0].ToString();
								if (fromHART.Items.Contains(ota.payload[0].ToString()))
								{
									fromHART.Text = ota.payload[0].ToString();
									toHART.Text = "1";
								}
							}

							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						else if (ota.command == 254)
						{
							// The return skips the shared 254 handler, so the status bar shows
							// Success even though nothing was found.
							lblhartscansts.Text = "No HART Devices Found";

							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
							return;
						}
						break;
					case sfConfig.NCConfigCommand.SET_HART_ID:
						if (ota.command == 255)
						{
							// toHART.Text is read when the reply arrives, not when the request was
							// sent.
							lblhartsetstatus.Text = "HART Device set to ID " + toHART.Text;

							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						else if (ota.command == 254)
						{
							lblhartsetstatus.Text = "No HART Found";

							ncconfiglabel.Text = "Request was not accepted";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NAK;
							return;
						}
						break;
					// Relay, counter and provisioning commands are acknowledgement only, like
					// SET_PARAM.
					case sfConfig.NCConfigCommand.RELAY1_CTRL:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.RELAY2_CTRL:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.CLEAR_COUNTER:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					case sfConfig.NCConfigCommand.NWK_PROVISION:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Success";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
					// Also covers NONE and NAK: a matching-seqnum 255 reply with no known pending
					// request still reports acceptance.
					default:
						if (ota.command == 255)
						{
							ncconfiglabel.Text = "Unknown request accepted";
							theParent.curCommand = frmNodeChecker.NCCommand.NONE;
							curCommand = sfConfig.NCConfigCommand.NONE;
						}
						break;
				}

				// This runs after the switch for every command. A 254 reply marks the request NAK,
				// except in the two HART cases that have already returned with their own "not
				// found" status (the address change marked NAK there).
				if (ota.command == 254)
				{
					ncconfiglabel.Text = "Request was not accepted";
					theParent.curCommand = frmNodeChecker.NCCommand.NONE;
					curCommand = sfConfig.NCConfigCommand.NAK;
				}
			}
		}
	}
}
