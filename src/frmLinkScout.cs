/*
 * Parses each line of text the device sends over the serial port and acts on it according to
 * curCommand, the command the form is waiting on. A matching reply fills in shared form fields,
 * rows of the configlist and registerlist views, or cached values such as currentModbusId, and
 * then moves curCommand to NONE when the exchange is complete or ABORT when it failed. The sender
 * of a command watches curCommand to know when to move on. Lines that do not finish an exchange
 * leave curCommand unchanged, so a multi-line reply is read across several calls. The lock and
 * unlock methods enable or disable the form's controls while that serial traffic runs, with
 * different control sets for each parent configuration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Timers;
using SyreMex.Helpers;

using static SyreMex.Globals;

namespace SyreMex
{
    public partial class frmLinkScout : frmScout, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig
    {
        #region Serial Port Callback
        /// <summary>
        /// Called once per received chunk of text. The raw text s is kept for the banner and CR/LF
        /// checks, while st is a cleaned copy used by every parser. Three switch statements run in
        /// turn on curCommand. Each branch that matches only ever moves curCommand to NONE or
        /// ABORT, neither of which the later switches handle. So at most one of the three acts on a
        /// line, and an early return skips the rest.
        /// </summary>
        protected override void StringParser(string s)
        {
            string[] substrings = null;
            char[] charSeparators = new char[] { ' ' };
            char[] colonSeparators = new char[] { ':' };
            char[] commaSeparators = new char[] { ',' };
            // The separator arrays are built on each call. Each parser below splits st on the one
            // that fits its line format: spaces, colons or commas.
            char[] trimCharacters = new char[] { '\r', '\n' };

            // Normalises the line: trailing CR/LF are cut, every '>' becomes a space, and both
            // ends are trimmed. For example "> Key: abc\r\n" becomes "Key: abc". This is why later
            // parsers can index tokens from the start of the line.
            string st = s.TrimEnd(trimCharacters);
            st = st.Replace('>', ' ');
            st = st.Trim();
            // Runs before and apart from the command switches, so it fires whatever command is
            // pending. It opens the battery reboot warning when the raw text holds either banner
            // word (case-insensitive) and the cleaned line mentions "module".
            if (true == s.ToLower().Contains("fenletec") || true == s.ToLower().Contains("lanteria"))
            {
                if (true == st.ToLower().Contains("module"))
                {
                    // Keeps to a single warning window: a new one is created only when none exists
                    // yet or the last one was closed and disposed.
                    if (null == rebootWarning || true == rebootWarning.IsDisposed)
                    {
                        rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.LinkScout], frmRebootWarning.RB_MSG.BATT);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }

            #region Return
            // The CR/LF test uses the raw text s because st has already had those characters
            // trimmed away. A RETURN command finishes on the first chunk that ends a line, and no
            // other parser sees that chunk.
            if (curCommand == SerialCommand.RETURN && s.Contains("\r\n"))
            {
                curCommand = SerialCommand.NONE;
                return;
            }
            #endregion

            // First dispatch: configuration, info, radio, HART and idle-time lines.
            switch (curCommand)
            {
                #region Programming Mode
                // Ends only on the device's program mode acknowledgement. Any other text leaves
                // the command pending.
                case SerialCommand.PROGRAM_MODE:
                    {
                        if (st.Contains("PROGRAM MODE"))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Sensor
                // Any line at all completes a SENSOR command; its content is not read.
                case SerialCommand.SENSOR:
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                #endregion

                #region List
                // Expects exactly four space-separated tokens, e.g. "current node ID 17" gives
                // substrings[3] = "17" and currentModbusId = 17. A non-numeric fourth token stores
                // unknown_uint. A line with a different token count leaves the command pending.
                case SerialCommand.LIST:
                    {
                        if (true == st.Contains("current node ID"))
                        {
                            substrings = st.Split(charSeparators);
                            if (4 == substrings.Length)
                            {
                                UInt32 value = unknown_uint;
                                if (true == UInt32.TryParse(substrings[3], out value))
                                {
                                    currentModbusId = value;
                                }
                                else
                                {
                                    currentModbusId = unknown_uint;
                                }
                                curCommand = SerialCommand.NONE;
                            }
                        }
                        else if (true == st.Contains("Invalid Modbus address needs to be in the range of 1-240"))
                        {
                            // The device's out-of-range reply also ends the LIST exchange, with
                            // the ID marked unknown instead of aborting.
                            currentModbusId = unknown_uint;
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Info
                // INFO is a multi-line reply. Each recognised line updates one piece of state, and
                // only the "Radio Firmware" line ends the command. The device must therefore send
                // that line last.
                case SerialCommand.INFO:
                    {
                        // A "Vendor: x" line is passed to the locale handler, and the method
                        // returns so the later switches are skipped. The line must hold exactly
                        // one colon to be used.
                        if (true == st.Contains("Vendor"))
                        {
                            substrings = st.Split(colonSeparators);
                            if (2 == substrings.Length)
                            {
                                ToolkitLocale.HandleVendorName(this, substrings[1].Trim());
                                return;
                            }
                        } 
                        else if (true == st.Contains("Strap Code") && true == foundBadFirmware)
                        {
                            int prevDevice;
                            // Only checked after the Device Name line has set foundBadFirmware.
                            // The text after the first colon is compared with total_mask, and a
                            // different number aborts the exchange with a warning. Non-numeric
                            // text is ignored.
                            if (int.TryParse(st.Split(colonSeparators)[1].Trim(), out prevDevice) && total_mask != prevDevice)
                            {
                                curCommand = SerialCommand.ABORT;
                                MessageBox.Show("A different device type has been detected: please confirm that the connected device is a Link Scout.", "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (true == st.Contains("Device Name"))
                        {
                            // Splits the value after the colon on spaces. A first token other than
                            // the expected device word aborts with a warning. A missing or
                            // different second token sets foundBadFirmware, which arms the Strap
                            // Code check above. The expected pair fills the device row of
                            // configlist.
                            substrings = st.Split(colonSeparators);
                            if (2 == substrings.Length)
                            {
                                string[] nameParts = substrings[1].Trim().Split(charSeparators);
                                if (nameParts[0] != "SENTINEL")
                                {
                                    curCommand = SerialCommand.ABORT;
                                    MessageBox.Show("A different device type has been detected: please confirm that the connected device is a Link Scout.", "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                else
                                {
                                    if (nameParts.Length < 2 || nameParts[1] != "LINK")
                                    {
                                        foundBadFirmware = true;
                                        return;
                                    }
                                    else if (nameParts[1] == "LINK")
                                    {
                                        // Only this case writes the device name row; the
                                        // bad-firmware path returns without touching configlist.
                                        configlist.Items[(int)LINKSCOUT_CONFIG_ITEMS.CONFIG_DEVICE].SubItems[1].Text = ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.LinkScout];
                                    }
                                }
                            }
                        }
                        else if (true == st.Contains("AP Firmware"))
                        {
                            // Strips a leading 'r' from the version text, e.g. "AP Firmware:
                            // r2.15" shows "2.15" in the firmware row and stores curAPversion =
                            // 2.15. The parse uses the invariant culture so '.' is the decimal
                            // point whatever the PC locale is.
                            substrings = st.Split(colonSeparators);
                            if (2 == substrings.Length)
                            {
                                substrings[1] = substrings[1].Trim();
                                substrings[1] = substrings[1].TrimStart(new char[] { 'r' });
                                configlist.Items[(int)LINKSCOUT_CONFIG_ITEMS.CONFIG_FIRMWARE].SubItems[1].Text = substrings[1];  //Fill out Link Scout Row

                                decimal apVer;
                                if (true == decimal.TryParse(substrings[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out apVer))
                                {
                                    curAPversion = apVer;
                                    // Resets the engineering revision because a fresh AP version
                                    // starts a new firmware reading. The Engr. Revision line is
                                    // expected after this one and appends to the same row.
                                    curEngrRevison = 0.0m;
                                }
                            }
                        }
                        else if (true == st.Contains("Engr. Revision"))
                        {
                            // Appends ".N" to the firmware row text, e.g. "2.15" then "Engr.
                            // Revision: 3" shows "2.15.3". The numeric revision is stored only
                            // when it parses.
                            substrings = st.Split(colonSeparators);
                            if (2 == substrings.Length)
                            {
                                substrings[1] = substrings[1].Trim();
                                configlist.Items[(int)LINKSCOUT_CONFIG_ITEMS.CONFIG_FIRMWARE].SubItems[1].Text += "." + substrings[1];
                                decimal engrVer;
                                if (true == decimal.TryParse(substrings[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out engrVer))
                                    curEngrRevison = engrVer;
                            }
                        }
                        else if (true == st.Contains("Radio Firmware"))
                        {
                            // This line closes the INFO exchange. The version-dependent flags are
                            // recomputed and curCommand goes to NONE even when the line did not
                            // split into two parts.
                            substrings = st.Split(colonSeparators);
                            if (2 == substrings.Length)
                            { 
                                substrings[1] = substrings[1].Trim();
                                substrings[1] = substrings[1].TrimStart(new char[] { 'r' });

                                Decimal radio_version;
                                radio_version = 0.0m;
                                // Uses Decimal.Parse rather than TryParse, so text that is not a
                                // number throws a FormatException out of this method.
                                radio_version = Decimal.Parse(substrings[1], System.Globalization.CultureInfo.InvariantCulture);

                                // Values of 128 and above are shown minus 128 with a "(sleeping)"
                                // suffix, e.g. "r131" shows "3 (sleeping)". Values below 128 are
                                // shown as received after the 'r' is stripped.
                                if (radio_version >= 128)
                                {
                                    radio_version -= 128;
                                    // We have to display this differently b/c freewave version numbers are funky
                                    substrings[1] = radio_version + " (sleeping)";
                                }

                                configlist.Items[(int)LINKSCOUT_CONFIG_ITEMS.CONFIG_RADIO].SubItems[1].Text = substrings[1];  //Fill out Link Scout Row
                            }

                            // Runs after curAPversion and curEngrRevison were set by the earlier
                            // INFO lines, so the flags reflect the complete firmware version.
                            setVersionDependentFlags();
                            curCommand = SerialCommand.NONE;
                        }

                        break;
                    }
                #endregion

                #region Id
                case SerialCommand.ID:
                    {
                        // The confirmation ends the ID command normally. The range error aborts
                        // it, unlike LIST, which treats the same text as a finished read.
                        if (true == st.Contains("Modbus ID set to"))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        else if (true == st.Contains("Invalid Modbus address needs to be in the range of 1-240"))
                        {
                            curCommand = SerialCommand.ABORT;
                        }
                        break;
                    }
                #endregion

                #region Checkin
                case SerialCommand.CHECKIN_INTERVAL:
                    {
                        // Token 4 of "Checkin Interval set to 300" is "300", stored as the
                        // interval in seconds. A non-numeric token stores unknown_uint, and the
                        // command ends either way once the prefix matches.
                        if (true == st.StartsWith("Checkin Interval set to "))
                        {
                            substrings = st.Split(charSeparators);
                            UInt32 value = unknown_uint;
                            if (true == UInt32.TryParse(substrings[4], out value))
                            {
                                currentCheckinIntSeconds = value;
                            }
                            else
                            {
                                currentCheckinIntSeconds = unknown_uint;
                            }
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Device Name
                case SerialCommand.DEVNAME:
                    {
                        // "DEVICE NAME set to" alone is four tokens and means an empty name. Five
                        // tokens give a single-word name. A name containing spaces yields more
                        // tokens, matches neither case and leaves the command pending.
                        if (true == st.Contains("DEVICE NAME set to"))
                        {
                            substrings = st.Split(charSeparators);
                            if (4 == substrings.Length)
                            {
                                currentNodeName = "";
                                curCommand = SerialCommand.NONE;
                            }
                            else if (5 == substrings.Length)
                            {
                                currentNodeName = substrings[4].Trim();
                                curCommand = SerialCommand.NONE;
                            }
                        }
                        break;
                    }
                #endregion

                #region Radio
                case SerialCommand.RADIO:
                    {
                        // Tested before "CONNECTED" because "NOT CONNECTED" also contains that
                        // word. The menu item turns red and the exchange ends.
                        if (true == st.Contains("NOT CONNECTED"))
                        {
                            radioStateMenuItem.Text = "Disconnected";
                            radioStateMenuItem.ForeColor = Color.Red;
                            radioStateMenuItem.BackColor = SystemColors.Control;
                            curCommand = SerialCommand.NONE;

                            // Restarts the auto refresh timer as a one-shot 15 second wait; Stop
                            // first so the new Interval takes effect from now.
                            autoRefreshTimer.Stop();
                            autoRefreshTimer.Interval = 15 * 1000;
                            autoRefreshTimer.AutoReset = false;
                            autoRefreshTimer.Start();
                        }
                        else if (true == st.Contains("RSSI="))
                        {
                            // An "RSSI=-68" line splits on '=' and parses as a signed byte, so
                            // values from -128 to 127 are accepted. The RSSI line does not end the
                            // command; the CONNECTED line that follows does.
                            substrings = st.Split(new Char[] { '=' });
                            sbyte rssi;
                            if (2 == substrings.Length && true == sbyte.TryParse(substrings[1], out rssi))
                            {
                                radioStateMenuItem.ForeColor = SystemColors.ControlText;
                                // Colour bands: -75 dBm or stronger is green, -76 to -90 is
                                // yellow, and below -90 is red. For example -82 shows "Connected
                                // -82dBm" on yellow.
                                if (rssi >= -75)
                                {
                                    radioStateMenuItem.Text = "Connected " + rssi + "dBm";
                                    radioStateMenuItem.BackColor = Color.LawnGreen;
                                }
                                else if (rssi >= -90)
                                {
                                    radioStateMenuItem.Text = "Connected " + rssi + "dBm";
                                    radioStateMenuItem.BackColor = Color.Yellow;
                                }
                                else
                                {
                                    radioStateMenuItem.Text = "Connected " + rssi + "dBm";
                                    radioStateMenuItem.BackColor = Color.Red;
                                }
                            }
                        }
                        else if (true == st.Contains("CONNECTED"))
                        {
                            // The plain "Connected" text is written only while the item still
                            // reads "Unknown", so an RSSI reading already shown is not
                            // overwritten.
                            if ("Unknown" == radioStateMenuItem.Text)
                            {
                                radioStateMenuItem.Text = "Connected";
                                radioStateMenuItem.ForeColor = SystemColors.ControlText;
                                radioStateMenuItem.BackColor = Color.LawnGreen;
                            }
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Radio Show
                case SerialCommand.RADIO_SHOW:
                    {
                        // "Radio group select 3" gives token 3 = "3". Like the other RADIO_SHOW
                        // lines it only stores a value; only the "uart1_baud =" line ends the
                        // listing.
                        if (true == st.Contains("Radio group select"))
                        {
                            substrings = st.Split(charSeparators);
                            UInt32 value = unknown_uint;
                            if (true == UInt32.TryParse(substrings[3], out value))
                            {
                                currentRadioGroup = value;
                            }
                            else
                            {
                                currentRadioGroup = unknown_uint;
                            }
                        }
                        else if (true == st.Contains("radio_mode ="))
                        {
                            substrings = st.Split(new char[] { '=' });
                            if (2 == substrings.Length)
                            {
                                substrings[1] = substrings[1].Trim();
                            }
                        }
                        else if (true == st.Contains("node_address ="))
                        {
                            // The node address text after '=' is shown in the address row as
                            // received, without parsing.
                            substrings = st.Split(new char[] { '=' });
                            if (2 == substrings.Length)
                            {
                                substrings[1] = substrings[1].Trim();
                                configlist.Items[(int)LINKSCOUT_CONFIG_ITEMS.CONFIG_ADDRESS].SubItems[1].Text = substrings[1];
                            }
                        }
                        else if (true == st.Contains("corporate ID ="))
                        {
                            substrings = st.Split(new char[] { '=' });
                            if (2 == substrings.Length)
                            {
                                substrings[1] = substrings[1].Trim();
                                // While encryption is turned on in the form, the device's
                                // corporate ID is not taken into currentCorpID, and the method
                                // returns early.
                                if (true == cryptoOn.Checked)
                                {
                                    return;
                                }
                                else
                                {
                                    UInt32 value = unknown_uint;
                                    if (true == UInt32.TryParse(substrings[1], out value))
                                    {
                                        currentCorpID = value;
                                    }
                                    else
                                    {
                                        currentCorpID = unknown_uint;
                                    }
                                }
                            }
                        }
                        else if (true == st.Contains("network ="))
                        {
                            // Trailing '-' characters are removed before parsing. The value maps
                            // onto the network list as (value - 16) % 8, e.g. 21 gives index 5 and
                            // 24 gives index 0, so values repeat every 8. The index is kept only
                            // if cbRadioNetwork has that many items; otherwise it is stored as
                            // unknown_uint.
                            substrings = st.Split(new char[] { '=' });
                            if (2 == substrings.Length)
                            {
                                UInt32 value;
                                substrings[1] = substrings[1].Trim();
                                substrings[1] = substrings[1].TrimEnd(new char[] { '-' });
                                if (false == UInt32.TryParse(substrings[1], out value))
                                    return;

                                UInt32 netIndex = unknown_uint;
                                // value is unsigned, so a value below 16 wraps around before the
                                // modulo rather than going negative.
                                netIndex = (value - 16) % 8;
                                if (cbRadioNetwork.Items.Count > netIndex && netIndex >= 0)
                                {
                                    currentNetworkIndex = netIndex;
                                }
                                else
                                {
                                    currentNetworkIndex = unknown_uint;
                                }
                            }
                        }
                        else if (true == st.Contains("uart1_baud ="))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Calibrate
                case SerialCommand.RADIO_CAL:
                    {
                        // Skips the first two characters of the trimmed text after '=' and parses
                        // the rest as hexadecimal. The exchange ends as soon as that parse
                        // succeeds.
                        if (true == st.Contains("key         ="))
                        {
                            substrings = st.Split(new char[] { '=' });
                            int key;
                            if (substrings[1].Length >= 2 && true == int.TryParse(substrings[1].Trim().Substring(2), System.Globalization.NumberStyles.HexNumber, null, out key))
                            {
                                curCommand = SerialCommand.NONE;
                                // Any key value other than this one pops a calibration warning;
                                // the command has already ended, so the warning does not hold up
                                // later commands.
                                if (key != 0x2001)
                                {
                                    MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        break;
                    }
                #endregion

                #region Radio Mode
                case SerialCommand.RADIO_MODE:
                    {
                        if (true == st.Contains("----mode ="))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Radio Corp Id
                case SerialCommand.RADIO_CORPID:
                    {
                        if (true == st.Contains("----corporate ID ="))
                        {
                            // Takes the text from index 19, one character past the 18-character
                            // marker, and drops the last four characters. For example
                            // "----corporate ID = 1234----" yields "1234". The line must start
                            // with the marker for these fixed offsets to line up.
                            string value = st.Substring(19);
                            value = value.Substring(0, value.Length - 4);

                            if (false == cryptoOn.Checked)
                            {
                                UInt32 number = unknown_uint;
                                if (true == UInt32.TryParse(value, out number))
                                {
                                    currentCorpID = number;
                                }
                                else
                                {
                                    currentCorpID = unknown_uint;
                                }
                            }

                            // The command ends whether or not the ID was stored, including when
                            // encryption is on and the value is ignored.
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Radio Key
                case SerialCommand.RADIO_KEY:
                    {
                        if (true == st.Contains("Key: "))
                        {
                            // Takes everything after the five-character "Key: " prefix, so the
                            // line must begin with it.
                            string value = st.Substring(5);
                            // Three cases: "Not Set" clears encryption, "Not Readable" marks it on
                            // and hidden with placeholder text, and any other text is taken as the
                            // key and also copied into the passphrase.
                            if (value == "Not Set")
                            {
                                currentCryptoOn = 0;
                                currentCryptoHide = 0;
                                currentCryptoKey = "";
                                currentPassphrase = "";
                            }
                            else if (value == "Not Readable")
                            {
                                currentCryptoOn = 1;
                                currentCryptoHide = 1;
                                currentCryptoKey = "<not shown>";
                                currentPassphrase = "<not shown>";
                            }
                            else
                            {
                                currentCryptoOn = 1;
                                currentCryptoHide = 0;
                                currentCryptoKey = value;
                                currentPassphrase = value;
                            }

                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region Radio Network
                case SerialCommand.RADIO_GROUP:
                case SerialCommand.RADIO_NETWORK:
                    {
                        // GROUP and NETWORK share one terminator: both end on the same dashed
                        // "network group" confirmation.
                        if (true == st.Contains("----network group ="))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                #endregion

                #region HART
                case SerialCommand.HART_SHOW:
                    {
                        // Ends the HART listing with no rows written when the device reports no
                        // instruments.
                        if (true == st.Contains("No HART devices found"))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        else if (true == st.Contains("HART DEVICE"))
                        {
                            // Splitting with RemoveEmptyEntries collapses runs of spaces, so the
                            // fixed token positions 2 to 5 hold regardless of column padding.
                            char[] delimChars = { ' ' };
                            substrings = st.Split(delimChars, StringSplitOptions.RemoveEmptyEntries);

                            byte hartId;
                            if (false == byte.TryParse(substrings[2], out hartId))
                            {
                                break; //this will delay the program until another full screen of data is read
                            }

                            // Moves curHARTDeviceIndex forward to the slot whose selected id
                            // matches this device. Within one listing the index only increases, so
                            // devices are expected in the same order as selectedDeviceList. A
                            // device in no slot ends the listing without writing any row.
                            while (curHARTDeviceIndex < numberHARTDevices && selectedDeviceList[curHARTDeviceIndex] != hartId)
                            {
                                curHARTDeviceIndex++;
                            }
                            // When every slot has been passed, the listing is treated as complete
                            // rather than continuing with later devices.
                            if (numberHARTDevices <= curHARTDeviceIndex)
                            {
                                curCommand = SerialCommand.NONE;  //This most likely happened because we aren't using all the devices that are/were connected to the LS
                                break;
                            }
                            curHARTID = hartId;

                            // Tokens 3, 4 and 5 are "name:value" pairs, and the number after the
                            // colon is taken. These use Parse, not TryParse, so a malformed token
                            // throws instead of waiting for the next screen.
                            byte manuid = byte.Parse(substrings[3].Split(new char[] { ':' })[1]);
                            byte devtype = byte.Parse(substrings[4].Split(new char[] { ':' })[1]);
                            UInt32 devid = UInt32.Parse(substrings[5].Split(new char[] { ':' })[1]);
                            currentHART = new HARTDevice(curHARTID, manuid, devtype, devid);

                            // Each slot owns a block of NUM_HART_DEVICE_REGISTERS rows, so a
                            // field's row is its base offset plus the block size times the slot
                            // index; slot 2 uses base + 2 * NUM_HART_DEVICE_REGISTERS.
                            registerlist.Items[(int)CMDSD_REGISTERS.MANUFACTURER_ID + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.ManufacturerID.ToString();
                            registerlist.Items[(int)CMDSD_REGISTERS.DEVICE_TYPE + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.DeviceType.ToString();
                            registerlist.Items[(int)CMDSD_REGISTERS.DEVICE_ID + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.DeviceID.ToString();
                            registerlist.Items[(int)CMDSD_REGISTERS.COMM_LINK_STATUS + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = "1"; //if this command is receiveable, then there is a connection)
                        }
                        else if (true == st.Contains("DEV_STS:"))
                        {
                            // Uses the text after the colon, skips its first two characters and
                            // parses the remainder as a hex byte. The status string written to the
                            // row is produced by the HARTDevice object, not by this method.
                            substrings = st.Split(new char[] { ':' });
                            byte devsts;
                            if (false == byte.TryParse(substrings[1].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out devsts))
                            {
                                break; //this will delay the program until another full screen of data is read
                            }

                            currentHART.FieldDeviceStatus = devsts;
                            registerlist.Items[(int)CMDSD_REGISTERS.FIELD_DEVICE_STATUS + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.FieldDeviceStatusString;
                        }
                        else if (true == st.Contains("PV="))
                        {
                            // Expects the value in token 1 and a "name=number" pair in token 2
                            // whose number must be a byte. Only when both parse is the variable
                            // stored and its value and unit rows written.
                            char[] delimChars = { ' ' };
                            substrings = st.Split(delimChars, StringSplitOptions.RemoveEmptyEntries);

                            float f_value;
                            bool b_value = currentHART.parseValue(substrings[1], out f_value);
                            string[] substrings2 = substrings[2].Split(new char[] { '=' });
                            byte newSP;
                            if (false == b_value || false == byte.TryParse(substrings2[1], out newSP))
                            {
                                break; //this will delay the program until another full screen of data is read
                            }
                            else
                            {
                                // The variable is recorded on currentHART as well as shown, so the
                                // object later added to hartSink carries all four variables.
                                currentHART.addVariable((int)FIELD_DEVICE_VARS.PRIMARY_VARIABLE, f_value, newSP);
                                registerlist.Items[(int)CMDSD_REGISTERS.PRIMARY_VARIABLE + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.PrimaryValueString;
                                registerlist.Items[(int)CMDSD_REGISTERS.PV_UNITS + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.PrimaryUnits.ToString() + " (" + currentHART.PrimaryUnitsString + ")";
                            }
                        }
                        else if (true == st.Contains("SV="))
                        {
                            // Same format and handling as the PV line, written to the secondary
                            // variable rows.
                            char[] delimChars = { ' ' };
                            substrings = st.Split(delimChars, StringSplitOptions.RemoveEmptyEntries);

                            float f_value;
                            bool b_value = currentHART.parseValue(substrings[1], out f_value);
                            string[] substrings2 = substrings[2].Split(new char[] { '=' });
                            byte newSP;
                            if (false == b_value || false == byte.TryParse(substrings2[1], out newSP))
                            {
                                break; //this will delay the program until another full screen of data is read
                            }
                            else
                            {
                                currentHART.addVariable((int)FIELD_DEVICE_VARS.SECONDARY_VARIABLE, f_value, newSP);
                                registerlist.Items[(int)CMDSD_REGISTERS.SECONDARY_VARIABLE + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.SecondaryValueString;
                                registerlist.Items[(int)CMDSD_REGISTERS.SV_UNITS + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.SecondaryUnits.ToString() + " (" + currentHART.SecondaryUnitsString + ")";
                            }
                        }
                        else if (true == st.Contains("TV="))
                        {
                            // Same format and handling as the PV line, written to the tertiary
                            // variable rows.
                            char[] delimChars = { ' ' };
                            substrings = st.Split(delimChars, StringSplitOptions.RemoveEmptyEntries);

                            float f_value;
                            bool b_value = currentHART.parseValue(substrings[1], out f_value);
                            string[] substrings2 = substrings[2].Split(new char[] { '=' });
                            byte newSP;
                            if (false == b_value || false == byte.TryParse(substrings2[1], out newSP))
                            {
                                break; //this will delay the program until another full screen of data is read
                            }
                            else
                            {
                                currentHART.addVariable((int)FIELD_DEVICE_VARS.TERTIARY_VARIABLE, f_value, newSP);
                                registerlist.Items[(int)CMDSD_REGISTERS.TERTIARY_VARIABLE + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.TertiaryValueString;
                                registerlist.Items[(int)CMDSD_REGISTERS.TV_UNITS + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.TertiaryUnits.ToString() + " (" + currentHART.TertiaryUnitsString + ")";
                            }
                        }
                        else if (true == st.Contains("QV="))
                        {
                            char[] delimChars = { ' ' };
                            substrings = st.Split(delimChars, StringSplitOptions.RemoveEmptyEntries);

                            float f_value;
                            bool b_value = currentHART.parseValue(substrings[1], out f_value);
                            string[] substrings2 = substrings[2].Split(new char[] { '=' });
                            byte newSP;
                            // Unlike PV, SV and TV, a QV that fails to parse does not stop the
                            // device: its rows are skipped, but the device is still finished
                            // below.
                            if (true == b_value && true == byte.TryParse(substrings2[1], out newSP))
                            {
                                currentHART.addVariable((int)FIELD_DEVICE_VARS.QUATERNARY_VARIABLE, f_value, newSP);
                                registerlist.Items[(int)CMDSD_REGISTERS.QUATERNARY_VARIABLE + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.QuaternaryValueString;
                                registerlist.Items[(int)CMDSD_REGISTERS.QV_UNITS + (int)CMDSD_REGISTERS.NUM_HART_DEVICE_REGISTERS * curHARTDeviceIndex].SubItems[ValueString].Text = currentHART.QuaternaryUnits.ToString() + " (" + currentHART.QuaternaryUnitsString + ")";
                            }

                            // QV is the device's last line, so the device is queued for the detail
                            // view and the slot index moves on. The listing ends when
                            // curHARTDeviceMask has no bit above curHARTID. With ids 1 and 3
                            // present (mask 0b1010), after id 1 the test 0b1010 & (0xFFFF << 2) is
                            // non-zero and reading continues. After id 3, 0b1010 & (0xFFFF << 4)
                            // is zero and the listing ends.
                            hartDetails.hartSink.Add(currentHART);

                            //go on to the next device
                            curHARTDeviceIndex++;

                            //if this is the last device
                            if (0 == (curHARTDeviceMask & (0xFFFF << (curHARTID + 1))))
                            {
                                curCommand = SerialCommand.NONE;
                            }
                        }
                        break;
                    }
                #endregion

                #region HART Select
                case SerialCommand.HART_SELECT:
                    {
                        // The mask is the last token, read as hex, and it becomes
                        // selectHARTDeviceMask. A line shorter than five tokens or a non-hex mask
                        // leaves the command pending.
                        if (true == st.Contains("HART Select set to"))
                        {
                            substrings = st.Split(charSeparators);
                            ushort device_mask;
                            if (substrings.Length >= 5 && true == UInt16.TryParse(substrings[substrings.Length - 1], System.Globalization.NumberStyles.HexNumber, null, out device_mask))
                            {
                                selectHARTDeviceMask = device_mask;
                                // Only grows the slot array to 5 here; a smaller count does not
                                // shrink it. Array.Resize keeps the existing entries, and the new
                                // slot starts at 0.
                                if (5 == getDeviceCountFromBitmask(device_mask) && 5 != numberHARTDevices)
                                {
                                    numberHARTDevices = 5;
                                    System.Array.Resize(ref selectedDeviceList, numberHARTDevices);
                                }
                                curCommand = SerialCommand.NONE;
                            }
                        }
                        break;
                    }
                #endregion
                #region Other
                case SerialCommand.NONE:
                case SerialCommand.CHECKIN:
                    {
                        // Idle and check-in output is read without a pending command. "Using
                        // ID=17" takes the text after the first '=' as the Modbus ID, and a
                        // non-numeric value marks it unknown.
                        if (true == st.Contains("Using ID"))
                        {
                            substrings = st.Split(new char[] { '=' });
                            if (substrings.Length >= 2)
                            {
                                UInt32 value = unknown_uint;
                                if (UInt32.TryParse(substrings[1], out value))
                                {
                                    currentModbusId = value;
                                }
                                else
                                {
                                    currentModbusId = unknown_uint;
                                }
                            }
                        }
                        else if (true == st.Contains("NO HART DEVICE FOUND"))  //This appears on firmware that supports the HART Extended List command
                        {
                            // Clears the cached HART devices when the extended list reports none.
                            // This test comes before the HARTn prefix checks.
                            ClearCurrentHartDevices();
                        }
                        else if ((true == st.StartsWith("HART0:")) ||
                                 (true == st.StartsWith("HART1:")) ||
                                 (true == st.StartsWith("HART2:")) ||
                                 (true == st.StartsWith("HART3:")) ||
                                 (true == st.StartsWith("HART4:")) ||
                                 (true == st.StartsWith("HART5:")) ||
                                 (true == st.StartsWith("HART6:")) ||
                                 (true == st.StartsWith("HART7:")) ||
                                 (true == st.StartsWith("HART8:")) ||
                                 (true == st.StartsWith("HART9:")) ||
                                 (true == st.StartsWith("HART10:")) ||
                                 (true == st.StartsWith("HART11:")) ||
                                 (true == st.StartsWith("HART12:")) ||
                                 (true == st.StartsWith("HART13:")) ||
                                 (true == st.StartsWith("HART14:")) ||
                                 (true == st.StartsWith("HART15:")))  //This appears on firmware that supports the HART Extended List command
                        {
                            byte hartid;
                            // The id is the text between "HART" and the first colon, e.g. "HART12:
                            // ..." has the colon at index 6, so Substring(4, 2) gives "12". Only
                            // the prefixes HART0 to HART15 reach here, so the id fits the 16-bit
                            // masks.
                            if (false == byte.TryParse(st.Substring(4, (st.IndexOf(':') - 4)), out hartid))
                            {
                                break; //this will delay the program until another full screen of data is read
                            }

                            // Every listed id sets its bit in curHARTDeviceMask, e.g. id 12 sets
                            // 0x1000. That mask later tells the HART_SHOW parser which id is the
                            // last one.
                            curHARTDeviceMask |= (0x01 << hartid);

                            CheckBox c;
                            c = getCheckBox(hartid);

                            // Each id goes into exactly one of the connected or unconnected masks,
                            // depending on whether the line says "Not Found".
                            if (true == st.Contains("Not Found"))
                            {
                                curHARTDeviceUnconnectedMask |= (0x01 << hartid);
                            }
                            else
                            {
                                curHARTDeviceConnectedMask |= (0x01 << hartid);
                            }

                            // Compares the id's checkbox with its bit in selectHARTDeviceMask. If
                            // they disagree, the indicator is not updated, so it only ever
                            // reflects state that matches the device's select register.
                            if (c.Checked != (0 != (selectHARTDeviceMask & (0x01 << hartid))))
                            {
                                break;  //this forces us to resolve the difference between what we know the LS has in the HART SELECT register and this screen
                            }

                            updateConnectionIndicator(hartid, c);
                        }
                        else if (true == st.Contains("low batt"))
                        {
                            // Tested before "battery" so a line containing both words is taken as
                            // the low-battery value. The last space-separated token goes into the
                            // second-to-last register row.
                            substrings = st.Split(charSeparators);
                            registerlist.Items[registerlist.Items.Count - 2].SubItems[2].Text = substrings[substrings.Length - 1];
                        }
                        else if (true == st.Contains("battery"))
                        {
                            // The last token, with any "mV" removed, goes into the final register
                            // row.
                            substrings = st.Split(charSeparators);
                            registerlist.Items[registerlist.Items.Count - 1].SubItems[2].Text = substrings[substrings.Length - 1].Replace("mV", "");

                            // Without loop current support the battery line is the last of the
                            // screen, so it ends the command and fills the loop current row with
                            // "Not Supported".
                            if (false == bRegMapLoopCurrentSupported)
                            {
                                registerlist.Items[0].SubItems[2].Text = "Not Supported";
                                btnUpdateRegisters.Text = "Update Reported HART Values";

                                curCommand = SerialCommand.NONE;
                                // Matches only the "Connected <rssi>dBm" form with its trailing
                                // space. Plain "Connected", "Disconnected" and "Unknown" do not
                                // restart the one-second refresh.
                                if (true == radioStateMenuItem.Text.Contains("Connected "))
                                {
                                    autoRefreshTimer.Stop();
                                    autoRefreshTimer.AutoReset = false;
                                    autoRefreshTimer.Interval = 1000;
                                    autoRefreshTimer.Start();
                                }
                            }
                        }
                        else if (true == st.Contains("Loop Current"))
                        {
                            // On firmware with loop current this line closes the screen. The value
                            // is written only when the unit token is "uA", e.g. "Loop Current 4012
                            // uA" writes "4012" to row 0.
                            substrings = st.Split(charSeparators);
                            if ("uA" == substrings[substrings.Length - 1])
                            {
                                registerlist.Items[0].SubItems[2].Text = substrings[substrings.Length - 2];
                            }
                            btnUpdateRegisters.Text = "Update Reported HART Values";

                            curCommand = SerialCommand.NONE;
                            if (true == radioStateMenuItem.Text.Contains("Connected "))
                            {
                                autoRefreshTimer.Stop();
                                autoRefreshTimer.AutoReset = false;
                                autoRefreshTimer.Interval = 1000;
                                autoRefreshTimer.Start();
                            }
                        }
                        else if (true == st.Contains("HART Select set to"))
                        {
                            // Unlike the HART_SELECT branch, this one also shrinks the slot array
                            // to 4 whenever getDeviceCountFromBitmask does not return 5.
                            substrings = st.Split(charSeparators);
                            ushort device_mask;
                            if (substrings.Length >= 5 && true == UInt16.TryParse(substrings[substrings.Length - 1], System.Globalization.NumberStyles.HexNumber, null, out device_mask))
                            {
                                // A count of 5 grows the array to five slots and accepts the mask.
                                // Array.Resize keeps existing entries.
                                if (5 == getDeviceCountFromBitmask(device_mask))
                                {
                                    numberHARTDevices = 5;
                                    System.Array.Resize(ref selectedDeviceList, numberHARTDevices);
                                    selectHARTDeviceMask = device_mask;
                                }
                                else
                                {
                                    numberHARTDevices = 4;  //Also, always change this from 5 to 4 if we only confirm 4 devices
                                    System.Array.Resize(ref selectedDeviceList, numberHARTDevices);
                                    // A count of 4 or less is kept as reported; any larger count
                                    // replaces the mask with 0x0001.
                                    if (4 >= getDeviceCountFromBitmask(device_mask))
                                    {
                                        selectHARTDeviceMask = device_mask;
                                    }
                                    else
                                    {
                                        selectHARTDeviceMask = 0x0001;  //this is a catchall for devices where we have >4 active and inactive devices in a selected list
                                    }
                                }

                                curCommand = SerialCommand.NONE;
                            }
                        }
                        break;
                    }
                    #endregion
            }
            #region Sffs
            // Second dispatch: file-system and upgrade commands. None of these values are handled
            // by the first switch.
            switch (curCommand)
            {
                case SerialCommand.SFFS_CREATE:
                case SerialCommand.SFFS_WRITE:
                case SerialCommand.SFFS_BOOTUPGRADE:
                case SerialCommand.SFFS_APPUPGRADE:
                case SerialCommand.SFFS_RADIOUPGRADE:
                case SerialCommand.SFFS_ERASE:
                case SerialCommand.SFFS_WRITE_DATA:
                case SerialCommand.SFFS_CHECKFILE:
                    {
                        // During a radio upgrade, the text after '=' on a "Version" line is handed
                        // to nfm as its prompt text. This does not end the command; the OK or
                        // FAILED test below does.
                        if ((curCommand == SerialCommand.SFFS_RADIOUPGRADE) && st.Contains("Version"))
                        {
                            substrings = st.Split(new char[] { '=' });
                            nfm.fwUpPrompt = substrings[1].Trim();
                        }

                        // For an app upgrade the method always returns here, so the OK/FAILED test
                        // below never applies. The command ends only when a banner line holding
                        // "module" has a token starting with 'r'; "r3.2" passes "3.2" to nfm.
                        if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                        {
                            if (st.Contains("Fenletec") && st.Contains("module"))
                            {
                                // release version
                                substrings = st.Split(charSeparators);
                                foreach (string substring in substrings)
                                {
                                    if (substring.StartsWith("r"))
                                    {
                                        nfm.fwUpPrompt = substring.TrimStart(new char[] { 'r' });
                                        curCommand = SerialCommand.NONE;
                                    }
                                }
                            }

                            return;
                        }

                        // Any line containing "OK" completes the command and "FAILED" aborts it;
                        // other lines leave it pending.
                        if (true == st.Contains("OK"))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        else if (true == st.Contains("FAILED"))
                        {
                            curCommand = SerialCommand.ABORT;
                        }
                        break;
                    }
                case SerialCommand.SFFS_BLINFO:
                    // Splits on both '=' and space, so "BLVER=12" gives "BLVER" and "12". Any
                    // other first token also ends the command, without a version.
                    substrings = st.Split(new char[] { '=', ' ' });

                    if (substrings[0] == "BLVER")
                    {
                        // int.Parse throws on a non-numeric version. The update indicator is
                        // refreshed only under the LINK_SCOUT parent configuration.
                        bootloader_version = int.Parse(substrings[1]);
                        curCommand = SerialCommand.NONE;
                        if (parentConfig == PARENT_CONFIG.LINK_SCOUT)
                            blUpdateAvailable.Visible = frmMain.checkforMainboardUpdate("sentinel_bootloader", bootloader_version, false);
                    }
                    else
                    {
                        curCommand = SerialCommand.NONE;
                    }
                    break;
            }
            #endregion
            #region Menu/Other
            // Third dispatch: radio statistics settings, read from one of three line forms.
            switch (curCommand)
            {
                case SerialCommand.RADIO_STATS:
                   {
                   // "Radio Stats Enabled 1" checks the box; any other number unchecks it. A
                   // non-numeric last token leaves the command pending.
                   if (true == st.Contains("Radio Stats Enabled"))
                   {
                       substrings = st.Split(charSeparators);
                       UInt32 value;
                       if (UInt32.TryParse(substrings[substrings.Length - 1], out value))
                       {
                           radioStatsConfig.chkRadioStatsEnable.Checked = (1 == value);
                           curCommand = SerialCommand.NONE;
                       }
                   }
                   else if (true == st.Contains("Radio Stats Interval"))
                   {
                       substrings = st.Split(charSeparators);
                       UInt32 value;
                       // Only intervals from 1 to 24 are accepted and end the command. A value out
                       // of range leaves the text box unchanged and the command pending.
                       if ((true == UInt32.TryParse(substrings[substrings.Length - 1], out value)) && ((0 < value) && (24 >= value)))
                       {
                           radioStatsConfig.tbRadioStatsInterval.Text = value.ToString();
                           curCommand = SerialCommand.NONE;
                       }
                   }
                   else if (true == st.Contains("Radio Stats Settings"))
                   {
                       // The combined form carries both values, e.g. "Radio Stats Settings 1 12"
                       // gives enable "1" at token 3 and interval "12" at token 4. Each value is
                       // applied only if it parses, and the interval must also be within 1 to 24.
                       substrings = st.Split(charSeparators);
                       UInt32 enable;
                       if (UInt32.TryParse(substrings[3], out enable))
                       {
                           radioStatsConfig.chkRadioStatsEnable.Checked = (1 == enable);
                       }
                       UInt32 stats_interval;
                       if ((true == UInt32.TryParse(substrings[4], out stats_interval)) && ((0 < stats_interval) && (24 >= stats_interval)))
                       {
                           radioStatsConfig.tbRadioStatsInterval.Text = stats_interval.ToString();
                       }
                       // The combined line always ends the command, even when neither value could
                       // be applied.
                       curCommand = SerialCommand.NONE;
                   }
                   break;
                   }
            }
            #endregion
        }
        #endregion
        #region UI
        /// <summary>
        /// Under LINK_SCOUT the radio group and the Modbus ID and name boxes are locked. Otherwise
        /// the whole device group is locked instead of those two boxes. The three action buttons
        /// and the radio group are locked in both cases.
        /// </summary>
        public override void lockButtons()
        {
            if (parentConfig == PARENT_CONFIG.LINK_SCOUT)
            {
                btnRefreshInfo.Enabled = false;
                btnApplyAllSettings.Enabled = false;
                btnUpdateRegisters.Enabled = false;
                gbSettingsRadio.Enabled = false;

                modbusidbox.Enabled = false;
                nodenamebox.Enabled = false;
            }
            else
            {
                btnRefreshInfo.Enabled = false;
                btnApplyAllSettings.Enabled = false;
                btnUpdateRegisters.Enabled = false;
                gbSettingsDevice.Enabled = false;
                gbSettingsRadio.Enabled = false;
            }
        }

        /// <summary>
        /// Not a mirror of lockButtons. Outside LINK_SCOUT the radio group is left disabled. Under
        /// LINK_SCOUT, a disabled offline button re-enables everything. In offline mode only the
        /// editing controls are enabled and the action buttons stay off. Any other state leaves the
        /// controls as they were.
        /// </summary>
        public override void unlockButtons()
        {
            if (parentConfig != PARENT_CONFIG.LINK_SCOUT)
            {
                btnRefreshInfo.Enabled = true;
                btnApplyAllSettings.Enabled = true;
                btnUpdateRegisters.Enabled = true;
                gbSettingsDevice.Enabled = true;
            }
            else if (false == btnOffline.Enabled)
            { 
                btnRefreshInfo.Enabled = true;
                btnApplyAllSettings.Enabled = true;
                btnUpdateRegisters.Enabled = true;
                gbSettingsRadio.Enabled = true;
                modbusidbox.Enabled = true;
                nodenamebox.Enabled = true;
            }
            else if (true == b_offline_mode)
            {
                // In offline mode the buttons that would send to the device are explicitly kept
                // off while the settings stay editable.
                btnApplyAllSettings.Enabled = false;
                btnRefreshInfo.Enabled = false;
                btnUpdateRegisters.Enabled = false;
                gbSettingsRadio.Enabled = true;
                modbusidbox.Enabled = true;
                nodenamebox.Enabled = true;
            }
        }
        /// <summary>
        /// The refresh button hands the whole info read to RefreshInfo_BusyWait.
        /// </summary>
        private void btnRefreshInfo_Click(object sender, EventArgs e)
        {
            RefreshInfo_BusyWait();
        }
        #endregion
    }
}
