using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmSentinel : System.Windows.Forms.Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
    {
        #region Display helpers
        /// <summary>
        /// Disables the connect button, the settings and alarm groups, the force check-in buttons
        /// and the tools and upgrade menus while a command runs; unlockButtons must enable exactly
        /// the same set.
        /// </summary>
        public void lockButtons()
        {
            btnConnectUpdate.Enabled = false;
            settingsbox.Enabled = false;
            alarmbox.Enabled = false;
            a2forcecheckin.Enabled = d2forcecheckin.Enabled = hartforcecheckin.Enabled = turbineforcecheckin.Enabled = false;
            toolsToolStripMenuItem.Enabled = false;
            upgradeMainboardFirmwareToolStripMenuItem.Enabled = false;
        }

        public void unlockButtons()
        {
            btnConnectUpdate.Enabled = true;
            settingsbox.Enabled = true;
            alarmbox.Enabled = true;
            a2forcecheckin.Enabled = d2forcecheckin.Enabled = hartforcecheckin.Enabled = turbineforcecheckin.Enabled = true;
            toolsToolStripMenuItem.Enabled = true;
            upgradeMainboardFirmwareToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Shows the report and the settings that belong to sent_type. The 2DI node has two
        /// counters like the digital node and uses its report.
        /// </summary>
        private void switchConfig()
        {
            bool analog = (sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V);
            bool hart = (sent_type == SentinelType.HART);
            bool digital = (sent_type == SentinelType.DIGITAL || sent_type == SentinelType.MODBUS_2DI);
            bool turbine = (sent_type == SentinelType.TURBINE_METER);

            reportedanalogbox.Visible = analog;
            // A HART node with a Thermopoint sensor uses the second HART report box instead of the
            // first.
            reportedhartbox.Visible = hart && !bIsThermopointSensor;
            reportedhart2box.Visible = hart && bIsThermopointSensor;
            hartforcecheckin.Visible = hart;
            reporteddigitalbox.Visible = digital;
            reportedturbinebox.Visible = turbine;

            lblscale.Visible = tbScaleUnits.Visible = tbScaleLow.Visible = tbScaleHigh.Visible = btnSetScale.Visible = analog;
            lblKfactor.Visible = kfactor.Visible = btnSetKfactor.Visible = turbine;
            chkbxAlarmHi.Visible = alarmHiVal.Visible = chkbxAlarmLo.Visible = alarmLoVal.Visible = !hart;
            chkbxAlarmHi2.Visible = alarmHiVal2.Visible = chkbxAlarmLo2.Visible = alarmLoVal2.Visible = hart;
            lblHartSource.Visible = cbHartSource.Visible = hart;
            // Alarms are shown only for analog and HART nodes whose firmware supports them.
            alarmbox.Visible = (analog || hart) && alarms_supported;

            calibrationToolStripMenuItem.Visible = zeroToolStripMenuItem.Visible = specificGravityToolStripMenuItem.Visible = analog;
            sensorPowerHARTToolStripMenuItem.Visible = hart;
            clearCounter1ToolStripMenuItem.Visible = digital || turbine;
            clearCounter2ToolStripMenuItem.Visible = digital;
        }

        /// <summary>
        /// Sets what the node's firmware can do from the AP version and engineering revision.
        /// </summary>
        private void setVersionDependentFlags()
        {
            decimal devVersion = curAPversion + curEngrRevison / 10000;

            if (devVersion < 0.5m)
            {
                cryptoOn.Checked = cryptoOn.Enabled = encryption_supported = false;
            }
            bSensorAlwaysOnSupported = devVersion >= 0.57m;
            alwaysonsensor.Enabled = bSensorAlwaysOnSupported;
            alarms_supported = devVersion >= 0.5902m;
            radioStatsToolStripMenuItem.Enabled = devVersion >= 0.64m;
            extendedFind_supported = devVersion >= 0.73m;

            if (SyreMex.Properties.Settings.Default.unlockedFenleTecDev)
            {
                sffs_supported = true;
            }
            // switchConfig runs after alarms_supported is set, because the alarm group's
            // visibility depends on it.
            switchConfig();
        }

        /// <summary>
        /// Shows a check-in interval, given in seconds or, when tenths, in tenths of a minute (as
        /// firmware without seconds check-ins reports it).
        /// </summary>
        private void fillCheckinBox(decimal interval, bool tenths)
        {
            // Tenths of a minute times 6 gives seconds, e.g. 45 tenths gives 270 seconds, the
            // third list entry. A value not in checkinSeconds is shown as "N seconds".
            decimal seconds = tenths ? interval * 6 : interval;
            int index = Array.IndexOf(checkinSeconds, seconds);
            checkinbox.ShowChoice(index >= 0 ? checkinbox.Items[index].ToString() : seconds.ToString() + " seconds");
            // Config row 12 mirrors the check-in box text.
            a2configlist.Items[12].SubItems[1].Text = checkinbox.Text;
        }
        /// <summary>
        /// The seconds of each checkinbox entry, in list order.
        /// </summary>
        private readonly decimal[] checkinSeconds = new decimal[] { 60, 120, 270, 600, 900, 1800, 3600, 5, 15 };

        private void set_radiogroupbox(int group)
        {
            if ((group >= 0) && (group < radiogroupbox.Items.Count))
            {
                radiogroupbox.SelectedIndex = group;
            }
            else
            {
                // A group outside the list is shown as typed text, which setRadio parses, so such
                // a group can still be sent back.
                radiogroupbox.Text = group.ToString();
            }
            a2configlist.Items[9].SubItems[1].Text = group.ToString();
        }

        /// <summary>
        /// The node reports a network as 16 plus its list index.
        /// </summary>
        private void set_radionetworkbox(int net)
        {
            // set_radiogroupbox's counterpart: 18 selects index 2. A number outside the list
            // leaves the box and its config row unchanged; the row shows the index, not the number
            // the node sent.
            int n = net - 16;
            if ((n >= 0) && (n < radionetworkbox.Items.Count))
            {
                radionetworkbox.SelectedIndex = n;
                a2configlist.Items[10].SubItems[1].Text = n.ToString();
            }
        }

        /// <summary>
        /// Shows the loop A scaling: its units and the values at the top and bottom of the loop.
        /// </summary>
        private void set_scaleboxA(string units, string scaleHigh, string scaleLow)
        {
            tbScaleUnits.Text = a2configlist.Items[16].SubItems[1].Text = units;
            tbScaleHigh.Text = a2configlist.Items[17].SubItems[1].Text = scaleHigh;
            tbScaleLow.Text = a2configlist.Items[18].SubItems[1].Text = scaleLow;
        }
        #endregion

        #region Connect / refresh
        private void btnConnectUpdate_Click(object sender, EventArgs e)
        {
            // The buttons stay locked for the whole read; when it fails, the status keeps the
            // failure text.
            lockButtons();
            if (RefreshInfo())
            {
                statuslabel.Text = "Success";
            }
            unlockButtons();
        }

        /// <summary>
        /// Reads every setting from the node in a fixed order and stops at the first command that
        /// fails, leaving its status text.
        /// </summary>
        public bool RefreshInfo()
        {
            // A closed port returns false without changing the status text.
            if (!serialPort.IsOpen)
            {
                return false;
            }
            for (int i = 0; i < a2configlist.Items.Count; i++)
            {
                // Every row is marked Unknown first, so a read that stops early leaves no values
                // from an earlier node on show.
                a2configlist.Items[i].SubItems[1].Text = "Unknown";
            }
            // Only setVersionDependentFlags clears these, so they are set back before INFO;
            // otherwise a node read earlier would keep encryption off for this one.
            encryption_supported = cryptoOn.Enabled = true;
            foundBadFirmware = false;
            SendString("");

            statuslabel.Text = "Getting version numbers...";
            // INFO goes first because every later step that is skipped or run depends on sent_type
            // and the support flags.
            if (!SendCommand(SerialCommand.INFO, "info", 5))
            {
                statuslabel.Text = "Timed out getting version numbers";
                return false;
            }
            if (!readSetting(SerialCommand.LIST, "program list", "Getting Modbus ID...")) return false;
            if (!readSetting(SerialCommand.DEVNAME, "program devname", "Getting node name...")) return false;
            if (!readSetting(SerialCommand.RADIO_SHOW, "radio show", "Getting radio settings...")) return false;
            if (encryption_supported && !readSetting(SerialCommand.RADIO_KEY, "radio key", "Getting encryption settings...")) return false;
            if (!readSetting(SerialCommand.CHECKIN_INTERVAL, "program checkin", "Getting checkin interval...")) return false;
            if ((sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V)
                && !readSetting(SerialCommand.SCALE, "scale", "Getting scaling...")) return false;
            if (sent_type == SentinelType.TURBINE_METER && !readSetting(SerialCommand.PROGRAM_KFACTOR, "program kfactor", "Getting K factor...")) return false;
            if (!readSetting(SerialCommand.SENSOR_MODE, "sensor mode", "Getting sensor mode...")) return false;
            if (!readSetting(SerialCommand.STATECHANGE, "program statechange", "Getting state change checkin...")) return false;
            if (!readSetting(SerialCommand.STATELATCH, "program statelatch", "Getting state change latch...")) return false;
            if (!readSetting(SerialCommand.MONITOR, "monitor", "Getting adaptive reporting...")) return false;
            if (alarms_supported && (sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V || sent_type == SentinelType.HART))
            {
                if (!readSetting(SerialCommand.SENSOR_ALARM1, "sensor alarm1", "Getting alarm settings...")) return false;
                if (!readSetting(SerialCommand.SENSOR_ALARM2, "sensor alarm2", "Getting alarm settings...")) return false;
                if (sent_type != SentinelType.HART && !readSetting(SerialCommand.PROGRAM_ALARM_INTERVAL, "program alarm interval", "Getting alarm settings...")) return false;
            }
            if (sent_type == SentinelType.HART && !readSetting(SerialCommand.HART_SHOW, "hart show", "Getting HART device...")) return false;
            if (!readSetting(SerialCommand.RADIO, "radio", "Checking Radio Connection...")) return false;
            if (SyreMex.Properties.Settings.Default.unlockedFenleTec
                && !readSetting(SerialCommand.RADIO_CAL, "radio cal", "Checking Radio Calibration...")) return false;
            if (sffs_supported && !readSetting(SerialCommand.SFFS_BLINFO, "sffs blinfo", "Getting bootloader version...")) return false;
            return true;
        }

        /// <summary>
        /// Sends one command with the status text shown while it runs; on failure the status tells
        /// which.
        /// </summary>
        private bool readSetting(SerialCommand cmd, string cmdstring, string status)
        {
            statuslabel.Text = status;
            if (SendCommand(cmd, cmdstring, 5))
            {
                return true;
            }
            // The status loses its trailing dots, e.g. "Getting scaling..." becomes "Timed out:
            // Getting scaling".
            statuslabel.Text = "Timed out: " + status.TrimEnd('.');
            return false;
        }

        /// <summary>
        /// Sends a setting and then reads it back; the status tells the outcome.
        /// </summary>
        private bool setSetting(SerialCommand cmd, string cmdstring, string status, SerialCommand readCmd, string readString)
        {
            lockButtons();
            statuslabel.Text = status;
            bool success = SendCommand(cmd, cmdstring, 10);
            // A null readString skips the read-back, and readCmd is then ignored. Writes wait 10
            // and read-backs 5.
            if (success && readString != null)
            {
                success = SendCommand(readCmd, readString, 5);
            }
            statuslabel.Text = success ? "Success" : "Timed out: " + status.TrimEnd('.');
            unlockButtons();
            return success;
        }
        #endregion

        #region Settings
        private void setmodbusidBtn_Click(object sender, EventArgs e)
        {
            setModbusID();
        }
        public bool setModbusID()
        {
            int id;
            // Modbus IDs run from 1 to 240.
            if (!int.TryParse(modbusidbox.Text, out id) || id < 1 || id > 240)
            {
                statuslabel.Text = "Invalid Modbus ID: IDs are 1 to 240";
                return false;
            }
            return setSetting(SerialCommand.ID, "program id " + id.ToString(), "Setting Modbus ID...", SerialCommand.LIST, "program list");
        }

        private void setnodename_Click(object sender, EventArgs e)
        {
            setNodeName();
        }
        public bool setNodeName()
        {
            if (nodenamebox.Text == "")
            {
                // An empty name is sent as the command ending in two spaces, which clears the name
                // on the node.
                return setSetting(SerialCommand.DEVNAME, "program devname  ", "Clearing node name...", SerialCommand.NONE, null);
            }
            return setSetting(SerialCommand.DEVNAME, "program devname " + nodenamebox.Text, "Setting node name...", SerialCommand.NONE, null);
        }

        private void setcheckininterval_Click(object sender, EventArgs e)
        {
            setCheckin();
        }
        public bool setCheckin()
        {
            decimal seconds;
            if (checkinbox.SelectedIndex >= 0)
            {
                seconds = checkinSeconds[checkinbox.SelectedIndex];
            }
            else if (!decimal.TryParse(checkinbox.Text.Replace("seconds", "").Trim(), out seconds) || seconds < 5 || seconds > 7200)
            {
                statuslabel.Text = "Enter checkin interval in seconds (5sec - 7200sec)";
                return false;
            }
            return setSetting(SerialCommand.CHECKIN_INTERVAL, "program checkin " + seconds.ToString("0"), "Setting checkin interval...", SerialCommand.NONE, null);
        }

        private void setradio_Click(object sender, EventArgs e)
        {
            setRadio();
        }
        /// <summary>
        /// Sets the radio mode, group and network, then reads the radio settings back.
        /// </summary>
        public bool setRadio()
        {
            int group;
            if (radiomodebox.SelectedIndex < 0 || radionetworkbox.SelectedIndex < 0 || !int.TryParse(radiogroupbox.Text, out group))
            {
                statuslabel.Text = "Select a radio mode, group and network";
                return false;
            }
            // Only the first mode entry means duty cycle; every other entry is sent as repeater.
            int mode = (radiomodebox.SelectedIndex == 0) ? (int)sfSettings.radioMode.DUTY_CYCLE : (int)sfSettings.radioMode.REPEATER;
            lockButtons();
            statuslabel.Text = "Setting radio...";
            // The commands run in order and stop at the first that fails; settings sent before the
            // failure stay on the node. The network goes out as the list index plus 16, e.g. index
            // 2 is sent as 18.
            bool success = SendCommand(SerialCommand.RADIO_MODE, "radio mode " + mode.ToString(), 10)
                && SendCommand(SerialCommand.RADIO_GROUP, "radio group " + group.ToString(), 10)
                && SendCommand(SerialCommand.RADIO_NETWORK, "radio network " + (radionetworkbox.SelectedIndex + 16).ToString(), 10)
                && SendCommand(SerialCommand.RADIO_SHOW, "radio show", 5);
            statuslabel.Text = success ? "Success" : "Timed out setting radio";
            unlockButtons();
            return success;
        }

        /// <summary>
        /// With encryption on, sets the key ('w' keeps it unreadable, 'r' readable); with it off,
        /// erases the key and sets the corporate ID from the same box.
        /// </summary>
        private void cryptoSet_Click(object sender, EventArgs e)
        {
            // Read first: the reply to the erase puts the old corporate ID in the box.
            string key = cryptoKey.Text;
            if (cryptoOn.Checked)
            {
                setSetting(SerialCommand.RADIO_KEY, "radio key " + (cryptoAP.Checked ? "w" : "r") + key, "Setting encryption key...", SerialCommand.NONE, null);
            }
            else
            {
                if (setSetting(SerialCommand.RADIO_KEY, "radio key e", "Erasing encryption key...", SerialCommand.NONE, null))
                {
                    setSetting(SerialCommand.RADIO_CORPID, "radio corpid " + key, "Setting corporate ID...", SerialCommand.NONE, null);
                }
            }
        }

        private void setsensoron_Click(object sender, EventArgs e)
        {
            setSensorOnTime();
        }
        /// <summary>
        /// The node takes the on time in twentieths of a second; 65535 keeps the sensor always on.
        /// </summary>
        public bool setSensorOnTime()
        {
            uint raw;
            decimal secs;
            if (alwaysonsensor.Checked)
            {
                raw = SENSOR_ALWAYS_ON_WAIT_TIME;
            }
            else if (decimal.TryParse(sensoronbox.Text, out secs) && secs >= 0 && secs * 20 < SENSOR_ALWAYS_ON_WAIT_TIME)
            {
                raw = (uint)(secs * 20);
            }
            else
            {
                statuslabel.Text = "Invalid sensor on time";
                return false;
            }
            return setSetting(SerialCommand.PROGRAM_WAIT, "program wait " + raw.ToString(), "Setting sensor on time...", SerialCommand.LIST, "program list");
        }

        private void alwaysonsensor_CheckedChanged(object sender, EventArgs e)
        {
            sensoronbox.Enabled = !alwaysonsensor.Checked;
        }

        private void setsensormode_Click(object sender, EventArgs e)
        {
            if (sensormodebox.SelectedIndex < 0)
            {
                statuslabel.Text = "Select a sensor mode";
                return;
            }
            setSetting(SerialCommand.SENSOR_MODE, "sensor mode " + sensormodebox.Text.ToLower(), "Setting sensor mode...", SerialCommand.NONE, null);
        }

        private void setstatechange_Click(object sender, EventArgs e)
        {
            // With nothing selected, the first entry is sent.
            if (statechangebox.SelectedIndex < 0) { statechangebox.SelectedIndex = 0; }
            setSetting(SerialCommand.STATECHANGE, "program statechange " + statechangebox.Text, "Setting state change checkin mode...", SerialCommand.NONE, null);
        }

        private void btnSetScale_Click(object sender, EventArgs e)
        {
            decimal low, high;
            if (!decimal.TryParse(tbScaleLow.Text, out low) || !decimal.TryParse(tbScaleHigh.Text, out high) || tbScaleUnits.Text.Trim() == "")
            {
                statuslabel.Text = "Invalid scaling: enter units, low and high values";
                return;
            }
            // The values are sent in InvariantCulture, so a decimal point goes out whatever the
            // local culture, though they are parsed in the local culture.
            setSetting(SerialCommand.SCALE, "scale 0 " + low.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + high.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + tbScaleUnits.Text.Trim(), "Setting scaling...", SerialCommand.NONE, null);
        }

        private void btnSetKfactor_Click(object sender, EventArgs e)
        {
            decimal k;
            // A K factor must be greater than zero.
            if (!decimal.TryParse(kfactor.Text, out k) || k <= 0)
            {
                statuslabel.Text = "Invalid K factor";
                return;
            }
            setSetting(SerialCommand.PROGRAM_KFACTOR, "program kfactor " + k.ToString(System.Globalization.CultureInfo.InvariantCulture), "Setting K factor...", SerialCommand.NONE, null);
        }

        private void chkbxAlarm_CheckedChanged(object sender, EventArgs e)
        {
            alarmHiVal.Enabled = chkbxAlarmHi.Checked;
            alarmLoVal.Enabled = chkbxAlarmLo.Checked;
            alarmHiVal2.Enabled = chkbxAlarmHi2.Checked;
            alarmLoVal2.Enabled = chkbxAlarmLo2.Checked;
        }

        /// <summary>
        /// Alarm 1 is the high alarm and alarm 2 the low one; an unchecked alarm is sent as "off".
        /// HART nodes also get their alarm source, analog nodes their alarm interval.
        /// </summary>
        private void btnSetAlarms_Click(object sender, EventArgs e)
        {
            bool hart = (sent_type == SentinelType.HART);
            // A HART node uses the second set of alarm controls, matching what switchConfig shows.
            CheckBox hiOn = hart ? chkbxAlarmHi2 : chkbxAlarmHi;
            CheckBox loOn = hart ? chkbxAlarmLo2 : chkbxAlarmLo;
            TextBox hi = hart ? alarmHiVal2 : alarmHiVal;
            TextBox lo = hart ? alarmLoVal2 : alarmLoVal;
            float hiVal = 0, loVal = 0;
            // A threshold is parsed only when its alarm is checked; an unchecked one goes out as
            // "off" and its text is not checked.
            if ((hiOn.Checked && !float.TryParse(hi.Text, out hiVal)) || (loOn.Checked && !float.TryParse(lo.Text, out loVal)))
            {
                statuslabel.Text = "Invalid alarm threshold";
                return;
            }
            // Each step stops the sequence when it fails, so later alarm settings are not sent.
            if (!setSetting(SerialCommand.SENSOR_ALARM1, "sensor alarm1 " + (hiOn.Checked ? hiVal.ToString(System.Globalization.CultureInfo.InvariantCulture) : "off"), "Setting high alarm...", SerialCommand.NONE, null)) return;
            if (!setSetting(SerialCommand.SENSOR_ALARM2, "sensor alarm2 " + (loOn.Checked ? loVal.ToString(System.Globalization.CultureInfo.InvariantCulture) : "off"), "Setting low alarm...", SerialCommand.NONE, null)) return;
            // The interval is sent for any node type whenever one is selected.
            if (cbAlarmInterval.SelectedIndex >= 0
                && !setSetting(SerialCommand.PROGRAM_ALARM_INTERVAL, "program alarm interval " + alarmIntervals[cbAlarmInterval.SelectedIndex].ToString(), "Setting alarm interval...", SerialCommand.NONE, null)) return;
            if (hart && cbHartSource.SelectedIndex >= 0)
            {
                setSetting(SerialCommand.HART_ALARM_SOURCE, "hart alarm source " + cbHartSource.SelectedIndex.ToString(), "Setting alarm source...", SerialCommand.NONE, null);
            }
        }
        /// <summary>
        /// The seconds of each cbAlarmInterval entry; 0 means at the check-in interval.
        /// </summary>
        private readonly int[] alarmIntervals = new int[] { 0, 5, 15 };
        #endregion

        #region Reports and actions
        private void forcecheckin_Click(object sender, EventArgs e)
        {
            forceCheckin((Button)sender);
        }

        /// <summary>
        /// When idle, asks the node to check in and shows its report (a HART node then also shows
        /// its HART device); while a command runs, the same button aborts it. The parser puts the
        /// button text back when the report ends.
        /// </summary>
        private void forceCheckin(Button button)
        {
            if (!serialPort.IsOpen)
            {
                return;
            }
            // A click while a command runs only marks it ABORT; the call already running restores
            // the button text and status.
            if (SerialCommand.NONE != curCommand)
            {
                curCommand = SerialCommand.ABORT;
                return;
            }
            string idleText = button.Text;
            button.Text = "Cancel report";
            statuslabel.Text = "Getting reported values...";
            // The node's check-in report gets a longer wait than the reads in RefreshInfo.
            bool success = SendCommand(SerialCommand.CHECKIN, "checkin", 30);
            if (success && sent_type == SentinelType.HART)
            {
                success = SendCommand(SerialCommand.HART_SHOW, "hart show", 10);
            }
            button.Text = idleText;
            statuslabel.Text = success ? "Success" : "Timed out getting reported values";
        }

        private void clearCounter1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSetting(SerialCommand.COUNTCLR, "program countclr 1", "Clearing counter 1...", SerialCommand.NONE, null);
        }

        private void clearCounter2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setSetting(SerialCommand.COUNTCLR, "program countclr 2", "Clearing counter 2...", SerialCommand.NONE, null);
        }
        #endregion

        #region Menus
        private void showChild(Form child)
        {
            child.Show();
            child.BringToFront();
        }

        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(cal);
        }

        private void zeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(zero);
        }

        private void debounceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(debounce);
        }

        private void specificGravityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(specGravity);
        }

        private void stateLatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(stateLatch);
        }

        private void fastPollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(fastpoll);
        }

        private void radioStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChild(radioStatsConfig);
        }

        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }

        /// <summary>
        /// The HART sensor power and address window reads the port itself, so this window's reader
        /// stops while it is open.
        /// </summary>
        private void sensorPowerHARTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen)
            {
                return;
            }
            serialReaderEnabled = false;
            // Only one thread may read the port: this window's reader is told to stop and joined
            // before the HART window reads it. A finished Thread cannot be restarted, so a new one
            // is made afterwards, as a background thread so it does not keep the process alive.
            reader.Join();
            using (frmSensorPowerHART sensorpower = new frmSensorPowerHART(serialPort, debug, SENTINELlog, alwaysOn, false, extendedFind_supported))
            {
                sensorpower.ShowDialog(this);
            }
            serialReaderEnabled = true;
            reader = new Thread(new ThreadStart(SerialReader));
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// A node with the file system and a bootloader of version 2 or later is upgraded through
        /// the file manager; otherwise the serial loader takes the port while it runs.
        /// </summary>
        private void upgradeMainboardFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen)
            {
                MessageBox.Show("Failed: open a COM port before upgrading firmware.", "Update Mainboard Firmware", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (sffs_supported && bootloader_version >= 2)
            {
                // The file manager path is used only when the node has the file system and its
                // bootloader is version 2 or later.
                nfm.SetUploadFile(ToolkitLocale.GetSentinelFirmwareName(sent_type), frmNodeFileManager.TYPE_MAINBOARD, false);
                nfm.ShowDialog();
            }
            else
            {
                // The serial loader reads the port itself, so the reader is stopped and joined
                // first and a fresh background thread is started once the loader closes.
                serialReaderEnabled = false;
                reader.Join();
                frmNodeLoad nl = new frmNodeLoad(serialPort, ToolkitLocale.GetSentinelFirmwareName(sent_type), frmMain.FirmwareDir);
                nl.ShowDialog();
                serialReaderEnabled = true;
                reader = new Thread(new ThreadStart(SerialReader));
                reader.IsBackground = true;
                reader.Start();
            }
            // Both upgrade paths end by reading the node again, so the window shows what the new
            // firmware reports.
            btnConnectUpdate_Click(this, null);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fenleTecWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.Website);
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The save and load windows work offline when the port is closed.
            saveSettings = new frmSettingsSave("SENTINEL", !serialPort.IsOpen);
            saveSettings.EnablePrimarySettings(this);
            saveSettings.SetAvailableSettings(new String[] { "Primary Settings" });
            saveSettings.EnableAllAvailableSettings();
            saveSettings.SetAllItemsChecked(true);
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            saveSettings.ShowDialog();
            Focus();
        }

        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadSettings = new frmSettingsLoad(new String[] { "SENTINEL" }, !serialPort.IsOpen);
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new String[] { "Primary Settings" });
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();
            Focus();
        }
        #endregion

        #region Settings files
        /// <summary>
        /// Reads a SENTINEL settings file into the boxes and, unless offline, sends them to the
        /// node. Half the step is added after reading and half after sending.
        /// </summary>
        public bool importSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // Half the step is added after the boxes are filled and half after sending, e.g. 10
            // gives 5 and 5; an odd step of 7 adds only 6.
            int localstep = step / 2;
            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.loadFromFile(path);
            // A file of another type returns false before any box changes.
            if (xml_Settings.findElementGetAttribute("settings", "type") != "SENTINEL")
            {
                return false;
            }
            radionetworkbox.Text = xml_Settings.findElementGetChildText("network");
            radiogroupbox.Text = xml_Settings.findElementGetChildText("group");
            radiomodebox.Text = xml_Settings.findElementGetChildText("radiomode");
            modbusidbox.Text = xml_Settings.findElementGetChildText("modbusid");
            nodenamebox.Text = xml_Settings.findElementGetChildText("name");
            checkinbox.ShowChoice(xml_Settings.findElementGetChildText("checkin"));
            bar.Value += localstep;

            // The settings are sent in order and stop at the first failure; the boxes already hold
            // the file's values either way.
            if (offline || (setModbusID() && setNodeName() && setCheckin() && setRadio()))
            {
                bar.Value += localstep;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unless offline, reads the node first so the file holds its settings; then writes the
        /// boxes to a SENTINEL settings file.
        /// </summary>
        public bool exportSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // A third of the step is added at each of three points, e.g. 10 adds 3 each time.
            int localstep = step / 3;
            bar.Value += localstep;
            // A failed read returns before the file is written.
            if (!offline && !RefreshInfo())
            {
                return false;
            }
            bar.Value += localstep;

            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.addElement("settings", "type", "SENTINEL");
            xml_Settings.addElementwithChildText("network", radionetworkbox.Text);
            xml_Settings.addElementwithChildText("group", radiogroupbox.Text);
            xml_Settings.addElementwithChildText("radiomode", radiomodebox.Text);
            xml_Settings.addElementwithChildText("modbusid", modbusidbox.Text);
            xml_Settings.addElementwithChildText("name", nodenamebox.Text);
            xml_Settings.addElementwithChildText("checkin", checkinbox.Text);
            if (xml_Settings.saveToFile(path))
            {
                bar.Value += localstep;
                return true;
            }
            return false;
        }
        #endregion
    }
}
