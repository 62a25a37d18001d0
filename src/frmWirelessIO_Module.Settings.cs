/*
 * Reads and writes the settings of a wireless I/O module over a serial port and shows them on this
 * form. Every setter validates a form field, calls lockButtons, sends one text command through
 * mbcommand and then calls unlockButtons, which enables controls according to the mode and feature
 * flags. mbcommand sets the shared curCommand field and pumps UI messages until the reply handling
 * sets it back to NONE or to ABORT, or until the time runs out. ConnectUpdate issues a fixed
 * sequence of read commands and stops at the first failure. Some of its later reads run only when
 * flags tested after the earlier replies are set, so the order of the reads matters. Fixed rows of
 * mbconfiglist and the two report lists are addressed by index: 9 is the radio network, 10 the
 * radio group and 13 the checkin interval.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Linq;
using System.IO.Compression;

namespace SyreMex
{
    public partial class frmWirelessIO_Module : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_MIOM
    {
        /// <summary>
        /// Turns a network number reported by the module into a list index by subtracting 16 and
        /// taking the remainder of 8, the reverse of setRadioNetwork adding 16. For example, 19
        /// gives 3 and 24 gives 0. A number below 16 gives a negative remainder in C# (10 gives
        /// -6), so it is ignored.
        /// </summary>
        private void set_radionetworkbox(int net)
        {
            int n = (net - 16) % 8;
            // An index outside the list leaves both the combo box and row 9 of mbconfiglist
            // unchanged.
            if ((n >= 0) && (n < radionetworkbox.Items.Count))
            {
                radionetworkbox.SelectedIndex = n;
                mbconfiglist.Items[9].SubItems[1].Text = n.ToString();
            }
        }
        /// <summary>
        /// Writes the interval, given in seconds, as text into row 13 and then has checkinbox show
        /// the same text. The cast to int drops any fraction before the switch, so 5.9 matches the
        /// 5-second case.
        /// </summary>
        private void set_checkinbox(decimal checkin)
        {
            switch ((int)checkin)
            {
                // Each interval's text must be the list entry whose index the switch in setCheckin
                // sends as that interval.
                case 5:
                    mbconfiglist.Items[13].SubItems[1].Text = "5 seconds";
                    break;
                case 15:
                    mbconfiglist.Items[13].SubItems[1].Text = "15 seconds";
                    break;
                case 60:
                    mbconfiglist.Items[13].SubItems[1].Text = "1 minute";
                    break;
                case 120:
                    mbconfiglist.Items[13].SubItems[1].Text = "2 minutes";
                    break;
                case 270:
                    mbconfiglist.Items[13].SubItems[1].Text = "4.5 minutes";
                    break;
                case 600:
                    mbconfiglist.Items[13].SubItems[1].Text = "10 minutes";
                    break;
                case 900:
                    mbconfiglist.Items[13].SubItems[1].Text = "15 minutes";
                    break;
                case 1800:
                    mbconfiglist.Items[13].SubItems[1].Text = "30 minutes";
                    break;
                case 3600:
                    mbconfiglist.Items[13].SubItems[1].Text = "60 minutes";
                    break;
                // Any other interval is shown as free text in seconds, with no list entry selected.
                default:
                    mbconfiglist.Items[13].SubItems[1].Text = checkin.ToString() + " seconds";
                    break;
            }
            // Passing the text just written keeps the box and the list row in agreement, including
            // free text such as "45 seconds" that matches no list entry.
            checkinbox.ShowChoice(mbconfiglist.Items[13].SubItems[1].Text);

        }
        /// <summary>
        /// Copies the latest values from curCheckinData into column 2 of fixed rows. In the 16-bit
        /// list, rows 0-3 are input currents in uA, rows 4-7 are input voltages in mV, rows 8-11
        /// are analog output currents, rows 12-13 are digital inputs and rows 14-15 are relays. In
        /// the 32-bit list, rows 0-3 hold scaled readings and rows 4-5 hold counters. The row order
        /// must match how the lists were filled. A list with fewer rows throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void updateModuleDataDisplayed()
        {
            reportlist_16bit.Items[0].SubItems[2].Text = curCheckinData.getAnalog_Reading_uA(0).ToString();
            reportlist_16bit.Items[1].SubItems[2].Text = curCheckinData.getAnalog_Reading_uA(1).ToString();
            reportlist_16bit.Items[2].SubItems[2].Text = curCheckinData.getAnalog_Reading_uA(2).ToString();
            reportlist_16bit.Items[3].SubItems[2].Text = curCheckinData.getAnalog_Reading_uA(3).ToString();
            reportlist_16bit.Items[4].SubItems[2].Text = curCheckinData.getAnalog_Reading_mV(0).ToString();
            reportlist_16bit.Items[5].SubItems[2].Text = curCheckinData.getAnalog_Reading_mV(1).ToString();
            reportlist_16bit.Items[6].SubItems[2].Text = curCheckinData.getAnalog_Reading_mV(2).ToString();
            reportlist_16bit.Items[7].SubItems[2].Text = curCheckinData.getAnalog_Reading_mV(3).ToString();
            reportlist_16bit.Items[8].SubItems[2].Text = curCheckinData.getAnalog_Output_uA(0).ToString();
            reportlist_16bit.Items[9].SubItems[2].Text = curCheckinData.getAnalog_Output_uA(1).ToString();
            reportlist_16bit.Items[10].SubItems[2].Text = curCheckinData.getAnalog_Output_uA(2).ToString();
            reportlist_16bit.Items[11].SubItems[2].Text = curCheckinData.getAnalog_Output_uA(3).ToString();
            reportlist_16bit.Items[12].SubItems[2].Text = curCheckinData.getDigitalInput(0).ToString();
            reportlist_16bit.Items[13].SubItems[2].Text = curCheckinData.getDigitalInput(1).ToString();
            reportlist_16bit.Items[14].SubItems[2].Text = curCheckinData.getRelayOutput(0).ToString();
            reportlist_16bit.Items[15].SubItems[2].Text = curCheckinData.getRelayOutput(1).ToString();
            reportlist_32bit.Items[0].SubItems[2].Text = curCheckinData.getAnalog_Scaled_Reading(0).ToString();
            reportlist_32bit.Items[1].SubItems[2].Text = curCheckinData.getAnalog_Scaled_Reading(1).ToString();
            reportlist_32bit.Items[2].SubItems[2].Text = curCheckinData.getAnalog_Scaled_Reading(2).ToString();
            reportlist_32bit.Items[3].SubItems[2].Text = curCheckinData.getAnalog_Scaled_Reading(3).ToString();
            reportlist_32bit.Items[4].SubItems[2].Text = curCheckinData.getCounter(0).ToString();
            reportlist_32bit.Items[5].SubItems[2].Text = curCheckinData.getCounter(1).ToString();
            // The frequency rows follow the relay rows and are grouped by channel: average
            // frequency, instantaneous frequency and CPM for channel 0 in rows 16-18, then the
            // same for channel 1 in rows 19-21.
            reportlist_16bit.Items[16].SubItems[2].Text = curCheckinData.getAvgFreq(0).ToString();
            reportlist_16bit.Items[17].SubItems[2].Text = curCheckinData.getInstFreq(0).ToString();
            reportlist_16bit.Items[18].SubItems[2].Text = curCheckinData.getCPM(0).ToString();
            reportlist_16bit.Items[19].SubItems[2].Text = curCheckinData.getAvgFreq(1).ToString();
            reportlist_16bit.Items[20].SubItems[2].Text = curCheckinData.getInstFreq(1).ToString();
            reportlist_16bit.Items[21].SubItems[2].Text = curCheckinData.getCPM(1).ToString();
        }
        /// <summary>
        /// Resets column 2 of every row in both report lists to "Unknown". The loops run to each
        /// list's actual item count, so they work for any number of rows.
        /// </summary>
        private void clearModuleDataDisplayed()
        {
            for (int i = 0; i < reportlist_16bit.Items.Count; i++)
            {
                reportlist_16bit.Items[i].SubItems[2].Text = "Unknown";
            }
            for (int i = 0; i < reportlist_32bit.Items.Count; i++)
            {
                reportlist_32bit.Items[i].SubItems[2].Text = "Unknown";
            }
        }
        /// <summary>
        /// Sends cmdstring and waits on the UI thread until curCommand leaves cmd and becomes NONE
        /// (success) or ABORT. While waiting it calls Application.DoEvents, so the reply handling
        /// and any abort control can run during the wait. It returns false if the port is closed,
        /// the deadline passes or the command was aborted. After a timeout, curCommand is still
        /// cmd, which is why every caller sets it back to NONE before returning.
        /// </summary>
        public bool mbcommand(WIOMCommand cmd, string cmdstring, int timeout)
        {
            if (serialPort.IsOpen)
            {
                // At 2400 baud the timeout is doubled, so a 5-second request waits 10 seconds.
                if (serialPort.BaudRate == 2400) 
                {
                    timeout = timeout * 2;
                }
                // The deadline is fixed before the send, so the send time counts toward the
                // timeout.
                DateTime endTime = DateTime.Now.AddSeconds(timeout);
                // curCommand is set before the string is sent, so a reply that arrives during the
                // send is matched to this command.
                curCommand = cmd;
                SendString(cmdstring);
                // The loop keeps polling and pumping messages rather than sleeping, so the form
                // stays responsive while the reply handler runs.
                while ((curCommand != WIOMCommand.NONE) && (curCommand != WIOMCommand.ABORT))
                {
                    Application.DoEvents();
                    if (DateTime.Now >= endTime) break;
                }
                // The deadline is tested again after the loop. A reply that clears curCommand only
                // once the deadline has been reached still counts as a failure.
                if ((DateTime.Now >= endTime) || (curCommand == WIOMCommand.ABORT))
                    return false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Disables every send button, entry box and menu item so that no second command can start
        /// while mbcommand is pumping messages. EnableRelayButtons(4, false) covers the buttons of
        /// both relays. Each chained assignment disables a button and its input box together.
        /// </summary>
        public void lockButtons()
        {
            mbcloseButton.Enabled = false;
            mbconnect.Enabled = false;
            updateButton.Enabled = false;
            setradionetwork.Enabled = radionetworkbox.Enabled = false;
            setradiogroup.Enabled = radiogroupbox.Enabled = false;
            setradiorange.Enabled = radiorangebox.Enabled = false;
            setcheckininterval.Enabled = checkinbox.Enabled = false;
            setnodename.Enabled = nodenamebox.Enabled = false;
            setmodbusidBtn.Enabled = modbusidbox.Enabled = false;
            setstatechange.Enabled = statechangebox.Enabled = false;
            commfailsafetimer.Enabled = setcommfailsafetimer.Enabled = false;
            mesgfailsafetimer.Enabled = setmesgfailsafetimer.Enabled = false;
            analogbox.Enabled = false;
            relayBox.Enabled = false;
            analogoutBox.Enabled = false;
            EnableRelayButtons(4, false);
            ao0.Enabled = ao1.Enabled = ao2.Enabled = ao3.Enabled = setao0.Enabled = setao1.Enabled = setao2.Enabled = setao3.Enabled = false;
            clearCountersToolStripMenuItem.Enabled = false;
            digitalInputDebounceToolStripMenuItem.Enabled = false;
            stateChangeLatchSettingsToolStripMenuItem.Enabled = false;
            cryptoBox.Enabled = false;
            cryptoSet.Enabled = false;
        }
        /// <summary>
        /// Restores controls in one of two ways. When offlineButton is enabled, only the entry
        /// boxes and some menu items are enabled again, so settings can be edited. The send buttons
        /// stay as lockButtons left them, and setScale, set_failsafe, set_fail_output and the
        /// counter-clearing item are disabled. Otherwise the send buttons are enabled according to
        /// curMode and the feature flags learned while connecting.
        /// </summary>
        public void unlockButtons()
        {
            if (offlineButton.Enabled)
            {
                radionetworkbox.Enabled = true;
                radiogroupbox.Enabled = true;
                radiorangebox.Enabled = true;
                checkinbox.Enabled = true;
                nodenamebox.Enabled = true;
                modbusidbox.Enabled = true;
                statechangebox.Enabled = true;
                commfailsafetimer.Enabled = true;
                mesgfailsafetimer.Enabled = true;
                analogbox.Enabled = true;
                setScale.Enabled = false;
                relayBox.Enabled = true;
                set_failsafe.Enabled = false;
                analogoutBox.Enabled = true;
                set_fail_output.Enabled = false;
                clearCountersToolStripMenuItem.Enabled = false;
                digitalInputDebounceToolStripMenuItem.Enabled = true;
                stateChangeLatchSettingsToolStripMenuItem.Enabled = true;
                // In the offline branch the analog adjust boxes are always enabled, whatever
                // ScaleAdjustSupported says.
                foreach (TextBox tb in analog_adjustValues)
                {
                    tb.Enabled = true;
                }
                cryptoBox.Enabled = true;
            }
            else
            {
                mbcloseButton.Enabled = true;
                mbconnect.Enabled = true;
                updateButton.Enabled = true;
                // In gateway mode the checkin interval, node name and Modbus ID controls stay
                // disabled. In every other mode they are enabled, and the radio and state change
                // controls are enabled in both modes.
                if (curMode == WIOMMode.MODE_GATEWAY)
                {
                    setradionetwork.Enabled = radionetworkbox.Enabled = true;
                    setradiogroup.Enabled = radiogroupbox.Enabled = true;
                    setradiorange.Enabled = radiorangebox.Enabled = true;
                    setcheckininterval.Enabled = checkinbox.Enabled = false;
                    setnodename.Enabled = nodenamebox.Enabled = false;
                    setmodbusidBtn.Enabled = modbusidbox.Enabled = false;
                    setstatechange.Enabled = statechangebox.Enabled = true;
                }
                else
                {
                    setradionetwork.Enabled = radionetworkbox.Enabled = true;
                    setradiogroup.Enabled = radiogroupbox.Enabled = true;
                    setradiorange.Enabled = radiorangebox.Enabled = true;
                    setcheckininterval.Enabled = checkinbox.Enabled = true;
                    setnodename.Enabled = nodenamebox.Enabled = true;
                    setmodbusidBtn.Enabled = modbusidbox.Enabled = true;
                    setstatechange.Enabled = statechangebox.Enabled = true;
                }
                analogbox.Enabled = true;
                setScale.Enabled = true;
                cryptoSet.Enabled = true;
                cryptoBox.Enabled = true;
                clearCountersToolStripMenuItem.Enabled = true;
                EnableRelayButtons(4, true);
                ao0.Enabled = ao1.Enabled = ao2.Enabled = ao3.Enabled = setao0.Enabled = setao1.Enabled = setao2.Enabled = setao3.Enabled = true;
                // The failsafe relay controls open only when at least one failsafe timer is set to
                // something other than "Disabled". In gateway mode both timers count. In other
                // modes only the message timer counts. Without debounce and failsafe support, all
                // of these controls are disabled.
                if (DebounceandFailsafeSupported)
                {
                    analogoutBox.Enabled = true;
                    set_fail_output.Enabled = true;
                    digitalInputDebounceToolStripMenuItem.Enabled = true;
                    mesgfailsafetimer.Enabled = setmesgfailsafetimer.Enabled = true;
                    if (curMode == WIOMMode.MODE_GATEWAY)
                    {
                        commfailsafetimer.Enabled = setcommfailsafetimer.Enabled = true;
                        if ((commfailsafetimer.Text != "Disabled") || (mesgfailsafetimer.Text != "Disabled"))
                        {
                            relayBox.Enabled = true;
                            set_failsafe.Enabled = true;
                        }
                        else { relayBox.Enabled = false; }
                    }
                    else
                    {
                        commfailsafetimer.Enabled = setcommfailsafetimer.Enabled = false;
                        // Setting the text to "Disabled" outside gateway mode makes the relay-box
                        // test below depend only on the message timer.
                        commfailsafetimer.Text = "Disabled";
                        if (mesgfailsafetimer.Text != "Disabled")
                        {
                            relayBox.Enabled = true;
                            set_failsafe.Enabled = true;
                        }
                        else { relayBox.Enabled = false; }
                    }
                }
                else
                {
                    digitalInputDebounceToolStripMenuItem.Enabled = false;
                    mesgfailsafetimer.Enabled = setmesgfailsafetimer.Enabled = false;
                    commfailsafetimer.Enabled = setcommfailsafetimer.Enabled = false;
                    relayBox.Enabled = false;
                    analogoutBox.Enabled = false;
                }
                // The latch settings menu item follows state_change_latch_supported, which
                // ConnectUpdate also uses to decide whether to read the latch settings.
                if (state_change_latch_supported) { stateChangeLatchSettingsToolStripMenuItem.Enabled = true; }
                else { stateChangeLatchSettingsToolStripMenuItem.Enabled = false; }
                foreach (TextBox tb in analog_adjustValues)
                {
                    // When connected, the analog adjust boxes are enabled only if the module
                    // supports scale adjustment, matching the conditional "scale adjust" read in
                    // ConnectUpdate.
                    tb.Enabled = ScaleAdjustSupported;
                }
            }
        }
        /// <summary>
        /// Channel 0 selects the relay 1 buttons, channel 1 the relay 2 buttons and channel 4 both.
        /// Any other channel number, such as 2, changes nothing.
        /// </summary>
        private void EnableRelayButtons(int channel, bool enable)
        {
            if (enable)
            {
                if ((channel == 0) || (channel == 4)) { btnrelay1high.Enabled = btnrelay1low.Enabled = true; }
                if ((channel == 1) || (channel == 4)) { btnrelay2high.Enabled = btnrelay2low.Enabled = true; }
            }
            else
            {
                if ((channel == 0) || (channel == 4)) { btnrelay1high.Enabled = btnrelay1low.Enabled = false; }
                if ((channel == 1) || (channel == 4)) { btnrelay2high.Enabled = btnrelay2low.Enabled = false; }
            }
        }
        private void mbconnect_Click(object sender, EventArgs e)
        {
            ConnectUpdate();
        }
        /// <summary>
        /// Reads the module's full configuration in a fixed order, with each step using a 5-second
        /// timeout. Each step sets a status text, calls mbcommand and, on failure, sets curCommand
        /// back to NONE, calls unlockButtons and returns false, so the remaining steps are skipped.
        /// If the port is closed it returns false at once without locking any controls.
        /// </summary>
        public bool ConnectUpdate()
        {
            if (serialPort.IsOpen)
            {
                lockButtons();
                // Every configuration row is marked "Unknown" first, so rows that an aborted
                // sequence never reached do not show stale values.
                for (int i = 0; i < mbconfiglist.Items.Count; i++)
                {
                    mbconfiglist.Items[i].SubItems[1].Text = "Unknown";
                }
                // These flags are reset on every connect: debounce/failsafe support starts false
                // and encryption starts true. They are tested only after the info and later
                // replies have been handled, so any change made while those replies are processed
                // takes effect in this same connect.
                DebounceandFailsafeSupported = false;
                encryption_supported = cryptoOn.Enabled = true;
                mbstatuslabel.Text = "Getting version numbers...";
                if (mbcommand(WIOMCommand.INFO, "info", 5))
                    mbstatuslabel.Text = "Success";
                else
                {
                    // Only this first step tells an abort apart from a timeout. The later steps
                    // report "Timed out" in both cases.
                    if (curCommand == WIOMCommand.ABORT) mbstatuslabel.Text = "Process was aborted";
                    else mbstatuslabel.Text = "Timed out getting version numbers";
                    curCommand = WIOMCommand.NONE;
                    // When the info read fails, encryption is switched off and cryptoOn is
                    // unchecked and disabled before the controls are restored.
                    encryption_supported = cryptoOn.Checked = cryptoOn.Enabled = false;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting Node ID...";
                if (mbcommand(WIOMCommand.PROGRAM_LIST, "program list", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting node ID";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting node name...";
                if (mbcommand(WIOMCommand.DEVNAME, "program devname", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting node name";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                // This half-second pause blocks the UI thread without pumping messages before the
                // key read.
                Thread.Sleep(500);
                if (encryption_supported)
                {
                    mbstatuslabel.Text = "Getting encryption key...";
                    if (mbcommand(WIOMCommand.RADIO_KEY, "radio key", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting encryption key";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                }

                mbstatuslabel.Text = "Getting radio settings...";
                if (mbcommand(WIOMCommand.RADIO_SHOW, "radio show", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting radio settings";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting checkin interval...";
                if (mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting checkin interval";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting analog scale data...";
                if (mbcommand(WIOMCommand.SCALE_SHOW_ALL, "scale", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting analog scale data";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                // The adjust values are read only when ScaleAdjustSupported is set. fillScaleData
                // runs after both reads, and whether or not the adjust read happened, so it works
                // from whatever scale data was received.
                if (ScaleAdjustSupported)
                {
                    if (mbcommand(WIOMCommand.SCALE_ADJ_SHOW_ALL, "scale adjust", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting analog scale data";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                }
                fillScaleData();

                mbstatuslabel.Text = "Getting state change checkin mode";
                if (mbcommand(WIOMCommand.STATECHANGE, "program statechange", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting state change checkin mode";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }

                // The five failsafe and debounce reads run only when DebounceandFailsafeSupported
                // is set. Each fill method runs right after the read it needs: failmask before
                // fillRelayFailsafeData, debounce before fillDebounceData, and ao fail before
                // fillAnalogFailData.
                if (DebounceandFailsafeSupported)
                {
                    mbstatuslabel.Text = "Getting communication failsafe timer...";
                    if (mbcommand(WIOMCommand.PROGRAM_COMMFAIL, "program commfail", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting communication failsafe timer";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }

                    mbstatuslabel.Text = "Getting message failsafe timer...";
                    if (mbcommand(WIOMCommand.PROGRAM_MESGFAIL, "program mesgfail", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting message failsafe timer";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }

                    mbstatuslabel.Text = "Getting module failsafe options...";
                    if (mbcommand(WIOMCommand.PROGRAM_FAILMASK, "program failmask", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting module failsafe options";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                    fillRelayFailsafeData();

                    mbstatuslabel.Text = "Getting debounce values...";
                    if (mbcommand(WIOMCommand.PROGRAM_DEBOUNCE, "program debounce", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting debounce values";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                    fillDebounceData();
                    mbstatuslabel.Text = "Getting fail output values...";
                    if (mbcommand(WIOMCommand.AO_FAIL, "ao fail", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting fail output values";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                    fillAnalogFailData();
                }
                if (state_change_latch_supported)
                {
                    mbstatuslabel.Text = "Getting state latch settings";
                    if (mbcommand(WIOMCommand.STATELATCH, "program statelatch", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting state latch settings";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                }

                mbstatuslabel.Text = "Checking Radio Connection...";
                // The radio check comes after all settings have been read. A failure here still
                // makes the whole connect return false, even though the rows above are already
                // filled.
                if (mbcommand(WIOMCommand.RADIO, "radio", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out checking radio connection";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }

                // The calibration read is made only when the unlockedFenleTec setting is on.
                if (Properties.Settings.Default.unlockedFenleTec)
                {
                    if (mbcommand(WIOMCommand.RADIO_CAL, "radio cal", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out checking radio calibration";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                }
                // unlockButtons runs only now, so the controls it opens reflect the mode and
                // support flags gathered during the reads.
                unlockButtons();
                return true;
            }
            return false;
        }

        /// <summary>
        /// This handler and setmodbusidBtn_Click both call setModbusID.
        /// </summary>
        private void setmodbusid_Click(object sender, EventArgs e)
        {
            setModbusID();
        }

        private void setmodbusidBtn_Click(object sender, EventArgs e)
        {
            setModbusID();
        }
        /// <summary>
        /// Parses the Modbus ID and accepts only 1 to 240. For example, "0" and "241" are rejected,
        /// while "240" is sent as "program id 240". Validation failures return before lockButtons,
        /// so the controls are not touched. The ID is not read back after it is set.
        /// </summary>
        public bool setModbusID()
        {
            int id;
            if (serialPort.IsOpen)
            {
                if (int.TryParse(modbusidbox.Text, out id) == false)
                {
                    mbstatuslabel.Text = "Invalid Modbus ID";
                    return false;
                }
                if ((id < 1) || (id > 240))
                {
                    mbstatuslabel.Text = "Invalid Modbus ID: Valid IDs are 1 to 240";
                    return false;
                }
                lockButtons();
                mbstatuslabel.Text = "Setting Modbus ID...";
                if (mbcommand(WIOMCommand.PROGRAM_ID, "program id " + id.ToString(), 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out setting Modbus ID";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                unlockButtons();
                return true;
            }
            return false;
        }

        private void setnodename_Click(object sender, EventArgs e)
        {
            setNodeName();
        }
        /// <summary>
        /// Sets or clears the node name. Empty or whitespace-only text sends the clear command.
        /// Otherwise the trimmed text must have no spaces and at most 10 characters. For example, "
        /// Tank01 " is sent as "Tank01", while "Pump 1" is rejected.
        /// </summary>
        public bool setNodeName()
        {
            string devname = "";
            if (serialPort.IsOpen)
            {
                if (nodenamebox.Text.Trim() == "")
                {
                    lockButtons();
                    mbstatuslabel.Text = "Clearing node name...";
                    // The command ends in two spaces, which gives the module an empty name. It is
                    // sent exactly as written.
                    if (mbcommand(WIOMCommand.DEVNAME, "program devname  ", 5) == true)
                        mbstatuslabel.Text = "Success";
                    else
                    {
                        mbstatuslabel.Text = "Timed out clearing node name";
                        curCommand = WIOMCommand.NONE;
                        unlockButtons();
                        return false;
                    }
                    unlockButtons();
                    return true;
                }
                devname = nodenamebox.Text.Trim();
                if (devname.Contains(" ") || (devname.Length > 10))
                {
                    mbstatuslabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
                    return false;
                }
                lockButtons();
                mbstatuslabel.Text = "Setting node name...";
                if (mbcommand(WIOMCommand.DEVNAME, "program devname " + devname, 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out setting node name";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                unlockButtons();
                return true;
            }
            return false;
        }

        private void setradionetwork_Click(object sender, EventArgs e)
        {
            setRadioNetwork();
        }
        /// <summary>
        /// Sends the selected list index plus 16 as the network number, so index 3 is sent as
        /// "radio network 19". It then reads the radio settings back, and set_radionetworkbox
        /// reverses the offset. An index of -1 (nothing selected) is rejected before the controls
        /// are locked.
        /// </summary>
        public bool setRadioNetwork()
        {
            int net;
            if (serialPort.IsOpen)
            {
                net = radionetworkbox.SelectedIndex;
                if ((net < 0) || (net > 7))
                {
                    mbstatuslabel.Text = "Invalid radio network: Networks are numbered 0 to 7";
                    return false;
                }
                lockButtons();
                mbstatuslabel.Text = "Setting radio network...";
                // This write uses a 10-second timeout, which becomes 20 seconds at 2400 baud.
                if (mbcommand(WIOMCommand.RADIO_NETWORK, "radio network " + (net + 16).ToString(), 10) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out setting radio network";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                //this checks that the setting was stored and updates the form
                mbstatuslabel.Text = "Getting radio settings...";
                if (mbcommand(WIOMCommand.RADIO_SHOW, "radio show", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting radio settings";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                unlockButtons();
                return true;
            }
            return false;
        }

        private void setradiogroup_Click(object sender, EventArgs e)
        {
            setRadioGroup();
        }
        /// <summary>
        /// Parses the group from the box text and checks its range. With expanded network groups
        /// the range is 0 to 8189; otherwise it is 0 to 7. For example, 100 is accepted only with
        /// expanded groups. Exactly one of the two range checks applies. A successful write is
        /// followed by a "radio show" read-back.
        /// </summary>
        public bool setRadioGroup()
        {
            int group;
            if (serialPort.IsOpen)
            {
                if (int.TryParse(radiogroupbox.Text, out group) == false)
                {
                    mbstatuslabel.Text = "Invalid radio group";
                    return false;
                }
                if (Expanded_Network_Groups_supported)
                {
                    if ((0 > group) || (8189 < group))
                    {
                        mbstatuslabel.Text = "Invalid radio group: Groups are numbered 0 to 8189";
                        return false;
                    }
                }
                if (!Expanded_Network_Groups_supported)
                {
                    if ((group < 0) || (group > 7))
                    {
                        mbstatuslabel.Text = "Invalid radio group: Groups are numbered 0 to 7";
                        return false;
                    }
                }
                lockButtons();
                mbstatuslabel.Text = "Setting radio group...";
                if (mbcommand(WIOMCommand.RADIO_GROUP, "radio group " + group.ToString(), 10) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out setting radio group";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                //this checks that the setting was stored and updates the form
                mbstatuslabel.Text = "Getting radio settings...";
                if (mbcommand(WIOMCommand.RADIO_SHOW, "radio show", 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out getting radio settings";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                unlockButtons();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A group below the list's item count is selected by index, which assumes the list entries
        /// are 0, 1, 2 and so on in order. With expanded groups, a larger group up to 8189 is shown
        /// as typed text instead. In any other case the selection is cleared and row 10 keeps its
        /// previous text.
        /// </summary>
        private void set_radiogroupbox(int group)
        {
            if ((group >= 0) && (group < radiogroupbox.Items.Count))
            {
                radiogroupbox.SelectedIndex = group;
                mbconfiglist.Items[10].SubItems[1].Text = group.ToString();
            }
            else if (Expanded_Network_Groups_supported && (group <= 8189))
            {
                radiogroupbox.Text = group.ToString();
                mbconfiglist.Items[10].SubItems[1].Text = group.ToString();
            }
            else { radiogroupbox.SelectedIndex = -1; }
        }

        private void setcheckininterval_Click(object sender, EventArgs e)
        {
            setCheckin();
        }
        /// <summary>
        /// Sends the checkin interval that matches the selected list index. Indexes 0-6 send 60,
        /// 120, 270, 600, 900, 1800 and 3600 seconds, while 7 and 8 send 5 and 15, so the list
        /// order differs from the order of the seconds. For example, index 2 sends "program checkin
        /// 270". Empty text is rejected before locking. Text that matches no entry gives index -1
        /// and goes to the default case.
        /// </summary>
        public bool setCheckin()
        {
            if (serialPort.IsOpen)
            {
                if (checkinbox.Text == "")
                {
                    mbstatuslabel.Text = "No checkin interval selected";
                    return false;
                }
                lockButtons();
                bool retval = false;
                mbstatuslabel.Text = "Setting checkin inteval...";
                switch (checkinbox.SelectedIndex)
                {
                    case 0:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 60", 5);
                        break;
                    case 1:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 120", 5);
                        break;
                    case 2:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 270", 5);
                        break;
                    case 3:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 600", 5);
                        break;
                    case 4:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 900", 5);
                        break;
                    case 5:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 1800", 5);
                        break;
                    case 6:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 3600", 5);
                        break;
                    case 7:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 5", 5);
                        break;
                    case 8:
                        retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin 15", 5);
                        break;
                    // A value typed into the box (or read back as "N seconds") is sent as whole
                    // seconds and accepted only from 5 to 7200.
                    default:
                        ushort sec = 0;
                        // "45 seconds" becomes "45 " after Replace and then 45 after Trim, so it
                        // is sent as "program checkin 45". "4" or "9000" fails the range check.
                        if ((ushort.TryParse(checkinbox.Text.Replace("seconds", "").Trim(), out sec) == true) && (sec >= 5) && (sec <= 7200))
                        {
                            retval = mbcommand(WIOMCommand.CHECKIN_INTERVAL, "program checkin " + sec.ToString(), 5);
                        }
                        else
                        {
                            // On bad input the box is cleared and the controls are restored. No
                            // command was sent, so curCommand is not touched.
                            checkinbox.Text = "";
                            mbstatuslabel.Text = "Enter checkin interval in seconds (5sec - 7200sec)";
                            unlockButtons();
                            return false;
                        }
                        break;
                }
                if (retval == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out setting checkin interval";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                unlockButtons();
                return true;
            }
            return false;
        }
        private void setstatechange_Click(object sender, EventArgs e)
        {
            setStateChange();
        }
        /// <summary>
        /// If nothing is selected, the first entry is chosen. The box's text is then appended to
        /// "program statechange " exactly as it is, with no further validation.
        /// </summary>
        public bool setStateChange()
        {
            if (serialPort.IsOpen)
            {
                if (statechangebox.SelectedIndex < 0) { statechangebox.SelectedIndex = 0; }
                lockButtons();
                mbstatuslabel.Text = "Setting state change checkin mode";
                if (mbcommand(WIOMCommand.STATECHANGE, "program statechange " + statechangebox.Text, 5) == true)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = "Timed out setting state change checkin mode";
                    curCommand = WIOMCommand.NONE;
                    unlockButtons();
                    return false;
                }
                unlockButtons();
                return true;
            }
            return false;
        }
        /// <summary>
        /// The radio range button calls setRadioRange, which follows the same lock, send and unlock
        /// pattern.
        /// </summary>
        private void setradiorange_Click(object sender, EventArgs e)
        {
            setRadioRange();
        }
    }
}
