/*
 * Drives a flow totalizer node over a serial port from a Windows form, with each read or write
 * being one text command sent through SendCommand. SendCommand blocks the UI thread while pumping
 * messages until the reply parser moves the shared curCommand field to NONE or ABORT. The command
 * helper wraps one such step with status text. The longer operations chain steps with && so a
 * sequence stops at its first failed step, and lockButtons/unlockButtons bracket the sequence.
 * Replies land in the controls through helpers that map device codes to list positions. Settings
 * can also be written to and read from an XML file, and when online a load pushes each value back
 * to the node through the same setters.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmTotalizerV2 : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
    {
        /// <summary>
        /// Device unit code of each entry of the volume and K-factor unit lists, in list order (the
        /// codes the daily log names: 2 gallons, 3 barrels, 7 m³, 6 liters, 4 cc, 8 ft³, 9 mcf).
        /// </summary>
        static readonly ushort[] unitCodes = new ushort[] { 2, 3, 7, 6, 4, 8, 9 };

        #region Sending
        /// <summary>
        /// Sends a command and waits, pumping messages, until StringParser sets curCommand to NONE
        /// (true) or ABORT, or the timeout in seconds passes (false). On false curCommand keeps the
        /// command or ABORT, so the caller can tell the two apart. A closed port returns false.
        /// </summary>
        public bool SendCommand(SerialCommand cmd, String cmdstring, int timeout)
        {
            if (true == serialPort.IsOpen)
            {
                // The deadline is fixed before sending, so the time spent writing the command
                // counts toward the timeout: a timeout of 5 ends the wait five seconds from now.
                System.DateTime ToDT = System.DateTime.Now.AddSeconds(timeout);
                // curCommand is set before the string goes out, so a reply that arrives at once is
                // already matched against this command rather than taken as unsolicited.
                curCommand = cmd;
                SendString(cmdstring);

                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
                {
                    // DoEvents lets the form handle messages while waiting, so the replies that
                    // update controls can run, and so can a click on forcecheckin during a
                    // check-in, which sets ABORT and ends this loop.
                    Application.DoEvents();
                    // The loop has no other exit, so a reply that never comes ends only when the
                    // deadline passes.
                    if (System.DateTime.Now >= ToDT)
                        break;
                }

                // If we timed out, or got an abort for some reason, give back false
                if (System.DateTime.Now >= ToDT || curCommand == SerialCommand.ABORT)
                {
                    // The time test comes first, so a reply that lands after the deadline but
                    // before this check still gives false.
                    return false;
                }
            }
            else
            {
                // With the port closed, nothing is sent and curCommand is left as it was.
                return false;
            }

            // Reached only when the loop ended on NONE before the deadline.
            return true;
        }

        /// <summary>
        /// One step of a job: shows what it does, sends it and reports "Success" or the failure. A
        /// failure clears curCommand so later lines are parsed as unsolicited reports.
        /// </summary>
        private bool command(SerialCommand cmd, string cmdstring, string what)
        {
            // The status shows the step in progress, for example "Getting node name...", while the
            // five-second wait runs.
            statuslabel.Text = what + "...";
            if (SendCommand(cmd, cmdstring, 5))
            {
                statuslabel.Text = "Success";
                return true;
            }
            // An ABORT gives "Failed ..." and anything else gives "Timed out ...", with the step
            // text lowercased: a timeout on "Getting Modbus ID" shows "Timed out getting modbus
            // id".
            statuslabel.Text = (curCommand == SerialCommand.ABORT ? "Failed " : "Timed out ") + what.ToLower();
            // Resetting to NONE also means a later forcecheckin click sends a check-in instead of
            // aborting a command that is no longer running.
            curCommand = SerialCommand.NONE;
            return false;
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Controls that send a command; the version-dependent items keep their own Enabled state.
        /// </summary>
        private void lockButtons()
        {
            // Called before every multi-step sequence so the user cannot start a second command
            // while SendCommand is still pumping messages.
            btnConnectUpdate.Enabled = forcecheckin.Enabled = false;
            settingsbox.Enabled = cryptoBox.Enabled = clockbox.Enabled = unitsbox.Enabled = parametersbox.Enabled = false;
            settingsToolStripMenuItem.Enabled = upgradeMainboardFirmwareToolStripMenuItem.Enabled = dailyLogToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Re-enables exactly what lockButtons disabled. The &amp;&amp; chains return normally on
        /// failure too, so callers reach this either way.
        /// </summary>
        private void unlockButtons()
        {
            btnConnectUpdate.Enabled = forcecheckin.Enabled = true;
            settingsbox.Enabled = cryptoBox.Enabled = clockbox.Enabled = unitsbox.Enabled = parametersbox.Enabled = true;
            settingsToolStripMenuItem.Enabled = upgradeMainboardFirmwareToolStripMenuItem.Enabled = dailyLogToolStripMenuItem.Enabled = true;
        }
        #endregion

        #region Filling controls from replies
        /// <summary>
        /// Maps a device unit code back to its list position through unitCodes: code 7 sits at
        /// index 2, so the third entry is selected. An unknown code, or a list shorter than the
        /// table, leaves the selection as it was.
        /// </summary>
        private void fillVolumeUnits(ushort units)
        {
            int index = Array.IndexOf(unitCodes, units);
            if (index >= 0 && index < cbVolumeUnits.Items.Count)
            {
                cbVolumeUnits.SelectedIndex = index;
            }
        }

        private void fillKfactorUnits(int units)
        {
            // The cast matters because unitCodes is ushort[]. An int argument would be boxed as an
            // int, and Array.IndexOf's equality test would then never match a ushort, so no entry
            // would be selected.
            int index = Array.IndexOf(unitCodes, (ushort)units);
            if (index >= 0 && index < cbKfactorUnits.Items.Count)
            {
                cbKfactorUnits.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Shows the interval in the box and row 12: whole minutes as minutes, otherwise seconds,
        /// and 0 as "Disabled" where the firmware offers it.
        /// </summary>
        private void set_checkinbox(decimal checkin, bool minutes)
        {
            // Firmware that works in minutes reports minutes, so the value is turned into seconds
            // first and one set of rules formats it: 2 with minutes true gives 120, shown as "2
            // minutes".
            decimal seconds = minutes ? checkin * 60 : checkin;
            string text;
            // Without the Disabled feature, 0 falls through to the last branch and shows "0
            // seconds".
            if (seconds == 0 && bCheckinsDisabledSupported)
            {
                text = "Disabled";
            }
            else if (seconds != 0 && seconds % 60 == 0)
            {
                // Only whole minutes use this branch: 60 gives "1 minute" and 180 gives "3
                // minutes", while 90 is not a multiple of 60 and shows "90 seconds".
                text = (seconds / 60).ToString("0") + (seconds == 60 ? " minute" : " minutes");
            }
            else
            {
                // "0.#" keeps at most one decimal, so 7.5 shows as "7.5 seconds".
                text = seconds.ToString("0.#") + " seconds";
            }
            checkinbox.Text = text;
            // Row 12 of configlist mirrors the check-in interval and is kept identical to the box.
            configlist.Items[12].SubItems[1].Text = text;
            // The battery estimate depends on the interval, so it is redone whenever the interval
            // is shown.
            updateBatteryLife(this, EventArgs.Empty);
        }

        /// <summary>
        /// The number before the first space, times 60 for minutes: "2 minutes" gives 120. "Disabled"
        /// and unreadable text give 0.
        /// </summary>
        private uint getCheckinSeconds()
        {
            uint seconds;
            // Only the first word is parsed, so "90 seconds" gives 90, while "Disabled" or a
            // decimal such as "7.5 seconds" fails uint parsing and gives 0.
            string[] words = checkinbox.Text.Split(' ');
            if (!uint.TryParse(words[0], out seconds))
            {
                return 0;
            }
            // "minute" matches both "1 minute" and "5 minutes", so either form is multiplied by
            // 60.
            return checkinbox.Text.Contains("minute") ? seconds * 60 : seconds;
        }

        private void set_radionetworkbox(int net)
        {
            // The node reports a network as 16 plus the list index, so 19 selects entry 3.
            int n = (net - 16) % 8;
            if ((n >= 0) && (n < radionetworkbox.Items.Count))
            {
                radionetworkbox.SelectedIndex = n;
                // Row 9 shows the list index, not the raw network code the node sent.
                configlist.Items[9].SubItems[1].Text = n.ToString();
            }
        }

        private void set_radiogroupbox(int group)
        {
            // Groups that have a list entry are selected by index, and row 10 shows the same
            // number.
            if ((group >= 0) && (group < radiogroupbox.Items.Count))
            {
                radiogroupbox.SelectedIndex = group;
                configlist.Items[10].SubItems[1].Text = group.ToString();
            }
            else if (Expanded_Network_Groups_supported && (group <= 8189))
            {
                // With expanded groups there are more values than list entries, so the number is
                // written into the box text instead of being selected.
                radiogroupbox.Text = group.ToString();
                configlist.Items[10].SubItems[1].Text = group.ToString();
            }
            else { radiogroupbox.SelectedIndex = -1; }
        }

        /// <summary>
        /// Estimate for a new battery from the check-in interval. A repeater radio or an always-on
        /// LCD gets power-supply advice instead.
        /// </summary>
        private void updateBatteryLife(object sender, EventArgs e)
        {
            // Seconds come from the box text, so "Disabled" or unreadable text counts as 0 here.
            uint seconds = getCheckinSeconds();
            // 10 is the default for any interval above 30 seconds, and it prints as "10+".
            float life = 10;
            if (configlist.Items[8].SubItems[1].Text == sfSettings.strRadioMode[3] || LCDAlwaysOnToolStripMenuItem.Checked)
            {
                lblbattlife.ForeColor = Color.Red;
                lblbattlife.Text = "Use Solar or DC power with Repeater radio or LCD Always On.";
                return;
            }
            // Thresholds: 0 gives Unknown, 1–5 s gives 1.25, 6–15 s gives 3.25, 16–30 s gives 5.5,
            // and anything longer keeps 10.
            if (0 == seconds)
            {
                life = 0;
            }
            else if (5 >= seconds)
            {
                life = 1.25f;
            }
            else if (15 >= seconds)
            {
                life = 3.25f;
            }
            else if (30 >= seconds)
            {
                life = 5.5f;
            }
            lblbattlife.ForeColor = SystemColors.ControlText;
            // The conditional binds before the concatenation, so "Unknown" appears without "
            // years", while 20 seconds shows "5.5 years" and 60 seconds shows "10+ years".
            lblbattlife.Text = (0 == life) ? "Unknown" : ((10f <= life) ? "10+" : life.ToString()) + " years";
        }
        #endregion

        #region Reading the node
        private void btnConnectUpdate_Click(object sender, EventArgs e)
        {
            ConnectUpdate();
        }

        /// <summary>
        /// Reads every setting in a fixed order and stops at the first failure; rows not reached
        /// keep "Unknown". Features the INFO reply's firmware version lacks are not asked for.
        /// </summary>
        public bool ConnectUpdate()
        {
            if (!serialPort.IsOpen)
            {
                return false;
            }
            lockButtons();
            // Every row is reset first, so a row whose reply never arrives visibly stays "Unknown"
            // instead of showing the last node's value.
            for (int i = 0; i < configlist.Items.Count; i++)
            {
                configlist.Items[i].SubItems[1].Text = "Unknown";
            }
            // Encryption is assumed available again before each read, so a flag from an earlier
            // node does not carry over. INFO runs first, so its reply can set this and the other
            // feature flags before they are tested further down the chain.
            encryption_supported = cryptoOn.Enabled = true;
            SendString("");
            // Order matters: each optional step is written as (!flag || command), so a missing
            // feature counts as success and the chain goes on. The three unit reads share
            // FTV2_UNITS but run one after another, each waiting for its own reply.
            bool ok = command(SerialCommand.INFO, "info", "Getting version numbers")
                && command(SerialCommand.LIST, "program list", "Getting Modbus ID")
                && command(SerialCommand.DEVNAME, "program devname", "Getting node name")
                && command(SerialCommand.RADIO_SHOW, "radio show", "Getting radio settings")
                && command(SerialCommand.CHECKIN_INTERVAL, "program checkin", "Getting checkin interval")
                && command(SerialCommand.RADIO, "radio", "Checking radio connection")
                && (!Properties.Settings.Default.unlockedFenleTec || command(SerialCommand.RADIO_CAL, "radio cal", "Checking radio calibration"))
                && (!encryption_supported || command(SerialCommand.RADIO_KEY, "radio key", "Getting encryption key"))
                && command(SerialCommand.FTV2_UNITS, "ftv2 volumeunits", "Getting volume units")
                && command(SerialCommand.FTV2_UNITS, "ftv2 kfactorunits", "Getting K-factor units")
                && command(SerialCommand.FTV2_UNITS, "ftv2 timebaseunits", "Getting timebase units")
                && command(SerialCommand.PROGRAM_KFACTOR, "program kfactor", "Getting K-factor")
                && command(SerialCommand.FTV2_CONTRACT_PERIOD, "ftv2 contractperiod", "Getting contract hour")
                && (!bMonthlyTotalsSupported || command(SerialCommand.MODQ_CONTRACT_DAY_OF_MONTH, "ftv2 contractdayofmonth", "Getting contract day of month"))
                && (!bLCDAlwaysOnSupported || command(SerialCommand.FTV2_LCD_ALWAYS_ON, "ftv2 lcdalwayson", "Getting LCD always on"))
                && (!bLogRegistersSupported || command(SerialCommand.FTV2_LOG_REGISTERS, "ftv2 logregisters", "Getting log via Modbus registers"))
                && (!bButtonZeroOptionsSupported || command(SerialCommand.FTV2_BATCHMODE, "ftv2 batchmode", "Getting batch mode"))
                && (!bLowFlowCutoffSupported || command(SerialCommand.FTV2_LOW_FLOW_CUTOFF, "ftv2 lowflowcutoff", "Getting low flow cutoff"))
                && command(SerialCommand.CLOCK, "clock", "Reading clock")
                && (!sffs_supported || command(SerialCommand.SFFS_BLINFO, "sffs blinfo", "Getting bootloader version"));
            // Reached whether the chain finished or stopped early, so the controls are never left
            // disabled.
            unlockButtons();
            return ok;
        }

        private void forcecheckin_Click(object sender, EventArgs e)
        {
            // Idle, the button asks for a report; while any command runs it aborts that command.
            if (serialPort.IsOpen)
            {
                if (SerialCommand.NONE == curCommand)
                {
                    // The label changes before the wait, so during the check-in a second click on
                    // this button takes the abort path below.
                    forcecheckin.Text = "Cancel report";
                    // Check-ins get 30 seconds rather than the five that command uses for ordinary
                    // steps.
                    if (false == SendCommand(SerialCommand.CHECKIN, "checkin", 30))
                    {
                        // After a timeout or a cancel, the state and label are put back so the
                        // next click starts a new report.
                        curCommand = SerialCommand.NONE;
                        forcecheckin.Text = "Update Reported Sensor Values";
                    }
                }
                else
                {
                    // ABORT ends the running SendCommand loop. For a check-in that call then
                    // returns false, and the branch above resets the state to NONE.
                    curCommand = SerialCommand.ABORT;
                    forcecheckin.Text = "Update Reported Sensor Values";
                }
            }
        }
        #endregion

        #region Node settings
        private void setmodbusidBtn_Click(object sender, EventArgs e)
        {
            setModbusID();
        }

        private bool setModbusID()
        {
            int id;
            if (!serialPort.IsOpen)
            {
                return false;
            }
            // Non-numbers and anything outside 1 to 240, such as 0 or 241, are refused before
            // anything is sent.
            if (!int.TryParse(modbusidbox.Text, out id) || (id < 1) || (id > 240))
            {
                statuslabel.Text = "Invalid Modbus ID: Valid IDs are 1 to 240";
                return false;
            }
            lockButtons();
            // The ID is read back with program list so the box shows what the node actually
            // stored.
            bool ok = command(SerialCommand.ID, "program id " + id.ToString(), "Setting Modbus ID")
                && command(SerialCommand.LIST, "program list", "Getting Modbus ID");
            unlockButtons();
            return ok;
        }

        private void setnodename_Click(object sender, EventArgs e)
        {
            setNodeName();
        }

        private bool setNodeName()
        {
            if (!serialPort.IsOpen)
            {
                return false;
            }
            string devname = nodenamebox.Text.Trim();
            // Trim removes outer spaces, so only inner ones are refused: "my node" fails, and so
            // does an 11-character name. An empty name passes this check.
            if (devname.Contains(" ") || (devname.Length > 10))
            {
                statuslabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
                return false;
            }
            lockButtons();
            // A blank name still goes out with an argument; the bare command only reads the name.
            bool ok = command(SerialCommand.DEVNAME, "program devname " + (devname == "" ? " " : devname), "Setting node name");
            unlockButtons();
            return ok;
        }

        private void setcheckininterval_Click(object sender, EventArgs e)
        {
            setCheckin();
        }

        private bool setCheckin()
        {
            if (!serialPort.IsOpen)
            {
                return false;
            }
            uint seconds = getCheckinSeconds();
            // Zero is accepted only as the word "Disabled" on firmware that supports it, so "0
            // seconds" or unreadable text is refused.
            if (0 == seconds && !(bCheckinsDisabledSupported && checkinbox.Text == "Disabled"))
            {
                statuslabel.Text = "No checkin interval selected";
                return false;
            }
            lockButtons();
            // Firmware up to 0.03 takes the interval in minutes.
            bool ok = command(SerialCommand.CHECKIN_INTERVAL, "program checkin " + (checkin_seconds_supported ? seconds : seconds / 60).ToString(), "Setting checkin interval");
            unlockButtons();
            return ok;
        }

        private void setradio_Click(object sender, EventArgs e)
        {
            setRadio();
        }

        /// <summary>
        /// Sets network and group, puts the radio in duty-cycle (sleeping) mode for battery use,
        /// then reads the versions and radio settings back (the version read resets the group box).
        /// </summary>
        private bool setRadio()
        {
            int group;
            if (!serialPort.IsOpen)
            {
                return false;
            }
            // The group limit depends on the firmware: 0–7 normally, 0–8189 with expanded groups.
            // A network must be selected from the list.
            if (radionetworkbox.SelectedIndex < 0 || !int.TryParse(radiogroupbox.Text, out group)
                || group < 0 || group > (Expanded_Network_Groups_supported ? 8189 : 7))
            {
                statuslabel.Text = "Invalid radio network or group";
                return false;
            }
            lockButtons();
            // Adding 16 reverses set_radionetworkbox, so entry 3 goes out as "radio network 19".
            bool ok = command(SerialCommand.RADIO_NETWORK, "radio network " + (radionetworkbox.SelectedIndex + 16).ToString(), "Setting radio network")
                && command(SerialCommand.RADIO_GROUP, "radio group " + group.ToString(), "Setting radio group")
                && command(SerialCommand.RADIO_MODE, "radio mode 0", "Setting radio mode")
                && command(SerialCommand.INFO, "info", "Getting version numbers")
                && command(SerialCommand.RADIO_SHOW, "radio show", "Getting radio settings");
            unlockButtons();
            return ok;
        }

        private void cryptoSet_Click(object sender, EventArgs e)
        {
            setEncryption();
        }

        /// <summary>
        /// Encryption on writes the key ("w" when it is to stay unreadable, else "r"); off erases
        /// the key and sets the box as the corporate ID.
        /// </summary>
        private bool setEncryption()
        {
            if (!serialPort.IsOpen)
            {
                return false;
            }
            lockButtons();
            bool ok;
            // The erase reply puts the old corporate ID in the box, so the new one is taken first.
            string key = cryptoKey.Text;
            if (cryptoOn.Checked)
            {
                // The mode letter is joined directly to the key, so a readable key "abc" goes out
                // as "radio key rabc".
                ok = command(SerialCommand.RADIO_KEY, "radio key " + (cryptoAP.Checked ? "w" : "r") + key, "Setting encryption key");
            }
            else
            {
                // The corporate ID is sent only if the erase succeeded, and it reuses the key text
                // taken above.
                ok = command(SerialCommand.RADIO_KEY, "radio key e", "Erasing encryption key")
                    && command(SerialCommand.RADIO_CORPID, "radio corpid " + key, "Setting corporate ID");
            }
            unlockButtons();
            return ok;
        }

        private void cryptoAP_Click(object sender, EventArgs e)
        {
            // Flips the check on each click. The state is used only for the w or r letter in
            // setEncryption.
            cryptoAP.Checked = !cryptoAP.Checked;
        }

        private void cryptoHelp_Click(object sender, EventArgs e)
        {
            new frmCryptoHelp().ShowDialog();
        }
        #endregion

        #region Clock
        private void readClock_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                command(SerialCommand.CLOCK, "clock", "Reading clock");
            }
        }

        private void setClock_Click(object sender, EventArgs e)
        {
            setDeviceClock(clockselect.Value);
        }

        private void syncClockwithPC_Click(object sender, EventArgs e)
        {
            // Uses the PC's local time as shown on its clock, not UTC.
            setDeviceClock(DateTime.Now);
        }

        private void setDeviceClock(DateTime time)
        {
            if (serialPort.IsOpen)
            {
                // A fixed 24-hour pattern with the invariant culture keeps the command text
                // independent of the PC's regional settings.
                command(SerialCommand.CLOCK, "clock " + time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "Setting clock");
            }
        }
        #endregion

        #region Units and parameters
        private void btnSetVolumeUnits_Click(object sender, EventArgs e)
        {
            setVolumeUnits();
        }

        private bool setVolumeUnits()
        {
            // SelectedIndex is checked before unitCodes is indexed, so an empty selection never
            // reaches the array. The third entry sends "ftv2 volumeunits 7".
            return serialPort.IsOpen && cbVolumeUnits.SelectedIndex >= 0
                && command(SerialCommand.FTV2_UNITS, "ftv2 volumeunits " + unitCodes[cbVolumeUnits.SelectedIndex], "Setting volume units");
        }

        private void btnSetKfactorUnits_Click(object sender, EventArgs e)
        {
            setKfactorUnits();
        }

        private bool setKfactorUnits()
        {
            return serialPort.IsOpen && cbKfactorUnits.SelectedIndex >= 0
                && command(SerialCommand.FTV2_UNITS, "ftv2 kfactorunits " + unitCodes[cbKfactorUnits.SelectedIndex], "Setting K-factor units");
        }

        private void btnSetTimebaseUnits_Click(object sender, EventArgs e)
        {
            setTimebaseUnits();
        }

        private bool setTimebaseUnits()
        {
            // Timebase units have no code table, so the list index itself is sent.
            return serialPort.IsOpen && cbTimebaseUnits.SelectedIndex >= 0
                && command(SerialCommand.FTV2_UNITS, "ftv2 timebaseunits " + cbTimebaseUnits.SelectedIndex, "Setting timebase units");
        }

        private void btnSetKfactor_Click(object sender, EventArgs e)
        {
            setKfactor();
        }

        private bool setKfactor()
        {
            decimal k;
            if (!serialPort.IsOpen)
            {
                return false;
            }
            // Zero and negative values are refused. Parsing uses the PC's culture.
            if (!decimal.TryParse(kfactor.Text, out k) || k <= 0)
            {
                statuslabel.Text = "Invalid K-factor";
                return false;
            }
            // Output uses the invariant culture, so "12,5" typed on a comma-decimal PC goes out as
            // "12.5".
            return command(SerialCommand.PROGRAM_KFACTOR, "program kfactor " + k.ToString(CultureInfo.InvariantCulture), "Setting K-factor");
        }

        private void setContrHr_Click(object sender, EventArgs e)
        {
            setContractHour();
        }

        private bool setContractHour()
        {
            // Only the time of day is used: 6:30 AM goes out as "06:30".
            return serialPort.IsOpen
                && command(SerialCommand.FTV2_CONTRACT_PERIOD, "ftv2 contractperiod " + contractHour.Value.ToString("HH:mm", CultureInfo.InvariantCulture), "Setting contract hour");
        }

        private void btnSetDayofMonth_Click(object sender, EventArgs e)
        {
            setContractDay();
        }

        private bool setContractDay()
        {
            // Only the day number of the picker's date is sent.
            return serialPort.IsOpen
                && command(SerialCommand.MODQ_CONTRACT_DAY_OF_MONTH, "ftv2 contractdayofmonth " + contractDayofMonth.Value.Day, "Setting contract day of month");
        }

        private void btnSetLowFlowCutoff_Click(object sender, EventArgs e)
        {
            float cutoff;
            if (!serialPort.IsOpen)
            {
                return;
            }
            // Negative values are refused, and zero is accepted.
            if (!float.TryParse(tbLowFlowCutoff.Text, out cutoff) || cutoff < 0)
            {
                statuslabel.Text = "Invalid low flow cutoff";
                return;
            }
            command(SerialCommand.FTV2_LOW_FLOW_CUTOFF, "ftv2 lowflowcutoff " + cutoff.ToString(CultureInfo.InvariantCulture), "Setting low flow cutoff");
        }
        #endregion

        #region Settings menu
        private void zeroFlowTotal(string total)
        {
            if (serialPort.IsOpen)
            {
                // The label is lowercased for the command: "ThisMonth" sends "ftv2 clear
                // thismonth" and shows "Zeroing ThisMonth flow total".
                command(SerialCommand.FTV2_CLEAR_VOL, "ftv2 clear " + total.ToLower(), "Zeroing " + total + " flow total");
            }
        }

        private void zeroTodaysFlowTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zeroFlowTotal("Today");
        }

        private void zeroYesterdaysFlowTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zeroFlowTotal("Yesterday");
        }

        private void zeroThisMonthFlowTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zeroFlowTotal("ThisMonth");
        }

        private void zeroLastMonthsFlowTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zeroFlowTotal("LastMonth");
        }

        private void zeroAllFlowTotalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zeroFlowTotal("All");
        }

        private void zeroResettableFlowTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                command(SerialCommand.FTV2_ZERO_VOLUMERESETTABLE, "ftv2 zero resettable", "Zeroing resettable flow total");
            }
        }

        private void LCDAlwaysOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reply sets the check mark, so the item shows what the meter now holds.
            if (serialPort.IsOpen)
            {
                // The opposite of the current check is sent: checked sends 0 and unchecked sends
                // 1.
                command(SerialCommand.FTV2_LCD_ALWAYS_ON, "ftv2 lcdalwayson " + (LCDAlwaysOnToolStripMenuItem.Checked ? "0" : "1"), "Setting LCD always on");
                // An always-on LCD switches the battery label to power-supply advice, so it is
                // redone after the change.
                updateBatteryLife(this, EventArgs.Empty);
            }
        }

        private void LogViaModbusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                // Same toggle as the LCD item: the current check decides whether 0 or 1 is sent.
                command(SerialCommand.FTV2_LOG_REGISTERS, "ftv2 logregisters " + (LogViaModbusToolStripMenuItem.Checked ? "0" : "1"), "Setting log via Modbus registers");
            }
        }

        private void zeroBtnOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These windows are reused, so Show followed by BringToFront brings an already open
            // one forward.
            zeroBtnOptions.Show();
            zeroBtnOptions.BringToFront();
        }

        private void displayConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayConfig.Show();
            displayConfig.BringToFront();
        }

        private void radioStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioStatsConfig.Show();
            radioStatsConfig.BringToFront();
        }

        private void dailyLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dailyVolume.Show();
            dailyVolume.BringToFront();
        }
        #endregion

        #region Other menus
        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void openDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("devmgmt.msc");                        //opens the device manager
        }

        private void firmwareDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.WebsiteCustomerLogin);  //opens the firmware download section of the website
        }

        private void fenleTecWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.Website);                    //opens the main website
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmMain.launchHelp();
        }

        /// <summary>
        /// The file manager is used when the node supports it (sffs_supported) and its bootloader is
        /// version 2 or later; otherwise the serial loader takes over the port.
        /// </summary>
        private void upgradeMainboardFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sffs_supported && bootloader_version >= 2)
            {
                // After the file manager closes, every setting is read again so the form shows the
                // node as it now is.
                nfm.SetUploadFile(ToolkitLocale.FirmwareLocation_FlowTotalizerV2, frmNodeFileManager.TYPE_MAINBOARD, false);
                nfm.ShowDialog();
                ConnectUpdate();
            }
            else if (serialPort.IsOpen)
            {
                // The reader must stop so it does not take the bytes meant for the loader.
                serialReaderEnabled = false;
                // ShowDialog blocks until the loader finishes, and the reader stays off for that
                // whole time.
                frmNodeLoad nl = new frmNodeLoad(serialPort, ToolkitLocale.FirmwareLocation_FlowTotalizerV2, frmMain.FirmwareDir);
                nl.ShowDialog();
                serialReaderEnabled = true;
                // A new reader thread is started after the loader returns. IsBackground lets the
                // process exit without waiting on it.
                reader = new Thread(new ThreadStart(SerialReader));
                reader.IsBackground = true;
                reader.Start();
                ConnectUpdate();
            }
            else
            {
                MessageBox.Show("Failed: open a COM port before upgrading firmware.", "Update Mainboard Firmware", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void frmTotalizerV2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The log is closed and the reader flag cleared before the port is closed.
            SENTINELlog.Close();
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                // DoEvents lets pending UI work run before the port is closed.
                Application.DoEvents();
                serialPort.Close();
            }
            // Each child window is disposed with this form, and any window still null is skipped.
            foreach (Form f in new Form[] { debug, dailyVolume, zeroBtnOptions, radioStatsConfig, displayConfig, nfm, rebootWarning })
            {
                if (null != f)
                {
                    f.Dispose();
                }
            }
        }
        #endregion

        #region Settings file
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no port open the window switches to offline mode, so the shown values are saved.
            if (!serialPort.IsOpen && !b_offline_mode)
            {
                offlineButton_Click(this, null);
            }
            // Only the "Primary Settings" section is offered, and it starts checked.
            saveSettings = new frmSettingsSave("FLOW_TOTALIZER_V2", b_offline_mode);
            saveSettings.EnablePrimarySettings(this);
            saveSettings.SetAvailableSettings(new String[] { "Primary Settings" });
            saveSettings.EnableAllAvailableSettings();
            saveSettings.SetAllItemsChecked(true);
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            saveSettings.ShowDialog();
            // Focus returns to this window once the modal dialog closes.
            Focus();
        }

        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen && !b_offline_mode)
            {
                offlineButton_Click(this, null);
            }
            loadSettings = new frmSettingsLoad(new String[] { "FLOW_TOTALIZER_V2" }, b_offline_mode);
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new String[] { "Primary Settings" });
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();
            Focus();
        }

        /// <summary>
        /// Fills the controls from a FLOW_TOTALIZER_V2 file, then (online) sends every setting. The
        /// step is split into two halves: one after parsing, one after applying.
        /// </summary>
        public bool importSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // Integer halving can drop a unit: a step of 5 gives 2 twice, so the bar moves 4.
            int localstep = step / 2;

            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.loadFromFile(path);

            // A file of any other type returns false with no control changed.
            if (xml_Settings.findElementGetAttribute("settings", "type") == "FLOW_TOTALIZER_V2")
            {
                radionetworkbox.Text = xml_Settings.findElementGetChildText("network");
                radiogroupbox.Text = xml_Settings.findElementGetChildText("group");
                modbusidbox.Text = xml_Settings.findElementGetChildText("modbusid");
                nodenamebox.Text = xml_Settings.findElementGetChildText("name");
                checkinbox.Text = xml_Settings.findElementGetChildText("checkin");
                cbVolumeUnits.Text = xml_Settings.findElementGetChildText("volumeunits");
                cbKfactorUnits.Text = xml_Settings.findElementGetChildText("kfactorunits");
                cbTimebaseUnits.Text = xml_Settings.findElementGetChildText("timebaseunits");
                kfactor.Text = xml_Settings.findElementGetChildText("kfactor");
                DateTime hour;
                if (DateTime.TryParseExact(xml_Settings.findElementGetChildText("contracthour"), "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out hour))
                {
                    // Only the hour and minute matter, since setContractHour sends just "HH:mm".
                    // Text that does not parse leaves the picker unchanged.
                    contractHour.Value = new DateTime(2014, 1, 1, hour.Hour, hour.Minute, 0);
                }
                int day;
                if (int.TryParse(xml_Settings.findElementGetChildText("contractday"), out day) && day >= 1 && day <= 31)
                {
                    // Days 1 to 31 are all valid in January, so every accepted day builds a date.
                    // Only its Day is sent later.
                    contractDayofMonth.Value = new DateTime(2014, 1, day);
                }

                bar.Value += localstep;

                // Offline, only the controls are filled. Online, each setter checks its control
                // again and sends it, in this order, stopping at the first failure. A failure
                // leaves the bar at the halfway point and returns false.
                if (true == offline || (setModbusID() && setNodeName() && setCheckin() && setRadio()
                    && setVolumeUnits() && setKfactorUnits() && setTimebaseUnits() && setKfactor()
                    && setContractHour() && (!bMonthlyTotalsSupported || setContractDay())))
                {
                    bar.Value += localstep;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the settings to a FLOW_TOTALIZER_V2 file; online they are read from the node
        /// first. The step is split in thirds.
        /// </summary>
        public bool exportSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // A step of 9 advances the bar 3 at each of three points. Any remainder is dropped.
            int localstep = step / 3;
            bar.Value += localstep;

            // Online, the node is read first so the file holds its current values rather than
            // stale controls. If the read fails, nothing is written.
            if (false == offline && false == ConnectUpdate())
            {
                return false;
            }

            bar.Value += localstep;

            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.addElement("settings", "type", "FLOW_TOTALIZER_V2");
            xml_Settings.addElementwithChildText("network", radionetworkbox.Text);
            xml_Settings.addElementwithChildText("group", radiogroupbox.Text);
            xml_Settings.addElementwithChildText("modbusid", modbusidbox.Text);
            xml_Settings.addElementwithChildText("name", nodenamebox.Text);
            xml_Settings.addElementwithChildText("checkin", checkinbox.Text);
            xml_Settings.addElementwithChildText("volumeunits", cbVolumeUnits.Text);
            xml_Settings.addElementwithChildText("kfactorunits", cbKfactorUnits.Text);
            xml_Settings.addElementwithChildText("timebaseunits", cbTimebaseUnits.Text);
            xml_Settings.addElementwithChildText("kfactor", kfactor.Text);
            // Uses the same "HH:mm" invariant format that importSettings parses back.
            xml_Settings.addElementwithChildText("contracthour", contractHour.Value.ToString("HH:mm", CultureInfo.InvariantCulture));
            // Only the day number is stored, matching the range importSettings accepts.
            xml_Settings.addElementwithChildText("contractday", contractDayofMonth.Value.Day.ToString());

            if (xml_Settings.saveToFile(path))
            {
                // The last third is added only after the file was saved.
                bar.Value += localstep;
                return true;
            }

            return false;
        }
        #endregion
    }
}
