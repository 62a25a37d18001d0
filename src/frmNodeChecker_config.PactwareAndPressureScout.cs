/*
 * Runs the remote-sensor setup actions of the node-checker configuration form: launching an
 * external configuration tool, editing alarm thresholds and scaling, zero calibration, and showing
 * a battery-life estimate. Each change sent to the node follows the same path: build a
 * fixed-layout payload, increment seqnum, wrap the payload in an ota_frame, set curCommand, lock
 * the buttons, call theParent.sendreceive with a 5000 ms timeout, then unlock. A false result from
 * sendreceive is reported as a timeout, and curCommand equal to NAK afterwards means the request
 * was refused. Only on success are the list view, the configuration log and changeLog updated.
 * Handlers fired by form controls return early while b_refreshing is set, so values loaded into
 * the controls by code are not checked or sent again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyreMex {
    public partial class frmNodeChecker_config : Form, IToolkitForm {
        /// <summary>
        /// Order matters here: the virtual COM port is created first, then firmware support is
        /// checked, then the installs are checked. Broadcasts are suppressed only after all the
        /// prompts pass, just before the project file is opened.
        /// </summary>
        private void pactware_Click(object sender, EventArgs e) {
            // If the virtual COM port cannot be created, the handler stops before showing any
            // prompt.
            if (!createVirtualCOM(false)) {
                return;
            }

            // These three paths are only tested for existence. The tool is started by opening a
            // project file, not by running one of these executables.
            string pactware41Path = Path.Combine(frmMain.ProgramFilesx86(), "PACTware Consortium", "PACTware 4.1", "APP", "PACTWARE.EXE");
            string pactware5Path = Path.Combine(frmMain.ProgramFilesx86(), "PACTware Consortium", "PACTware 5.0", "PACTWARE.EXE");
            string PacTware6Path = Path.Combine(frmMain.ProgramFilesx86(), "PACTware Consortium", "PACTware 6", "PACTWARE.EXE");
            string pactware41ProjectPath = frmMain.PACTwareDir + "\\FenleTec.TPW";
            string pactware6ProjectPath = frmMain.PACTwareDir + "\\FenleTec.TP6";

            // Firmware without packet suppression stops the launch outright, while the install and
            // DTM checks below only warn and let the user continue with OK.
            if (!theParent.IsPacketSuppressionSupported) {
                MessageBox.Show("Warning - Node Checker firmware should be updated to version 1.7 or later to use remote sensor configuration.", "Update Node Checker", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A prompt appears only when none of the three installs is found. Choosing OK
            // continues as if the tool were installed somewhere else.
            if (!File.Exists(pactware41Path) && !File.Exists(pactware5Path) && !File.Exists(PacTware6Path)) {
                if (DialogResult.Cancel == MessageBox.Show("Failed to find PACTware 4.1, PACTware 5, or PACTware 6 installed on your computer.\n\nClick OK if PACTware is installed elsewhere, or Cancel if PACTware is not installed.", "PACTware Not Found", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)) {
                    return;
                }
            }

            if (!frmMain.IsCodeWrightsHARTCommDTMInstalled()) {
                if (DialogResult.Cancel == MessageBox.Show("The CodeWrights HART CommDTM must be upgraded to version 1.0.0.51 or later to use remote sensor configuration. Click OK to continue, or Cancel to go back.", "Update CodeWrights HART CommDTM", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)) {
                    return;
                }
            }

            try {
                // Suppress Command Broadcasts
                if (theParent.IsPacketSuppressionSupported) {
                    // Asks the node checker to stop broadcasting commands and waits up to 2000 ms
                    // for the reply.
                    theParent.sendreceive(frmNodeChecker.NCCommand.RPSUPPRESS, "rpsuppress 1", 2000);
                }

                // The newest install is preferred. Without it, the older project format is used,
                // including when only the middle version is present.
                if (File.Exists(PacTware6Path)) {
                    if (!File.Exists(pactware6ProjectPath)) {
                        // The project file is written from the embedded resource only when it does
                        // not exist, so an existing file and any edits made to it are kept.
                        FileStream writer = File.Create(frmMain.PACTwareDir + "\\FenleTec.TP6");
                        writer.Write(Properties.Resources.FenleTecTP6, 0, Properties.Resources.FenleTecTP6.Length);
                        writer.Flush();
                        writer.Close();
                    }

                    // Process.Start on a document path opens it with the application registered
                    // for its extension, so the file association decides which program runs.
                    Process.Start(pactware6ProjectPath);
                }
                else {
                    if (!File.Exists(pactware41ProjectPath)) {
                        FileStream writer = File.Create(frmMain.PACTwareDir + "\\FenleTec.TPW");
                        writer.Write(Properties.Resources.FenleTecTPW, 0, Properties.Resources.FenleTecTPW.Length);
                        writer.Flush();
                        writer.Close();
                    }

                    Process.Start(pactware41ProjectPath);
                }

                // Tells the user which virtual COM port to pick in the communication DTM.
                // DefaultDesktopOnly places the box on the active desktop.
                MessageBox.Show(("Select " + theParent.vsportCOM + " in CodeWrights HART CommDTM"),
                    "CodeWrights HART CommDTM",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);

            } catch {
                // Any exception from writing the project file or starting the process ends up
                // here.
                MessageBox.Show("Failed to launch PACTware. Make sure it is installed on your computer, then launch it from the Start Menu.", "Failed to Launch PACTware", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Disables every direct child of the form whose Text does not contain product, and records
        /// each one in disabledPactwareControls so Enable4 can turn it back on. Controls nested
        /// inside containers are not visited one by one.
        /// </summary>
        private void Disable4(string product) {
            foreach (Control ctrl in Controls) {
                if (!ctrl.Text.Contains(product)) {
                    disabledPactwareControls.Add(ctrl);
                    ctrl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Re-enables every recorded control, including any that were already disabled before
        /// Disable4 ran.
        /// </summary>
        private void Enable4() {
            foreach (Control ctrl in disabledPactwareControls) {
                ctrl.Enabled = true;
            }

            // Clearing the list keeps the next Disable4/Enable4 pair from touching controls
            // recorded by an earlier call.
            disabledPactwareControls.Clear();
        }

        /// <summary>
        /// Shows the provisioning window before suppressing broadcasts, then refreshes all of its
        /// values.
        /// </summary>
        private void hARTSensorConfigurationToolStripMenuItem_Click(object sender, EventArgs e) {
            HARTprovisioning.Show();
            HARTprovisioning.BringToFront();

            theParent.sendreceive(frmNodeChecker.NCCommand.RPSUPPRESS, "rpsuppress 1", 2000);

            // Input stays locked while the refresh runs, so the user cannot edit values that are
            // being reloaded.
            HARTprovisioning.lockInput();
            HARTprovisioning.refreshAllValues(true, true);
            HARTprovisioning.unlockInput();
        }
        /// <summary>
        /// The low and high handlers mirror each other. The sample box is enabled while either
        /// threshold is checked and disabled only when both are unchecked.
        /// </summary>
        private void chkbxAlarmLo_CheckedChanged(object sender, EventArgs e) {
            if (b_refreshing)
                return;

            alarmLoVal.Enabled = chkbxAlarmLo.Checked;

            if (chkbxAlarmLo.Checked) {
                // Checking the box replaces the "Disabled" placeholder with an empty entry so the
                // user can type a number.
                if ("Disabled" == alarmLoVal.Text) {
                    alarmLoVal.Text = "";
                    alarmLoVal.Enabled = true;
                }

                // When the sample box is enabled again, it is reset to index 0, which
                // setAlarmSettings maps to the 5 s sample interval.
                if (!samplebox.Enabled) {
                    samplebox.Enabled = true;
                    samplebox.SelectedIndex = 0;
                }
            } else {
                alarmLoVal.Text = "Disabled";
                alarmLoVal.Enabled = false;

                // The sample box stays enabled while the other threshold is still checked.
                if (!chkbxAlarmHi.Checked) {
                    samplebox.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same rules as the low-alarm handler, with the two checkboxes swapped.
        /// </summary>
        private void chkbxAlarmHi_CheckedChanged(object sender, EventArgs e) {
            if (b_refreshing)
                return;

            alarmHiVal.Enabled = chkbxAlarmHi.Checked;

            if (chkbxAlarmHi.Checked) {
                if ("Disabled" == alarmHiVal.Text) {
                    alarmHiVal.Text = "";
                    alarmHiVal.Enabled = true;
                }

                if (!samplebox.Enabled) {
                    samplebox.Enabled = true;
                    samplebox.SelectedIndex = 0;
                }
            } else {
                alarmHiVal.Text = "Disabled";
                alarmHiVal.Enabled = false;

                if (!chkbxAlarmLo.Checked) {
                    samplebox.Enabled = false;
                }
            }
        }
        private void btnSetAlarmSettings_Click(object sender, EventArgs e) {
            setAlarmSettings();
        } // end btnSetAlarmSettings_Click()

        /// <summary>
        /// Checks the two thresholds, works out the sample and session values, sends them in one
        /// parameter-set frame, and on success updates the stored intervals, the battery estimate,
        /// the list view and both logs.
        /// </summary>
        public void setAlarmSettings() {
            float loVal = 0;
            float hiVal = 0;
            const uint active_sample_seconds = 5;
            uint sample_seconds = active_sample_seconds;
            // These first parses only seed the values. The checks below overwrite them or reject
            // the input.
            float.TryParse(alarmLoVal.Text, out loVal);
            float.TryParse(alarmHiVal.Text, out hiVal);

            // An unchecked threshold is always sent as 0. A checked one is rejected when its box is
            // not a number.
            if (!chkbxAlarmLo.Checked) {
                loVal = 0;
            } else {
                if (!float.TryParse(alarmLoVal.Text, out loVal)) {
                    ncconfiglabel.Text = "Failed: low alarm setting invalid.";
                    return;
                }
            }

            if (!chkbxAlarmHi.Checked) {
                hiVal = 0;
            } else {
                if (!float.TryParse(alarmHiVal.Text, out hiVal)) {
                    ncconfiglabel.Text = "Failed: high alarm setting invalid.";
                    return;
                }
            }

            // The order check runs only when both thresholds are checked. For example, low 10 and
            // high 10 are rejected, while low 10 with high unchecked is accepted and high is sent
            // as 0.
            if (loVal >= hiVal && chkbxAlarmHi.Checked && chkbxAlarmLo.Checked) {
                MessageBox.Show("Low value must be less then high value", "Invalid Alarm Value", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ncconfiglabel.Text = "Failed: Low alarm must be less than high alarm.";
                return;
            }

            // Index 0 selects 5 s sampling. Any other index selects 15 s.
            if (0 == samplebox.SelectedIndex) {
                sample_seconds = active_sample_seconds;
            } else {
                sample_seconds = 15;
            }

            // Figure out what ota config params need to be set.
            var new_active_seconds = checkin_int_seconds;
            var new_samples_per_active = samples_per_checkin;
            if (chkbxAlarmLo.Checked || chkbxAlarmHi.Checked) {
                new_active_seconds = sample_seconds;
                new_samples_per_active = checkin_int_seconds / sample_seconds;
            }

            // Layout: [0] low-threshold ID, [1..4] low float; [5] high-threshold ID, [6..9] high
            // float; [10] sample-period ID, [11..12] samples per session; [13] session-duration
            // ID, then the two low-order bytes of the session seconds.
            byte[] payload = new byte[total_mask + 1];
            payload[0] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_PARAM_LO; //ID
            // BitConverter uses host byte order, which is little-endian on typical Windows hosts,
            // so bytes are copied least significant first.
            byte[] alarm_bytes = System.BitConverter.GetBytes(loVal);
            payload[1] = alarm_bytes[0];
            payload[2] = alarm_bytes[1];
            payload[3] = alarm_bytes[2];
            payload[4] = alarm_bytes[3];
            payload[5] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_PARAM_HI; //ID
            alarm_bytes = System.BitConverter.GetBytes(hiVal);
            payload[6] = alarm_bytes[0];
            payload[7] = alarm_bytes[1];
            payload[8] = alarm_bytes[2];
            payload[9] = alarm_bytes[3];

            // Only the two lowest-order bytes of the samples count are sent, so a value above
            // 65535 would be cut short.
            alarm_bytes = System.BitConverter.GetBytes(new_samples_per_active);
            payload[10] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SAMPLE_PERIOD_1_2;
            payload[11] = alarm_bytes[0];
            payload[12] = alarm_bytes[1];
            payload[13] = (byte)sfConfig.ota_reporting_interval.OTA_REPORTING_INTERVAL_IES_SESSION_DURATION;

            alarm_bytes = System.BitConverter.GetBytes(new_active_seconds);
            payload[14] = alarm_bytes[0];
            payload[total_mask] = alarm_bytes[1];

            ncconfiglabel.Text = "Setting alarm values. Please Wait...";

            // seqnum is incremented before each frame so every request carries a new sequence
            // number.
            seqnum++;
            ota_frame conf_cmd = new ota_frame(seqnum,
                (byte)sfConfig.clusterids.SF_CLUSTER_FENLETEC,
                (byte)sfConfig.ota_cmds.OTA_CMD_PARAMATER_SET,
               payload);

            // curCommand is set just before sending. If it reads NAK afterwards, the reply during
            // the exchange refused the request.
            this.curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            LockButtons();
            bool res = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + conf_cmd.ToString(), 5000);
            UnlockButtonsForDeviceType(lastDevType);
            if (!res) {
                ncconfiglabel.Text = "Timed out setting alarm values.";
            } else if (curCommand != sfConfig.NCConfigCommand.NAK) {
                ncconfiglabel.Text = "Success";

                // Alarms count as disabled only when both thresholds are 0. For example, a checked
                // low threshold of 0 with high unchecked sends 0 and 0 and leaves b_alarms_enabled
                // false.
                if (0 == loVal && 0 == hiVal) {
                    b_alarms_enabled = false;
                } else {
                    b_alarms_enabled = true;
                }

                // The stored sample interval and samples per check-in change only after a
                // successful send, and then the battery estimate is recalculated from them.
                sample_interval = sample_seconds;
                setSampleBox();
                samples_per_checkin = new_samples_per_active;
                updateBatteryLife();

                AddOrUpdateListViewItem("Alarm Low Threshold Interval", alarmLoVal.Text);
                AddOrUpdateListViewItem("Alarm High Threshold Interval", alarmHiVal.Text);
                // Row 6 of the list view is written directly, by index, with the second check-in
                // box's text.
                ncconfiglist.Items[6].SubItems[1].Text = checkinbox2.Text;

                // Equal thresholds, such as both unchecked and sent as 0, show the sample interval
                // as Disabled.
                if (loVal == hiVal)
                    AddOrUpdateListViewItem("Sample Interval", "Disabled");
                else
                    AddOrUpdateListViewItem("Sample Interval", samplebox.Text);

                // All four settings are logged on every success, even those whose values did not
                // change.
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Alarm Low to " + alarmLoVal.Text, true);
                changeLog.Add("Set Sensor Alarm Low to " + alarmLoVal.Text);

                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Alarm High to " + alarmHiVal.Text, true);
                changeLog.Add("Set Sensor Alarm High to " + alarmHiVal.Text);

                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Checkin Interval to " + checkinbox2.Text, true);
                changeLog.Add("Set Checkin Interval to " + checkinbox2.Text);

                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sample Interval to " + samplebox.Text, true);
                changeLog.Add("Set Sample Interval to " + samplebox.Text);
            }
        } // end setAlarmSettings()

        /// <summary>
        /// Checking the box only clears the fields and enables the group; nothing is sent until the
        /// set button is pressed. Unchecking sends zeroed scale low, high and offset at once.
        /// </summary>
        private void chkbxScaleA2on_CheckedChanged(object sender, EventArgs e) {
            if (b_refreshing)
                return;

            if (chkbxScaleA2on.Checked) {
                //these get enabled but not populated until the first time it gets scaling info from the node checker on hitting the "configure" button
                txtScaleA2Low.Text = "";
                txtScaleA2High.Text = "";
                txtScaleA2Offset.Text = 0.ToString();
            } else {
                // Each of the three IDs is followed by four zero bytes, which is the IEEE 754 bit
                // pattern of 0.0f, so all three scale values are sent as zero.
                byte[] payload = new byte[total_mask];
                payload[0] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SCALE_LOW; //ID
                payload[1] = 0;
                payload[2] = 0;
                payload[3] = 0;
                payload[4] = 0;
                payload[5] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SCALE_HIGH; //ID
                payload[6] = 0;
                payload[7] = 0;
                payload[8] = 0;
                payload[9] = 0;
                payload[10] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SCALE_OFFSET; //ID
                payload[11] = 0;
                payload[12] = 0;
                payload[13] = 0;
                payload[14] = 0;

                ncconfiglabel.Text = "Disabling sensor scaling...";

                seqnum++;
                ota_frame conf_cmd = new ota_frame(seqnum,
                    (byte)sfConfig.clusterids.SF_CLUSTER_FENLETEC,
                    (byte)sfConfig.ota_cmds.OTA_CMD_PARAMATER_SET,
                   payload);

                this.curCommand = sfConfig.NCConfigCommand.SET_PARAM;
                LockButtons();
                // The group box follows the checkbox below whether this send succeeds, times out
                // or is refused.
                bool res = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + conf_cmd.ToString(), 5000);
                UnlockButtonsForDeviceType(lastDevType);
                if (!res) {
                    ncconfiglabel.Text = "Timed out Disabling sensor scaling.";
                } else if (curCommand != sfConfig.NCConfigCommand.NAK) {
                    ncconfiglabel.Text = "Success";

                    AddOrUpdateListViewItem("Scale Low Value", "Disabled");
                    AddOrUpdateListViewItem("Scale High Value", "Disabled");
                    AddOrUpdateListViewItem("Scale Offset Value", "Disabled");

                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ":  Disabled Sensor A Scaling", true);
                    changeLog.Add("Disabled Sensor Scaling");
                }
            }

            gbScaling.Enabled = chkbxScaleA2on.Checked;
        }

        /// <summary>
        /// All three fields must parse and low must be strictly less than high. For example, low 4
        /// and high 4 are rejected before anything is sent.
        /// </summary>
        private void btnSetScaleA2_Click(object sender, EventArgs e) {
            float lowVal = 0;
            float hiVal = 0;
            float offsetVal = 0;
            bool lowOK = float.TryParse(txtScaleA2Low.Text, out lowVal);
            bool hiOK = float.TryParse(txtScaleA2High.Text, out hiVal);
            bool offsetOK = float.TryParse(txtScaleA2Offset.Text, out offsetVal);

            if (!lowOK || !hiOK || !offsetOK) {
                ncconfiglabel.Text = "Failed: scale values were invalid.";
                return;
            }

            if (lowVal >= hiVal) {
                MessageBox.Show("High value must be greater than low value", "Invalid Scale Values", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ncconfiglabel.Text = "Failed: High value must be greater than low value.";
                return;
            }

            // Layout: [0] scale-low ID, [1..4] low float; [5] scale-high ID, [6..9] high float;
            // [10] offset ID, [11..14] offset float, each float in host byte order.
            byte[] payload = new byte[total_mask];
            payload[0] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SCALE_LOW; //ID
            byte[] valBytes = BitConverter.GetBytes(lowVal);
            payload[1] = valBytes[0];
            payload[2] = valBytes[1];
            payload[3] = valBytes[2];
            payload[4] = valBytes[3];
            payload[5] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SCALE_HIGH; //ID
            valBytes = BitConverter.GetBytes(hiVal);
            payload[6] = valBytes[0];
            payload[7] = valBytes[1];
            payload[8] = valBytes[2];
            payload[9] = valBytes[3];
            payload[10] = (byte)sfConfig.ota_param_set.OTA_PARAM_SET_SCALE_OFFSET; //ID
            valBytes = BitConverter.GetBytes(offsetVal);
            payload[11] = valBytes[0];
            payload[12] = valBytes[1];
            payload[13] = valBytes[2];
            payload[14] = valBytes[3];

            if (lowVal == hiVal) {
                ncconfiglabel.Text = "Disabling sensor scaling. Please Wait...";
            } else {
                ncconfiglabel.Text = "Setting scale values. Please Wait...";
            }

            seqnum++;
            ota_frame conf_cmd = new ota_frame(seqnum,
                (byte)sfConfig.clusterids.SF_CLUSTER_FENLETEC,
                (byte)sfConfig.ota_cmds.OTA_CMD_PARAMATER_SET,
               payload);

            this.curCommand = sfConfig.NCConfigCommand.SET_PARAM;
            LockButtons();
            bool res = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + conf_cmd.ToString(), 5000);
            UnlockButtonsForDeviceType(lastDevType);
            if (!res) {
                if (lowVal == hiVal)
                    ncconfiglabel.Text = "Timed out disabling sensor scaling.";
                else
                    ncconfiglabel.Text = "Timed out setting sensor scaling.";
            } else if (curCommand != sfConfig.NCConfigCommand.NAK) {
                ncconfiglabel.Text = "Success";

                // The list view shows the parsed floats, while the log entries below use the raw
                // text from the boxes.
                AddOrUpdateListViewItem("Scale Low Value", lowVal.ToString());
                AddOrUpdateListViewItem("Scale High Value", hiVal.ToString());
                AddOrUpdateListViewItem("Scale Offset Value", offsetVal.ToString());

                if (lowVal == hiVal) {
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ":  Disabled Custom Scaling", true);
                    changeLog.Add("Disabled Sensor Scaling");
                } else {
                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Scale Low to " + txtScaleA2Low.Text, true);
                    changeLog.Add("Set Sensor Scale Low to " + txtScaleA2Low.Text);

                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Scale High to " + txtScaleA2High.Text, true);
                    changeLog.Add("Set Sensor Scale High to " + txtScaleA2High.Text);

                    theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Set Sensor Offset to " + txtScaleA2Offset.Text, true);
                    changeLog.Add("Set Sensor Offset " + txtScaleA2Offset.Text);
                }
            }
        }

        /// <summary>
        /// Picks a lifetime in years from fixed tables keyed by sample interval, check-in interval
        /// and whether alarms are on, then writes it to the label.
        /// </summary>
        public void updateBatteryLife() {

            float life;
            // The base value is 0 ("Unknown") when the check-in is 0 or the sample interval is
            // neither 5 nor 15. Otherwise it is 10, shown as "10+".
            if ((0 == checkin_int_seconds) || ((5 != sample_interval) && (15 != sample_interval))) {
                life = 0;
            } else {
                //default: 10.0+ years
                life = 10;
            }


            // Repeater mode replaces the estimate with a red power warning, and no number is
            // shown.
            if (sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER] == radiomodebox.Text) {
                batteryLifeEstimate.ForeColor = Color.Red;
                batteryLifeEstimate.Text = "Use solar power when Radio Mode is Repeater or Sensor Always On is checked.";
            } else {
                // With alarms on, for example, 15 s sampling and a 30 s check-in give 5.2 years. A
                // pair not in the table keeps the base value.
                if (b_alarms_enabled) {
                    if (5 == sample_interval) {
                        if (5 == checkin_int_seconds) {
                            life = 1.25f;
                        } else if (15 == checkin_int_seconds) {
                            life = 2.75f;
                        } else if (30 == checkin_int_seconds) {
                            life = 4.5f;
                        } else if (default_checkin_seconds == checkin_int_seconds) {
                            life = 6.7f;
                        }
                    } else if (15 == sample_interval) {
                        if (15 == checkin_int_seconds) {
                            life = 3.25f;
                        } else if (30 == checkin_int_seconds) {
                            life = 5.2f;
                        } else if (default_checkin_seconds == checkin_int_seconds) {
                            life = 9.2f;
                        }
                    }
                } else if (5 == checkin_int_seconds) {
                    life = 1.25f;
                } else if (15 == checkin_int_seconds) {
                    life = 3.25f;
                } else if (30 == checkin_int_seconds) {
                    life = 5.5f;
                }

                // "Unknown" appears only when the base was 0 and no table entry matched. A
                // matching entry, such as a 5 s check-in with alarms off, overrides a base of 0.
                if (0.00f == life) {
                    batteryLifeEstimate.Text = "Unknown";
                } else {
                    batteryLifeEstimate.Text = "Battery Life Estimate:\n" + ((10f <= life) ? "10+" : life.ToString()) + " years";
                }
                // The colour is reset so the red of the repeater warning does not carry over to a
                // normal estimate.
                batteryLifeEstimate.ForeColor = SystemColors.ControlText;
            }
        }
        private void btnReadZero_Click(object sender, EventArgs e) {
            readZero();
        }

        /// <summary>
        /// Sends a non-standard calibration read request. Only a timeout is reported here, and the
        /// offset returned is not handled in this method.
        /// </summary>
        private void readZero() {
            // Non standard stuff
            byte payloadLen = 1;
            // The calibration flag and the read flag are OR-ed into one byte.
            byte var = (byte)((byte)sfConfig.nc_nonstandard.NONSTANDARD_CAL | (byte)sfConfig.nc_nonstandard.NONSTANDARD_READ);

            // Wake up asap
            byte[] payload = new byte[6];
            // Layout: [0] payload length 1, [1] flag byte, [2..5] left zero by the array
            // initialiser.
            payload[0] = payloadLen;
            payload[1] = var;

            seqnum++;
            ota_frame conf_cmd = new ota_frame(seqnum,
                (byte)sfConfig.clusterids.SF_CLUSTER_FENLETEC,
                (byte)sfConfig.ota_cmds.OTA_CMD_NON_STANDARD,
                payload);

            curCommand = sfConfig.NCConfigCommand.ZERO;
            // Both packet masks are reset before sending so they start at 0 for this exchange.
            packet_mask = packet_mask_target = 0;
            ncconfiglabel.Text = "Reading zero offset...";
            LockButtons();
            bool res = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + conf_cmd.ToString(), 5000);
            UnlockButtonsForDeviceType(lastDevType);
            if (!res)
                ncconfiglabel.Text = "Timed out reading zero offset.";

        } // end readZero

        private void btnSetZero_Click(object sender, EventArgs e) {
            // Non standard stuff
            byte payloadLen = 0x01;
            // Same six-byte layout as readZero, but with the temperature-zero flag in place of the
            // read flag.
            byte var = (byte)((byte)sfConfig.nc_nonstandard.NONSTANDARD_CAL | (byte)sfConfig.nc_nonstandard.NONSTANDARD_TEMP_ZERO);

            // Wake up asap
            byte[] payload = new byte[6];
            payload[0] = payloadLen;
            payload[1] = var;
            payload[2] = 0;
            payload[3] = 0;
            payload[4] = 0;
            payload[5] = 0;

            seqnum++;
            ota_frame conf_cmd = new ota_frame(seqnum,
                (byte)sfConfig.clusterids.SF_CLUSTER_FENLETEC,
                (byte)sfConfig.ota_cmds.OTA_CMD_NON_STANDARD,
                payload);

            curCommand = sfConfig.NCConfigCommand.ZERO;
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Zeroing Sensor. Please Wait...";
            LockButtons();
            bool res = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + conf_cmd.ToString(), 5000);
            UnlockButtonsForDeviceType(lastDevType);
            if (!res)
                ncconfiglabel.Text = "Timed out zeroing sensor.";
            else if (curCommand != sfConfig.NCConfigCommand.NAK) {
                ncconfiglabel.Text = "Success";
                // The offset is read back before logging, so the logged label text is taken after
                // that read request has finished.
                readZero();
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Zeroed Sensor " + lblOffset.Text, true);
                changeLog.Add("Zeroed Sensor at " + lblOffset.Text);
            }
        } // end btnSetZero click

        private void btnResetZero_Click(object sender, EventArgs e) {
            // Non standard stuff
            byte payloadLen = 0x01;
            // Same layout again, with the calibration-reset flag, which erases the stored zero
            // offset.
            byte var = (byte)((byte)sfConfig.nc_nonstandard.NONSTANDARD_CAL | (byte)sfConfig.nc_nonstandard.NONSTANDARD_CAL_RESET);

            // Wake up asap
            byte[] payload = new byte[6];
            payload[0] = payloadLen;
            payload[1] = var;

            seqnum++;
            ota_frame conf_cmd = new ota_frame(seqnum,
                (byte)sfConfig.clusterids.SF_CLUSTER_FENLETEC,
                (byte)sfConfig.ota_cmds.OTA_CMD_NON_STANDARD,
                payload);

            curCommand = sfConfig.NCConfigCommand.ZERO;
            packet_mask_target = packet_mask = 0;
            ncconfiglabel.Text = "Erasing zero offset. Please Wait...";
            LockButtons();
            bool res = theParent.sendreceive(frmNodeChecker.NCCommand.OTA_REQUEST, "o" + conf_cmd.ToString(), 5000);
            UnlockButtonsForDeviceType(lastDevType);
            if (!res)
                ncconfiglabel.Text = "Timed out erasing zero offset.";
            else if (curCommand != sfConfig.NCConfigCommand.NAK) {
                ncconfiglabel.Text = "Success";
                theParent.Configlog.AppendToLog("Configuration Modbus ID " + theParent.cur_pactware_modbus_id + ": Erased Zero Offset ", true);
                changeLog.Add("Erased Zero Offset ");
            }
        } // end btnResetZero click

        /// <summary>
        /// Rejects 15 s sampling while the check-in is 5 s, and restores the box from the stored
        /// interval. Any accepted choice only refreshes the estimate; nothing is sent until the
        /// alarm settings are set.
        /// </summary>
        private void samplebox_SelectedIndexChanged(object sender, EventArgs e) {
            if (b_refreshing)
                return;

            // Check other values
            if (5 == checkin_int_seconds && 1 == samplebox.SelectedIndex) {
                setSampleBox();
                MessageBox.Show("Sample interval may not be greater than checkin interval.",
                "Invalid Sample Interval",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            } else {
                updateBatteryLife();
            }
        }
        // end samplebox_SelectedIndexChanged

        private void checkinbox_SelectedIndexChanged(object sender, EventArgs e) {
            // Battery powered devices only at this point
            if ((int)frmNodeChecker.NodeType.Battery != theParent.cur_pactware_device_type)
                return;

            // The device-type check comes before the refresh guard, so non-battery devices never
            // validate the check-in box.
            if (b_refreshing)
                return;

            // Check other values
            if (15 == sample_interval && (int)sfConfig.CHECKIN_INTERVALS.FIVE_SECONDS == checkinbox.SelectedIndex) {
                // "5 seconds" is refused while sampling is 15 s, and the check-in row's value is
                // put back.
                checkinbox.Text = ncconfiglist.Items[6].SubItems[1].Text;
                // Shown after the box has been reset, so the restored value is already visible
                // behind the message.
                MessageBox.Show("Checkin interval may not be less than Sample interval.",
                "Invalid Checkin Interval",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            } else {
                updateBatteryLife();
            }
        } // end checkinbox_SelectedIndexChanged


        /// <summary>
        /// Index 7 is refused while sampling is 15 s. setCheckinBox then restores the box from the
        /// stored check-in value.
        /// </summary>
        private void checkinbox2_SelectedIndexChanged(object sender, EventArgs e) {
            // Battery powered devices only at this point
            if ((int)frmNodeChecker.NodeType.Battery != theParent.cur_pactware_device_type)
                return;

            if (b_refreshing)
                return;

            // Check other values
            if (15 == sample_interval && 7 == checkinbox2.SelectedIndex) {
                setCheckinBox();
                MessageBox.Show("Checkin interval may not be less than Sample interval.",
                "Invalid Checkin Interval",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            } else {
                updateBatteryLife();
            }
        } // end checkinbox2_SelectedIndexChanged

        /// <summary>
        /// Only the estimate is recalculated, which shows or removes the repeater warning as the
        /// mode changes.
        /// </summary>
        private void radiomodebox_SelectedIndexChanged(object sender, EventArgs e) {
            // Battery powered devices only at this point
            if ((int)frmNodeChecker.NodeType.Battery != theParent.cur_pactware_device_type)
                return;

            if (b_refreshing)
                return;

            updateBatteryLife();
        } // end radiomodebox_SelectedIndexChanged

        /// <summary>
        /// Sets the status word and colour from substrings of the label text, tested in order. For
        /// example, "Failed: scale values were invalid." matches the failure group before the
        /// "invalid" group, so it shows red "Failed". Text that contains "Success" counts as passed
        /// even if it also contains a failure word.
        /// </summary>
        private void ncconfiglabel_TextChanged(object sender, EventArgs e) {
            if (ncconfiglabel.Text.Contains("Success") == true)
                status.ForeColor = Color.ForestGreen;
            else if (ncconfiglabel.Text.Contains("timed out") == true ||
                ncconfiglabel.Text.Contains("Timed out") == true ||
                ncconfiglabel.Text.Contains("Cancelled") == true ||
                ncconfiglabel.Text.Contains("cancelled") == true ||
                ncconfiglabel.Text.Contains("Aborted") == true ||
                ncconfiglabel.Text.Contains("aborted") == true ||
                ncconfiglabel.Text.Contains("Failed") == true ||
                ncconfiglabel.Text.Contains("failed") == true ||
                ncconfiglabel.Text.Contains("Request was not accepted") == true
                )
                status.ForeColor = Color.Red;
            else if (ncconfiglabel.Text.Contains("Invalid") == true ||
                ncconfiglabel.Text.Contains("invalid") == true ||
                ncconfiglabel.Text.Contains("Not supported") == true ||
                ncconfiglabel.Text.Contains("not supported") == true ||
                ncconfiglabel.Text.Contains("Modbus ID forced to") == true
                ) {
                // Validation and forced-ID messages clear the status and leave its colour as it
                // was.
                status.Text = "";
                return;
            } else if (ncconfiglabel.Text.Contains("Logging to") == true ||
                ncconfiglabel.Text.Contains("Logging Disabled") == true
                ) {
                // Logging messages leave both the status text and its colour untouched.
                return;
            } else
                status.ForeColor = Color.Blue;

            // The status word is read back from the colour set above: red gives "Failed", blue
            // gives "Active", and green gives "Passed".
            if (status.ForeColor == Color.Red)
                status.Text = "Failed";
            else if (status.ForeColor == Color.Blue)
                status.Text = "Active";
            else
                status.Text = "Passed";
        }
        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    } // end frmNodeChecker_config
} // end SyreMex
