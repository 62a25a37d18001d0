/*
 * Maps a numeric Node device type onto the enabled, visible and checked state of the settings
 * form's panels, buttons and menu items, and resizes the form when the type changes.
 * UnlockButtonsForDeviceType compares the incoming type with lastDevType, which it keeps between
 * calls, so the form width is recalculated only on the first call for a new type. Each call starts
 * from LockButtons and re-enables the check-in and refresh buttons. It then picks the turbine or
 * digital panel and the PACTware controls, and a switch applies the per-type rules, reading the
 * form's alwaysOn and sensorOn flags for sensor power. Types without a case fall through to
 * UnlockAllButtons.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Drawing;

namespace SyreMex
{
	// Class for the Settings UI form
	public partial class frmNodeChecker_config : Form, IToolkitForm
	{
		// Set the enabling/disabling of various buttons,
		// boxes, etc in the UI based on the type of Node we're communicating with
		// Different Node product types support different command sets
		public void UnlockButtonsForDeviceType(int type)
		{
			// Becomes true only when the type differs from the one given on the previous call.
			// Each case checks it before resizing, so calling again with the same type keeps
			// whatever size the window currently has instead of snapping it back.
			bool onTypeChange = false;
			if (lastDevType != type)
			{
				onTypeChange = true;
			}
			// Updated before the switch runs, so even a type that ends in the default case becomes
			// the new baseline, and a second call with that same type does not count as a change.
			lastDevType = type;

			// Runs first so that every enable which follows, here and in the chosen case, is
			// applied after it. The check-in and refresh buttons are turned back on for every
			// device type, including types with no case.
			LockButtons();
			forceCheckin.Enabled = true;
			refreshbtn.Enabled = true;

			// The turbine and digital panels are alternatives, and exactly one of them is made
			// visible. Visibility is decided here, outside the switch, while the cases set only
			// Enabled; the TURBIN_BIPHASE case later enables turbinebox.
			if (type == (int)frmMain.DevType.TURBIN_BIPHASE)
			{
				digitalbox.Visible = false;
				turbinebox.Visible = true;
			}
			else
			{
				turbinebox.Visible = false;
				digitalbox.Visible = true;
			}

			// The int type is cast back to DevType and checked together with the main and radio
			// version numbers held by theParent. The same device type can therefore gain or lose
			// the PACTware and RadarMaster controls depending on those version numbers.
			if (frmMain.SupportsRemotePACTware((frmMain.DevType)type, theParent.cur_pactware_MainVerNum, theParent.cur_pactware_RadioVerNum)) 
			{
				// Chained assignment is right-associative, so the single value reaches every
				// property in the chain. Across these two lines, the tx, rx, PACTware and
				// RadarMaster controls all get both Visible and Enabled set.
				txlight.Visible = txlabel.Visible = pactware.Visible = radarmaster.Visible = true;
				rxlight.Enabled = rxlight.Visible = rxlabel.Enabled = rxlabel.Visible = txlabel.Enabled = txlight.Enabled = pactware.Enabled = radarmaster.Enabled = true;
			} else {
				// The same controls are hidden and disabled when the type and version numbers do
				// not support remote PACTware.
				txlight.Visible = txlabel.Visible = pactware.Visible = radarmaster.Visible = false;
				rxlight.Enabled = rxlight.Visible = rxlabel.Enabled = rxlabel.Visible = txlabel.Enabled = txlight.Enabled = pactware.Enabled = radarmaster.Enabled = false;
			}

			// Hidden by default before the switch. Only the SENTINEL, PRESSURE_SCOUT and HART
			// cases in this switch set it visible again.
			hARTSensorConfigurationToolStripMenuItem.Visible = false;

			// Switches on the raw int, so every case label casts a DevType member to int. Every
			// case except default sets all eight tool-strip menu items explicitly and sets Visible
			// on both Modbus step panels, so those controls never keep values from the previously
			// shown type.
			switch (type)
			{
				//Basic 4-20 Macros
				case (int)frmMain.DevType.SOLO_RADIO:
				// SOLO_RADIO, FLOATSCOUT_NEW and TV_MINI share this body. The inner type checks
				// further down are the only places where the three differ.
				case (int)frmMain.DevType.FLOATSCOUT_NEW:
				case (int)frmMain.DevType.TV_MINI:

					//Disabling the check-in dropdown for those types that don't support it
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					// DropDownList makes the combo box select-only: the user can pick a check-in
					// interval from normalCheckins but cannot type one. The cases that use
					// DropDown instead allow typed values.
					checkinbox.DataSource = normalCheckins;

					// Of the eight menu items, this group enables only state-change latching,
					// digital input debounce and counter zeroing.
					stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
					networkProvisioningToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					//Enable all basic-n-420 commands/views
					generalbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = digitalbox.Enabled = true;

					//check-in panel
					lblcheckin.Enabled = checkinbox.Enabled = setcheckininterval.Enabled = false;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					//sensor panel
					lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
					// FLOATSCOUT_NEW keeps only channel A. Channel A is checked first, then
					// channel B is both disabled and unchecked, so a device of this type cannot be
					// left with channel B selected. For TV_MINI, the branch below disables boxes
					// that the common line above enabled; swapping the order of those lines would
					// leave them enabled.
					if (type == (int)frmMain.DevType.FLOATSCOUT_NEW)
					{
						//FloatScout only allows A type scaling
						lblscalingtypeB.Enabled = scaletypeboxB.Enabled = lblscalehighB.Enabled = scalehighboxB.Enabled = lblscalelowB.Enabled = scalelowboxB.Enabled = false;
						chAbutton.Checked = true;
						chBbutton.Enabled = chBbutton.Checked = false;
					}
					else if (type == (int)frmMain.DevType.TV_MINI) {
						//TV Mini is all without sensor power and analog panels
						sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = false;
					}

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					//hart panel
					hartbox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					// The width is scaled and the height is taken unchanged from fullSize. The int
					// cast truncates, so a fullSize.Width of 999 with a scale of 0.5 gives 499.5
					// and then 499 pixels. Nothing is resized when the type is unchanged.
					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					//sensor power stuff
					if (alwaysOn)
					{
						// With alwaysOn set, the on-time box is disabled and set_sensorpower
						// receives "Always On". Otherwise the box is enabled and the string names
						// the opposite of the current sensorOn state, so a sensor that is on gets
						// "Turn Off". This three-way block recurs in the SENTINEL, SG_SCOUT, HART
						// and TASK_2 cases and in the GALAXY branch.
						sensoronbox.Enabled = false;
						set_sensorpower("Always On");
					}
					else
					{
						sensoronbox.Enabled = true;
						if (sensorOn)
						{
							set_sensorpower("Turn Off");
						}
						else
						{
							set_sensorpower("Turn On");
						}
					}

					break;

				//Sentinel includes HART support
				case (int)frmMain.DevType.SENTINEL_RDS:
				// SENTINEL_RDS and SENTINEL_SSS share one body. Unlike the basic group above, they
				// enable hartbox, keep analogbox and analogzerobox disabled, and show the HART
				// sensor configuration menu item.
				case (int)frmMain.DevType.SENTINEL_SSS:
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
					networkProvisioningToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					//Enable all Sentinel commands/views
					generalbox.Enabled = sensorpowerbox.Enabled = digitalbox.Enabled = hartbox.Enabled = true;

					//check-in panel
					lblcheckin.Enabled = checkinbox.Enabled = setcheckininterval.Enabled = false;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					//sensor panel
					lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					//Sentinel has no relays!
					analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					// Reverses the hiding done before the switch, for both Sentinel variants.
					hARTSensorConfigurationToolStripMenuItem.Visible = true;

					//sensor power stuff
					if (alwaysOn)
					{
						sensoronbox.Enabled = false;
						set_sensorpower("Always On");
					}
					else
					{
						sensoronbox.Enabled = true;
						if (sensorOn)
						{
							set_sensorpower("Turn Off");
						}
						else
						{
							set_sensorpower("Turn On");
						}
					}

					break;

				//Sourcff - Little similar to Sentinel, but data presentation is substantially different
				case (int)frmMain.DevType.SOURCFF:
					// Unlike the neighbouring analog cases, SOURCFF does not touch the check-in
					// panel controls or the channel B on-time controls. It locks only radio mode,
					// power mode and the relay channel rows.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
					networkProvisioningToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					//Enable all Sourcff commands/views
					generalbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = digitalbox.Enabled = true;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					//sensor panel
					lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					//Sourcff has no relays!
					//Sourcff doesn't support hart, either
					hartbox.Enabled = relaybox.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;
					// SOURCFF never uses always-on mode: the checkbox is cleared and disabled, and
					// the power logic below ignores alwaysOn entirely.
					alwaysonsensor.Checked = alwaysonsensor.Enabled = false;

					//sensor power stuff
					if (sensorOn)
					{
						// Here sensorOn also gates the whole sensor power panel. The panel is
						// disabled while the sensor is on and enabled while it is off, and the
						// action string follows the same rule of on giving "Turn Off".
						sensorpowerpanel.Enabled = false;
						set_sensorpower("Turn Off");
					}
					else
					{
						sensorpowerpanel.Enabled = true;
						set_sensorpower("Turn On");
					}

					break;

				//EZ-Analog
				case (int)frmMain.DevType.PRESSURE_SCOUT:
					// PRESSURE_SCOUT is the only case that enables hartbox together with the
					// analog and analog zero boxes.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
					networkProvisioningToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = sensorpowerbox.Enabled = digitalbox.Enabled = hartbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = true;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					//sensor panel
					lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					//analog scaling settings
					lblscalingtypeA.Enabled = scaletypeboxA.Enabled = lblscalehighA.Enabled = scalehighboxA.Enabled = lblscalelowA.Enabled = scalelowboxA.Enabled = setscalevaluesA.Enabled = false;
					// This is the mirror image of FLOATSCOUT_NEW. Channel A's scaling controls are
					// disabled, channel B is checked, and channel A is then disabled and
					// unchecked, leaving B as the only usable channel.
					chBbutton.Checked = true;
					chAbutton.Enabled = chAbutton.Checked = false;
					relaybox.Enabled = false;           //SV Solo - intrinsic safety

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;
					// As with SOURCFF, always-on is cleared and disabled, and the power logic
					// below depends on sensorOn alone.
					alwaysonsensor.Checked = alwaysonsensor.Enabled = false;

					hARTSensorConfigurationToolStripMenuItem.Visible = true;

					//sensor power stuff
					if (sensorOn)
					{
						sensorpowerpanel.Enabled = false;
						set_sensorpower("Turn Off");
					}
					else
					{
						sensorpowerpanel.Enabled = true;
						set_sensorpower("Turn On");
					}

					break;

				case (int)frmMain.DevType.LEVELSAVER:
					// LEVELSAVER enables relaybox along with the general and digital boxes but
					// never touches the relay channel rows. It has no sensor power block, so
					// set_sensorpower is not called for this type.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = relaybox.Enabled = digitalbox.Enabled = true;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					hartbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					break;

				case (int)frmMain.DevType.STAGINGLIGHT:
					// STAGINGLIGHT is the only case that binds RSDCheckins, so its check-in
					// choices differ from every other type. relaybox is enabled, but both relay
					// channel rows inside it are disabled.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					checkinbox.DataSource = RSDCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = relaybox.Enabled = digitalbox.Enabled = true;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					hartbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					break;

				//Specific Gravity
				case (int)frmMain.DevType.SG_SCOUT:
					// DropDown, unlike DropDownList, lets the user type a check-in value that is
					// not in normalCheckins as well as pick one from the list.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = true;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;

					// Selects fastpoll's 4-20 mA map before the controls are set. MINI_ANALOG and
					// PROSONIX_FLOW select the same map, and the HART case selects the HART map.
					fastpoll.switchMap(frmSentinel.SentinelType.ANALOG_4_20mA);

					generalbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = true;

					//analog scaling settings
					chAbutton.Checked = true;
					// Channel-A-only setup as for FLOATSCOUT_NEW, with channel B's on-time and
					// scaling controls disabled as well.
					chBbutton.Enabled = chBbutton.Checked = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
					lblscalingtypeB.Enabled = scaletypeboxB.Enabled = lblscalehighB.Enabled = scalehighboxB.Enabled = lblscalelowB.Enabled = scalelowboxB.Enabled = false;

					//relay panel
					hartbox.Enabled = digitalbox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					//sensor power stuff
					if (alwaysOn)
					{
						sensoronbox.Enabled = false;
						set_sensorpower("Always On");
					}
					else
					{
						sensoronbox.Enabled = true;
						if (sensorOn)
						{
							set_sensorpower("Turn Off");
						}
						else
						{
							set_sensorpower("Turn On");
						}
					}

					break;

				case (int)frmMain.DevType.MINI_ANALOG:
					// Swaps in the second check-in box, bound to miniAnalogCheckins and made
					// visible and enabled, while the usual checkinbox is hidden and disabled.
					// PROSONIX_FLOW makes the same swap.
					checkinbox2.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox2.DataSource = miniAnalogCheckins;
					checkinbox2.Visible = checkinbox2.Enabled = true;
					checkinbox.Visible = checkinbox.Enabled = false;
					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = true;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;

					fastpoll.switchMap(frmSentinel.SentinelType.ANALOG_4_20mA);

					generalbox.Enabled = true;

					// For this type, the sensor power, analog and analog zero boxes and
					// gbPressureScout are made visible rather than enabled. Their Enabled state is
					// not set in this case, except for gbPressureScout, which is enabled further
					// down.
					sensorpowerbox.Visible = analogbox.Visible = analogzerobox.Visible = gbPressureScout.Visible = true;

					//analog scaling settings
					chAbutton.Checked = true;
					chBbutton.Enabled = chBbutton.Checked = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
					lblscalingtypeB.Enabled = scaletypeboxB.Enabled = lblscalehighB.Enabled = scalehighboxB.Enabled = lblscalelowB.Enabled = scalelowboxB.Enabled = false;

					//relay panel
					hartbox.Enabled = digitalbox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;
					gbPressureScout.Enabled = true;
					// Only MINI_ANALOG and PROSONIX_FLOW touch this menu item, and both disable
					// it; no case in this switch enables it.
					additionalSettingsToolStripMenuItem.Enabled = false;
					break;
				// Same settings as MINI_ANALOG, except that gbPressureScout is enabled at the end
				// but not made visible here.
				case (int)frmMain.DevType.PROSONIX_FLOW:
					checkinbox2.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox2.DataSource = miniAnalogCheckins;
					checkinbox2.Visible = checkinbox2.Enabled = true;
					checkinbox.Visible = checkinbox.Enabled = false;
					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = true;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;

					fastpoll.switchMap(frmSentinel.SentinelType.ANALOG_4_20mA);

					generalbox.Enabled = true;
					sensorpowerbox.Visible = analogbox.Visible = analogzerobox.Visible = true;

					//analog scaling settings
					chAbutton.Checked = true;
					chBbutton.Enabled = chBbutton.Checked = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
					lblscalingtypeB.Enabled = scaletypeboxB.Enabled = lblscalehighB.Enabled = scalehighboxB.Enabled = lblscalelowB.Enabled = scalelowboxB.Enabled = false;

					//relay panel
					hartbox.Enabled = digitalbox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;
					gbPressureScout.Enabled = true;
					additionalSettingsToolStripMenuItem.Enabled = false;
					break;
				// Selects the HART fastpoll map and enables hartbox together with the general and
				// sensor power boxes. gbPressureScout is hidden together with both Modbus step
				// panels.
				case (int)frmMain.DevType.HART:
					checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = true;

					fastpoll.switchMap(frmSentinel.SentinelType.HART);

					generalbox.Enabled = sensorpowerbox.Enabled = hartbox.Enabled = true;


					//Hart takes advantage of sensor on/off and on time for HART replies
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;

					//HART auto reply specific stuff
					digitalbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = gbPressureScout.Visible = false;

					hARTSensorConfigurationToolStripMenuItem.Visible = true;

					//sensor power stuff
					if (alwaysOn)
					{
						sensoronbox.Enabled = false;
						set_sensorpower("Always On");
					}
					else
					{
						sensoronbox.Enabled = true;
						if (sensorOn)
						{
							set_sensorpower("Turn Off");
						}
						else
						{
							set_sensorpower("Turn On");
						}
					}

					break;

				//Modbus Products that don't have a registers test panel
				case (int)frmMain.DevType.GALAXY:
				// GALAXY, TASK_1, MACULA_SUB and MACULA_1 share this body. All four enable
				// generalbox and sensorpowerbox and disable the Modbus ID controls; the inner
				// check then separates GALAXY, the only one that keeps sensor power.
				case (int)frmMain.DevType.TASK_1:
				case (int)frmMain.DevType.MACULA_SUB:
				case (int)frmMain.DevType.MACULA_1:

					generalbox.Enabled = sensorpowerbox.Enabled = true;

					lblmodbusid.Enabled = modbusidbox.Enabled = setmodbusidBtn.Enabled = false;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					//Macula - radio doesn't support modbus, so don't allow check-in commands
					if ((type == (int)frmMain.DevType.MACULA_SUB) 
						  || (type == (int)frmMain.DevType.MACULA_1)
						  || (type == (int)frmMain.DevType.TASK_1)) 
					{
						// TASK_1 and the two Macula types get a select-only check-in list.
						// sensorpowerbox, enabled a few lines above, is disabled again here
						// together with the radio mode controls, so the order of these assignments
						// matters.
						checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
						checkinbox.DataSource = normalCheckins;

						sensorpowerbox.Enabled = false;
						lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;
					} else {
						// Only GALAXY reaches this branch. It gets an editable check-in box,
						// disabled channel B on-time controls and the shared always-on/sensorOn
						// power logic.
						checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
						checkinbox.DataSource = normalCheckins;

						lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;
						if (alwaysOn)
						{
							sensoronbox.Enabled = false;
							set_sensorpower("Always On");
						}
						else
						{
							sensoronbox.Enabled = true;
							if (sensorOn)
							{
								set_sensorpower("Turn Off");
							}
							else
							{
								set_sensorpower("Turn On");
							}
						}
					}

					//Disable every group box besides UART config and Modbus Steps so this device only shows Modbus Step stuff (had to use generalbox for UART)
					hartbox.Enabled = digitalbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					// The unsuffixed controls and their counterparts ending in 2 are enabled as
					// matching sets for all four types, even though only one of the two step
					// panels is made visible below.
					baudbox.Enabled = uartbox.Enabled = cmdtimeout.Enabled = cmdpause.Enabled = true;

					baudbox2.Enabled = uartbox2.Enabled = cmdtimeout2.Enabled = cmdpause2.Enabled = true;

					changedevicebox.Enabled = mbcheckall.Enabled = mbuncheckall.Enabled = moveup.Enabled = movedown.Enabled = deletechecked.Enabled = deleteall.Enabled = true;

					mbdeviceidbox.Enabled = mbcheckall2.Enabled = mbuncheckall2.Enabled = moveup2.Enabled = movedown2.Enabled = deletechecked2.Enabled = deleteall2.Enabled = true;

					readcurrentsteps.Enabled = writenewsteps.Enabled = true;
					readcurrentsteps2.Enabled = writenewsteps2.Enabled = true;
					addnewstep.Enabled = funccodebox.Enabled = addrbox.Enabled = regcountbox.Enabled = regsizebox.Enabled = true;
					addnewstep2.Enabled = funccodebox2.Enabled = addrbox2.Enabled = regcountbox2.Enabled = regsizebox2.Enabled = true;

					// GALAXY uses the first step panel and MB_scale, while TASK_1, MACULA_SUB and
					// MACULA_1 use the second panel and MB2_scale. Switching from GALAXY to
					// MACULA_1 counts as a type change, so the width moves from the MB_scale width
					// to the MB2_scale width.
					if (type == (int)frmMain.DevType.GALAXY)
					{
						if (onTypeChange == true)
						{
							this.Size = new Size((int)(fullSize.Width * MB_scale), fullSize.Height);
						}

						modbusstepsbox.Visible = true;
						modbusstepsbox.Enabled = true;
						modbusstepsbox2.Visible = false;
					}
					else
					{
						if (onTypeChange == true)
						{
							this.Size = new Size((int)(fullSize.Width * MB2_scale), fullSize.Height);
						}

						modbusstepsbox2.Visible = true;
						modbusstepsbox2.Enabled = true;
						modbusstepsbox.Visible = false;
					}

					break;

				case (int)frmMain.DevType.RADAR_MASTER:
					// RADAR_MASTER enables only generalbox and digitalbox, with the latching,
					// provisioning, debounce and counter-zeroing menu items on. It has no sensor
					// power block.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = digitalbox.Enabled = true;

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					hartbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					break;

				//Modbus Products that have a registers test panel
				case (int)frmMain.DevType.TASK_2:
					// TASK_2 is a Modbus type with a single step panel. It enables only the
					// unsuffixed UART and step controls, uses MB_scale like GALAXY, forces channel
					// A and runs the shared always-on/sensorOn power logic.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = true;
					networkProvisioningToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = true;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = sensorpowerbox.Enabled = digitalbox.Enabled = true;

					chAbutton.Checked = true;
					chBbutton.Enabled = chBbutton.Checked = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;

					//relay panel
					lblchan1.Enabled = relay1mode.Enabled = relay1setmode.Enabled = lblchan2.Enabled = relay2mode.Enabled = relay2setmode.Enabled = false;

					hartbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					// The controls ending in 2 are not touched for TASK_2, and modbusstepsbox2 is
					// hidden below.
					baudbox.Enabled = uartbox.Enabled = cmdtimeout.Enabled = cmdpause.Enabled = true;

					changedevicebox.Enabled = mbcheckall.Enabled = mbuncheckall.Enabled = moveup.Enabled = movedown.Enabled = deletechecked.Enabled = deleteall.Enabled = true;

					readcurrentsteps.Enabled = writenewsteps.Enabled = true;
					addnewstep.Enabled = funccodebox.Enabled = addrbox.Enabled = regcountbox.Enabled = regsizebox.Enabled = true;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * MB_scale), fullSize.Height);
					}

					modbusstepsbox.Visible = true;
					modbusstepsbox.Enabled = true;
					modbusstepsbox2.Visible = false;

					//sensor power stuff
					if (alwaysOn)
					{
						sensoronbox.Enabled = false;
						set_sensorpower("Always On");
					}
					else
					{
						sensoronbox.Enabled = true;
						if (sensorOn)
						{
							set_sensorpower("Turn Off");
						}
						else
						{
							set_sensorpower("Turn On");
						}
					}

					break;

				//Scout Pro
				case (int)frmMain.DevType.TURBIN_BIPHASE:
					// turbinebox was made visible before the switch and is enabled here. This is
					// the only case that enables the zero-total-volume menu item.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = true;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = turbinebox.Enabled = true;
					digitalbox.Enabled = hartbox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					break;

				// TANKTRACE_420MA, SVLX_420MA and FLOATSCOUT share one body that enables only
				// generalbox and provisioning. Every other group box this case names is disabled.
				case (int)frmMain.DevType.TANKTRACE_420MA:
				case (int)frmMain.DevType.SVLX_420MA:
				case (int)frmMain.DevType.FLOATSCOUT:
					checkinbox.DropDownStyle = ComboBoxStyle.DropDown;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					// The comparison is true only for FLOATSCOUT, so the calibration item is
					// enabled for that type and disabled for the other two types sharing this
					// case. FLOATSCOUT_NEW is handled in the basic 4-20 group, where this item is
					// off.
					floatScoutCalibrationToolStripMenuItem.Enabled = type == (int)frmMain.DevType.FLOATSCOUT;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = true;
					digitalbox.Enabled = hartbox.Enabled = turbinebox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					break;

				//InventoryManager
				case (int)frmMain.DevType.INVENTORY_MANAGER:
					// INVENTORY_MANAGER gets a select-only check-in list and enables hartbox
					// alongside generalbox. Radio mode, power mode and the channel B on-time
					// controls are locked, and no sensor power string is set.
					checkinbox.DropDownStyle = ComboBoxStyle.DropDownList;
					checkinbox.DataSource = normalCheckins;

					stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
					digitalInputDebounceToolStripMenuItem.Enabled = false;
					networkProvisioningToolStripMenuItem.Enabled = true;
					zeroCountersToolStripMenuItem.Enabled = false;
					zeroTotalVolumeToolStripMenuItem.Enabled = false;
					specificGravityToolStripMenuItem.Enabled = false;
					floatScoutCalibrationToolStripMenuItem.Enabled = false;
					editAdaptiveReportingSettingsToolStripMenuItem.Enabled = false;

					generalbox.Enabled = hartbox.Enabled = true;

					//radio panel
					lblradiomode.Enabled = radiomodebox.Enabled = setradiomode.Enabled = false;

					//sensor panel
					lblpowermode.Enabled = sensormodebox.Enabled = setsensormode.Enabled = false;
					lblsensorontimeB.Enabled = sensoronboxB.Enabled = setsensorontimeB.Enabled = false;

					digitalbox.Enabled = turbinebox.Enabled = sensorpowerbox.Enabled = analogbox.Enabled = analogzerobox.Enabled = relaybox.Enabled = sensorpowerpanel.Enabled = false;

					if (onTypeChange == true)
					{
						this.Size = new Size((int)(fullSize.Width * SENSOR_scale), fullSize.Height);
					}

					//turn off other scale settings flags
					modbusstepsbox.Visible = modbusstepsbox2.Visible = false;

					break;

				// Any type without a case, including an int outside DevType, goes to
				// UnlockAllButtons. Apart from that call, this path sets no menu items, does not
				// resize the form and leaves the Modbus step panels as they were, although
				// lastDevType has already been updated.
				default:
					UnlockAllButtons();
					break;
			}
		}
	}
}
