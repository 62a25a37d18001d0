/*
 * Reads a node's settings and reports into the Link Scout window, runs check-in reports, upgrades
 * firmware, saves and loads settings files and builds the HART register list. parentConfig picks
 * the path: LINK_SCOUT is a standalone session talking through serialPort and SendCommand, while
 * GATEWAY and NODECHECKER use the RC_ calls and only hide the window on close. curCommand holds
 * the command in progress; NONE means idle and ABORT is the cancel signal. The HART selection is a
 * 16-bit mask in which checkbox hartN is bit N, shared by the select command, the settings file
 * and the register list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;

namespace SyreMex
{
    public partial class frmLinkScout : frmScout, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig
    {
        /// <summary>
        /// Reads the node in a fixed order: version info, the bootloader query when supported,
        /// Modbus ID, node name, check-in interval, HART select, radio status, calibration when
        /// enabled, radio settings and encryption. Each GET_ is followed by its FILL_ call. The
        /// first failing step returns false, so nothing after it is read. With no open port it
        /// returns false at once.
        /// </summary>
        public override bool RefreshInfo()
        {
            if (null != serialPort && serialPort.IsOpen)
            {
                for (int i = 0; i < configlist.Items.Count; i++)
                {
                    configlist.Items[i].SubItems[1].Text = "Unknown";   //do this so we can tell what has nad has not been set
                }

                cryptoOn.Enabled = true;  //will be disabled if radio is a 136

                // Both flags are cleared before the info command, so sffs_supported can only be
                // true at the next step if it was set again while the info reply was handled.
                foundBadFirmware = false;
                sffs_supported = false;
                SendString("");

                //get the base version of the firmware
                statuslabel.Text = "Getting version numbers...";
                // Both failure branches return false; the status line is changed only when
                // curCommand was switched to ABORT, and any other failure leaves the status text
                // as it was.
                if (false == SendCommand(SerialCommand.INFO, "info", 5))
                {
                    if (SerialCommand.ABORT == curCommand)
                    {
                        statuslabel.Text = "Failed: Process was aborted";
                        return false;
                    }
                    return false;
                }

                // The bootloader version decides the upgrade path and the bootloader notice.
                if (sffs_supported && false == SendCommand(SerialCommand.SFFS_BLINFO, "sffs blinfo", 5))
                {
                    return false;
                }

                //get HART settings
                if (false == GET_settingsModbusId())
                {
                    return false;
                }
                FILL_modbusId();

                if (false == GET_settingsNodeName())
                {
                    return false;
                }
                FILL_nodename();

                if (false == GET_settingsCheckinInterval())
                {
                    return false;
                }
                FILL_checkinInterval();

                if (false == GET_settingsHARTSelect())
                {
                    return false;
                }
                FILL_hartdevices();

                updateBatteryLife();

                //read the radio status
                statuslabel.Text = "Checking Radio Connection...";
                if (false == SendCommand(SerialCommand.RADIO, "radio", 5))
                {
                    return false;
                }

                // Calibration is read only when this user setting is on; otherwise the step is
                // skipped without affecting the result.
                if (SyreMex.Properties.Settings.Default.unlockedFenleTec)
                {
                    statuslabel.Text = "Checking Radio Calibration...";
                    if (false == SendCommand(SerialCommand.RADIO_CAL, "radio cal", 5))
                    {
                        return false;
                    }
                }

                //get radio settings
                if (false == GET_settingsRadio())
                {
                    return false;
                }
                // FILL_settingsEncryption runs here and again after GET_settingsEncryption, so the
                // encryption controls are updated once after the radio query and once after the
                // encryption query.
                FILL_radioNetwork();
                FILL_radioGroup();
                FILL_settingsEncryption();

                if (false == GET_settingsEncryption())
                {
                    return false;
                }
                FILL_settingsEncryption();

                return true;
            }
            return false;
        }

        private void btnForceCheckin_Click(object sender, EventArgs e)
        {
            forceCheckin();
        }

        /// <summary>
        /// In standalone mode one button both starts and cancels a report. When idle it runs
        /// check-in and then "hart show". While any command is running it sets ABORT instead. In
        /// remote mode it asks the node for a check-in, as the Pressure Scout and Mini-A windows do.
        /// </summary>
        private void forceCheckin()
        {
            // GATEWAY and NODECHECKER are the remote modes; every other parentConfig value takes
            // the standalone branch, where nothing happens unless the port is open.
            if (PARENT_CONFIG.GATEWAY == parentConfig || PARENT_CONFIG.NODECHECKER == parentConfig)
            {
                // Currently, only command supported is checkin
                RC_Checkin();
                return;
            }
            else
            {
                //update sensors
                if (null != serialPort && serialPort.IsOpen) //if the serial port is open
                {
                    if (SerialCommand.NONE == curCommand)
                    {
                        btnUpdateRegisters.Text = "Cancel report";
                        btnUpdateRegisters.Enabled = true;
                        // Old register values and device masks are cleared and the device index
                        // reset before the check-in, so the report starts from "Unknown" rows.
                        ClearCurrentHartDevices();
                        curHARTDeviceIndex = 0;

                        // The check-in gets a timeout argument of 30 against 10 for hart show. If
                        // either step fails the button text is restored; on success it stays at
                        // "Cancel report" when this method returns.
                        if (false == SendCommand(SerialCommand.CHECKIN, "checkin", 30))
                        {
                            btnUpdateRegisters.Text = "Update Reported HART Values";
                            return;
                        }

                        // hartSink is emptied only once the check-in has succeeded, right before
                        // hart show is sent.
                        hartDetails.hartSink.Clear();

                        if (false == SendCommand(SerialCommand.HART_SHOW, "hart show", 10))
                        {
                            btnUpdateRegisters.Text = "Update Reported HART Values";
                            return;
                        }
                    }
                    else
                    {
                        // Only the flag changes here; as RefreshInfo shows, a SendCommand that
                        // returns false is told apart as an abort by checking this value.
                        curCommand = SerialCommand.ABORT;
                        btnUpdateRegisters.Text = "Update Reported HART Values";
                    }
                }
            }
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

        private void frmLinkScout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In remote modes the form is hidden only when confirmChanges returns true, its child
            // windows are hidden, and the close is cancelled, so the form object stays alive.
            if (PARENT_CONFIG.GATEWAY == parentConfig || PARENT_CONFIG.NODECHECKER == parentConfig)
            {
                if (confirmChanges())
                {
                    this.Hide();
                }

                if (null != HARTprovisioning)
                {
                    HARTprovisioning.Hide();
                }
                if (null != sensorpower)
                {
                    sensorpower.Hide();
                }
                if (null != radioStatsConfig)
                {
                    radioStatsConfig.Hide();
                }

                // Cancel is set whatever confirmChanges returned, so when it returns false the
                // window stays visible and open.
                e.Cancel = true;
            }
            else
            {
                // Clean up resources when standalone
                if (null != SCOUTlog)
                {
                    SCOUTlog.Close();
                }
                if (null != sensorpower)
                {
                    sensorpower.Close();
                }
                if (null != busyWait)
                {
                    busyWait.Close();
                    busyWait.Dispose();
                }
                // The reader flag is cleared before the port is closed, with pending messages
                // processed in between, so the reader loop gets a chance to see the flag before
                // Close runs.
                if (serialPort != null)
                {
                    serialReaderEnabled = false;  //tell thread we are done running (current is not valid)
                    if (serialPort.IsOpen) //if the serial port is open
                    {
                        Application.DoEvents();  //make sure the thread is quit reading input
                        serialPort.Close(); //and close it
                    }
                }
                if (null != debug)
                {
                    debug.Close();
                    debug.Dispose();
                }
                if (null != hartDetails)
                {
                    hartDetails.Close();
                    hartDetails.Dispose();
                }
                if (null != autoRefreshTimer)
                {
                    autoRefreshTimer.Stop();
                    autoRefreshTimer.Dispose();
                }
                if (null != rebootWarning)
                {
                    rebootWarning.Close();
                    rebootWarning.Dispose();
                }
                if (null != radioStatsConfig)
                {
                    radioStatsConfig.Close();
                    radioStatsConfig.Dispose();
                }
            }
        }

        private void upgradeMainboardFimrwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the standalone Link Scout upgrades from here; in remote modes the click does
            // nothing.
            if (PARENT_CONFIG.LINK_SCOUT == parentConfig)
            {
                // Nodes with SFFS support and bootloader version 2 or later upload through the
                // file manager, a path that does not check the port here; others load the image
                // directly over the serial port. For example, bootloader_version 1 with
                // sffs_supported true takes the serial path.
                if(sffs_supported && bootloader_version >= 2)
                {
                    nfm.SetUploadFile(ToolkitLocale.FirmwareLocation_LinkScout, frmNodeFileManager.TYPE_MAINBOARD, false);
                    nfm.ShowDialog();
                    RefreshInfo_BusyWait();
                }
                else if (null != serialPort && serialPort.IsOpen) //if the serial port is open
                {
                    // frmNodeLoad is handed the open port, so the background reader is stopped
                    // first and a new Thread object is started after the dialog closes, since a
                    // finished thread cannot be restarted.
                    serialReaderEnabled = false;  //tell thread we are done running (current is not valid)

                    frmNodeLoad nl = new frmNodeLoad(serialPort, ToolkitLocale.FirmwareLocation_LinkScout, frmMain.FirmwareDir);
                    nl.ShowDialog();

                    serialReaderEnabled = true;  //tell the reader what we are doing
                    reader = new Thread(new ThreadStart(SerialReader));
                    // A background thread does not keep the process running once the window and
                    // main thread have exited.
                    reader.IsBackground = true;
                    reader.Start();

                    // Both upgrade paths reread the node afterwards so the window shows what the
                    // node now reports.
                    RefreshInfo_BusyWait();
                }
                else
                {
                    MessageBox.Show("Failed: open a COM port before upgrading firmware.", "Update Mainboard Firmware", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void frmLinkScout_Shown(object sender, EventArgs e)
        {
            // Runs with an open port in standalone mode or in any remote mode, reading settings
            // first and then starting a check-in report.
            if ((null != serialPort && serialPort.IsOpen) || PARENT_CONFIG.LINK_SCOUT != parentConfig)
            {
                btnRefreshInfo_Click(this, new EventArgs());
                btnForceCheckin_Click(this, new EventArgs());
            }
        }

        private void updateAvailable_Click(object sender, EventArgs e)
        {
            upgradeMainboardFimrwareToolStripMenuItem_Click(this, e);
        }

        private bool GET_settingsHARTSelect()
        {
            statuslabel.Text = "Getting HART device select...";
            return SendCommand(SerialCommand.HART_SELECT, "hart select", 5);
        }

        private bool SET_HARTSelect()
        {
            // The mask is sent as four uppercase hex digits: hart0 and hart3 checked give mask 9
            // and the command "hart select 0009"; all sixteen give "FFFF".
            return SendCommand(SerialCommand.HART_SELECT, "hart select " + getSelectHARTDeviceMaskGUI().ToString("X4"), 5);
        }

        /// <summary>
        /// Half the caller's step is added after the controls are filled and half after the
        /// settings are applied, so an odd step loses one unit to integer division: step 7 adds 3
        /// and 3. A file whose settings type is not LINK_SCOUT returns false without touching the
        /// controls or the bar.
        /// </summary>
        public bool importSettings(String path, int step, ProgressBar bar, bool offline)
        {
            int localstep = step / 2;

            // Create new XML settings and load from path
            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.loadFromFile(path);

            // Check if Link_Scout
            if (xml_Settings.findElementGetAttribute("settings", "type") == "LINK_SCOUT")
            {
                // Parse settings

                cbRadioNetwork.Text = xml_Settings.findElementGetChildText("network");
                cbRadioGroup.Text = xml_Settings.findElementGetChildText("group");

                // An empty or missing modbusid value falls back to the slaveid element, so files
                // using either name fill the same box.
                String mid = xml_Settings.findElementGetChildText("modbusid");
                if (String.IsNullOrEmpty(mid))
                {
                    mid = xml_Settings.findElementGetChildText("slaveid");
                }
                modbusidbox.Text = mid;
                nodenamebox.Text = xml_Settings.findElementGetChildText("name");
                checkinbox.Text = xml_Settings.findElementGetChildText("checkin");
                int devicesMask;
                // devices is parsed as a decimal integer, matching what exportSettings writes; if
                // it is missing or not a number the HART checkboxes keep their current state.
                if (int.TryParse((xml_Settings.findElementGetChildText("devices")), out devicesMask))
                {
                    FILL_importedhartdevices(devicesMask);
                }

                // Update progress bar
                bar.Value += localstep;

                // Apply all settings to offline_display
                if (true == offline || true == ApplyAllSettings())
                {
                    // Reached when offline, where nothing is sent, or after ApplyAllSettings
                    // succeeded; a failed apply returns false with the bar left halfway.
                    bar.Value += localstep;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The step is split in three: step 9 adds 3 at the start, 3 after the refresh and 3 after
        /// a successful save, while step 10 adds only 9 in total. In remote modes the node is
        /// reread via RC_RefreshInfo even when offline is true; standalone offline writes the
        /// controls as they stand.
        /// </summary>
        public bool exportSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // Calculate a local step size
            int localstep = step / 3;
            bar.Value += localstep;

            // update displays
            if (PARENT_CONFIG.LINK_SCOUT != parentConfig && false == RC_RefreshInfo())
            {
                return false;
            }

            // Standalone and online, values are read back from the node first, so the file holds
            // the node's settings rather than unsent edits.
            if (PARENT_CONFIG.LINK_SCOUT == parentConfig && false == offline && false == RefreshInfo())
            {
                return false;
            }

            // Update the progress bar

            bar.Value += localstep;

            // Create a new XML settings
            XMLSettings xml_Settings = new XMLSettings();
            // These element names are the ones importSettings reads back; devices holds the
            // decimal checkbox mask, for example 9 for hart0 and hart3.
            xml_Settings.addElement("settings", "type", "LINK_SCOUT");

            // ...and update them to XML file
            xml_Settings.addElementwithChildText("network", cbRadioNetwork.Text);
            xml_Settings.addElementwithChildText("group", cbRadioGroup.Text);
            xml_Settings.addElementwithChildText("modbusid", modbusidbox.Text);
            xml_Settings.addElementwithChildText("name", nodenamebox.Text);
            xml_Settings.addElementwithChildText("checkin", checkinbox.Text);
            xml_Settings.addElementwithChildText("devices", getSelectHARTDeviceMaskGUI().ToString());



            // A failed save returns false after two of the three increments.
            if (xml_Settings.saveToFile(path))
            {
                // Update progress bar
                bar.Value += localstep;
                return true;
            }

            return false;
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A standalone window with a closed port that is not yet offline goes through the
            // offline button's handler before b_offline_mode is passed to the dialog.
            if (!serialPort.IsOpen && PARENT_CONFIG.LINK_SCOUT == parentConfig && !b_offline_mode)
            {
                offlineButton_Click(this, null);
            }

            // Create save settings form
            saveSettings = new frmSettingsSave("LINK_SCOUT", b_offline_mode);

            // Primary settings
            saveSettings.EnablePrimarySettings(this);
            // Primary Settings is the only group offered, and it is checked below so the dialog
            // starts with it selected.
            saveSettings.SetAvailableSettings(new String[] { "Primary Settings" });

            // Select All
            saveSettings.EnableAllAvailableSettings();

            saveSettings.SetAllItemsChecked(true);

            // Open form dialog
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            saveSettings.ShowDialog();

            // Focus on this form once close
            Focus();
        }

        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same offline switch as the save handler, so a file can be loaded into the controls
            // without a connected node.
            if (!serialPort.IsOpen && PARENT_CONFIG.LINK_SCOUT == parentConfig && !b_offline_mode)
            {
                offlineButton_Click(this, null);
            }

            // Create load settings form
            loadSettings = new frmSettingsLoad(new String[] { "LINK_SCOUT" }, b_offline_mode);

            // Primary settings
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new String[] { "Primary Settings" });

            // Open form dialog
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();

            // Focus on this form once close
            Focus();
        }

        /// <summary>
        /// Rebuilds only when mask differs from the last mask built; a repeated mask leaves rows
        /// and their values alone. Rows are deleted from the front until two items remain, and new
        /// rows are inserted at the top in order, so those two items stay last.
        /// </summary>
        private void GenerateRegisterlist(int mask)
        {
            int p_index = 0;

            if (mask != lastHARTDeviceMask)
            {
                /* Start at index 2 because current loop is controller-specific and cannot be grabbed via Modbus */
                while (registerlist.Items.Count > 2)
                {
                    registerlist.Items.RemoveAt(0);
                }

                /* "Insert" ( vs "Add" ) makes the items show up in the list BEFORE the loop current because we are inserting at index 0 */

                registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { "3001", "Loop Current (uA)", "Unknown" })));

                // Only the first numberHARTDevices entries are cleared; the array is refilled with
                // device numbers in ascending bit order.
                Array.Clear(selectedDeviceList, 0, numberHARTDevices);
                uint selectedDeviceListIndex = 0;
                // Each set bit gets 13 rows based at 4000 + 100 × device. For device 0: 4000 [0]
                // and [1], 4001-4002 [0], 4002 [1], 4003 [0]/[1] and 4004 [0]/[1] for units, then
                // values 4005-4006, 4007-4008, 4009-4010, 4011-4012 and status 4013; device 3
                // spans 4300 to 4313.
                for (int p_device = 0; p_device < 16; p_device++)
                {

                    if (0 != (mask & (1 << p_device)))
                    {
                        // start++ yields the old value before advancing, so each label begins at
                        // the register the previous row left in start, and rows with two
                        // post-increments cover a two-register span and advance by two.
                        int start = 4000 + (p_device * 100);

                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { start.ToString() + " [0]", "HART" + p_device.ToString() + " Manufacturer ID", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++).ToString() + " [1]", "HART" + p_device.ToString() + " Device Type", "Unknown" })));

                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++).ToString() + "-" + (start).ToString() + " [0]", "HART" + p_device.ToString() + " Device ID", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++).ToString() + " [1]", "HART" + p_device.ToString() + " Field Device Status", "Unknown" })));

                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start).ToString() + " [0]", "HART" + p_device.ToString() + " PV Units", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++).ToString() + " [1]", "HART" + p_device.ToString() + " SV Units", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start).ToString() + " [0]", "HART" + p_device.ToString() + " TV Units", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++).ToString() + " [1]", "HART" + p_device.ToString() + " QV Units", "Unknown" })));

                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++) + "-" + (start++), "HART" + p_device.ToString() + " PV Value", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++) + "-" + (start++), "HART" + p_device.ToString() + " SV Value", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++) + "-" + (start++), "HART" + p_device.ToString() + " TV Value", "Unknown" })));
                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start++) + "-" + (start++), "HART" + p_device.ToString() + " QV Value", "Unknown" })));

                        registerlist.Items.Insert(p_index++, (new ListViewItem(new string[3] { (start).ToString(), "HART" + p_device.ToString() + " Status Register", "Unknown" })));

                        selectedDeviceList[selectedDeviceListIndex++] = p_device;
                        // Once numberHARTDevices devices have rows the loop stops, so set bits
                        // beyond that count get no rows and no slot; mask 9 fills the list with 0
                        // then 3.
                        if (numberHARTDevices <= selectedDeviceListIndex)
                        {
                            break;
                        }
                    }
                }

                registerlist.BeginUpdate();
                registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                registerlist.EndUpdate();
                registerlist.Refresh();
            }

            lastHARTDeviceMask = mask;
        }

        /// <summary>
        /// Resets the value column of every row, keeping the rows themselves, and zeroes the three
        /// per-report device masks.
        /// </summary>
        private void ClearCurrentHartDevices()
        {
            for (int p_index = 0; p_index < registerlist.Items.Count; p_index++)
            {
                registerlist.Items[p_index].SubItems[2].Text = "Unknown";
            }
            curHARTDeviceMask = 0;
            curHARTDeviceConnectedMask = 0;
            curHARTDeviceUnconnectedMask = 0;
        }

        private void cryptoHelp_Click(object sender, EventArgs e)
        {
            new frmCryptoHelp().ShowDialog();
        }

        /// <summary>
        /// Counts the set bits of a 16-bit mask one by one: 0x0009 gives 2, 0xFFFF gives 16 and 0
        /// gives 0.
        /// </summary>
        private int getDeviceCountFromBitmask(UInt16 bitmask)
        {
            int count = 0;

            if (0 != (bitmask & (1 << 0)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 1)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 2)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 3)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 4)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 5)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 6)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 7)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 8)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 9)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 10)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 11)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 12)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 13)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 14)))
            {
                count += 1;
            }
            if (0 != (bitmask & (1 << 15)))
            {
                count += 1;
            }

            return count;
        }

        private int getSelectHARTDeviceMaskGUI()
        {
            // Checkbox hartN becomes bit N, so the result runs from 0 to 0xFFFF; hart0 and hart3
            // checked give 9. SET_HARTSelect and exportSettings both take this value.
            return
                ((hart15.Checked ? 1 : 0) << 15) |
                ((hart14.Checked ? 1 : 0) << 14) |
                ((hart13.Checked ? 1 : 0) << 13) |
                ((hart12.Checked ? 1 : 0) << 12) |
                ((hart11.Checked ? 1 : 0) << 11) |
                ((hart10.Checked ? 1 : 0) << 10) |
                ((hart9.Checked ? 1 : 0) << 9) |
                ((hart8.Checked ? 1 : 0) << 8) |
                ((hart7.Checked ? 1 : 0) << 7) |
                ((hart6.Checked ? 1 : 0) << 6) |
                ((hart5.Checked ? 1 : 0) << 5) |
                ((hart4.Checked ? 1 : 0) << 4) |
                ((hart3.Checked ? 1 : 0) << 3) |
                ((hart2.Checked ? 1 : 0) << 2) |
                ((hart1.Checked ? 1 : 0) << 1) |
                ((hart0.Checked ? 1 : 0) << 0);
        }

        /// <summary>
        /// Counts the checked HART boxes directly, which gives the same number as the set bits of
        /// getSelectHARTDeviceMaskGUI.
        /// </summary>
        protected override int getNumSelectedHARTDevicesGUI()
        {
            int count = 0;
            if (hart15.Checked)
            {
                count += 1;
            }
            if (hart14.Checked)
            {
                count += 1;
            }
            if (hart13.Checked)
            {
                count += 1;
            }
            if (hart12.Checked)
            {
                count += 1;
            }
            if (hart11.Checked)
            {
                count += 1;
            }
            if (hart10.Checked)
            {
                count += 1;
            }
            if (hart9.Checked)
            {
                count += 1;
            }
            if (hart8.Checked)
            {
                count += 1;
            }
            if (hart7.Checked)
            {
                count += 1;
            }
            if (hart6.Checked)
            {
                count += 1;
            }
            if (hart5.Checked)
            {
                count += 1;
            }
            if (hart4.Checked)
            {
                count += 1;
            }
            if (hart3.Checked)
            {
                count += 1;
            }
            if (hart2.Checked)
            {
                count += 1;
            }
            if (hart1.Checked)
            {
                count += 1;
            }
            if (hart0.Checked)
            {
                count += 1;
            }

            return count;
        }

        private void btnApplyAllSettings_Click(object sender, EventArgs e)
        {
            // A check-in report is started only when applying succeeds, so fresh values are read
            // after the settings go out.
            if (true == ApplyAllSettings_BusyWait())
            {
                forceCheckin();
            }
        }

        private bool ApplyAllSettings_BusyWait()
        {
            // Same gate as the Shown handler: an open port in standalone mode, or any remote mode;
            // otherwise nothing is applied and false is returned. ApplyAllSettings is passed to
            // ShowBusyWait as the work to run, and its result is returned.
            if ((null != serialPort && serialPort.IsOpen) || PARENT_CONFIG.LINK_SCOUT != parentConfig)
            {
                return ShowBusyWait(ApplyAllSettings);
            }
            return false;
        }
    }

}
