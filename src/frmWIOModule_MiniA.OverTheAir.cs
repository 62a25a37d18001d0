/*
 * Sets relay 2, clears counters, loads and saves settings files, and writes single parameters for
 * a wireless I/O module over one of two links. Locally it sends text commands through this form's
 * mbcommand on the serial port. Through a gateway it wraps a tagged payload in an ota_frame and
 * hands the frame's text to the parent form's mbcommand. Each over-the-air sender bumps seqnum,
 * zeroes packet_mask and packet_mask_target, and sets curCommandOTA before sending;
 * ParseConfigResponse accepts only replies with that seqnum, decodes values through parseTag, and
 * leaves curCommandOTA at NONE on success or NAK on refusal, which the sender checks once
 * mbcommand returns. Successful remote writes go to the gateway log and to changeLog, which
 * confirmChanges shows to the user.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections;

namespace SyreMex
{
    using static sfConfig;

    public partial class frmWIOModule_MiniA : Form, IToolkitForm, ImportExport_PrimarySettings
    {
        /// <summary>
        /// Sends relay 2 to relayState, over the air through the gateway or locally over the serial
        /// port. Returns true only when the command completed and was not refused, despite the
        /// name timeOut. With
        /// neither link open it returns false and shows the timeout message.
        /// </summary>
        public bool setRelay2(int relayState)
        {
            // timeOut holds mbcommand's result, so in this file true means the command completed;
            // it stays false when neither link is open.
            bool timeOut = false;
            // This default text covers both a serial timeout and the case where no link is open;
            // only the over-the-air path replaces it.
            string logMessage = "Timed out setting relay";
            mbstatuslabel.Text = "Setting relay 2.";

            if (bRemoteConfig)
            {
                // The one-byte payload carries the low byte of relayState, e.g. 1 is sent as 0x01.
                byte[] payload = new byte[1];
                payload[0] = (byte)relayState;
                // Bumping seqnum before building the frame gives this request its own number;
                // ParseConfigResponse drops any reply whose seqnum differs, so a late answer to an
                // earlier request cannot complete this one.
                seqnum++;
                // Zeroing both masks starts the request with no reply parts counted; every
                // over-the-air sender in this file does the same reset before sending.
                packet_mask = packet_mask_target = 0;
                ota_frame new_frame = new ota_frame(
                    seqnum,
                    (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                    (byte)sfConfig.NCConfigCommand.RELAY2_CTRL,
                    payload);
                // curCommandOTA must be set before sending because ParseConfigResponse switches on
                // it to handle the reply, then rewrites it to NONE on success or NAK on refusal.
                curCommandOTA = NCConfigCommand.RELAY2_CTRL;
                // Success needs two things: mbcommand must return true, and no NAK reply must have
                // turned curCommandOTA into NAK while the request was pending.
                timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;
                logMessage = "Failed setting relay 2";
            }
            else if (serialPort?.IsOpen == true)
            {
                // Over serial the relay number is fixed in the text, e.g. relayState 1 sends
                // "program relay 2 1"; this path has no NAK check.
                timeOut = mbcommand(WIOMCommand.PROGRAM_RELAY, "program relay 2 " + relayState.ToString(), 5);
            }

            if (!timeOut)
            {
                mbstatuslabel.Text = logMessage;
                // On failure the serial command state curCommand is reset to NONE, on both paths.
                curCommand = WIOMCommand.NONE;
            }
            else
            {
                mbstatuslabel.Text = "Success";
                // Only the over-the-air path records the new state. Index 1 in curCheckinData is
                // relay 2, as parseTag's RELAY2_STATUS case also uses, and the buttons are then
                // redrawn from it.
                if (bRemoteConfig)
                {
                    curCheckinData.setRelayOutput(1, (ushort)relayState);
                    updateRelayControlButtons();
                }
            }
            return timeOut;
        }

        private void clearAllCountersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Buttons stay locked for the whole clear sequence. With neither link open nothing is
            // sent and the status text is left as it was.
            lockButtons();
            if (bRemoteConfig)
            {
                RC_clearAllCounters();
            }
            else if (serialPort?.IsOpen == true)
            {
                clearAllCounters();
            }
            unlockButtons();
        }

        /// <summary>
        /// Zeroes counters over the serial port. Counter 2 is only attempted when counter 1
        /// succeeded, and "Success" is shown only when both were cleared.
        /// </summary>
        public void clearAllCounters()
        {
            bool timeOut = false;

            mbstatuslabel.Text = "Zeroing all counters...";

            // Counter indexes are zero-based here; clearCounter turns 0 into "program countclr 1".
            timeOut = clearCounter(0);

            if (timeOut)
                timeOut = clearCounter(1);

            // A failed counter 1 and a failed counter 2 both end here, so the message does not say
            // which counter failed.
            if (!timeOut)
            {
                mbstatuslabel.Text = "Timed out zeroing all counters";
                curCommand = WIOMCommand.NONE;
            }
            else
                mbstatuslabel.Text = "Success";
        }

        private void clearCounter1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool timeOut = false;

            mbstatuslabel.Text = "Zeroing Counter 1";

            lockButtons();
            // With no link open, timeOut stays false, so the timeout message is shown even though
            // nothing was sent.
            if(bRemoteConfig)
            {
                timeOut = RC_clearCounter(0);
            }
            else if (serialPort?.IsOpen == true)
            {
                timeOut = clearCounter(0);
            }
            unlockButtons();

            if (timeOut)
                mbstatuslabel.Text = "Success";
            else
                mbstatuslabel.Text = "Timed out zeroing counter 1";
        }

        private void clearCounter2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool timeOut = false;

            mbstatuslabel.Text = "Zeroing Counter 2";

            lockButtons();

            // Index 1 selects counter 2 on both paths.
            if (bRemoteConfig)
            {
                timeOut = RC_clearCounter(1);
            }
            else if (serialPort?.IsOpen == true)
            {
                timeOut = clearCounter(1);
            }

            unlockButtons();

            if (timeOut)
                mbstatuslabel.Text = "Success";
            else
                mbstatuslabel.Text = "Timed out zeroing counter 2";
        }

        /// <summary>
        /// Clears one counter over the serial port and returns mbcommand's result, which is true on
        /// success.
        /// </summary>
        public bool clearCounter(int counterIndex)
        {
            // The text carries the one-based counter number: index 0 sends "program countclr 1"
            // and index 1 sends "program countclr 2".
            bool timeOut = mbcommand(WIOMCommand.PROGRAM_COUNTCLR, "program countclr " + (counterIndex + 1).ToString(), 5);

            // A failed command resets curCommand to NONE here, so callers do not need to.
            if (!timeOut)
            {
                curCommand = WIOMCommand.NONE;
            }

            return timeOut;
        }

        /// <summary>
        /// Clears one counter over the air. On success it records the change in the gateway log and
        /// in changeLog, so confirmChanges lists it.
        /// </summary>
        public bool RC_clearCounter(int counterIndex)
        {
            byte[] payload = new byte[1];
            // The payload holds the zero-based index, while the log text shows it one-based: index
            // 1 is logged as "Zeroed Counter 2".
            payload[0] = (byte)counterIndex;
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame new_frame = new ota_frame(
                seqnum,
                (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                (byte)sfConfig.NCConfigCommand.CLEAR_COUNTER,
                payload);
            curCommandOTA = NCConfigCommand.CLEAR_COUNTER;
            // The same success rule as the relay request applies: mbcommand must return true and
            // no NAK reply must have arrived.
            bool timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;

            if (timeOut)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                + theParent.configModbusDevice.ToString() + ": Zeroed Counter " + (counterIndex + 1).ToString(), true);
                changeLog.Add("Zeroed Counter " + (counterIndex + 1).ToString());
            }

            return timeOut;
        }

        /// <summary>
        /// Clears both counters over the air in order. Counter 2 is sent only when counter 1's
        /// request succeeded, and RC_clearCounter logs each success separately.
        /// </summary>
        private void RC_clearAllCounters()
        {
            bool timeOut = false;

            mbstatuslabel.Text = "Zeroing all counters...";
            if (RC_clearCounter(0))
            {
                // DoEvents lets the form handle pending window messages, such as repainting the
                // status label, before the second blocking request.
                Application.DoEvents();
                timeOut = RC_clearCounter(1);
            }

            if (!timeOut)
                mbstatuslabel.Text = "Timed out zeroing all counters";
            else
                mbstatuslabel.Text = "Success";
        }
        #region Helper Button Routines

        private void stateChangeLatchSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog opens the latch form modally and returns only after it closes; when
            // stateLatchfrm is null nothing is shown.
            if(stateLatchfrm != null)
                stateLatchfrm.ShowDialog();
            stateLatchfrm?.BringToFront();
        }

        private void analogSensorZeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The zero form is shown modally in the same way and is skipped when zerofrm is null.
            if(zerofrm != null)
                zerofrm.ShowDialog();
            zerofrm?.BringToFront();
        }

        #endregion

        #region File Settings Handling

        /// <summary>
        /// Applies a settings file one stage at a time. Each setting is written only after the one
        /// before it succeeded, so the first failure stops the import and returns false. With
        /// offline true, the controls are filled but nothing is sent to the device.
        /// Under a gateway the radio, state latch and debounce settings, which have no over-the-air
        /// tag, are only filled in.
        /// </summary>
        public bool importSettings(string path, int step, ProgressBar bar, bool offline)
        {
            // The fifteen stages after the file-type check each add step / 15 to the bar. For
            // example, step 150 gives 10 per stage.
            int stepSize = step / 15;
            XMLSettings XMLImporter = new XMLSettings();

            // The file is loaded before the type check. A file whose settings element does not
            // have type WIRELESS_RSD_MODULE returns false without locking buttons or touching any
            // control.
            XMLImporter.loadFromFile(path);
            if (XMLImporter.findElementGetAttribute("settings", "type") == "WIRELESS_RSD_MODULE")
            {
                // Buttons are locked for the whole import and unlocked on both exits: the success
                // return and the failure path after the nested stages.
                lockButtons();
                // Each stage fills its control from the file before its write call, which takes no
                // argument. When a stage fails, the controls keep every value loaded up to and
                // including that stage.
                cbRadioNetwork.Text = XMLImporter.findElementGetChildText("network");
                // The || short-circuits, so the write runs only when both flags are false, and a
                // false return from it skips every later stage.
                if (offline || bRemoteConfig || SET_RadioNetwork())
                {
                    bar.Value += stepSize;
                    cbRadioGroup.Text = XMLImporter.findElementGetChildText("group");
                    if (offline || bRemoteConfig || SET_RadioGroup())
                    {
                        bar.Value += stepSize;
                        cbRadioMode.Text = XMLImporter.findElementGetChildText("mode");
                        if (offline || bRemoteConfig || SET_Radiomode())
                        {
                            bar.Value += stepSize;
                            cbRadioRange.Text = XMLImporter.findElementGetChildText("range");
                            if (offline || bRemoteConfig || SET_RadioRange())
                            {
                                bar.Value += stepSize;
                                string modbusid = XMLImporter.findElementGetChildText("modbusid");
                                if (String.IsNullOrEmpty(modbusid)) //added for backwards compatibility
                                    modbusid = XMLImporter.findElementGetChildText("slaveid");
                                modbusidbox.Text = modbusid;
                                // From the Modbus ID stage through the message timeout stage, only
                                // offline stops the write; bRemoteConfig no longer does.
                                if (offline || SET_ModbusId())
                                {
                                    bar.Value += stepSize;
                                    tbNodeName.Text = XMLImporter.findElementGetChildText("name");
                                    if (offline || SET_NodeName())
                                    {
                                        bar.Value += stepSize;
                                        // The check-in value goes through ShowChoice rather than a
                                        // plain Text assignment.
                                        cbCheckin.ShowChoice(XMLImporter.findElementGetChildText("checkin"));
                                        if (offline || SET_CheckinInterval())
                                        {
                                            bar.Value += stepSize;
                                            cbStateChange.Text = XMLImporter.findElementGetChildText("statechange");
                                            if (offline || SET_StateChangeCheckin())
                                            {
                                                bar.Value += stepSize;
                                                tbScaleLow.Text = XMLImporter.findElementGetChildText("scalelow");
                                                tbScaleHigh.Text = XMLImporter.findElementGetChildText("scalehigh");
                                                // Low and high share one stage and one write call,
                                                // so the bar moves once for both.
                                                if (offline || SET_ScaleSettings())
                                                {
                                                    bar.Value += stepSize;
                                                    tbScaleAdj.Text = XMLImporter.findElementGetChildText("scaleadj");
                                                    if (offline || SET_ScaleAdjust())
                                                    {
                                                        bar.Value += stepSize;
                                                        // Only the exact text "true" checks a failsafe box;
                                                        // a missing element or any other text unchecks it.
                                                        relay_failsafeButtons[0].Checked = XMLImporter.findElementGetChildText("failsafe1") == "true" ? true : false;
                                                        relay_failsafeButtons[1].Checked = XMLImporter.findElementGetChildText("failsafe2") == "true" ? true : false;
                                                        if (offline || SET_FailsafeRelays())
                                                        {
                                                            bar.Value += stepSize;
                                                                cbCommFailSafeTime.Text = XMLImporter.findElementGetChildText("commtimeout");
                                                                if (offline || SET_FailsafeComm())
                                                                {
                                                                    bar.Value += stepSize;
                                                                    cbMsgFailSafeTime.Text = XMLImporter.findElementGetChildText("mesgtimeout");
                                                                    if (offline || SET_FailSafeMsg())
                                                                    {
                                                                        bar.Value += stepSize;
                                                                        // These lines use stateLatchfrm and debouncefrm
                                                                        // directly, so both forms must exist even for an
                                                                        // offline load, unlike the menu handlers that test
                                                                        // them for null.
                                                                        stateLatchfrm.latch1.Text = XMLImporter.findElementGetChildText("latch1state");
                                                                        stateLatchfrm.duration1.Text = XMLImporter.findElementGetChildText("latch1duration");
                                                                        stateLatchfrm.latch2.Text = XMLImporter.findElementGetChildText("latch2state");
                                                                        stateLatchfrm.duration2.Text = XMLImporter.findElementGetChildText("latch2duration");
                                                                        if (offline || bRemoteConfig || stateLatchfrm.WriteLatch())
                                                                        {
                                                                            bar.Value += stepSize;
                                                                            debouncefrm.debounce0.Text = XMLImporter.findElementGetChildText("debounce1time");
                                                                            debouncefrm.debounce1.Text = XMLImporter.findElementGetChildText("debounce2time");
                                                                            if (offline || bRemoteConfig || debouncefrm.writeDebounce())
                                                                            {
                                                                                bar.Value += stepSize;
                                                                                // Only an offline load copies the loaded values into
                                                                                // curCheckinData; on the other paths the values went
                                                                                // through the write calls instead.
                                                                                if (offline)
                                                                                {
                                                                                    keepLoadedSettings();
                                                                                }
                                                                                unlockButtons();
                                                                                return true;
                                                                            }
                                                                        }
                                                                    }
                                                                }                                                            
                                                            }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This is reached only when some stage failed, because the successful path
                // returned earlier.
                unlockButtons();
            }

            // This false also covers a file of another type.
            return false;
        }

        /// <summary>
        /// Keeps what an offline load put in the scale, adjust, failsafe relay and debounce
        /// controls in curCheckinData, where the FILL_ calls after the load and a save read them.
        /// </summary>
        private void keepLoadedSettings()
        {
            float value;
            // Text that does not parse as a float is stored as 0, so an empty or non-numeric scale
            // low box gives 0. Only analog channel 0 is written.
            curCheckinData.setAnalog_Scale_Low_Float(0, float.TryParse(tbScaleLow.Text, out value) ? value : 0);
            curCheckinData.setAnalog_Scale_High_Float(0, float.TryParse(tbScaleHigh.Text, out value) ? value : 0);
            curCheckinData.setAnalog_Adjust_Float(0, float.TryParse(tbScaleAdj.Text, out value) ? value : 0);
            // Relays 0 and 1 each get 1 when their failsafe box is checked and 0 otherwise.
            for (int i = 0; i < 2; i++)
            {
                curCheckinData.set_RLY_failsafe_enabled(i, relay_failsafeButtons[i].Checked ? 1 : 0);
            }
            readDebounceData();
        }

        /// <summary>
        /// Writes the current settings to an XML file using the same element names importSettings
        /// reads, so a saved file can be loaded back. The bar moves three times by step / 3, e.g.
        /// step 90 gives 30 per stage, and a failed refresh returns false after only the first
        /// move.
        /// </summary>
        public bool exportSettings(string path, int step, ProgressBar bar, bool offline)
        {
            int stepSize = step / 3;

            bar.Value += stepSize;
            // With a link open, the device is read first so the file reflects its values, and a
            // failed read writes no file. Under a gateway the remote read runs even when offline
            // is true; offline without a gateway saves the controls as they stand.
            if(bRemoteConfig)
            {
                if (!RC_RefreshInfo())
                {
                    return false;
                }
            }
            else if(!offline)
            {
                if (!RefreshInfo())
                {
                    return false;
                }
            }
            bar.Value += stepSize;

            XMLSettings XMLExporter = new XMLSettings();
            XMLExporter.addElement("settings", "type", "WIRELESS_RSD_MODULE");
            XMLExporter.addElementwithChildText("network", cbRadioNetwork.Text);
            XMLExporter.addElementwithChildText("group", cbRadioGroup.Text);
            XMLExporter.addElementwithChildText("mode", cbRadioMode.Text);
            XMLExporter.addElementwithChildText("range", cbRadioRange.Text);
            XMLExporter.addElementwithChildText("checkin", cbCheckin.Text);
            XMLExporter.addElementwithChildText("name", tbNodeName.Text);
            // The ID is always written as "modbusid", while importSettings also falls back to
            // "slaveid".
            XMLExporter.addElementwithChildText("modbusid", modbusidbox.Text);
            XMLExporter.addElementwithChildText("statechange", cbStateChange.Text);
            XMLExporter.addElementwithChildText("scalelow", tbScaleLow.Text);
            XMLExporter.addElementwithChildText("scalehigh", tbScaleHigh.Text);
            XMLExporter.addElementwithChildText("scaleadj", tbScaleAdj.Text);
            XMLExporter.addElementwithChildText("failsafe1", relay_failsafeButtons[0].Checked ? "true" : "false");
            XMLExporter.addElementwithChildText("failsafe2", relay_failsafeButtons[1].Checked ? "true" : "false");
            XMLExporter.addElementwithChildText("commtimeout", cbCommFailSafeTime.Text);
            XMLExporter.addElementwithChildText("mesgtimeout", cbMsgFailSafeTime.Text);
            XMLExporter.addElementwithChildText("latch1state", stateLatchfrm.latch1.Text);
            XMLExporter.addElementwithChildText("latch1duration", stateLatchfrm.duration1.Text);
            XMLExporter.addElementwithChildText("latch2state", stateLatchfrm.latch2.Text);
            XMLExporter.addElementwithChildText("latch2duration", stateLatchfrm.duration2.Text);
            // Debounce times come from curCheckinData, not from the debounce form's boxes that
            // importSettings fills.
            XMLExporter.addElementwithChildText("debounce1time", curCheckinData.getDebounce(0).ToString());
            XMLExporter.addElementwithChildText("debounce2time", curCheckinData.getDebounce(1).ToString());
            // The third bar move happens only when saveToFile reports success.
            if(XMLExporter.saveToFile(path))
            {
                bar.Value += stepSize;
                return true; 
            }

            return false;           
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no serial port open, no gateway and the offline button showing "Offline", the
            // offline handler runs first. The dialog's second argument is true exactly in that
            // no-serial, no-gateway case.
            if (serialPort?.IsOpen != true && !bRemoteConfig && btnOffline.Text == "Offline")
                offlineButton_Click(this, null);

            saveSettings = new frmSettingsSave("WIRELESS_RSD_MODULE", (serialPort?.IsOpen != true && !bRemoteConfig));
            saveSettings.EnablePrimarySettings(this);
            saveSettings.SetAvailableSettings(new string[] {
                "Primary Settings",
                "Wireless RSD Settings"});
            saveSettings.EnableAllAvailableSettings();
            saveSettings.SetAllItemsChecked(true);
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the dialog closes, and focus then returns to this form.
            saveSettings.ShowDialog();
            this.Focus();
        }

        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same offline check as the save handler, made before the load dialog is
            // built.
            if (serialPort?.IsOpen != true && !bRemoteConfig && btnOffline.Text == "Offline")
                offlineButton_Click(this, null);

            loadSettings = new frmSettingsLoad(new string[] { "WIRELESS_RSD_MODULE", ""}, (serialPort?.IsOpen != true && !bRemoteConfig));
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new string[] 
            {
                "Primary Settings",
                "Wireless RSD Settings"
            });
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();
            this.Focus();

            // These FILL_ calls run after the dialog closes, whether or not a file was loaded.
            FILL_ScaleValues();
            FILL_ScaleAdjust();
            FILL_FailsafeRelays();
            FILL_DebounceData();
        }
        #endregion

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmMain.launchHelp();
        }
        #region RC specific functions

        /// <summary>
        /// Replaces changeLog with an empty list. confirmChanges calls it after the user accepts,
        /// so each confirmation lists only the changes made since the last one.
        /// </summary>
        public void init_changelog()
        {
            changeLog = new ArrayList();

        }

        /// <summary>
        /// Asks the user to accept the over-the-air changes recorded in changeLog, and returns true
        /// with no prompt when the log is empty. The question defaults to No (Button2). Yes clears
        /// the log and returns true; No returns false and keeps the entries, so they are listed
        /// again next time. For example, two entries give two "- " lines between the header and the
        /// question.
        /// </summary>
        public bool confirmChanges()
        {
            if (changeLog.Count != 0)
            {
                string confirmMessage = "The following configuration changes have been made to Modbus ID " + theParent.configModbusDevice.ToString() + ":\n\n";
                // Each entry is cast to String by the foreach, so the list must hold only strings,
                // as the logging methods in this file add.
                foreach (String mod in changeLog)
                {
                    confirmMessage += "- " + mod + "\n";
                }
                confirmMessage += "\nWould you like to continue?";
                if (MessageBox.Show(confirmMessage, "Confirm Configuration Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    init_changelog();
                    return true;
                }
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Handles one text line from the gateway and parses only lines starting with "OTA RSP ".
        /// The frame text is the third space-separated field. A line with fewer than three fields,
        /// or a frame whose seqnum is not the one last sent, is ignored without any change.
        /// </summary>
        public void ParseConfigResponse(string response)
        {
            int index = 0;
            if (response.StartsWith("OTA RSP "))
            {
                string[] values = response.Split(' ');
                ota_frame new_frame;
                if (values.Length < 3)
                    return;

                new_frame = new ota_frame(values[2]);

                // Replies to an older request carry an older seqnum and are dropped, which ties
                // each sender's wait to its own reply.
                if (new_frame.seqnum != seqnum)
                    return;

                // The branch follows curCommandOTA, the command this form last sent, rather than
                // any field of the reply. On success each branch resets both the gateway's
                // curCommand and curCommandOTA to NONE.
                switch (curCommandOTA)
                {
                    case NCConfigCommand.ZERO:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            // The zero offset is read as a float from payload bytes 2 to 5 in
                            // BitConverter's host byte order, and shown with the zero form's low
                            // unit text.
                            float offset = BitConverter.ToSingle(new_frame.payload, 2);
                            mbstatuslabel.Text = "Success";
                            zerofrm.lbloffset.Text = "Zero Offset: " + offset.ToString() + " " + zerofrm.unitslow.Text;
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }                        
                        break;
                    case NCConfigCommand.GET_PARAM:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            // A single-parameter reply is decoded by one parseTag call at payload
                            // index 0, which stores the value.
                            int len = parseTag(new_frame, index);
                            mbstatuslabel.Text = "Success";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }                        
                            
                            break;
                    case NCConfigCommand.GET_ALL_PARAMS:
                        // The frame's packet_index byte packs two values: the total part count,
                        // taken with total_mask, and the one-based part number, taken with
                        // index_mask and shifted down by 4.
                        packet_total = new_frame.packet_index & total_mask;
                        packet_index = (new_frame.packet_index & index_mask) >> 4;
                        // A part's bit is set before the success check, so it counts as received
                        // even when the frame is not a success reply. Part 1 sets bit 0 and part 3
                        // sets bit 2.
                        packet_mask |= (int)(1 << (packet_index - 1));
                        // The target has one bit per part: 3 parts give 2^3 − 1 = 7, so the
                        // request completes only when parts 1, 2 and 3 have all arrived, in any
                        // order.
                        packet_mask_target = (int)(Math.Pow(2, packet_total) - 1);
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            // Tags are parsed until fewer than two bytes remain, or until parseTag
                            // returns 0 for an unknown tag or a short value. Each call returns the
                            // bytes it used, tag byte included.
                            while (index + 1 < new_frame.payload.Length)
                            {
                                int len = parseTag(new_frame, index);
                                if (len == 0)
                                    break;
                                index += len;
                            }
                            // Parts that arrive while others are still missing only store their
                            // parameters. The status and command state change only once the last
                            // missing part completes the mask.
                            if (packet_mask == packet_mask_target)
                            {
                                mbstatuslabel.Text = "Success";
                                theParent.curCommand = frmGW.GWCommand.NONE;
                                curCommandOTA = NCConfigCommand.NONE;
                            }
                        }                        
                        break;
                    case NCConfigCommand.SET_PARAM:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            mbstatuslabel.Text = "Success";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }
                        break;
                    case NCConfigCommand.CHECKIN:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            mbstatuslabel.Text = "Success";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }
                        break;
                    case NCConfigCommand.CLEAR_COUNTER:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            mbstatuslabel.Text = "Success";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }
                        break;
                    case NCConfigCommand.RELAY1_CTRL:
                    case NCConfigCommand.RELAY2_CTRL:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            mbstatuslabel.Text = "Success";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }
                        break;
                    case NCConfigCommand.NWK_PROVISION:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            mbstatuslabel.Text = "Success";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }
                        break;
                    // Any other pending command, NONE included, still accepts a success reply and
                    // reports it as an unknown request.
                    default:
                        if (new_frame.command == (byte)NCConfigResponses.SUCCESSFUL)
                        {
                            mbstatuslabel.Text = "Unknown request accepted";
                            theParent.curCommand = frmGW.GWCommand.NONE;
                            curCommandOTA = NCConfigCommand.NONE;
                        }
                        break;
                }
                // A NAK in reply to any command sets curCommandOTA to NAK instead of NONE.
                // The requests read this after they return, so a refusal counts as a failure.
                if (new_frame.command == (byte)NCConfigResponses.NAK)
                {
                    mbstatuslabel.Text = "Request was not accepted";
                    theParent.curCommand = frmGW.GWCommand.NONE;
                    curCommandOTA = NCConfigCommand.NAK;
                }
            }
        }

        /// <summary>
        /// Decodes one tag-value pair from frame.payload at index into this form's cur fields or
        /// curCheckinData, and returns the bytes consumed, tag byte included, e.g. 3 for
        /// CHECKIN_SENT. It returns 0 and stores nothing when index is past the end, the value
        /// would run past the payload, or the tag has no case here; ParseConfigResponse's loop
        /// stops on that 0.
        /// </summary>
        public int parseTag(ota_frame frame, int index)
        {
            int start = index;
            if (index >= frame.payload.Length)
                return 0;

            NCConfigTag tag = (NCConfigTag)frame.payload[index++];
            int tagLength = getLengthfromTag(tag);

            // A value that would run past the payload end returns 0 before anything is read, with
            // getLengthfromTag giving the value's size.
            if (index + tagLength > frame.payload.Length)
                return 0;

            switch (tag)
            {
                case NCConfigTag.CHECKIN_SENT:
                    // The interval is two bytes in host byte order. Values outside 5 to 7200
                    // seconds are skipped but still consumed, e.g. 3 leaves curCheckinIntSeconds
                    // unchanged.
                    UInt16 checkinInt = BitConverter.ToUInt16(frame.payload, index);
                    index += 2;
                    if (checkinInt >= 5 && checkinInt <= 7200)
                        curCheckinIntSeconds = checkinInt;
                    break;
                case NCConfigTag.MODBUS_ID:
                    // Only IDs 1 to 240 are accepted, but the byte still counts as used.
                    if (frame.payload[index] > 0 && frame.payload[index] < 241)
                        curModbusId = frame.payload[index];
                    index++;
                    break;
                case NCConfigTag.NAME:
                    // The name is a fixed 10-byte field decoded with Encoding.Default. Trailing
                    // NUL bytes are trimmed, so four characters padded with six zero bytes become
                    // a four-character name.
                    string name = System.Text.Encoding.Default.GetString(frame.payload, index, 10);
                    name = name.TrimEnd('\0');
                    index += 10;
                    curNodeName = name;
                    break;
                case NCConfigTag.STATE_CHANGE_CHECKIN:
                    // Zero maps to "OFF" and any other byte to "ON", the same strings
                    // SET_RC_StateChangeCheckin stores.
                    curStateChangeCheckin = frame.payload[index++] == 0 ? "OFF" : "ON";
                    break;                
                case NCConfigTag.MIOM_COMM_TIMEOUT:
                    byte commTimeout = frame.payload[index++];
                    // A timeout is kept only when it is 0 or its decimal text is one of the combo
                    // box's items, e.g. byte 30 needs an item "30". The byte is consumed either
                    // way.
                    if (cbCommFailSafeTime.Items.Contains(commTimeout.ToString()) || (commTimeout == 0))
                        curCommFSTime = commTimeout;
                    break;
                case NCConfigTag.MIOM_MESG_TIMEOUT:
                    byte msgTimeout = frame.payload[index++];                    
                    if (cbMsgFailSafeTime.Items.Contains(msgTimeout.ToString()) || (msgTimeout == 0))
                        curMsgFSTime = msgTimeout;
                    break;
                case NCConfigTag.MIOM_FAILSAFE_ENABLE:
                    // The whole failsafe enable byte is stored in curCheckinData as one mask.
                    curCheckinData.set_RLY_failmask(frame.payload[index++]);
                    break;
                case NCConfigTag.DEBOUNCE1:
                case NCConfigTag.DEBOUNCE2:
                    UInt16 debounceTime = BitConverter.ToUInt16(frame.payload, index);
                    index += 2;
                    // The debounce slot is the tag's distance from DEBOUNCE1, so DEBOUNCE1 writes
                    // slot 0. The two-byte value is read in host byte order.
                    curCheckinData.setDebounce((byte)((byte)tag - (byte)NCConfigTag.DEBOUNCE1), debounceTime);
                    break;
                case NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                    float scale_float_high_temp = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    // Within this case the tag difference is 0, so the channel is 0 / 2 = 0 and
                    // channel 0's high scale is set.
                    curCheckinData.setAnalog_Scale_High_Float((byte)(((byte)tag - (byte)NCConfigTag.MIOM_SCALE1_FLOAT_HIGH) / 2), scale_float_high_temp);
                    break;
                case NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                    float scale_float_low_temp = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    // The same arithmetic sends the low scale to channel 0.
                    curCheckinData.setAnalog_Scale_Low_Float((byte)(((byte)tag - (byte)NCConfigTag.MIOM_SCALE1_FLOAT_LOW) / 2), scale_float_low_temp);
                    break;
                case NCConfigTag.MIOM_ADJUST1_FLOAT:
                    float adjust_float_temp = BitConverter.ToSingle(frame.payload, index);
                    index += 4;
                    // The tag minus MIOM_ADJUST1_FLOAT is 0 here, so the adjust value goes to
                    // channel 0.
                    curCheckinData.setAnalog_Adjust_Float((byte)((byte)tag - (byte)NCConfigTag.MIOM_ADJUST1_FLOAT), adjust_float_temp);
                    break;
                case NCConfigTag.RELAY1_STATUS:
                    // The status byte is widened to ushort. Relay 1 is index 0 and relay 2 is
                    // index 1, and the relay buttons are redrawn after each update.
                    ushort relay1_status_temp = frame.payload[index++];
                    curCheckinData.setRelayOutput(0, relay1_status_temp);
                    updateRelayControlButtons();
                    break;
                case NCConfigTag.RELAY2_STATUS:
                    ushort relay2_status_temp = frame.payload[index++];
                    curCheckinData.setRelayOutput(1, relay2_status_temp);
                    updateRelayControlButtons();
                    break;
                default:
                    // An unhandled tag returns 0 instead of skipping its value, which ends a
                    // multi-tag parse at that point.
                    return 0;
            }            

            return index - start;
        }

        /// <summary>
        /// Sends the check-in interval as a three-byte SET_PARAM payload: the CHECKIN_SENT tag
        /// followed by two bytes of the interval. On success it logs the change and adds it to
        /// changeLog.
        /// </summary>
        private bool SET_RC_CheckinInterval(uint setCheckinIntSeconds)
        {
            byte[] payload = new byte[3];
            payload[0] = (byte)sfConfig.NCConfigTag.CHECKIN_SENT;
            // GetBytes of a uint gives four bytes in host order, and only the first two are sent.
            // On a little-endian host 600 gives 0x58, 0x02, and values above 65535 lose their
            // upper bytes.
            byte[] intervalArray = BitConverter.GetBytes(setCheckinIntSeconds);
            payload[1] = intervalArray[0];
            payload[2] = intervalArray[1];
            seqnum++;
            packet_mask = 0;
            packet_mask_target = 0;
            ota_frame new_frame = new ota_frame(
                seqnum,
                (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                (byte)sfConfig.NCConfigCommand.SET_PARAM,
                payload);
            curCommandOTA = NCConfigCommand.SET_PARAM;
            bool timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;


            if (timeOut)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                + theParent.configModbusDevice.ToString() + ": Set Checkin Interval (s) to " + setCheckinIntSeconds.ToString(), true);
                changeLog.Add("Set Checkin Interval (s) to " + setCheckinIntSeconds.ToString());
            }

            return timeOut;

        }

        /// <summary>
        /// Sends a new Modbus ID as a two-byte payload, the tag followed by the ID.
        /// </summary>
        private bool SET_RC_ModbusId(byte ModbusId)
        {
            byte[] payload = new byte[2];
            payload[0] = (byte)sfConfig.NCConfigTag.MODBUS_ID;
            payload[1] = ModbusId;
            seqnum++;
            packet_mask = 0;
            packet_mask_target = 0;
            ota_frame new_frame = new ota_frame(
                seqnum,
                (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                (byte)sfConfig.NCConfigCommand.SET_PARAM,
                payload);
            curCommandOTA = NCConfigCommand.SET_PARAM;
            // Here the NAK test is not part of the result; it is checked below so that a refusal
            // can be explained to the user.
            bool timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null);

            if (timeOut)
            {
                if (curCommandOTA != NCConfigCommand.NAK)
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                    + theParent.configModbusDevice.ToString() + ": Set Modbus ID to " + ModbusId.ToString(), true);
                    changeLog.Add("Set Modbus ID to " + ModbusId.ToString());
                    // configModbusDevice changes only after the log line, so that line names the
                    // old ID and later entries name the new one; e.g. changing 5 to 7 logs
                    // "Configuration Modbus ID 5: Set Modbus ID to 7".
                    theParent.configModbusDevice = ModbusId;
                    return timeOut;
                }
                else if (curCommandOTA == NCConfigCommand.NAK)
                {
                    MessageBox.Show("Modbus ID is set by the DIP switch on the device.",
                        "Modbus ID Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return timeOut;
        }

        /// <summary>
        /// Sends the node name as a NAME tag followed by a name field of cNCCONFIG_TAG_NAME_LEN
        /// bytes, inside a payload of cNAME_CONFIG_DATA_LEN bytes. The empty and non-empty branches
        /// build the same frame and differ only in the name bytes and the log text.
        /// </summary>
        private bool SET_RC_NodeName(string name)
        {
            bool timeOut = false;
            byte[] payload = new byte[sfConfig.cNAME_CONFIG_DATA_LEN];
            payload[0] = (byte)sfConfig.NCConfigTag.NAME;
            byte[] temp = new byte[sfConfig.cNCCONFIG_TAG_NAME_LEN];

            // For an empty name the name field stays all zero bytes, and the change is logged as
            // "Cleared Node Name".
            if (name == "")
            {
                System.Buffer.SetByte(temp, 0, 0x00);
                System.Buffer.BlockCopy(temp, 0, payload, 1, sfConfig.cNCCONFIG_TAG_NAME_LEN);
                seqnum++;
                packet_mask = 0;
                packet_mask_target = 0;
                ota_frame new_frame = new ota_frame(
                    seqnum,
                    (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                    (byte)sfConfig.NCConfigCommand.SET_PARAM,
                    payload);
                curCommandOTA = NCConfigCommand.SET_PARAM;
                timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;

                if (timeOut)
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                    + theParent.configModbusDevice.ToString() + ": Cleared Node Name", true);
                    changeLog.Add("Cleared Node Name");
                }
                return timeOut;
            }
            else
            {
                System.Buffer.SetByte(temp, 0, 0x00);
                // The name is encoded with Encoding.Default and copied in up to the field length.
                // Longer names are cut to that many bytes, and shorter ones leave the rest of the
                // payload zero, since new arrays start zeroed.
                temp = System.Text.Encoding.Default.GetBytes(name);
                System.Buffer.BlockCopy(temp, 0, payload, 1, Math.Min(temp.Length, sfConfig.cNCCONFIG_TAG_NAME_LEN));
                seqnum++;
                packet_mask = 0;
                packet_mask_target = 0;
                ota_frame new_frame = new ota_frame(
                    seqnum,
                    (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                    (byte)sfConfig.NCConfigCommand.SET_PARAM,
                    payload);
                curCommandOTA = NCConfigCommand.SET_PARAM;
                timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;

                if (timeOut)
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                    + theParent.configModbusDevice.ToString() + ": Set Node Name to " + name, true);
                    changeLog.Add("Set Node Name to " + name);
                }

                return timeOut;
            }
        }

        /// <summary>
        /// Sends the state change check-in mode as the tag plus one byte. The log, changeLog and
        /// curStateChangeCheckin all read 0 as OFF and any other byte as ON, and
        /// curStateChangeCheckin changes only on success.
        /// </summary>
        private bool SET_RC_StateChangeCheckin(byte mode)
        {
            byte[] payload = new byte[2];
            payload[0] = (byte)sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN;
            payload[1] = mode;
            seqnum++;
            packet_mask = 0;
            packet_mask_target = 0;
            ota_frame new_frame = new ota_frame(
                seqnum,
                (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                (byte)sfConfig.NCConfigCommand.SET_PARAM,
                payload);
            curCommandOTA = NCConfigCommand.SET_PARAM;
            bool timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;

            if (timeOut)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                + theParent.configModbusDevice.ToString() + ": Set state change checkin mode to " + (mode == 0x00 ? "OFF" : "ON"), true);
                changeLog.Add("Set state change checkin mode to " + (mode == 0x00 ? "OFF" : "ON"));
                curStateChangeCheckin = (mode == 0x00 ? "OFF" : "ON");
            }

            return timeOut;
        }

        /// <summary>
        /// Sends low and high together in one 10-byte payload: tag, four float bytes, tag, four
        /// float bytes, in BitConverter byte order. An empty box counts as 0. If either text box
        /// does not parse as a float, nothing is sent and the method returns false.
        /// </summary>
        private bool SET_RC_ScaleValues()
        {
            bool timeOut = false;
            float low;
            float high;
            // The && short-circuits, so high is parsed only after low parsed.
            if (TryParseScaleBox(tbScaleLow, out low) && TryParseScaleBox(tbScaleHigh, out high))
            {
                int index = 0;
                byte[] payload = new byte[10];

                byte[] tempArray = BitConverter.GetBytes(low);

                // Bytes 0 to 4 hold the low tag and low float, and bytes 5 to 9 hold the high tag
                // and high float; parseTag reads each float back with BitConverter.ToSingle.
                payload[index++] = (byte)sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_LOW;
                payload[index++] = tempArray[0];
                payload[index++] = tempArray[1];
                payload[index++] = tempArray[2];
                payload[index++] = tempArray[3];

                tempArray = BitConverter.GetBytes(high);

                payload[index++] = (byte)sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_HIGH;
                payload[index++] = tempArray[0];
                payload[index++] = tempArray[1];
                payload[index++] = tempArray[2];
                payload[index++] = tempArray[3];

                seqnum++;
                ota_frame new_frame = new ota_frame(
                    seqnum,
                    (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                    (byte)sfConfig.NCConfigCommand.SET_PARAM,
                    payload);
                curCommandOTA = NCConfigCommand.SET_PARAM;
                packet_mask = packet_mask_target = 0;
                timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;

                // One request produces two log lines and two changeLog entries, low before high,
                // e.g. "Set Scale Low to 0" and then "Set Scale High to 100".
                if (timeOut)
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                    + theParent.configModbusDevice.ToString() + ": Set Scale Low to " + low.ToString(), true);
                    changeLog.Add("Set Scale Low to " + low.ToString());

                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                    + theParent.configModbusDevice.ToString() + ": Set Scale High to " + high.ToString(), true);
                    changeLog.Add("Set Scale High to " + high.ToString());
                }
            }
            return timeOut;
        }

        /// <summary>
        /// Sends the scale adjust as one tag byte and four float bytes. On success it logs the
        /// change and records it in changeLog like the other writers.
        /// </summary>
        private bool SET_RC_ScaleAdjust()
        {
            bool timeOut = false;
            float adjust;

            // An empty box counts as 0; text that does not parse as a float sends nothing and
            // returns false.
            if (TryParseScaleBox(tbScaleAdj, out adjust))
            {
                int index = 0;
                byte[] payload = new byte[5];

                byte[] tempArray = BitConverter.GetBytes(adjust);

                payload[index++] = (byte)sfConfig.NCConfigTag.MIOM_ADJUST1_FLOAT;
                payload[index++] = tempArray[0];
                payload[index++] = tempArray[1];
                payload[index++] = tempArray[2];
                payload[index++] = tempArray[3];

                seqnum++;
                ota_frame new_frame = new ota_frame(
                    seqnum,
                    (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                    (byte)sfConfig.NCConfigCommand.SET_PARAM,
                    payload);
                curCommandOTA = NCConfigCommand.SET_PARAM;
                packet_mask = packet_mask_target = 0;
                timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;

                if (timeOut)
                {
                    theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                    + theParent.configModbusDevice.ToString() + ": Set Scale Adjust to " + adjust.ToString(), true);
                    changeLog.Add("Set Scale Adjust to " + adjust.ToString());
                }
            }

            return timeOut;
        }

        /// <summary>
        /// Sends the comm failsafe timeout as the MIOM_COMM_TIMEOUT tag and one byte. parseTag
        /// accepts the same byte back only when it is 0 or appears in cbCommFailSafeTime.
        /// </summary>
        private bool SET_RC_CommFailsafeTimeout(byte timeoutValue)
        {
            int index = 0;
            byte[] payload = new byte[2];

            payload[index++] = (byte)sfConfig.NCConfigTag.MIOM_COMM_TIMEOUT;
            payload[index++] = timeoutValue;

            seqnum++;
            ota_frame new_frame = new ota_frame(
                seqnum,
                (byte)sfConfig.OTACommandId.NC_CONFIG_COMMAND,
                (byte)sfConfig.NCConfigCommand.SET_PARAM,
                payload);
            curCommandOTA = NCConfigCommand.SET_PARAM;
            packet_mask = packet_mask_target = 0;
            bool timeOut = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + new_frame.ToString(), 5, null) && curCommandOTA != NCConfigCommand.NAK;
            // On success the value is logged and recorded in its numeric form, e.g. byte 30
            // becomes "Set Comm Failsafe Timer to 30".
            if (timeOut)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID "
                                + theParent.configModbusDevice.ToString() + ": Set Comm Failsafe Timer to " + timeoutValue.ToString(), true);
                changeLog.Add("Set Comm Failsafe Timer to " + timeoutValue.ToString());
            }

            return timeOut;
        }

        #endregion
    }
}
