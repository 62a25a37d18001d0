/*
 * Interprets each line of text read from a connected pressure device's serial console and turns it
 * into form state, using the pending curCommand to decide which reply patterns apply. A line is
 * normalized once and checked for a product banner. It is then dispatched through one switch on
 * curCommand. Most branches parse a value into shared fields such as currentModbusId,
 * currentScaleLow or currentCorpID, or write it straight into a2configlist and a2registerlist
 * rows. The line that completes a reply sets curCommand to NONE, and a refusal sets it to ABORT.
 * The sender must therefore set curCommand before the reply arrives, and multi-line replies depend
 * on the device sending their lines in the order the branches expect.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Linq;



using static SyreMex.Globals;
using System.Drawing.Design;
using SyreMex.Properties;
using System.Drawing.Imaging;



namespace SyreMex
{
    public partial class frmPressureScout : frmScout, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig
    {
        /// <summary>
        /// Handles one received line per call and returns nothing: its only outputs are changes to
        /// fields, list rows, menu items and timers. In most branches, a line that matches none of
        /// the expected patterns leaves curCommand unchanged, so the command stays pending until a
        /// later line completes it. The separator arrays below are set up once because different
        /// replies split on space, colon, comma or line-end characters.
        /// </summary>
        protected override void StringParser(string s)
        {
            string[] subTokens;

            // Space separator, used for replies whose value sits at a fixed word position, such as
            // the fifth word of "Checkin Interval set to N".
            char[] t1 = { ' ' };
            // Colon separator, used by the INFO reply lines, which have the form "Label: value"
            // and must split into exactly two parts.
            char[] t2 = { ':' };
            // Comma separator, used only to strip trailing commas from the numbers in a linear
            // scaling reply.
            char[] t3 = { ',' };
            char[] t4 = { '\r', '\n'};

            // Only the SCALE branch uses these, to compare the low and high values as text before
            // any number parsing.
            string tempScaleLow = "", tempScaleHigh = "";

            // The untrimmed text is kept because the RETURN check further down needs the CR LF
            // that the trimming below removes.
            string rawLine = s;

            // The order of these three steps matters. Line endings go first, then every '>'
            // becomes a space, and then Trim removes the spaces at both ends. So "> Key: Not
            // Set\r\n" becomes "Key: Not Set", while a '>' inside the text stays as a space.
            s = s.TrimEnd(t4);
            s = s.Replace('>',' ');
            s = s.Trim();

            // Check for firmware that speaks Fenletec/Lanteria (same firmware)
            if (s.ToLowerInvariant().Contains("fenletec") || s.ToLowerInvariant().Contains("lanteria"))
            {

                // This runs before the switch, for every line and under any pending command. A new
                // warning window is created only when none exists or the last one was closed, so
                // repeated banner lines do not open a stack of windows.
                if (s.ToLowerInvariant().Contains("module"))
                {
                    if (rebootWarning == null || rebootWarning.IsDisposed == true)
                    {
                        rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[42], frmRebootWarning.RB_MSG.BATT);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }


            // Handle aborting any in-progress operation
            if (curCommand == SerialCommand.RETURN)
            {
                // A pending RETURN is completed by any raw line that contains CR LF. The early
                // return skips the switch entirely; the switch's RETURN case does nothing, so
                // lines without CR LF are simply ignored.
                if (rawLine.Contains("\r\n"))
                {
                    curCommand = SerialCommand.NONE;
                    return;
                }
            }


            // Each case below knows the reply format of one command. Several commands share a case
            // where their replies have the same shape.
            switch (curCommand)
            {
                case SerialCommand.PROGRAM_MODE:
                    // Any other line is ignored, so the mode command stays pending until the
                    // device echoes this marker.
                    if (s.Contains("PROGRAM MODE"))
                        curCommand = SerialCommand.NONE;
                    break;


                case SerialCommand.RETURN:
                    break;


                case SerialCommand.SENSOR:
                    // Any line at all completes a sensor command, with no parsing.
                    curCommand = SerialCommand.NONE;
                    break;


                case SerialCommand.LIST:
                    // The ID is the fourth space-separated word. For example, "current node ID 17"
                    // gives 17. A line with a different word count leaves the command pending.
                    if (s.Contains("current node ID"))
                    {
                        subTokens = s.Split(t1);
                        if (subTokens.Length == 4)
                        {
                            // If TryParse fails it overwrites result, so the else branch sets the
                            // unknown marker again to make the failure explicit.
                            uint result = unknown_uint;
                            if (uint.TryParse(subTokens[3], out result))
                            {
                                currentModbusId = result;
                            }
                            else
                            {
                                currentModbusId = unknown_uint;
                            }
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (s.Contains("Invalid Modbus ID needs to be in the range of 1-240"))
                    {
                        // A range refusal ends the LIST query and marks the ID as unknown rather
                        // than keeping a stale value.
                        currentModbusId = unknown_uint;
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.INFO:
                    // The Vendor line loads the localized string resources before the later INFO
                    // lines fill in product names and versions.
                    if (s.Contains("Vendor"))
                    {
                        subTokens = s.Split(t2);
                        if (subTokens.Length == 2)
                        {
                            ToolkitLocale.HandleVendorName(this, subTokens[1].Trim()); // Load up string resources
                        }
                    } else if (s.Contains("Strap Code") && foundBadFirmware)
                    {
                        int scode;
                        // This check runs only after a Device Name line has set foundBadFirmware,
                        // so the device must send Device Name before Strap Code. A strap code that
                        // parses but differs from total_mask aborts the INFO query and warns the
                        // user.
                        if (int.TryParse(s.Split(t2)[1].Trim(), out scode) && scode != total_mask)
                        {
                            curCommand = SerialCommand.ABORT;
                            MessageBox.Show("A different device type has been detected: please confirm that the connected device is a Pressure Scout.",
                                            "Device Type Conflict",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            
                        }
                        
                    }
                    else if (s.Contains("Device Name"))
                    {
                        // The first word of the name must be SENTINEL, or the query is aborted as
                        // a different device type. A second word of MINI sets the product-name
                        // row, and anything else, including no second word, sets foundBadFirmware
                        // so the strap code is checked.
                        subTokens = s.Split(t2);
                        if (subTokens.Length == 2)
                        {
                            string[] nm = subTokens[1].Trim().Split(t1);
                            if (nm[0] != "SENTINEL")
                            {
                                curCommand = SerialCommand.ABORT;
                                MessageBox.Show("A different device type has been detected: please confirm that the connected device is a Pressure Scout.",
                                                "Device Type Conflict",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                
                            } else
                            {
                                if (nm.Length < 2 || nm[1] != "MINI")
                                {
                                    foundBadFirmware = true;
                                }
                                else if (nm[1] == "MINI")
                                {
                                    this.a2configlist.Items[0].SubItems[1].Text = ToolkitLocale.ProductNames[42];
                                }
                            }
                            
                        }
                    }
                    else if (s.Contains("AP Firmware"))
                    {
                        // The version text has its leading 'r' removed before display and parsing.
                        // For example, "r1.5" shows as 1.5 and sets curAPversion to 1.5m.
                        subTokens = s.Split(t2);
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();
                            subTokens[1] = subTokens[1].TrimStart('r');

                            this.a2configlist.Items[1].SubItems[1].Text = subTokens[1];
                            decimal myDec;
                            bool bRet = decimal.TryParse(subTokens[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out myDec);
                            if (true == bRet)
                            {
                                curAPversion = myDec;
                                // The engineering revision is reset so that an older value is not
                                // kept if this reply has no Engr. Revision line after the AP
                                // version.
                                curEngrRevison = 0;
                            }
                        }
                    }
                    else if (s.Contains("Engr. Revision"))
                    {
                        subTokens = s.Split(t2);
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();

                            // The revision is appended to the AP version row already written. For
                            // example, "1.5" followed by revision 3 displays "1.5.3", and
                            // curEngrRevison becomes 3.
                            this.a2configlist.Items[1].SubItems[1].Text += "." + subTokens[1];
                            decimal myDec;
                            bool bRet = decimal.TryParse(subTokens[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out myDec);
                            if (true == bRet)
                            {
                                curEngrRevison = myDec;
                            }
                        }
                    }
                    else if (s.Contains("Radio Firmware"))
                    {
                        subTokens = s.Split(t2);
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();
                            subTokens[1] = subTokens[1].TrimStart('r');

                            // Handle asleep radio display here to see it earlier
                            decimal dec = new decimal();
                            // This uses Parse rather than TryParse, so a version that is not a
                            // number raises an exception out of this method.
                            dec = decimal.Parse(subTokens[1], System.Globalization.CultureInfo.InvariantCulture);
                            // Values of 128 or more are shown as sleeping after subtracting 128.
                            // For example, "r130" becomes 2 and displays "2 (sleeping)".
                            if (dec >= 128)
                            {
                                dec -= 128;
                                subTokens[1] = dec.ToString() + " (sleeping)";
                            }

                            // The comparison uses the value after any sleep adjustment. Below 2.5,
                            // encryption is switched off and its checkbox disabled; this code
                            // never enables it again.
                            if (dec < (decimal)(2.5))
                            {
                                encryption_supported = false;
                                cryptoOn.Checked = false;
                                cryptoOn.Enabled = false;
                            }

                            this.a2configlist.Items[2].SubItems[1].Text = subTokens[1];
                        }

                        // The Radio Firmware line ends the INFO query. The version-dependent flags
                        // are set here because by now the AP version and engineering revision
                        // lines have normally been read.
                        setVersionDependentFlags();

                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.ID:
                    // A confirmation completes the set, while the range refusal aborts it instead
                    // of ending it normally.
                    if (s.Contains("Modbus ID set to"))
                        curCommand = SerialCommand.NONE;
                    else if (s.Contains("Invalid Modbus ID needs to be in the range of 1-240"))
                        curCommand = SerialCommand.ABORT;

                    break;


                case SerialCommand.PROGRAM_SAMPLECOUNT:
                    // The literal prefix "Samples / Checkin = " is 20 characters long, so
                    // Substring(20) leaves only the number. UInt32.Parse throws if that text is
                    // not an unsigned integer.
                    if (s.StartsWith("Samples / Checkin = "))
                    {
                        samples_per_checkin = UInt32.Parse(s.Substring(20));
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.CHECKIN_INTERVAL:
                    if (s.StartsWith("Checkin Interval set to "))
                    {
                        // The value is the fifth word: "Checkin Interval set to 60" splits into
                        // five words, and index 4 holds 60.
                        subTokens = s.Split(t1);
                        uint result = unknown_uint;
                        if (uint.TryParse(subTokens[4], out result))
                        {
                            // An interval counts as standard only if its decimal text is in
                            // standardCheckinIntervalStrings. A non-standard value is stored as
                            // seconds unchanged.
                            isCheckinIntervalStandard = standardCheckinIntervalStrings.Contains(result.ToString());
                            if (!isCheckinIntervalStandard)
                            {
                                currentCheckinIntSeconds = result;
                             }
                            else
                            {
                                // A standard value is multiplied by samples_per_checkin, so this
                                // reply must follow the sample-count reply. For example, 60 with 4
                                // samples gives 240 seconds and a sample interval of 60; with 1
                                // sample the sample interval is set to 5.
                                currentCheckinIntSeconds = result * samples_per_checkin;
                                if (1 == samples_per_checkin)
                                {
                                    currentSampleInterval = 5;
                                }
                                else
                                {
                                    currentSampleInterval = result;

                                }
                            }
                        }
                        // The command ends once the prefix matches, even if the value did not
                        // parse and the stored intervals were left unchanged.
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.DEVNAME:
                    // The word count decides the case. "DEVICE NAME set to" alone is four words
                    // and means the name was cleared, while one more word is the new name. A name
                    // containing spaces gives more words, matches neither count, and leaves the
                    // command pending.
                    if (s.Contains("DEVICE NAME set to"))
                    {
                        subTokens = s.Split(t1);

                        if (subTokens.Length == 4) // Name was cleared
                        {
                            currentNodeName = "";
                            curCommand = SerialCommand.NONE;
                        }
                        else if (subTokens.Length == 5) // New name was set
                        {
                            currentNodeName = subTokens[4].Trim();
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    break;


                case SerialCommand.RADIO:
                    // "NOT CONNECTED" must be tested before the plain "CONNECTED" test below,
                    // because that text also contains CONNECTED.
                    if (s.Contains("NOT CONNECTED"))
                    {
                        radioStateMenuItem.Text = "Disconnected";
                        radioStateMenuItem.ForeColor = Color.Red;
                        radioStateMenuItem.BackColor = SystemColors.Control;

                        curCommand = SerialCommand.NONE;

                        // Don't get stuck in the case that the serial bridge is in transparent mode and hw-buffers commands
                        autoRefreshTimer.Stop();
                        // The refresh timer is restarted as a single 15-second shot. Stopping it
                        // first clears any earlier schedule, so the next refresh comes only after
                        // this delay.
                        autoRefreshTimer.Interval = 15 * 1000; // 15 seconds
                        autoRefreshTimer.AutoReset = false;
                        autoRefreshTimer.Start();


                        // This flag is cleared by a later CONNECTED reply, which also resets the
                        // repeater flag.
                        bRadioDisconnected = true;

                    }
                    else if (s.Contains("RSSI="))
                    {
                        // The signal value must fit in an sbyte, from -128 to 127. A line like
                        // "RSSI=-80" gives -80.
                        subTokens = s.Split('=');
                        sbyte intVal = 0;
                        if (subTokens.Length == 2 && sbyte.TryParse(subTokens[1], out intVal))
                        {
                            radioStateMenuItem.ForeColor = SystemColors.ControlText;
                            // The colour bands are -75 and stronger for green, -90 to -76 for
                            // yellow, and weaker than -90 for red. For example, -80 shows yellow.
                            // The text always ends with a space after "Connected", which the
                            // refresh check in the register branch relies on.
                            if (intVal >= -75)
                            {
                                radioStateMenuItem.Text = "Connected " + intVal.ToString() + "dBm";
                                radioStateMenuItem.BackColor = Color.LawnGreen;
                            }
                            else if (intVal >= -90)
                            {
                                radioStateMenuItem.Text = "Connected " + intVal.ToString() + "dBm";
                                radioStateMenuItem.BackColor = Color.Yellow;
                            }
                            else
                            {
                                radioStateMenuItem.Text = "Connected " + intVal.ToString() + "dBm";
                                radioStateMenuItem.BackColor = Color.Red;
                            }
                        }
                    }
                    else
                        if (s.Contains("CONNECTED"))
                    {
                        // The menu text changes only from "Unknown", so an RSSI reading already on
                        // display is not replaced by the plain word. The command ends on this line
                        // either way.
                        if (radioStateMenuItem.Text == "Unknown")
                        {
                            radioStateMenuItem.Text = "Connected";
                            radioStateMenuItem.ForeColor = SystemColors.ControlText;
                            radioStateMenuItem.BackColor = Color.LawnGreen;
                            if (bRadioDisconnected == true)
                            {
                                // At this point, we've reconnected via the radio, but if we're doing repeater configuration, we will need to be re-connected over the repeater path
                                // so set the radio disconnect indicator and the repeater radio indicator to let the callbacks know how to treat the command responses
                                bRadioDisconnected = false;
                                bRepeaterRadioAccepted = false;
                            }
                        }

                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.RADIO_SHOW:
                    // This query spans several lines, and only the final "uart1_baud =" line ends
                    // it. The group, mode, address, corporate ID and network lines must therefore
                    // arrive before that line.
                    if (s.Contains("Radio group select"))
                    {

                        UInt32 result;
                        subTokens = s.Split(t1);
                        // The group number is the fourth space-separated word, and a failed parse
                        // stores the unknown marker. This needs at least four words or the index
                        // throws.
                        if (UInt32.TryParse(subTokens[3], out result))
                        {
                            currentRadioGroup = result;
                        }
                        else
                        {
                            currentRadioGroup = unknown_uint;
                        }

                    }
                    else if (s.Contains("radio_mode ="))
                    {
                        subTokens = s.Split('=');
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();

                            // The parse writes straight into radioMode, and TryParse leaves 0
                            // there when the text is not a number.
                            UInt32.TryParse(subTokens[1], out radioMode);
                        }

                    }
                    else if (s.Contains("node_address ="))
                    {
                        subTokens = s.Split('=');
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();
                            // The node address is shown as text exactly as received, without
                            // parsing.
                            this.a2configlist.Items[3].SubItems[1].Text = subTokens[1];
                        }

                    }
                    else if (s.Contains("corporate ID ="))
                    {
                        subTokens = s.Split('=');
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();

                            // With encryption on, the unsecured corporate ID is left alone so it
                            // does not overwrite the value used elsewhere.
                            if (!cryptoOn.Checked)
                            {
                                // If crypto is on, the unsecured corp ID isn't important, so don't clobber it.
                                UInt32 result;
                                if (UInt32.TryParse(subTokens[1], out result))
                                {
                                    currentCorpID = result;
                                }
                                else
                                {
                                    currentCorpID = unknown_uint;
                                }
                            }
                        }

                    }
                    else if (s.Contains("network ="))
                    {
                        subTokens = s.Split('=');
                        if (subTokens.Length == 2)
                        {
                            subTokens[1] = subTokens[1].Trim();
                            // Trailing dashes are removed before parsing, and a value that still
                            // does not parse leaves currentNetworkIndex unchanged.
                            subTokens[1] = subTokens[1].TrimEnd('-');
                            uint result = 0;
                            bool bRet;
                            bRet = uint.TryParse(subTokens[1], out result);
                            if (false == bRet)
                            {
                                break;
                            }

                            // Now have the uint, convert and range check
                            uint val = unknown_uint;

                            // The network number is turned into a combo-box index by subtracting
                            // 0x10 and taking the remainder by 8. For example, 0x12 (18) gives (18
                            // - 16) % 8 = 2. That index is stored only if the combo box has that
                            // many items; otherwise the unknown marker is stored.
                            val = (result - 0x10) % 8;
                            if (val >= 0 && val < this.cbRadioNetwork.Items.Count)
                            {
                                currentNetworkIndex = val;
                            }
                            else
                            {
                                currentNetworkIndex = unknown_uint;
                            }
                        }

                    } else if (s.Contains("uart1_baud ="))
                        curCommand = SerialCommand.NONE;
                    break;


                case SerialCommand.RADIO_CAL:
                    // The first two characters of the value are dropped and the rest is parsed as
                    // hexadecimal. HexNumber style accepts only hex digits.
                    if (s.Contains("key         ="))
                    {
                        subTokens = s.Split('=');
                        if (subTokens[1].Length >= 2)
                        {
                            int result = 0;

                            string onlyHex;
                            onlyHex = subTokens[1].Trim().Substring(2);

                            if (int.TryParse(onlyHex, System.Globalization.NumberStyles.HexNumber, null, out result))
                            {

                                curCommand = SerialCommand.NONE;
                                // The command ends whenever the key parses, and the warning
                                // appears only when the parsed key differs from 0x2001. A key that
                                // fails to parse leaves the command pending with no warning.
                                if (result != 0x2001) // if the TR radio is calibrated, the key would be 2001 per the AP radio manual
                                {
                                    MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                    break;

                case SerialCommand.SCALE:
                    if (s.Contains("A2"))
                    {
                        subTokens = s.Split(t1);
                        // A linear reply has 8 tokens, with low, high and offset at tokens 3, 5
                        // and 7 followed by commas. When low and high are textually equal, the
                        // scaling is treated as the default type 0 and the stored values are
                        // cleared, as for the 2PS or PST form.
                        if (subTokens.Length == 8) // linear scaling
                        {
                            tempScaleLow = subTokens[3].TrimEnd(t3);
                            tempScaleHigh = subTokens[5].TrimEnd(t3);

                            // The two strings are compared as text, so "0" and "0.0" count as
                            // different even though they are numerically equal.
                            bool isDefaultLinear = (String.Compare(tempScaleLow, tempScaleHigh) == 0);


                            if (!isDefaultLinear)
                            {
                                float floatResult = unknown_float;


                                // Each of the three values is parsed on its own, so one bad token
                                // marks only that value as unknown while the others are kept.
                                if (float.TryParse(subTokens[3].TrimEnd(t3), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out floatResult))
                                {
                                    currentScaleLow = floatResult;
                                }
                                else
                                {
                                    currentScaleLow = unknown_float;
                                }

                                floatResult = unknown_float;
                                if (float.TryParse(subTokens[5].TrimEnd(t3), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out floatResult))
                                {
                                    currentScaleHigh = floatResult;
                                }
                                else
                                {
                                    currentScaleHigh = unknown_float;
                                }

                                floatResult = unknown_float;
                                if (float.TryParse(subTokens[7].TrimEnd(t3), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out floatResult))
                                {
                                    currentScaleOffset = floatResult;
                                }
                                else
                                {
                                    currentScaleOffset = unknown_float;
                                }


                                // The scaling type is inferred only after low, high and offset
                                // have all been updated from this reply.
                                inferScalingType();

                            } else
                            {
                                currentScaleLow = currentScaleHigh = currentScaleOffset = unknown_float;
                                currentScaleTypeIndex = 0;
                            }
                        }
                        else if (subTokens.Length == 4) // 2PS or PST scaling
                        {
                            currentScaleLow = currentScaleHigh = currentScaleOffset = unknown_float;
                            currentScaleTypeIndex = 0;
                        }

                        // Any line containing A2 ends the command, even when its word count is
                        // neither 8 nor 4 and nothing was stored.
                        curCommand = SerialCommand.NONE;
                    }
                   break;


                case SerialCommand.PROGRAM_SPECGRAV:
                    // The gravity is taken from the last space-separated word. If the specGravity
                    // form is null the line is ignored and the command stays pending.
                    if (s.Contains("Specific Gravity ="))
                    {
                        subTokens = s.Split(t1);
                        float sg;
                        if (float.TryParse(subTokens[subTokens.Length-1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out sg))
                        {
                            if (specGravity != null)
                            {
                                // Only values from 0.1 to 2 inclusive are shown, with three
                                // decimals. For example, 1.0 displays as "1.000". An out-of-range
                                // value still ends the command but leaves the text box as it was.
                                if (0.1 <= sg && sg <= 2)
                                {
                                    this.specGravity.specGravbox.Text = sg.ToString("0.000");
                                }
                                curCommand = SerialCommand.NONE;
                            }
                        }
                    }

                    break;

                case SerialCommand.RADIO_STATS:
                    if (s.Contains("Radio Stats Enabled"))
                    {
                        subTokens = s.Split(t1);
                        uint setting;

                        if (uint.TryParse(subTokens[subTokens.Length - 1], out setting))
                        {
                            // Only 1 counts as enabled, and any other number clears the checkbox.
                            radioStatsConfig.chkRadioStatsEnable.Checked = (1 == setting) ? true : false;
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (s.Contains("Radio Stats Interval"))
                    {
                        subTokens = s.Split(t1);
                        uint setting;

                        // Intervals outside 1 to 24 are rejected, and the command stays pending.
                        if (uint.TryParse(subTokens[subTokens.Length - 1], out setting) && 1 <= setting && 24 >= setting)
                        {
                            radioStatsConfig.tbRadioStatsInterval.Text = setting.ToString();
                            curCommand = SerialCommand.NONE;
                        }
                    } 
                    else if (s.Contains("Radio Stats Settings"))
                    {
                        // The combined line carries the enable flag as the fourth word and the
                        // interval as the fifth. This line ends the command even if neither value
                        // parses.
                        subTokens = s.Split(t1);
                        uint enabledSetting;
                        uint intervalSetting;

                        if (uint.TryParse(subTokens[3], out enabledSetting))
                        {
                            radioStatsConfig.chkRadioStatsEnable.Checked = (1 == enabledSetting) ? true : false;
                        }
                        if (uint.TryParse(subTokens[4], out intervalSetting) && 1 <= intervalSetting && 24 >= intervalSetting)
                        {
                            radioStatsConfig.tbRadioStatsInterval.Text = intervalSetting.ToString();
                        }
                        curCommand = SerialCommand.NONE; 
                    }
                    break;


                case SerialCommand.SENSOR_ALARM1:
                    if (s.Contains("Alarm1: "))
                    {
                        // "Disabled" stores 0 for both the threshold and its on flag, while a
                        // parse failure stores the unknown markers instead.
                        if (s.Contains("Disabled"))
                        {
                            currentAlarmHiVal = 0;
                            currentAlarmHighOn = 0;
                        } else
                        {
                            float setting;

                            // "Alarm1: " is 8 characters, so Substring(8) is the threshold text.
                            // For example, "Alarm1: 150.5" gives 150.5.
                            if (float.TryParse(s.Substring(8), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out setting))
                            {
                                currentAlarmHiVal = setting;
                                currentAlarmHighOn = 1;
                            }
                            else
                            {
                                currentAlarmHiVal = unknown_float;
                                currentAlarmHighOn = unknown_uint;
                            }
                        }

                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.SENSOR_ALARM2:
                    if (s.Contains("Alarm2: "))
                    {
                        // This mirrors the Alarm1 branch for the low threshold, and "Alarm2: " is
                        // also 8 characters long.
                        if (s.Contains("Disabled"))
                        {
                            currentAlarmLowVal = 0;
                            currentAlarmLowOn = 0;
                        }
                        else
                        {
                            float setting;

                            if (float.TryParse(s.Substring(8), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out setting))
                            {
                                currentAlarmLowVal = setting;
                                currentAlarmLowOn = 1;
                            }
                            else
                            {
                                currentAlarmLowVal = unknown_float;
                                currentAlarmLowOn = unknown_uint;
                            }
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.RADIO_MODE:
                    // The marker line is only a completion signal; any value it carries is not
                    // read here.
                    if (s.Contains("----mode ="))
                    {
                        // Handled via command
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.RADIO_CORPID:
                    if (s.Contains("----corporate ID ="))
                    {
                        // Handled via command
                        string secureVal = s.Substring(19);
                        // Substring(19) skips "----corporate ID = " including the space after the
                        // equals sign, and the final four characters are then dropped before
                        // parsing.
                        secureVal = secureVal.Substring(0, secureVal.Length - 4);
                        // A value that does not parse while encryption is off sets the corporate
                        // ID to the unknown marker.
                        if (!cryptoOn.Checked)
                        {
                            // If crypto is off, then massage the secure corporate ID into the unsecure corporate ID value
                            // (So that the message boxes are showing useful data)

                            UInt32 result;
                            if (UInt32.TryParse(secureVal, out result))
                            {
                                currentCorpID = result;
                            }
                            else
                            {
                                currentCorpID = unknown_uint;
                            }

                        }

                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.RADIO_KEY:
                    if (s.Contains("Key: "))
                    {
                        // "Key: " is 5 characters. The rest selects one of three states: not set
                        // clears everything, not readable marks the key as on and hidden, and any
                        // other text is used as both the key and the passphrase.
                        string val = s.Substring(5);

                        if (val == "Not Set")
                        {
                            currentCryptoOn = 0;
                            currentCryptoHide = 0;
                            currentCryptoKey = "";
                            currentPassphrase = "";
                        }
                        else if (val == "Not Readable")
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
                            currentCryptoKey = val;
                            currentPassphrase = val;
                        }

                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.RADIO_GROUP:
                case SerialCommand.RADIO_NETWORK:
                    // Group and network replies end on the same marker, so both commands share
                    // this case.
                    if (s.Contains("----network group ="))
                    {
                        // Handled via command
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.PROGRAM_WAIT:
                    // "Wait time set to N" answers both the set and the refresh's query.
                    if (s.Contains("Wait time set to"))
                    {
                        // The wait time shown is the last word of the line, used as text without
                        // checking that it is a number.
                        subTokens = s.Split(t1);
                        txtWait.Text = subTokens[subTokens.Length - 1];
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.PROGRAM_GAIN:
                    if (s.Contains("Gain Factor = "))
                    {
                        subTokens = s.Split('=');
                        if (subTokens.Length == 2)
                        {
                            float _gain;
                            // Float style accepts the space left after the equals sign. The
                            // command ends even when parsing fails, in which case gain_factor
                            // keeps its value.
                            if (float.TryParse(subTokens[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _gain))
                                gain_factor = _gain;
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (s.Contains("Invalid Gain Factor: Must be 0.95 - 1.05"))
                    {
                        // The range refusal ends the command normally rather than aborting it, so
                        // gain_factor stays unchanged.
                        curCommand = SerialCommand.NONE;
                    }

                    break;


                case SerialCommand.STATUS:
                    // Status replies are not parsed here, so curCommand stays STATUS after any
                    // line.
                    break;


                case SerialCommand.SENSOR_CAL_LOW:
                    if (s.Contains("CAL:"))
                    {
                        String[] cals;
                        cals = s.Split(' ');
                        // A low-point reply must have exactly four words and contain both CL and
                        // UL. The value is the text after '=' in the fourth word.
                        if (cals.Length == 4 && s.Contains("CL") && s.Contains("UL"))
                        {
                            String[] vals;
                            vals = cals[3].Split('=');
                            decimal value;
                            if (decimal.TryParse(vals[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value))
                            {
                                calfrm.updateCalLowDisplay(value);
                            }

                            // The command ends once the shape matches, even if the value did not
                            // parse and the display was not updated.
                            curCommand = SerialCommand.NONE;
                        }
                        else if (s.Contains("ERROR"))
                        {
                            // An error line aborts, but only if it also contains "CAL:"; other
                            // lines are ignored.
                            curCommand = SerialCommand.ABORT;
                        }
                    }
                    break;


                case SerialCommand.SENSOR_CAL_HIGH:
                case SerialCommand.SENSOR_CAL_SHOW:
                case SerialCommand.SENSOR_CAL_RESET:
                    if (s.Contains("CAL:"))
                    {
                        String[] cals;
                        cals = s.Split(' ');
                        // The low-value (show and reset) and high-value lines only update the
                        // displays. The SCALE/OFFS line ends the command, so the HIGH, SHOW and
                        // RESET replies are expected to include it.
                        if (cals.Length == 4 && (s.Contains("CH") && s.Contains("UH") || s.Contains("CL") && s.Contains("UL")))
                        {
                            String[] vals;
                            vals = cals[3].Split('=');
                            decimal value;
                            // Lines that contain CL update the low display and all other matching
                            // lines update the high display. A line with both CL and UL and with
                            // CH and UH counts as low.
                            if (decimal.TryParse(vals[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value))
                            {
                                if (s.Contains("CL"))
                                    calfrm.updateCalLowDisplay(value);
                                else
                                    calfrm.updateCalHighDisplay(value);
                            }
                        }
                        else if (cals.Length == 4 && s.Contains("SCALE") && s.Contains("OFFS"))
                        {
                            String[] vals;
                            // The third word holds the scale and the fourth holds the offset, each
                            // after '='. Both must parse before the form is updated and the
                            // command ends; otherwise the command stays pending.
                            vals = cals[2].Split('=');
                            decimal scale;
                            if (decimal.TryParse(vals[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out scale))
                            {
                                vals = cals[3].Split('=');
                                decimal offset;
                                if (decimal.TryParse(vals[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out offset))
                                {
                                    calfrm.updateCalScaleOffset(scale, offset);
                                    curCommand = SerialCommand.NONE;
                                }
                            }
                        }
                        else if (s.Contains("ERROR"))
                        {
                            curCommand = SerialCommand.ABORT;
                        }
                    }
                    break;


                case SerialCommand.SENSOR_ZERO:
                case SerialCommand.SENSOR_ZERO_SHOW:
                case SerialCommand.SENSOR_ZERO_RESET:
                    if (s.Contains("ZERO:"))
                    {
                        String[] zeros;
                        zeros = s.Split(' ');
                        // A zero reply has three words, with the offset after '=' in the third. It
                        // ends the command even if the value does not parse.
                        if (zeros.Length == 3 && s.Contains("OFFS"))
                        {
                            String[] vals;
                            vals = zeros[2].Split('=');
                            decimal value;
                            if (decimal.TryParse(vals[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value))
                            {
                                zerofrm.updateZeroOffset(value);
                            }

                            curCommand = SerialCommand.NONE;
                        }
                        else if (s.Contains("ERROR"))
                        {
                            // As with calibration, an error ends the command only when the line
                            // also contains "ZERO:".
                            curCommand = SerialCommand.ABORT;
                        }
                    }
                    break;

                case SerialCommand.SENSOR_DEADBAND:
                    if (s.Contains("Deadband:"))
                    {
                        String[] deadbands;
                        deadbands = s.Split(' ');
                        // A refusal ("Deadband: ERROR") aborts. Otherwise the reply has two
                        // tokens, and the second is the deadband; a matching line ends the command
                        // even if the value fails to parse.
                        if (s.Contains("ERROR"))
                        {
                            curCommand = SerialCommand.ABORT;
                        }
                        else if (deadbands.Length == 2)
                        {
                            uint value;
                            if (uint.TryParse(deadbands[1], out value))
                            {
                                // The deadband value must be a non-negative integer to reach the
                                // zero form; otherwise the form is not updated.
                                zerofrm.updateZeroDeadband(value);
                            }

                            curCommand = SerialCommand.NONE;
                        }
                    }
                    break;


                case SerialCommand.NONE:
                case SerialCommand.CHECKIN:
                    // While idle or during a check-in, lines of the form "label = value" are
                    // matched by label against the register rows. The order of the tests matters
                    // where one label could contain another, such as "low batt" before "battery".
                    subTokens = s.Split('=');
                    if (subTokens.Length > 1)
                    {
                        subTokens[1] = subTokens[1].Trim();
                        // The Modbus ID can also be reported without a query, and a failed parse
                        // stores the unknown marker.
                        if (subTokens[0].Contains("Using"))
                        {
                            UInt32 result;

                            if (UInt32.TryParse(subTokens[1], out result))
                            {
                                currentModbusId = result;
                            }
                            else
                            {
                                currentModbusId = unknown_uint;
                            }
                        }
                        else if (subTokens[0].Contains("mV"))
                        {
                            // Only the text up to the first space is shown. For example, "3300 mV"
                            // displays 3300, and a value with no space at all raises an exception
                            // here.
                            this.a2registerlist.Items[0].SubItems[2].Text = subTokens[1].Substring(0, subTokens[1].IndexOf(' '));
                        }
                        else if (subTokens[0].Contains("PSI int"))
                        {
                            this.a2registerlist.Items[1].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("PSI x100 int"))
                        {
                            this.a2registerlist.Items[2].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("alarm1"))
                        {
                            this.a2registerlist.Items[3].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("alarm2"))
                        {
                            this.a2registerlist.Items[4].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("low batt"))
                        {
                            // The same low-battery text is also written into the battery row.
                            this.a2registerlist.Items[5].SubItems[2].Text = subTokens[1];
                            // Also update battery col
                            this.a2registerlist.Items[12].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("sensor span"))
                        {
                            this.a2registerlist.Items[6].SubItems[2].Text = subTokens[1];

                            // A span that is not an integer is stored as 0.
                            if (!Int32.TryParse(subTokens[1], out sensorSpan))
                            {
                                sensorSpan = 0;                                
                            }
                        }
                        else if (subTokens[0].Contains("error status"))
                        {
                            this.a2registerlist.Items[7].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("PSI float"))
                        {
                            this.a2registerlist.Items[8].SubItems[2].Text = subTokens[1];
                            float _val;
                            // A reading that does not parse leaves the switch through break, so
                            // pressure_reading keeps its previous value while the row still shows
                            // the raw text.
                            if (!float.TryParse(subTokens[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _val))
                                break;
                            
                            pressure_reading = _val;
                        }
                        else if (subTokens[0].Contains("scaled 2f"))
                        {
                            this.a2registerlist.Items[9].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("alarm threshold high"))
                        {
                            this.a2registerlist.Items[10].SubItems[2].Text = subTokens[1];
                        }
                        else if (subTokens[0].Contains("alarm threshold low"))
                        {
                            // The low threshold is the last register line expected. It ends the
                            // register read and restores the update button's text.
                            this.a2registerlist.Items[11].SubItems[2].Text = subTokens[1];
                            this.btnUpdateRegisters.Text = "Update Reported Sensor Values";
                            curCommand = SerialCommand.NONE;

                            // Issue the INFO call again through idle call, but only if we're connected to the right device!
                            if (radioStateMenuItem.Text.Contains("Connected "))
                            {
                                // A refresh is scheduled one second later only when the menu shows
                                // an RSSI reading, because only that text includes "Connected "
                                // with a trailing space. A plain "Connected" does not schedule it.
                                autoRefreshTimer.Stop();
                                autoRefreshTimer.AutoReset = false;
                                autoRefreshTimer.Interval = 1000; // 1 seconds
                                autoRefreshTimer.Start();
                            }
                        }
                        else if (subTokens[0].Contains("battery"))
                        {
                            // The "mV" unit is dropped before display.
                            this.a2registerlist.Items[13].SubItems[2].Text = subTokens[1].Replace("mV", "");
                        }
                    }
                    else
                    {
                        // An unsolicited interval line changes nothing directly, and a value equal
                        // to the current seconds is ignored.
                        if (s.StartsWith("Checkin Interval set to "))
                        {
                            subTokens = s.Split(t1);
                            uint result = unknown_uint;
                            if (uint.TryParse(subTokens[4], out result) && result != currentCheckinIntSeconds)
                            {
                                bool isStandard = standardCheckinIntervalStrings.Contains(result.ToString());

                                // A refresh is queued only when the new value moves between
                                // standard and non-standard. For example, switching from a
                                // standard interval to 45 seconds (assuming 45 is not in the list)
                                // triggers it.
                                if ((isStandard && !isCheckinIntervalStandard) ||
                                    (!isStandard && isCheckinIntervalStandard))
                                {
                                    // BeginInvoke posts the refresh to the form's thread to run
                                    // later, so it does not run inside this parser while the
                                    // current line is still being handled.
                                    this.BeginInvoke(new Func<Boolean>(RefreshInfo_BusyWait));
                                }
                            }
                        }
                    }
                    break;


                case SerialCommand.SFFS_CREATE:
                case SerialCommand.SFFS_WRITE:
                case SerialCommand.SFFS_BOOTUPGRADE:
                case SerialCommand.SFFS_APPUPGRADE:
                case SerialCommand.SFFS_RADIOUPGRADE:
                case SerialCommand.SFFS_ERASE:
                case SerialCommand.SFFS_WRITE_DATA:
                case SerialCommand.SFFS_CHECKFILE:
                    // A radio-upgrade reply can carry a Version line. The text after '=' becomes
                    // the upgrade prompt, and the command carries on waiting for OK or FAILED.
                    if (curCommand == SerialCommand.SFFS_RADIOUPGRADE && s.Contains("Version"))
                    {
                        subTokens = s.Split('=');
                        nfm.fwUpPrompt = subTokens[1].Trim();
                    }

                    if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                    {
                        // An app upgrade ends only on a banner line with both words. Every word
                        // starting with 'r' sets the prompt, so the last such word wins. OK and
                        // FAILED are not checked for this command.
                        if (s.Contains("Fenletec") && s.Contains("module"))
                        {
                            // The version is the token starting with 'r' on this line;
                            // trim the leading 'r' and use it as the prompt
                            string space = " ";
                            subTokens = s.Split(space.ToCharArray());
                            foreach(string token in subTokens)
                            {
                                if (token.StartsWith("r"))
                                {
                                    nfm.fwUpPrompt = token.TrimStart('r');
                                    curCommand = SerialCommand.NONE;
                                }
                            }
                        }
                    }
                    else
                    {
                        // All other file commands end on OK and abort on FAILED; any other line
                        // leaves them pending.
                        if (s.Contains("OK"))
                            curCommand = SerialCommand.NONE;
                        else if (s.Contains("FAILED"))
                            curCommand = SerialCommand.ABORT;
                    }
                    break;

                
                // Bootloader version check
                case SerialCommand.SFFS_BLINFO:
                    // Splitting on both '=' and space turns "BLVER=12" into "BLVER" and "12".
                    // int.Parse throws if the second part is not an integer.
                    subTokens = s.Split('=', ' ');
                    if(subTokens[0] == "BLVER")
                    {
                        bootloader_version = int.Parse(subTokens[1]);
                        curCommand = SerialCommand.NONE;
                        if (!bRemoteConfig)
                        {
                            // The update notice is checked only for local connections; under
                            // remote configuration the version is stored but the notice is left as
                            // it was.
                            blUpdateAvailable.Visible = frmMain.checkforMainboardUpdate("sentinel_bootloader", bootloader_version, false);
                        }
                    }
                    else
                    {
                        // Any line other than BLVER also ends the query, so only the first line
                        // after the request is examined.
                        curCommand = SerialCommand.NONE;
                    }
                    break;


                case SerialCommand.ABORT:
                case SerialCommand.REBOOT:
                case SerialCommand.PROGRAM_DEVNAME:
                case SerialCommand.PROGRAM_ENDIAN:
                case SerialCommand.PROGRAM_ERASE:
                case SerialCommand.PROGRAM_MAP:
                case SerialCommand.PROGRAM_ID:
                case SerialCommand.PROGRAM_STEP:
                case SerialCommand.PROGRAM_TFID:
                case SerialCommand.PROGRAM_WAIT2:
                case SerialCommand.RADIO_POWER:
                case SerialCommand.SFFS_LIST:
                case SerialCommand.SFFS_DELETE:
                case SerialCommand.SFFS_OPEN:
                case SerialCommand.SFFS_CLOSE:
                case SerialCommand.SFFS_READ:
                case SerialCommand.SFFS_CHECKHDR:
                case SerialCommand.SFFS_CHECKFWI:
                case SerialCommand.MONITOR:
                case SerialCommand.PROGRAM_KFACTOR:
                case SerialCommand.PROGRAM_DEBOUNCE:
                case SerialCommand.SENSOR_MODE:
                case SerialCommand.HART_SHOW:
                case SerialCommand.HART_SCAN:
                case SerialCommand.HART_ID:
                case SerialCommand.HART_SELECT:
                case SerialCommand.HART_FIND:
                case SerialCommand.HART_ADDR:
                case SerialCommand.SCALE_ADJ:
                case SerialCommand.SENSOR_FAIL:
                case SerialCommand.STATECHANGE:
                case SerialCommand.STATELATCH:
                case SerialCommand.COUNTCLR:
                case SerialCommand.SENSOR_LOBATT:
                // These commands get no reply handling here, so curCommand stays as it was after
                // any line.
                default:
                    // Do nothing
                    break;
            }
        }
    }

}
