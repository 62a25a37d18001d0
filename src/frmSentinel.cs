/*
 * Turns each text reply read from the node into form state. StringParser takes one reply string,
 * strips its line ending and '>' characters, and then switches on curCommand, the command the form
 * last sent. Each case looks for the reply text of its command and copies the parsed values into
 * the config and report lists, edit boxes and helper forms. It then resets curCommand to NONE when
 * the final expected line arrives, or to ABORT on an error reply. Lines that arrive while
 * curCommand is NONE or CHECKIN are parsed as check-in data. The INFO case sets sent_type, which
 * later cases read to pick which report list to fill.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using System.Globalization;
using System.Timers;
using Microsoft.VisualBasic;
using System.Linq;

namespace SyreMex
{
	public partial class frmSentinel : System.Windows.Forms.Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
	{
        /// <summary>
        /// Handles one reply string per call and keeps no local state between calls, so everything
        /// carried from line to line lives in fields: curCommand, sent_type, foundBadFirmware,
        /// currentHART, bIsThermopointSensor, corporateID and others. Within a case most tests use
        /// Contains, so their order matters: the first substring that matches wins. For example,
        /// "NOT CONNECTED" has to be tested before "CONNECTED", and "instfreq1" before "freq1",
        /// because the longer text also contains the shorter one.
        /// </summary>
        private void StringParser(string s)
        {
            // Reused by every branch below, and each branch assigns it before reading it, so a
            // value from an earlier branch in the same call is never read.
            string[] split;
            const char charCR = '\r';
            const char charLF = '\n';
            // A local array, so when the HART_SHOW branches reassign it to a new space or '='
            // array, the change lasts only for the rest of this call.
            char[] separators = new Char[] { ' ' };
            // Used for "Label: value" replies such as the INFO lines and the debounce reply. A
            // value that itself holds a ':' gives more than two parts, and those branches then
            // skip the line.
            char[] seperator7 = new Char[] { ':' };
            // Splits the comma-separated pair in a "Debounce: a,b" reply.
            char[] seperator8 = new Char[] { ',' };

            // begin response parsing
            string temp = s.TrimEnd(new char[] { charCR, charLF });
            // Turns every '>' into a space, not only a leading one, and then trims the ends. So ">
            // PROGRAM MODE" becomes "PROGRAM MODE", and inner '>' characters become extra spaces
            // that the SCALE branch later drops with RemoveEmptyEntries.
            temp = temp.Replace('>', ' ');
            temp = temp.Trim();

            // Runs before the switch for every command, so the reboot warning can open in the
            // middle of any exchange. The banner keywords are tested on the lower-cased raw string
            // s, but the "module" test is case-sensitive and runs on temp.
            if (s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria"))
            {
                // This banner test also matches the app-upgrade banner checked in the SFFS cases,
                // so that banner opens this window too.
                if (temp.ToLower().Contains("module"))
                {
                    // device is rebooting to basic firmware
                    if ((rebootWarning == null) || rebootWarning.IsDisposed)
                    {
                        // At most one warning window is kept in the field: a new one is made only
                        // when none exists yet or the previous one has been disposed.
                        rebootWarning = new frmRebootWarning(deviceName, frmRebootWarning.RB_MSG.BATT);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }

            // RETURN is finished by any reply that still holds CR LF. The test uses s because temp
            // has already lost its line ending. Returning here skips the switch, so that line is
            // not also parsed as check-in data.
            if ((curCommand == SerialCommand.RETURN) && s.Contains("\r\n"))
            {
                curCommand = SerialCommand.NONE;
                return;
            }

            // A case that does not recognise the line leaves curCommand unchanged, so partial or
            // unrelated lines simply wait for the next call.
            switch (curCommand)
            {
                // commands without data returned
                case SerialCommand.PROGRAM_MODE:
                    // The echo alone ends PROGRAM_MODE; no value is read from it.
                    if (temp.Contains("PROGRAM MODE"))
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.SENSOR:
                    // The code maps "checkins disabled" to sensorOn = true and offers "Turn OFF"
                    // on the calibration form's button; the enabled reply below does the opposite.
                    if (temp.Contains("CHECKINS HAVE BEEN DISABLED"))
                    {
                        sensorOn = true;
                        // cal can be null here, and then only sensorOn changes.
                        if (cal != null)
                        {
                            cal.sensorpower.Text = "Turn OFF";
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // Either reply ends SENSOR, and any other line keeps waiting.
                    if (temp.Contains("CHECKINS HAVE BEEN ENABLED"))
                    {
                        sensorOn = false;
                        if (cal != null)
                        {
                            cal.sensorpower.Text = "Turn ON";
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.LIST:
                    // LIST gives several lines. The wait-time line does not end the command; only
                    // the node ID line or the invalid-address line below does, so the wait time
                    // has to arrive before them.
                    if (temp.Contains("current wait time is"))
                    {
                        // Split on single spaces, so doubled spaces give empty tokens and change
                        // the count that the next test checks.
                        split = temp.Split(separators);
                        // Any line with a token count other than seven is skipped, and LIST keeps
                        // waiting.
                        if (split.Length != 7)
                        {
                            break;
                        }
                        decimal sensorOnWaittime = new decimal();
                        // Token 4 holds the raw wait count.
                        sensorOnWaittime = decimal.Parse(split[4]);
                        // The raw count is divided by 20. A raw 200 becomes 10, and the largest
                        // 16-bit count, 65535, becomes 3276.75, which the tests below treat as the
                        // always-on marker.
                        sensorOnWaittime = sensorOnWaittime / 20;

                        // If the sensor wait time is MAX --> Always On
                        sensorOnTime = (sensorOnWaittime == 3276.75m) ? 0 : sensorOnWaittime;

                        // These types show "N/A" and an empty box, and the break also skips the
                        // always-on checkbox and calibration-form updates. sensorOnTime has
                        // already been set above.
                        if (sent_type == SentinelType.DIGITAL || sent_type == SentinelType.TURBINE_METER)
                        {
                            a2configlist.Items[14].SubItems[1].Text = "N/A";
                            sensoronbox.Text = "";
                            break;
                        }

                        // Compares the divided value, so only a raw count of exactly 65535 counts
                        // as always on.
                        if (sensorOnWaittime == 3276.75m)
                        {
                            // Always ON
                            a2configlist.Items[14].SubItems[1].Text = "Always On";
                            sensoronbox.Text = "";
                            // The chained assignment sets the alwaysOn field and the checkbox to
                            // the same value in one statement.
                            alwaysOn = alwaysonsensor.Checked = true;

                            if (cal != null)
                            {
                                cal.sensorpower.Text = "Always ON";
                            }
                        }
                        else
                        {
                            // The wait time is shown in both the config list row and the edit box,
                            // using the PC's number format.
                            a2configlist.Items[14].SubItems[1].Text = sensorOnWaittime.ToString();
                            sensoronbox.Text = sensorOnWaittime.ToString();
                            alwaysOn = alwaysonsensor.Checked = false;

                            // Rewrites the button only while the sensor is not on, so a "Turn OFF"
                            // label set by the SENSOR case stays.
                            if (cal != null && !sensorOn)
                            {
                                cal.sensorpower.Text = "Turn ON";
                            }
                        }
                        break;
                    }
                    // The node ID line ends LIST, so it is expected after the wait-time line.
                    if (temp.Contains("current node ID"))
                    {
                        // current node ID is X
                        split = temp.Split(separators);
                        // Requires exactly four space tokens and shows token 3 as the ID in both
                        // the list row and the Modbus ID box.
                        if (split.Length != 4)
                        {
                            break;
                        }
                        a2configlist.Items[1].SubItems[1].Text = split[3];
                        modbusidbox.Text = split[3];
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // An address outside the range ends LIST with "Invalid" in the row and leaves
                    // the Modbus ID box unchanged.
                    if (temp.Contains("Invalid: Modbus address needs to be in the range of 1-240"))
                    {
                        a2configlist.Items[1].SubItems[1].Text = "Invalid";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.INFO:
                    // The INFO reply is a series of "Label: value" lines, and only the Radio
                    // Firmware line ends the command. The Device Name line must come before Strap
                    // Code, and AP Firmware before Engr. Revision, because the later line depends
                    // on what the earlier one set.
                    if (temp.Contains("Vendor"))
                    {
                        // Vendor: <str>
                        split = temp.Split(seperator7);
                        // A vendor value holding another ':' splits into more than two parts and
                        // is ignored.
                        if (split.Length != 2)
                        {
                            break;
                        }
                        // The trimmed vendor name goes to ToolkitLocale together with this form.
                        ToolkitLocale.HandleVendorName(this, split[1].Trim());
                        break;
                    }
                    // Only read after a Device Name of UNKNOWN, MINI or SENTINEL alone has set
                    // foundBadFirmware, so the Device Name line must come before the Strap Code line.
                    if (temp.Contains("Strap Code") && foundBadFirmware)
                    {
                        // Strap Code: <str>
                        split = temp.Split(seperator7);
                        // If the value after the ':' is not an integer, the line is skipped and
                        // the type stays as it was.
                        int strapcode;
                        // Reads split[1] right away, since "Strap Code" lines are expected in
                        // "Label: value" form.
                        if (!int.TryParse(split[1].Trim(), out strapcode))
                            break;

                        // Codes 1, 2, 4, 6 and 17 warn about wrong firmware and then set sent_type
                        // and rebuild the views. Codes 3, 7 and 15 set ABORT and close the form.
                        // Any other code closes the form without setting ABORT.
                        switch (strapcode)
                        {
                            case 1:
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel Analog node.\nHowever, since the device is loaded with incorrect firmware, the Toolkit cannot do anything with it.\nPlease update the device's firmware.", "Firmware Correction Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // This case sets the list text before switchConfig, while the
                                // other cases set it after.
                                sent_type = SentinelType.ANALOG_4_20mA;
                                a2configlist.Items[0].SubItems[1].Text = "ANALOG(4-20mA)";
                                switchConfig();
                                fastpoll.switchMap(sent_type);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel Digital node.\nHowever, since the device is loaded with incorrect firmware, the Toolkit cannot do anything with it.\nPlease update the device's firmware.", "Firmware Correction Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                sent_type = SentinelType.DIGITAL;
                                switchConfig();
                                fastpoll.switchMap(sent_type);
                                a2configlist.Items[0].SubItems[1].Text = "DIGITAL";
                                break;
                            case 3:
                                // ABORT is set before the modal box opens, so curCommand already
                                // shows failure while the user reads the message, and Close
                                // follows once the box is dismissed.
                                curCommand = SerialCommand.ABORT;
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel Modbus node.\nPlease select the Sentinel Modbus Device View instead of this one.", "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                break;
                            case 4:
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel Modbus 2DI node.\nHowever, since the device is loaded with incorrect firmware, the Toolkit cannot do anything with it.\nPlease update the device's firmware.", "Firmware Correction Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                sent_type = SentinelType.MODBUS_2DI;
                                switchConfig();
                                // MODBUS_2DI keeps its own sent_type, but the fast-poll map is
                                // switched to the DIGITAL layout.
                                fastpoll.switchMap(SentinelType.DIGITAL);
                                a2configlist.Items[0].SubItems[1].Text = "MODBUS 2DI";
                                break;
                            case 6:
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel Turbine Meter node.\nHowever, since the device is loaded with incorrect firmware, the Toolkit cannot do anything with it.\nPlease update the device's firmware.", "Firmware Correction Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                sent_type = SentinelType.TURBINE_METER;
                                switchConfig();
                                fastpoll.switchMap(sent_type);
                                a2configlist.Items[0].SubItems[1].Text = "TURBINE";
                                break;
                            case 7:
                                curCommand = SerialCommand.ABORT;
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel Modbus 2 node.\nPlease select the Sentinel Modbus Device View instead of this one.", "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                break;
                            case 15:
                                curCommand = SerialCommand.ABORT;
                                System.Windows.Forms.MessageBox.Show("This device is a Pressure Scout node.\nPlease select the Sentinel Modbus Device View instead of this one.", "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                break;
                            case 17:
                                System.Windows.Forms.MessageBox.Show("This device is a Sentinel HART node.\nHowever, since the device is loaded with incorrect firmware, the Toolkit cannot do anything with it.\nPlease update the device's firmware.", "Firmware Correction Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                sent_type = SentinelType.HART;
                                switchConfig();
                                fastpoll.switchMap(sent_type);
                                a2configlist.Items[0].SubItems[1].Text = "HART";
                                break;
                            // An unknown code closes the form but does not change curCommand.
                            default:
                                // FORCE EXIT, TOOLKIT OUTDATED
                                System.Windows.Forms.MessageBox.Show("Invalid strapcode detected! Please update your Toolkit.", "Toolkit out-of-date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Close is called from inside the parser, so any later lines for
                                // this form go nowhere useful.
                                this.Close();
                                break;
                        }

                        break;
                    }
                    // This line decides sent_type when the firmware names its type; otherwise it
                    // sets foundBadFirmware so that the Strap Code line decides.
                    if (temp.Contains("Device Name"))
                    {
                        // Device Name: SENTINEL ANALOG
                        //    \SENTINEL \ANALOG
                        split = temp.Split(seperator7);
                        // Needs exactly one ':', giving the label and the value.
                        if (split.Length != 2)
                        {
                            break;
                        }
                        // The value is split again on spaces: "SENTINEL ANALOG" gives ["SENTINEL",
                        // "ANALOG"], and an optional third word picks the analog variant.
                        split = split[1].Trim().Split(separators);
                        // Any other first word sets ABORT and warns, but unlike the strap-code
                        // conflicts it leaves the form open.
                        if (split[0] != "SENTINEL")
                        {
                            curCommand = SerialCommand.ABORT;
                            string caption = "A different device type has been detected: please confirm that the connected device is a Sentinel node.";
                            System.Windows.Forms.MessageBox.Show(caption, "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        // A lone first word, or UNKNOWN or MINI as the second word, sets the flag
                        // that the Strap Code branch needs. That branch only runs for lines that
                        // arrive after this one.
                        if (split.Length < 2 || split[1] == "UNKNOWN" || split[1] == "MINI")
                        {
                            foundBadFirmware = true;
                            break;
                        }

                        // "SENTINEL ANALOG" with no third word counts as 4-20mA.
                        if (split[1] == "ANALOG")
                        {
                            // A bare ANALOG or an exact "CURRENT" gives 4-20mA; any other third
                            // word is taken as 1-5V.
                            if (split.Length < 3 || split[2] == "CURRENT")
                            {
                                // sent_type is set before switchConfig and fastpoll.switchMap,
                                // which are passed or may read the new type.
                                sent_type = SentinelType.ANALOG_4_20mA;
                                a2configlist.Items[0].SubItems[1].Text = "ANALOG(4-20mA)";
                            }
                            else
                            {
                                // For example, "SENTINEL ANALOG VOLTAGE" lands here, since its
                                // third word is not "CURRENT".
                                sent_type = SentinelType.ANALOG_1_5V;
                                a2configlist.Items[0].SubItems[1].Text = "ANALOG(1-5V)";
                            }

                            switchConfig();
                            fastpoll.switchMap(sent_type);
                            break;
                        }

                        // HART, DIGITAL and TURBINE each set their type and rebuild the views in
                        // the same way as ANALOG.
                        if (split[1] == "HART")
                        {
                            sent_type = SentinelType.HART;
                            switchConfig();
                            fastpoll.switchMap(sent_type);
                            a2configlist.Items[0].SubItems[1].Text = "HART";
                            break;
                        }
                        if (split[1] == "DIGITAL")
                        {
                            sent_type = SentinelType.DIGITAL;
                            switchConfig();
                            fastpoll.switchMap(sent_type);
                            a2configlist.Items[0].SubItems[1].Text = "DIGITAL";
                            break;
                        }
                        if (split[1] == "TURBINE")
                        {
                            sent_type = SentinelType.TURBINE_METER;
                            switchConfig();
                            fastpoll.switchMap(sent_type);
                            a2configlist.Items[0].SubItems[1].Text = "TURBINE";
                            break;
                        }
                        // Any other second word leaves sent_type and the views unchanged.
                        break;
                    }
                    // Writes the application firmware version to row 4 and stores it for
                    // setVersionDependentFlags, which runs at the Radio Firmware line.
                    if (temp.Contains("AP Firmware"))
                    {
                        // 2008-10-08.01 20.24
                        // 2008-10-08.01.24 22.08
                        split = temp.Split(seperator7);
                        // A value that holds its own ':' splits into more than two parts and is
                        // skipped.
                        if (split.Length != 2)
                        {
                            break;
                        }

                        // Trim first so that the leading 'r' is the first character for TrimStart;
                        // "r3.10" becomes "3.10".
                        split[1] = split[1].Trim();
                        // TrimStart removes every leading 'r', not just one.
                        split[1] = split[1].TrimStart('r');
                        a2configlist.Items[4].SubItems[1].Text = split[1];
                        decimal apVersion;
                        // Uses the invariant culture so that '.' is the decimal point whatever the
                        // PC locale is. On failure TryParse gives 0, and that 0 is stored.
                        decimal.TryParse(split[1], NumberStyles.Number, CultureInfo.InvariantCulture, out apVersion);
                        curAPversion = apVersion;
                        // Resets the revision so that a device whose INFO has no Engr. Revision
                        // line does not keep the value from an earlier device.
                        curEngrRevison = 0;
                        break;
                    }
                    // Must arrive after AP Firmware, because it appends to the text that line
                    // wrote and overwrites the 0 it stored.
                    if (temp.Contains("Engr. Revision"))
                    {
                        split = temp.Split(seperator7);
                        if (split.Length != 2)
                        {
                            break;
                        }

                        split[1] = split[1].Trim();
                        // Appends to the AP version text: "3.10" with revision "2" shows "3.10.2".
                        a2configlist.Items[4].SubItems[1].Text += "." + split[1];
                        decimal engrRevision;
                        // Parsed with the current culture, unlike the AP version; a failed parse
                        // stores 0.
                        decimal.TryParse(split[1], out engrRevision);
                        curEngrRevison = engrRevision;
                        break;
                    }
                    // The last line INFO waits for. It decides encryption support and the radio
                    // warning and then ends the command.
                    if (temp.Contains("Radio Firmware"))
                    {
                        split = temp.Split(seperator7);
                        if (split.Length != 2)
                        {
                            break;
                        }

                        split[1] = split[1].Trim();
                        // Strips any leading 'r' as in the AP branch, so "r2.6" becomes "2.6".
                        split[1] = split[1].TrimStart('r');

                        decimal tempDec = 0;
                        // Parsed with the invariant culture, so "2.6" means two point six on any
                        // PC.
                        tempDec = decimal.Parse(split[1], CultureInfo.InvariantCulture);

                        // A value of 128 or more marks a sleeping radio. 130.5 becomes 2.5 and is
                        // shown as "2.5 (sleeping)".
                        if (tempDec >= 128)
                        {
                            tempDec -= 128;
                            split[1] = tempDec.ToString() + " (sleeping)";
                        }

                        // Tested after the 128 is removed, so a sleeping 130.4 counts as 2.4. The
                        // field, the checkbox tick and its Enabled state are all cleared together,
                        // so the user cannot turn encryption on.
                        if (tempDec < (decimal)2.5)
                        {
                            //don't encrypt shiz
                            encryption_supported = cryptoOn.Checked = cryptoOn.Enabled = false;
                        }

                        a2configlist.Items[5].SubItems[1].Text = split[1];

                        // The radio warning is hidden only when the "(sleeping)" suffix was added
                        // above.
                        if (split[1].Contains("sleeping"))
                        {
                            radioWarning.Visible = false;
                        }
                        else
                        {
                            radioWarning.Visible = true;
                        }
                        // Runs once curAPversion, curEngrRevison and encryption_supported have
                        // been set by the earlier INFO lines.
                        setVersionDependentFlags();
                        // Ends INFO, so any INFO lines after this one are parsed as check-in data.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.ID:
                    // The confirmation alone ends ID; the new ID is not read back here.
                    if (temp.Contains("Modbus ID set to"))
                    {
                        // Modbus ID set to Xxx
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.CHECKIN_INTERVAL:
                    // Both capitalisations of "interval" are accepted.
                    if (temp.Contains("Checkin Interval set to") || temp.Contains("Checkin interval set to"))
                    {
                        // Checkin Interval set to X seconds/tenths
                        split = temp.Split(separators);
                        // "Checkin Interval set to 30 seconds" splits into exactly six tokens,
                        // with the value in token 4 and the unit in token 5.
                        if (split.Length != 6)
                        {
                            break;
                        }

                        // Trims 'S' characters from both ends of the value token.
                        split[4] = split[4].Trim('S');
                        decimal curInterval;
                        // If the value does not parse, the box is left as it is, but the command
                        // still ends below.
                        if (decimal.TryParse(split[4], out curInterval))
                        {
                            // The flag is true for any unit other than "seconds". "… 30 seconds"
                            // calls fillCheckinBox(30, false), and "… 5 tenths" calls
                            // fillCheckinBox(5, true).
                            fillCheckinBox(curInterval, (split[5] != "seconds"));
                        }
   
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.DEVNAME:
                    // "DEVICE NAME set to" with nothing after it is four tokens and means the name
                    // is empty. A one-word name gives five tokens.
                    if (temp.Contains("DEVICE NAME set to"))
                    {
                        // DEVICE NAME set to name - \n
                        split = temp.Split(separators);
                        // With no name, the row shows "not set" and the name box is cleared.
                        if (split.Length == 4)
                        {
                            a2configlist.Items[2].SubItems[1].Text = "not set";
                            nodenamebox.Text = "";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // A name with spaces gives more than five tokens and is skipped, and
                        // DEVNAME keeps waiting.
                        if (split.Length != 5)
                        {
                            break;
                        }
                        a2configlist.Items[2].SubItems[1].Text = split[4].Trim();
                        nodenamebox.Text = split[4].Trim();
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.RADIO:
                    // Must come before the "CONNECTED" test, since "NOT CONNECTED" contains it.
                    if (temp.Contains("NOT CONNECTED"))
                    {
                        a2configlist.Items[3].SubItems[1].Text = "DISCONNECTED";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // "RSSI=-67" shows "Connected -67dBm". This line does not end RADIO; a later
                    // CONNECTED line does.
                    if (temp.Contains("RSSI="))
                    {
                        // Split on '=' only, so a second '=' gives three parts and the line is
                        // skipped.
                        split = temp.Split('=');
                        sbyte signal;

                        // sbyte allows -128 to 127; readings outside that range, or with spaces
                        // around them, fail to parse and are skipped.
                        if (split.Length != 2 || !sbyte.TryParse(split[1], out signal))
                        {
                            break;
                        }

                        a2configlist.Items[3].SubItems[1].Text = "Connected " + signal.ToString() + "dBm";
                        break;
                    }
                    // Reached only when neither "NOT CONNECTED" nor "RSSI=" matched.
                    if (temp.Contains("CONNECTED"))
                    {
                        // Writes "CONNECTED" only over "Unknown", so a signal reading written by
                        // the RSSI line stays.
                        if (a2configlist.Items[3].SubItems[1].Text == "Unknown")
                        {
                            a2configlist.Items[3].SubItems[1].Text = "CONNECTED";
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // An "invalid operand" reply ends RADIO with the state shown as "Unknown".
                    if (temp.Contains("* invalid operand"))
                    {
                        a2configlist.Items[3].SubItems[1].Text = "Unknown";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                // Reads a multi-line settings dump. Only the uart1_baud line ends it, so that line
                // must come last and the others may come in any order.
                case SerialCommand.RADIO_SHOW:
                    {
                        int groupSel;
                        // "Radio group select X" gives the group as token 3.
                        if (temp.Contains("Radio group select"))
                        {
                            split = temp.Split(separators);

                            // The token must parse as an integer; otherwise the group box is left
                            // unchanged.
                            if (!int.TryParse(split[3], out groupSel))
                            {
                                break;
                            }
                            
                            set_radiogroupbox(groupSel);
                            break;
                        }
                        short radioPower;
                        // "radio_power = 10" writes 10 to row 11.
                        if (temp.Contains("radio_power ="))
                        {
                            split = temp.Split('=');
                            if (split.Length != 2)
                            {
                                break;
                            }
                            split[1] = split[1].Trim();
                            // The value is parsed as unsigned and then cast to short, so 65535 is
                            // shown as -1.
                            radioPower = (short)ushort.Parse(split[1]);
                            a2configlist.Items[11].SubItems[1].Text = radioPower.ToString();
                            break;
                        }
                        uint radioMode;
                        // The mode text is chosen from sfSettings.strRadioMode and copied to row
                        // 8.
                        if (temp.Contains("radio_mode ="))
                        {
                            split = temp.Split('=');
                            if (split.Length != 2)
                            {
                                break;
                            }
                            split[1] = split[1].Trim();
                            // A mode that does not parse as uint skips the line and leaves the box
                            // and the warning as they were.
                            if (!uint.TryParse(split[1], out radioMode))
                            {
                                break;
                            }
                            // Mode 0 uses the first label; any non-zero mode uses the fourth. The
                            // radio warning shows only when the radio is not sleeping (mode 0).
                            radiomodebox.Text = radioMode == 0 ? sfSettings.strRadioMode[(int)radioMode] : sfSettings.strRadioMode[3];
                            a2configlist.Items[8].SubItems[1].Text = radiomodebox.Text;
                            // The warning is shown for every mode except the sleeping one,
                            // matching the Radio Firmware branch under INFO.
                            radioWarning.Visible = radioMode != (uint)sfConfig.NCConfigRadioMode.RADIO_SLEEPING;
                            break;
                        }
                        // The value after '=' goes to row 6 as text, with no parsing.
                        if (temp.Contains("node_address ="))
                        {
                            split = temp.Split('=');
                            if (split.Length != 2)
                            {
                                break;
                            }
                            split[1] = split[1].Trim();
                            a2configlist.Items[6].SubItems[1].Text = split[1];
                            break;
                        }
                        // Updates the corporateID field, which the RADIO_KEY case later shows when
                        // no key is set.
                        if (temp.Contains("corporate ID ="))
                        {
                            // corporate ID = 65535
                            split = temp.Split('=');
                            // int.TryParse allows leading and trailing spaces by default, so "
                            // 65535" parses before the Trim below. A failed parse skips the
                            // display and leaves corporateID at 0.
                            if (split.Length != 2 || !int.TryParse(split[1], out corporateID))
                            {
                                break;
                            }
                            split[1] = split[1].Trim();
                            // "<Encrypted>", written by RADIO_KEY, is kept, so a corporate ID line
                            // does not show the ID in place of it.
                            if (a2configlist.Items[7].SubItems[1].Text != "<Encrypted>")
                            {
                                a2configlist.Items[7].SubItems[1].Text = split[1];
                            }
                            // The key box shows the corporate ID only while encryption is not
                            // ticked.
                            if (!cryptoOn.Checked)
                            {
                                cryptoKey.Text = split[1];
                            }
                            break;
                        }
                        int network;
                        // Lines like "network = 5" set the network box.
                        if (temp.Contains("network ="))
                        {
                            // network = 5
                            split = temp.Split('=');
                            if (split.Length != 2)
                            {
                                break;
                            }
                            split[1] = split[1].Trim();
                            // Trailing '-' characters are removed: "5--" becomes "5".
                            split[1] = split[1].TrimEnd('-');
                            if (!int.TryParse(split[1], out network))
                            {
                                break;
                            }
                            // Only values that parse as int reach set_radionetworkbox.
                            set_radionetworkbox(network);
                            break;
                        }
                        // The last expected line of the dump. It ends RADIO_SHOW without reading
                        // its value.
                        if (temp.Contains("uart1_baud ="))
                        {
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        break;
                    }
                case SerialCommand.RADIO_CAL:
                    {
                        // The spacing in this literal must match the reply exactly, or the line is
                        // ignored.
                        if (temp.Contains("key         =") == false)
                        {
                            break;
                        }
                        split = temp.Split('=');
                        int key2;
                        // After trimming, the first two characters are dropped and the rest is
                        // read as hexadecimal: "0x0010" gives 16. A part after '=' that is shorter
                        // than two characters skips the line.
                        if (split[1].Length < 2 || !int.TryParse((split[1].Trim()).Substring(2), NumberStyles.HexNumber, null, out key2))
                        {
                            break;
                        }
                        // Set before the check, so both a calibrated and an uncalibrated reply end
                        // RADIO_CAL.
                        curCommand = SerialCommand.NONE;
                        // Any other key value leads to the calibration warning below.
                        if (key2 == 8193) // radio cal'd
                        {
                            break;
                        }
                        //radio not cal'd
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    }
                case SerialCommand.SCALE:
                    // Any line holding "LOOP A" ends SCALE, whatever its token count.
                    if (temp.Contains("LOOP A"))
                    {
                        // LOOP A >0:4.000, V:0.000, A:4.000mA, 0:7FFF, > LOOP B >0:20.000, V:0.000, A:20.000mA, 0:7FFF, > No Vsense Pin
                        //   \LOOP \A \>0: \4.000, \V: \0.000, \A: \4.000mA, \0: \7FFF, \> \LOOP \B \>0: \20.000, \V: \0.000, \A: \20.000mA, \0: \7FFF, \> \No \Vsense \Pin
                        //   \[0]  \[1]\[2]    \[3]    \[4]  \[5] \[6]     \[7]      \[8] \[0] \[1]\[2]    \[3]     \[4]  \[5] \[6]     \[7]      \[8]  \[9]   \[10]
                        split = temp.Split((char[])separators, StringSplitOptions.RemoveEmptyEntries);

                        // The split drops empty entries, so runs of spaces, including those left
                        // by the replaced '>' characters, do not count as tokens. Exactly ten
                        // tokens fill the loop A box from the parsed values.
                        if (split.Length == 10)
                        {
                            // Arguments are taken from tokens 3, 9 and 6, each losing its trailing
                            // ':' or ','; the values are shown in the PC's number format.
                            set_scaleboxA(split[3].TrimEnd(new char[] { ':' }),
                                          decimal.Parse(split[9].TrimEnd(new char[] { ',' }), CultureInfo.InvariantCulture).ToString(),
                                          decimal.Parse(split[6].TrimEnd(new char[] { ',' }), CultureInfo.InvariantCulture).ToString());
                        }
                        else if (split.Length == 4)
                        {
                            // Four tokens means no loop configuration, and the box shows "None"
                            // and "N/A". Any other count ends the command without changing the
                            // box.
                            set_scaleboxA("None",
                                          "N/A",
                                          "N/A");
                        }
                        // decimal.Parse above throws on a token it cannot read, and then this
                        // reset is not reached.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.SENSOR_MODE:
                    // The value after ':' must be exactly "HIGH" or "LOW" to be shown.
                    if (temp.Contains("Sensor Mode:"))
                    {
                        split = temp.Split(':');
                        if (split.Length != 2)
                        {
                            break;
                        }
                        split[1] = split[1].Trim();
                        // The row and the box are set together, so they always show the same mode.
                        if (split[1] == "HIGH")
                        {
                            a2configlist.Items[15].SubItems[1].Text = "HIGH";
                            sensormodebox.Text = "HIGH";
                        }
                        else if (split[1] == "LOW")
                        {
                            a2configlist.Items[15].SubItems[1].Text = "LOW";
                            sensormodebox.Text = "LOW";
                        }
                        // Other values end SENSOR_MODE without any display change.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.RADIO_MODE:
                    {
                        // The marker line ends RADIO_MODE, and its value is not read.
                        if (temp.Contains("----mode =") == false)
                        {
                            break;
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.RADIO_CORPID:
                    {
                        // The value is read by position, so the marker has to start the line.
                        if (temp.Contains("----corporate ID =") == false)
                        {
                            break;
                        }
                        // The marker "----corporate ID =" is 18 characters long, so index 19 also
                        // skips one space after the '='.
                        string corp = temp.Substring(19);
                        // Drops the last four characters of what remains, so the value has to be
                        // followed by exactly four characters.
                        corp = corp.Substring(0, corp.Length - 4);
                        // "<Encrypted>" is kept, as in the RADIO_SHOW corporate ID branch.
                        if (a2configlist.Items[7].SubItems[1].Text != "<Encrypted>")
                        {
                            a2configlist.Items[7].SubItems[1].Text = corp;
                        }
                        if (!cryptoOn.Checked)
                        {
                            cryptoKey.Text = corp;
                        }
                        // A failed parse sets corporateID to 0, but the command still ends.
                        int.TryParse(corp, out corporateID);
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.RADIO_KEY:
                    {
                        // The value is read by position, so "Key: " has to start the line.
                        if (temp.Contains("Key: ") == false)
                        {
                            break;
                        }
                        // Shows the key box as plain text in all three outcomes below.
                        cryptoKey.UseSystemPasswordChar = false;
                        // "Key: " is five characters, so the rest of the line is the key.
                        string key = temp.Substring(5);
                        // With no key set, both encryption ticks are cleared, the box and row show
                        // the corporate ID from the earlier corporate ID reply, and the passphrase
                        // is cleared.
                        if (key == "Not Set")
                        {
                            cryptoOn.Checked = cryptoAP.Checked = false;
                            // The chained assignment writes the same text to the key box and the
                            // config row.
                            cryptoKey.Text = a2configlist.Items[7].SubItems[1].Text = corporateID.ToString();
                            passphrase = "";
                        }
                        else if (key == "Not Readable")
                        {
                            // An unreadable key ticks both boxes and stores the placeholder as the
                            // passphrase too, so the placeholder text is what passphrase then
                            // holds.
                            cryptoOn.Checked = true;
                            cryptoKey.Text = passphrase = "<not shown>";
                            a2configlist.Items[7].SubItems[1].Text = "<Encrypted>";
                            cryptoAP.Checked = true;
                        }
                        else
                        {
                            // A readable key becomes both the box text and the passphrase, with
                            // cryptoAP left unticked.
                            cryptoOn.Checked = true;
                            cryptoAP.Checked = false;
                            cryptoKey.Text = passphrase = key;
                            a2configlist.Items[7].SubItems[1].Text = "<Encrypted>";
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                // Both commands end on the same network group line.
                case SerialCommand.RADIO_GROUP:
                case SerialCommand.RADIO_NETWORK:
                    {
                        // Only the marker is checked; its value is not read here.
                        if (temp.Contains("----network group =") == false)
                        {
                            break;
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.PROGRAM_WAIT:
                    // The confirmation alone ends PROGRAM_WAIT.
                    if (temp.Contains("Wait time set to"))
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                // Reads the HART report. Where it ends depends on the device. "No HART devices
                // found" ends it at once. An ordinary device without alarm support ends at the QV
                // line, and one with alarm support ends at the Alarm Source line. When
                // bIsThermopointSensor is set, it ends at the last SENSOR# line.
                case SerialCommand.HART_SHOW:
                    {
                        // With no device, both device counts show 0 and the first report box is
                        // brought forward.
                        if (temp.Contains("No HART devices found"))
                        {
                            // Row 11 of both HART lists holds the device count.
                            hartreportlist.Items[11].SubItems[2].Text = "0";
                            hart2reportlist.Items[11].SubItems[2].Text = "0";
                            bIsThermopointSensor = false;
                            reportedhartbox.Visible = true;
                            reportedhartbox.BringToFront();
                            reportedhart2box.Visible = false;
                            reportedhart2box.SendToBack();

                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // Must come before the value lines, because it creates the currentHART
                        // object that they fill.
                        if (temp.Contains("HART DEVICE"))
                        {
                            separators = new char[] { ' ' };
                            // Empty entries are dropped, so padded spacing does not shift token
                            // positions.
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            byte addr;
                            // Token 2 is the address; tokens 3 to 5 each carry a value after ':',
                            // read as status, type and ID.
                            if (!byte.TryParse(split[2], out addr))
                                break;

                            // byte.Parse and uint.Parse throw on bad input; only the address uses
                            // TryParse.
                            byte dev_stat = byte.Parse(split[3].Split(':')[1]);
                            byte dev_type = byte.Parse(split[4].Split(':')[1]);
                            uint dev_id = uint.Parse(split[5].Split(':')[1]);
                            // Replaces any device read earlier, so values from a previous report
                            // are not kept.
                            currentHART = new HARTDevice(addr, dev_stat, dev_type, dev_id);
                            // Both lists are filled in the same way, so either box can be shown
                            // later without being parsed again.
                            hartreportlist.Items[0].SubItems[2].Text = currentHART.ManufacturerID.ToString();
                            hart2reportlist.Items[0].SubItems[2].Text = currentHART.ManufacturerID.ToString();
                            if (!String.IsNullOrEmpty(currentHART.ManufacturerNameString))
                            {
                                hartreportlist.Items[0].SubItems[2].Text += " (" + currentHART.ManufacturerNameString + ")";
                                hart2reportlist.Items[0].SubItems[2].Text += " (" + currentHART.ManufacturerNameString + ")";
                            }
                            hartreportlist.Items[1].SubItems[2].Text = currentHART.DeviceType.ToString();
                            hart2reportlist.Items[1].SubItems[2].Text = currentHART.DeviceType.ToString();
                            if (!String.IsNullOrEmpty(currentHART.DeviceTypeString))
                            {
                                hartreportlist.Items[1].SubItems[2].Text += " (" + currentHART.DeviceTypeString + ")";
                                hart2reportlist.Items[1].SubItems[2].Text += " (" + currentHART.DeviceTypeString + ")";
                            }
                            hartreportlist.Items[2].SubItems[2].Text = currentHART.DeviceID.ToString();
                            hart2reportlist.Items[2].SubItems[2].Text = currentHART.DeviceID.ToString();
                            hartreportlist.Items[11].SubItems[2].Text = "1";
                            hart2reportlist.Items[11].SubItems[2].Text = "1";

                            // An exact match on this type string switches to the second box; any
                            // other type uses the first box.
                            if (currentHART.DeviceTypeString == "THERMOPOINT")
                            {
                                bIsThermopointSensor = true;
                                reportedhart2box.Visible = true;
                                reportedhart2box.BringToFront();
                                reportedhartbox.Visible = false;
                                reportedhartbox.SendToBack();
                                // Sized first to the content and then to the header, once the
                                // second box is in front.
                                hart2reportlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                                hart2reportlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                            }
                            else
                            {
                                bIsThermopointSensor = false;
                                reportedhartbox.Visible = true;
                                reportedhartbox.BringToFront();
                                reportedhart2box.Visible = false;
                                reportedhart2box.SendToBack();
                            }
                            break;
                        }
                        // Rows 7 to 10 hold the PV, SV, TV and QV values, and rows 3 to 6 their
                        // units. Slots 0 to 3 of addVariable follow the same order.
                        if (temp.Contains("PV="))
                        {
                            //Obtained values from hart device:
                            //PV=8.67020321     percent_of_range=81     UNITS=74
                            separators = new char[] { ' ' };
                            // Empty entries are dropped, so token 2 is the UNITS field even with
                            // padded columns.
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            float val;
                            // parseValue's bool result gates the update, together with the unit
                            // code below.
                            bool isStatus = currentHART.parseValue(split[1], out val);

                            // The unit code is the part after '=' in token 2: "UNITS=74" gives 74.
                            string[] splittAgain = split[2].Split('=');
                            byte u;
                            if (!isStatus || !byte.TryParse(splittAgain[1], out u))
                                break;

                            // Stored in currentHART first, so that the value and unit strings read
                            // below come from this update.
                            currentHART.addVariable(0, val, u);

                            // A failed parse breaks before reaching this point, so the rows keep
                            // their earlier values.
                            hartreportlist.Items[7].SubItems[2].Text = currentHART.PrimaryValueString;
                            hart2reportlist.Items[7].SubItems[2].Text = currentHART.PrimaryValueString;

                            hartreportlist.Items[3].SubItems[2].Text = currentHART.PrimaryUnits.ToString() + " (" + currentHART.PrimaryUnitsString + ")";
                            hart2reportlist.Items[3].SubItems[2].Text = currentHART.PrimaryUnits.ToString() + " (" + currentHART.PrimaryUnitsString + ")";

                            break;
                        }
                        // Same layout as the PV line, filling slot 1 and rows 8 and 4.
                        if (temp.Contains("SV="))
                        {
                            //Obtained values from hart device:
                            //SV=20.92857170    percent_of_range=171    UNITS=74
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            float val2;
                            bool isStatus2 = currentHART.parseValue(split[1], out val2);

                            string[] splittAgain2 = split[2].Split('=');
                            byte u2;
                            if (!isStatus2 || !byte.TryParse(splittAgain2[1], out u2))
                                break;

                            currentHART.addVariable(1, val2, u2);

                            hartreportlist.Items[8].SubItems[2].Text = currentHART.SecondaryValueString;
                            hart2reportlist.Items[8].SubItems[2].Text = currentHART.SecondaryValueString;

                            hartreportlist.Items[4].SubItems[2].Text = currentHART.SecondaryUnits.ToString() + " (" + currentHART.SecondaryUnitsString + ")";
                            hart2reportlist.Items[4].SubItems[2].Text = currentHART.SecondaryUnits.ToString() + " (" + currentHART.SecondaryUnitsString + ")";

                            break;
                        }
                        // Same layout as the PV line, filling slot 2 and rows 9 and 5.
                        if (temp.Contains("TV="))
                        {
                            //Obtained values from hart device:
                            // TV=0              percent_of_range=0  UNITS=0
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            float val3;
                            bool isStatus3 = currentHART.parseValue(split[1], out val3);

                            string[] splittAgain3 = split[2].Split('=');
                            byte u3;
                            if (!isStatus3 || !byte.TryParse(splittAgain3[1], out u3))
                                break;

                            currentHART.addVariable(2, val3, u3);

                            hartreportlist.Items[9].SubItems[2].Text = currentHART.TertiaryValueString;
                            hart2reportlist.Items[9].SubItems[2].Text = currentHART.TertiaryValueString;

                            hartreportlist.Items[5].SubItems[2].Text = currentHART.TertiaryUnits.ToString() + " (" + currentHART.TertiaryUnitsString + ")";
                            hart2reportlist.Items[5].SubItems[2].Text = currentHART.TertiaryUnits.ToString() + " (" + currentHART.TertiaryUnitsString + ")";

                            break;
                        }
                        // Same layout, filling slot 3 and rows 10 and 6. Unlike the lines above, a
                        // failed parse does not skip the end-of-report check.
                        if (temp.Contains("QV="))
                        {
                            //Obtained values from hart device:
                            //QV=0              percent_of_range=0  UNITS=0
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            float val4;
                            bool isStatus4 = currentHART.parseValue(split[1], out val4);

                            string[] splittAgain4 = split[2].Split('=');
                            byte u4;
                            // The rows update only when both the value and the unit parse.
                            if (isStatus4 && byte.TryParse(splittAgain4[1], out u4))
                            {
                                currentHART.addVariable(3, val4, u4);

                                hartreportlist.Items[10].SubItems[2].Text = currentHART.QuaternaryValueString;
                                hart2reportlist.Items[10].SubItems[2].Text = currentHART.QuaternaryValueString;

                                hartreportlist.Items[6].SubItems[2].Text = currentHART.QuaternaryUnits.ToString() + " (" + currentHART.QuaternaryUnitsString + ")";
                                hart2reportlist.Items[6].SubItems[2].Text = currentHART.QuaternaryUnits.ToString() + " (" + currentHART.QuaternaryUnitsString + ")";
                            }

                            /* HART has no way of splitting between whether the
                             * sensor contains alarms or not. Since hartshow is the 
                             * last command it sends out, we know that its done 
                             * reporting HART values here. Hart with no alarms
                             * doesn't use this.
                             */
                            if (!bIsThermopointSensor && !alarms_supported)
                            {
                                curCommand = SerialCommand.NONE;
                                break;
                            }
                            break;
                        }
                        // The part after '=' is shown as text in row 12 of both lists; row 13 is
                        // the low alert.
                        if (temp.Contains("Alarm High Alert"))
                        {
                            separators = new char[] { '=' };
                            // Splitting on '=' with empty entries removed leaves the value as
                            // token 1.
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            hartreportlist.Items[12].SubItems[2].Text = split[1].Trim();
                            hart2reportlist.Items[12].SubItems[2].Text = split[1].Trim();

                            break;
                        }
                        if (temp.Contains("Alarm Low Alert"))
                        {
                            separators = new char[] { '=' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            hartreportlist.Items[13].SubItems[2].Text = split[1].Trim();
                            hart2reportlist.Items[13].SubItems[2].Text = split[1].Trim();

                            break;
                        }
                        // This line does not end HART_SHOW; the Alarm Source line that follows
                        // does.
                        if (temp.Contains("Alarm Interval"))
                        {
                            split = temp.Split('=');
                            uint interval = 0;
                            // A value that does not parse skips the line.
                            if (!uint.TryParse(split[1], out interval))
                            {
                                break;
                            }
                            // Only 0, 5 and 15 map to combo indexes 0, 1 and 2. Any other value
                            // leaves the combo and the row unchanged.
                            switch (interval)
                            {
                                case 0:
                                    cbAlarmInterval.SelectedIndex = 0;
                                    a2configlist.Items[22].SubItems[1].Text = "Checkin Interval";
                                    break;
                                case 5:
                                    cbAlarmInterval.SelectedIndex = 1;
                                    a2configlist.Items[22].SubItems[1].Text = "5 seconds";
                                    break;
                                case 15:
                                    cbAlarmInterval.SelectedIndex = 2;
                                    a2configlist.Items[22].SubItems[1].Text = "15 seconds";
                                    break;
                            }
                            break;
                        }
                        // Values 0 to 3 pick PV, SV, TV or QV. The command ends here unless
                        // bIsThermopointSensor is set, whatever the value.
                        if (temp.Contains("Alarm Source"))
                        {
                            split = temp.Split('=');
                            if (split.Length != 2)
                            {
                                break;
                            }
                            int hartAlarmSource;
                            // int.TryParse allows the space left after '=', so "Alarm Source = 2"
                            // parses as 2.
                            if (int.TryParse(split[1], out hartAlarmSource))
                            {
                                switch (hartAlarmSource)
                                {
                                    case 0:
                                        cbHartSource.SelectedIndex = hartAlarmSource;
                                        a2configlist.Items[23].SubItems[1].Text = "PV";
                                        break;
                                    case 1:
                                        cbHartSource.SelectedIndex = hartAlarmSource;
                                        a2configlist.Items[23].SubItems[1].Text = "SV";
                                        break;
                                    case 2:
                                        cbHartSource.SelectedIndex = hartAlarmSource;
                                        a2configlist.Items[23].SubItems[1].Text = "TV";
                                        break;
                                    case 3:
                                        cbHartSource.SelectedIndex = hartAlarmSource;
                                        a2configlist.Items[23].SubItems[1].Text = "QV";
                                        break;
                                }
                            }
                            // When bIsThermopointSensor is set, HART_SHOW keeps going to the
                            // SENSOR# lines.
                            if (!bIsThermopointSensor)
                            {
                                curCommand = SerialCommand.NONE;
                            }
                            break;
                        }
                        // Tested after the alarm lines, so those lines are handled before this
                        // broader match.
                        if (temp.Contains("ERROR"))
                        {
                            //ERROR 49156
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            ushort a;
                            if (!ushort.TryParse(split[1], out a))
                                break;

                            // Shown as four hex digits: "ERROR 49156" becomes "0xC004". Only the
                            // second list has rows for these lines.
                            hart2reportlist.Items[14].SubItems[2].Text = "0x" + a.ToString("X4");
                            break;
                        }
                        if (temp.Contains("STATUS"))
                        {
                            //STATUS 0
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            ushort b;
                            if (!ushort.TryParse(split[1], out b))
                                break;

                            hart2reportlist.Items[15].SubItems[2].Text = "0x" + b.ToString("X4");
                            break;
                        }
                        if (temp.Contains("NUM_SENSORS"))
                        {
                            //NUM_SENSORS 8
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            // byte.TryParse
                            byte c;
                            if (!byte.TryParse(split[1], out c))
                                break;
                            hart2reportlist.Items[16].SubItems[2].Text = c.ToString();
                            break;
                        }
                        // Tested after the earlier branches, so the PV to QV lines, whose text
                        // holds "UNITS=", never reach here.
                        if (temp.Contains("UNITS"))
                        {
                            //UNITS 15 (Deg F)
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            // byte.TryParse
                            byte d;
                            if (!byte.TryParse(split[1], out d))
                                break;

                            // Shows the raw code with HARTDevice's name for it, for example "15
                            // (…)".
                            hart2reportlist.Items[17].SubItems[2].Text = split[1] + " (" + HARTDevice.UnitsToString(d) + ")";
                            break;
                        }
                        // A "SENSOR# n value" line writes the value for sensor n, and the counting
                        // test decides whether more sensor lines are expected.
                        if (temp.Contains("SENSOR#"))
                        {
                            //SENSOR# 1 0
                            separators = new char[] { ' ' };
                            split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                            uint senNum = 0;
                            // Rows are written only for a sensor number that parses; the value is
                            // the third token.
                            if (uint.TryParse(split[1], out senNum))
                            {
                                // Sensor n goes to row n + 17, so sensor 1 uses row 18 and sensor
                                // 8 uses row 25. The reading is the third token.
                                uint senInt = (senNum - 1) + 18;
                                int senVal;

                                if (int.TryParse(split[2], out senVal))
                                    hart2reportlist.Items[(int)senInt].SubItems[2].Text = senVal.ToString();


                            }
                            // Keeps waiting while senNum is above 0 and below
                            // THERMOPOINT_NUM_SENSORS. The line whose number reaches that count
                            // ends the command, and so does a number of 0 or one that does not
                            // parse, since TryParse leaves senNum at 0.
                            if (THERMOPOINT_NUM_SENSORS > senNum && senNum != 0)
                                break;

                            else
                            {
                                curCommand = SerialCommand.NONE;
                                break;
                            }
                        }
                        break;
                    }
                case SerialCommand.STATECHANGE:
                    {
                        // "State Change Checkin: ON" splits into exactly four tokens, with the
                        // state in token 3.
                        if (!temp.Contains("State Change Checkin"))
                        {
                            break;
                        }
                        // Uses the space separator array; no HART branch ran in this call to
                        // reassign it.
                        split = temp.Split(separators);
                        if (split.Length != 4)
                        {
                            break;
                        }
                        // Only "ON" and "OFF" update the row and the box. Any other state still
                        // ends the command below.
                        if (split[3] == "ON")
                        {
                            a2configlist.Items[13].SubItems[1].Text = "On";
                            statechangebox.Text = "On";
                        }
                        else if (split[3] == "OFF")
                        {
                            a2configlist.Items[13].SubItems[1].Text = "Off";
                            statechangebox.Text = "Off";
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.STATELATCH:
                    {
                        // Reads one latch line per channel, and the channel 2 line ends the
                        // command.
                        if (!temp.Contains("State Change Latch"))
                        {
                            break;
                        }
                        
                        // ready to break up the string
                        // "State Change Latch: i"
                        // "State Change Latch: i ON L=x D=y"
                        // "State Change Latch: i OFF"
                        split = temp.Split(new Char[] {' ', ':'}, StringSplitOptions.RemoveEmptyEntries);
                        
                        // set the latch state based on contents of string 
                        
                        // case 1: "State Change Latch: i OFF"
                        int ch;
                        // Splitting on spaces and ':' gives "State Change Latch: 1 OFF" five
                        // tokens, with the channel in token 3 and the state in token 4. A line
                        // with no state, or a channel that is not a number, is skipped.
                        if (split.Length <= 4 || !int.TryParse(split[3], out ch))
                        {
                            break;
                        }
                        
                        int latch;
                        int debounce;
                        
                        // OFF clears the channel's latch, with both times set to 0.
                        if (split[4] == "OFF")
                        {
                            stateLatch.setChannelLatch(ch, false, 0, 0);
                        }
                        // case 2: "State Change Latch: i ON L=x D=y"
                        else if (split.Length == 7
                            && int.TryParse(split[5].Substring(split[5].IndexOf('=') + 1), out latch) 
                            && int.TryParse(split[6].Substring(split[6].IndexOf('=') + 1), out debounce))
                        {
                            // The text after '=' in tokens 5 and 6 is parsed, so "L=30 D=5" gives
                            // latch 30 and debounce 5. An ON line without exactly seven tokens
                            // leaves the channel unchanged.
                            stateLatch.setChannelLatch(ch, true, latch, debounce);
                        }
                        // Only channel 2 ends STATELATCH, so channel 1 has to be reported first,
                        // or its line is parsed as check-in data.
                        if (ch == 2)
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                case SerialCommand.COUNTCLR:
                    {
                        /* Search needed for:
                         * "HW Counter ch1 Cleared to 0x00000000"
                         * "HW Counter ch2 Cleared to 0x00000000"
                         */
                        if (!(temp.Contains("HW Counter") && temp.Contains("Cleared to 0x00000000")))
                            break;

                        // "\HW \Counter \ch? \Cleared \to \0x00000000"
                        // [0] [1]        [2]   [3]       [4] [5]
                        split = temp.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                        int chs;
                        // Exactly six tokens are needed and the number after "ch" must parse as an
                        // integer.
                        if (split.Length != 6 || !int.TryParse(split[2].Replace("ch", ""), out chs))
                            break;

                        // For DIGITAL the channel chooses row 0 or row 5. For the turbine meter
                        // both volume rows are cleared, whichever channel is named.
                        if (sent_type == SentinelType.DIGITAL)
                        {
                            if (chs == 1)
                            {
                                d2reportlist.Items[0].SubItems[2].Text = "0";
                            }
                            else if (chs == 2)
                            {
                                d2reportlist.Items[5].SubItems[2].Text = "0";
                            }
                        }
                        else if (sent_type == SentinelType.TURBINE_METER)
                        {
                            turbinereportlist.Items[0].SubItems[2].Text = "0";
                            turbinereportlist.Items[1].SubItems[2].Text = "0";
                        }
                        // The first valid cleared line ends COUNTCLR, so a second channel's line
                        // that follows is parsed as check-in data.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.PROGRAM_KFACTOR:
                    {
                        // The value is the last space token of the reply.
                        if (!temp.Contains("K Factor ="))
                            break;

                        split = temp.Split(separators);

                        // Only the turbine meter ends PROGRAM_KFACTOR; other types leave it
                        // waiting.
                        if (sent_type == SentinelType.TURBINE_METER)
                        {
                            decimal kFac;
                            // Invariant culture, so "12.5" is read the same on any PC.
                            if (decimal.TryParse(split[split.Length - 1], NumberStyles.Number, CultureInfo.InvariantCulture, out kFac))
                            {
                                // Shown with three decimals: 12.5 becomes "12.500".
                                kfactor.Text = kFac.ToString("0.000");
                            }
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                case SerialCommand.MONITOR:
                    {
                        // "Monitor OFF" ends the command with monitoring off. Otherwise the reply
                        // is "Monitor deadband seconds linehigh".
                        if (temp.Contains("Monitor") == false)
                        {
                            break;
                        }
                        // fastpoll.monitorOFF is called before curCommand is reset.
                        if (temp.Contains("Monitor OFF"))
                        {
                            a2configlist.Items[21].SubItems[1].Text = "Disabled";
                            fastpoll.monitorOFF();
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // Split on single spaces, so the reply needs single spacing to give four
                        // tokens.
                        split = temp.Split(separators);
                        ushort deadb;
                        byte secs;
                        float lineHigh;
                        // Deadband must fit a ushort and seconds a byte. A line that fails any
                        // parse is skipped, and the command keeps waiting.
                        if (split.Length != 4 
                            || !ushort.TryParse(split[1], out deadb) 
                            || !byte.TryParse(split[2], out secs) 
                            || !float.TryParse(split[3], NumberStyles.Float, CultureInfo.InvariantCulture, out lineHigh))
                        {
                            break;
                        }
                        a2configlist.Items[21].SubItems[1].Text = "Enabled";
                        // A line-high value above zero turns that option on: "Monitor 50 10 2.5"
                        // gives monitorON(50, 10, true, 2.5), while "… 0" passes false.
                        fastpoll.monitorON(deadb, secs, lineHigh > 0f, lineHigh);
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.SENSOR_CAL_LOW:
                    // SENSOR_CAL_LOW ends on a four-token CL/UL line, or aborts on an ERROR line.
                    if (temp.Contains("CAL:"))
                    {
                        split = temp.Split(separators);
                        decimal returnedCLdec;
                        // The value after '=' in token 3 goes to updateCalLowDisplay.
                        if (split.Length == 4 && temp.Contains("CL") && temp.Contains("UL"))
                        {
                            // If that value does not parse, the display is left alone but the
                            // command still ends.
                            if (decimal.TryParse((split[3].Split('='))[1], NumberStyles.Number, CultureInfo.InvariantCulture, out returnedCLdec)) 
                            {
                                cal.updateCalLowDisplay(returnedCLdec);
                            }
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // Reached only when the line is not a four-token CL/UL line.
                        if (temp.Contains("ERROR"))
                        {
                            // a dump is in order
                            curCommand = SerialCommand.ABORT;
                            break;
                        }
                        break;
                    }
                    break;
                case SerialCommand.SENSOR_CAL_HIGH:
                case SerialCommand.SENSOR_CAL_SHOW:
                case SerialCommand.SENSOR_CAL_RESET:
                    // SENSOR_CAL_HIGH, SENSOR_CAL_SHOW and SENSOR_CAL_RESET share this parsing.
                    if (temp.Contains("CAL:"))
                    {
                        split = temp.Split(separators);
                        decimal returnedCHdec;
                        // The CL/UL (show and reset) and CH/UH lines only refresh the displays. The
                        // SCALE/OFFS line that follows ends the command, so high-cal, show and reset
                        // all finish there.
                        if (split.Length == 4 && (temp.Contains("CH") && temp.Contains("UH") || temp.Contains("CL") && temp.Contains("UL")))
                        {
                            if (!decimal.TryParse((split[3].Split('='))[1], NumberStyles.Number, CultureInfo.InvariantCulture, out returnedCHdec))
                            {
                                break;
                            }
                            // Lines holding "CL" go to the low display, and all others to the high
                            // display.
                            if (temp.Contains("CL"))
                                cal.updateCalLowDisplay(returnedCHdec);
                            else
                                cal.updateCalHighDisplay(returnedCHdec);
                            break;
                        }
                        decimal returnedSCALEdec;
                        decimal returnedOFFSdec;
                        // Scale comes from token 2 and offset from token 3. Both must parse before
                        // either one is passed on.
                        if (split.Length == 4 && temp.Contains("SCALE") && temp.Contains("OFFS"))
                        {
                            // Invariant culture, so '.' is the decimal point for both values.
                            if (!decimal.TryParse((split[2].Split('='))[1], NumberStyles.Number, CultureInfo.InvariantCulture, out returnedSCALEdec))
                            {
                                break;
                            }
                            if (!decimal.TryParse((split[3].Split('='))[1], NumberStyles.Number, CultureInfo.InvariantCulture, out returnedOFFSdec))
                            {
                                break;
                            }

                            cal.updateCalScaleOffset(returnedSCALEdec, returnedOFFSdec);
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        if (temp.Contains("ERROR"))
                        {
                            curCommand = SerialCommand.ABORT;
                            break;
                        }
                        break;
                    }
                    break;
                case SerialCommand.SENSOR_ZERO:
                case SerialCommand.SENSOR_ZERO_SHOW:
                case SerialCommand.SENSOR_ZERO_RESET:
                    // The zero commands end on a three-token line with OFFS, whose value after '='
                    // in token 2 goes to updateZeroOffset.
                    if (temp.Contains("ZERO:"))
                    {
                        split = temp.Split(separators);
                        decimal returnedCHdec;
                        // If the offset does not parse, zero is not updated, but the command still
                        // ends.
                        if (split.Length == 3 && temp.Contains("OFFS"))
                        {
                            if (decimal.TryParse((split[2].Split('='))[1], NumberStyles.Number, CultureInfo.InvariantCulture, out returnedCHdec))
                            {
                                zero.updateZeroOffset(returnedCHdec);
                            }
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        if (temp.Contains("ERROR"))
                        {
                            curCommand = SerialCommand.ABORT;
                            break;
                        }
                        break;
                    }
                    break;
                case SerialCommand.PROGRAM_DEBOUNCE:
                    // "Debounce: 20,40" gives 20 and 40, one value for each channel.
                    if (temp.Contains("Debounce: "))
                    {
                        // Empty entries are removed, so "Debounce:" with no value fails the
                        // two-part test.
                        split = temp.Split(seperator7, StringSplitOptions.RemoveEmptyEntries);
                        if (split.Length != 2)
                        {
                            break;
                        }
                        // Needs exactly two comma-separated values after trimming.
                        split = split[1].Trim().Split(seperator8, StringSplitOptions.RemoveEmptyEntries);
                        if (split.Length != 2)
                        {
                            break;
                        }
                        //store values
                        ushort[] debounceValues = new ushort[2];
                        // Each value must fit a ushort, from 0 to 65535; otherwise the line is
                        // skipped and the command keeps waiting.
                        if (!ushort.TryParse(split[0], out debounceValues[0]) || !ushort.TryParse(split[1], out debounceValues[1]))
                        {
                            break;
                        }

                        //update corresponding labels
                        if (debounce != null)
                        {
                            debounce.debounce_Values[0].Text = debounceValues[0].ToString();
                            debounce.debounce_Values[1].Text = debounceValues[1].ToString();
                        }

                        // The command ends even when the debounce form is not open and no label
                        // changed.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.PROGRAM_SPECGRAV:
                    {
                        // The value is the last space token of the reply.
                        if (temp.Contains("Specific Gravity =") == false)
                        {
                            break;
                        }

                        // Specific Gravity = <value>
                        split = temp.Split(separators);
                        // Only the analog types end PROGRAM_SPECGRAV; other types leave it
                        // waiting.
                        if (sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V)
                        {
                            float geegee;
                            // The value is shown only when it parses, the form exists, and it lies
                            // from 0.1 to 2.0. 1.05 shows as "1.050", while 2.5 is not shown but
                            // still ends the command.
                            if (float.TryParse(split[split.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out geegee) && (specGravity != null) && (0.1 <= geegee && geegee <= 2.0))
                            {
                                specGravity.specGravbox.Text = geegee.ToString("0.000");
                            }
                            curCommand = SerialCommand.NONE;
                        }
                        break;
                    }
                case SerialCommand.SENSOR_ALARM1:
                    // Applies only to the analog types; other types break without ending the
                    // command.
                    if (temp.Contains("AlarmHigh: ") == true)
                    {
                        // Sentinel and sentinel 1-5v analog

                        if (!(sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V))
                            break;

                        // Disabled clears the tick and greys out the value box.
                        if (temp.Contains("Disabled"))
                        {
                            alarmHiVal.Text = "Disabled";
                            alarmHiVal.Enabled = false;
                            chkbxAlarmHi.Checked = false;
                        }
                        else
                        {
                            float thisValue;
                            // "AlarmHigh: " is 11 characters, so the threshold starts at index 11.
                            // If it does not parse, the box keeps its previous text.
                            if (float.TryParse(temp.Substring(11), NumberStyles.Float, CultureInfo.InvariantCulture, out thisValue))
                            {
                                // "0.####" drops trailing zeros: 12.50 is shown as "12.5".
                                alarmHiVal.Text = thisValue.ToString("0.####");
                                alarmHiVal.Enabled = true;
                                chkbxAlarmHi.Checked = true;
                            }
                        }

                        // Copies whatever the box holds, parsed or left over from before, into row
                        // 19.
                        a2configlist.Items[19].SubItems[1].Text = alarmHiVal.Text;
                        // The row label names the unit for the analog type: uA for 4-20mA and mV
                        // for 1-5V.
                        if (sent_type == SentinelType.ANALOG_4_20mA)
                        {
                            a2configlist.Items[19].SubItems[0].Text = "Alarm High TH (uA)";
                        }
                        else if (sent_type == SentinelType.ANALOG_1_5V)
                        {
                            a2configlist.Items[19].SubItems[0].Text = "Alarm High TH (mV)";
                        }

                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // The HART form of the reply uses the second set of controls and the same row
                    // 19.
                    if (temp.Contains("Alarm1: ") == true && sent_type == SentinelType.HART)
                    {
                        // SentinelType.HART device

                        chkbxAlarmHi2.Checked = !temp.Contains("Disabled");

                        // Unlike the analog branch, the tick is set from "Disabled" before
                        // parsing, so it changes even when the value fails to parse.
                        if (temp.Contains("Disabled"))
                        {
                            alarmHiVal2.Text = "Disabled";
                            alarmHiVal2.Enabled = false;
                        }
                        else
                        {
                            float thisValue;
                            // "Alarm1: " is 8 characters, so the value starts at index 8.
                            if (float.TryParse(temp.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out thisValue))
                            {
                                alarmHiVal2.Text = thisValue.ToString("0.####");
                                alarmHiVal2.Enabled = true;
                            }

                        }
                        a2configlist.Items[19].SubItems[1].Text = alarmHiVal2.Text;

                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.SENSOR_ALARM2:
                    // Same as SENSOR_ALARM1, using the low controls and row 20.
                    if (temp.Contains("AlarmLow: ") == true)
                    {
                        // Sentinel and sentinel 1-5v analog

                        if (!(sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V))
                            break;

                        if (temp.Contains("Disabled"))
                        {
                            alarmLoVal.Text = "Disabled";
                            alarmLoVal.Enabled = false;
                            chkbxAlarmLo.Checked = false;
                        }
                        else
                        {
                            float thisValue;
                            // "AlarmLow: " is 10 characters, so the value starts at index 10.
                            if (float.TryParse(temp.Substring(10), NumberStyles.Float, CultureInfo.InvariantCulture, out thisValue))
                            {
                                alarmLoVal.Text = thisValue.ToString("0.####");
                                alarmLoVal.Enabled = true;
                                chkbxAlarmLo.Checked = true;
                            }
                        }

                        a2configlist.Items[20].SubItems[1].Text = alarmLoVal.Text;
                        if (sent_type == SentinelType.ANALOG_4_20mA)
                        {
                            a2configlist.Items[20].SubItems[0].Text = "Alarm Low TH (uA)";
                        }
                        else if (sent_type == SentinelType.ANALOG_1_5V)
                        {
                            a2configlist.Items[20].SubItems[0].Text = "Alarm Low TH (mV)";
                        }

                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // "Alarm2: " is also 8 characters, so it uses the same offset as the Alarm1
                    // branch.
                    if (temp.Contains("Alarm2: ") == true && sent_type == SentinelType.HART)
                    {
                        // SentinelType.HART device

                        chkbxAlarmLo2.Checked = !temp.Contains("Disabled");

                        if (temp.Contains("Disabled"))
                        {
                            alarmLoVal2.Text = "Disabled";
                            alarmLoVal2.Enabled = false;
                        }
                        else
                        {
                            float thisValue;
                            if (float.TryParse(temp.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out thisValue))
                            {
                                alarmLoVal2.Text = thisValue.ToString("0.####");
                                alarmLoVal2.Enabled = true;
                            }

                        }
                        a2configlist.Items[20].SubItems[1].Text = alarmLoVal2.Text;

                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.HART_ALARM_SOURCE:
                    {
                        // Needs the exact prefix at the start of the line, unlike the Contains
                        // tests used elsewhere.
                        if (!temp.StartsWith("Alarm Source = "))
                        {
                            break;
                        }
                        split = temp.Split('=');
                        if (split.Length != 2)
                        {
                            break;
                        }
                        int alarmSource;
                        // Values 0 to 3 pick PV, SV, TV or QV, as in the HART_SHOW branch.
                        if (int.TryParse(split[1], out alarmSource))
                        {
                            switch (alarmSource)
                            {
                                case 0:
                                    cbHartSource.SelectedIndex = 0;
                                    a2configlist.Items[23].SubItems[1].Text = "PV";
                                    break;
                                case 1:
                                    cbHartSource.SelectedIndex = 1;
                                    a2configlist.Items[23].SubItems[1].Text = "SV";
                                    break;
                                case 2:
                                    cbHartSource.SelectedIndex = 2;
                                    a2configlist.Items[23].SubItems[1].Text = "TV";
                                    break;
                                case 3:
                                    cbHartSource.SelectedIndex = 3;
                                    a2configlist.Items[23].SubItems[1].Text = "QV";
                                    break;
                            }
                        }
                        // Ends the command even when the value does not parse or is outside 0 to
                        // 3.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.PROGRAM_ALARM_INTERVAL:
                    {
                        // Same mapping as the Alarm Interval branch of HART_SHOW.
                        if (!temp.StartsWith("Alarm Interval"))
                        {
                            break;
                        }
                        // Reads split[1] directly, so the line is expected to contain '='.
                        split = temp.Split('=');
                        uint alarmInterval = 0;
                        if (uint.TryParse(split[1], out alarmInterval))
                        {
                            switch (alarmInterval)
                            {
                                case 0:
                                    cbAlarmInterval.SelectedIndex = 0;
                                    a2configlist.Items[22].SubItems[1].Text = "Checkin Interval";
                                    break;
                                case 5:
                                    cbAlarmInterval.SelectedIndex = 1;
                                    a2configlist.Items[22].SubItems[1].Text = "5 seconds";
                                    break;
                                case 15:
                                    cbAlarmInterval.SelectedIndex = 2;
                                    a2configlist.Items[22].SubItems[1].Text = "15 seconds";
                                    break;
                            }
                        }
                        // Ends the command even when the value is not 0, 5 or 15.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                // Handles check-in lines, both those asked for by CHECKIN and those that arrive
                // while idle. Which report list fills depends on sent_type. The line that ends a
                // requested check-in depends on the type: the battery or vcc line for HART, scaled
                // loop A or the low threshold for analog, Cnt/Minute2 for digital, and K factor
                // for the turbine meter.
                case SerialCommand.NONE:
                case SerialCommand.CHECKIN:
                    {
                        // C|BAT:2000 FAST: 4.321 ISA: 16.0 ARG: 15.9 420: 4.321uA env: 21.93IN23.32 DIG: 111111
                        // [0]          [1]      [2]    [3]    [4]    [5]      [6]          [7]    [8]          [9]
                        if (temp.Contains("battery"))
                        {
                            // The voltage is the last token. It has its parentheses and "mV"
                            // removed, so "(3600mV)" becomes "3600".
                            split = temp.Split(separators);
                            // The battery value is written to all five report lists, whatever the
                            // type.
                            split[split.Length - 1] = split[split.Length - 1].Trim(new char[] { '(', ')' });
                            a2reportlist.Items[9].SubItems[2].Text = split[split.Length - 1].Replace("mV", "");
                            hartreportlist.Items[15].SubItems[2].Text = split[split.Length - 1].Replace("mV", "");
                            hart2reportlist.Items[34].SubItems[2].Text = split[split.Length - 1].Replace("mV", "");
                            d2reportlist.Items[11].SubItems[2].Text = split[split.Length - 1].Replace("mV", "");
                            turbinereportlist.Items[5].SubItems[2].Text = split[split.Length - 1].Replace("mV", "");
                            // Only a HART device in a pending CHECKIN resets the button and ends
                            // here. Other types keep waiting for their own closing line.
                            if (sent_type != SentinelType.HART || curCommand == SerialCommand.NONE)
                                break;
                            hartforcecheckin.Text = "Update Reported Sensor and HART Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // Tested before the other check-in lines; only analog types use it.
                        if (temp.Contains("420 loop A"))
                        {
                            // 420 loop A 4.148uA, 5300 hexcounts B 1.450uA, r 728 diagbits 111111
                            //   \420 \loop \A \4.34uA,  \5632 \hexcounts \ B \3.050uA,  \r \775 \diagbits \111111
                            //   \[0] \[1] \[2]\[3]     \[4]  \[5]        \[6]\[7]      \[8]\[9] \[10]   \[11]
                            split = temp.Split(separators);
                            // For non-analog types, the break leaves the line unused.
                            if (sent_type != SentinelType.ANALOG_4_20mA && sent_type != SentinelType.ANALOG_1_5V)
                            {
                                break;
                            }
                            // A line ending in "uA" holds the loop current in row 1, and the label
                            // is put back in case the Seq. Num. branch changed it.
                            if (split[split.Length - 1] == "uA")
                            {
                                // The label is written only when it differs, so repeated lines do
                                // not rewrite it.
                                if (a2reportlist.Items[1].SubItems[1].Text != "Sensor Current (uA)")
                                {
                                    a2reportlist.Items[1].SubItems[1].Text = "Sensor Current (uA)";
                                }
                                a2reportlist.Items[1].SubItems[2].Text = split[split.Length - 2];
                                return;
                            }
                            // A line ending in "mV" puts the token before the unit in row 2.
                            if (split[split.Length - 1] == "mV")
                            {
                                a2reportlist.Items[2].SubItems[2].Text = split[split.Length - 2];
                                return;
                            }
                            // Otherwise the last token is read as hex counts: "1A2B" gives 6699 in
                            // row 0. A token that is not hex throws here.
                            int hexvalue = Convert.ToInt32(split[split.Length - 1], 16);
                            a2reportlist.Items[0].SubItems[2].Text = hexvalue.ToString();
                            break;
                        }
                        // Tested before "vcc", since this line also contains "vcc" and would
                        // otherwise be handled by that branch.
                        if (temp.Contains("scaled loop A"))
                        {
                            // scaled loop A 2.1234, state 1 counter 98765 vcc 3300
                            //   \scaled \loop \A \2.1234, \state \1 \counter \98765 \vcc \3300
                            //   \[0]    \[1]  \[2]\[3]     \[4]   \[5]\[6]     \[7]     \[8]\[9]
                            split = temp.Split(separators);
                            if (sent_type != SentinelType.ANALOG_4_20mA && sent_type != SentinelType.ANALOG_1_5V)
                            {
                                break;
                            }
                            // The last token is the value written to row 3.
                            a2reportlist.Items[3].SubItems[2].Text = split[split.Length - 1];
                            // With alarm support the check-in goes on to the threshold lines, and
                            // "alarm low threshold" ends it. Without alarm support it ends here.
                            if (alarms_supported)
                            {
                                break;
                            }
                            a2forcecheckin.Text = "Update Reported Sensor Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // The last token of each alarm flag line goes to row 4 (high) or row 5
                        // (low).
                        if (temp.Contains("alarmHighIsSet"))
                        {
                            split = temp.Split(separators);
                            a2reportlist.Items[4].SubItems[2].Text = split[split.Length - 1];
                            break;
                        }
                        if (temp.Contains("alarmLowIsSet"))
                        {
                            split = temp.Split(separators);
                            a2reportlist.Items[5].SubItems[2].Text = split[split.Length - 1];
                            break;
                        }
                        // The last token goes to the row for the current type; for HART both HART
                        // lists are filled.
                        if (temp.Contains("low batt"))
                        {
                            split = temp.Split(separators);
                            if (sent_type == SentinelType.ANALOG_4_20mA || sent_type == SentinelType.ANALOG_1_5V)
                            {
                                a2reportlist.Items[8].SubItems[2].Text = split[split.Length - 1];
                                break;
                            }
                            if (sent_type == SentinelType.HART)
                            {
                                hartreportlist.Items[14].SubItems[2].Text = split[split.Length - 1];
                                hart2reportlist.Items[33].SubItems[2].Text = split[split.Length - 1];
                                break;
                            }
                            if (sent_type == SentinelType.DIGITAL)
                            {
                                d2reportlist.Items[10].SubItems[2].Text = split[split.Length - 1];
                                break;
                            }
                            if (sent_type == SentinelType.TURBINE_METER)
                            {
                                turbinereportlist.Items[4].SubItems[2].Text = split[split.Length - 1];
                                break;
                            }
                            break;
                        }
                        // Only the analog types show the high threshold, with the unit label
                        // matching the type.
                        if (temp.Contains("alarm high threshold"))
                        {
                            split = temp.Split(separators);
                            if (sent_type == SentinelType.ANALOG_4_20mA)
                            {
                                a2reportlist.Items[6].SubItems[1].Text = "Alarm High TH (uA)";
                                a2reportlist.Items[6].SubItems[2].Text = split[split.Length - 1];
                                break;
                            }
                            if (sent_type != SentinelType.ANALOG_1_5V)
                            {
                                break;
                            }
                            a2reportlist.Items[6].SubItems[1].Text = "Alarm High TH (mV)";
                            a2reportlist.Items[6].SubItems[2].Text = split[split.Length - 1];
                            break;
                        }
                        // Ends the check-in for every type, but only analog types write the row.
                        // Only the analog button text is reset.
                        if (temp.Contains("alarm low threshold"))
                        {
                            split = temp.Split(separators);
                            if (sent_type == SentinelType.ANALOG_4_20mA)
                            {
                                a2reportlist.Items[7].SubItems[1].Text = "Alarm Low TH (uA)";
                                a2reportlist.Items[7].SubItems[2].Text = split[split.Length - 1];
                            }
                            else if (sent_type == SentinelType.ANALOG_1_5V)
                            {
                                a2reportlist.Items[7].SubItems[1].Text = "Alarm Low TH (mV)";
                                a2reportlist.Items[7].SubItems[2].Text = split[split.Length - 1];
                            }

                            // Restores the analog refresh button text, which the requesting code
                            // has presumably changed.
                            a2forcecheckin.Text = "Update Reported Sensor Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // Only ends a pending HART check-in; idle lines and other types pass
                        // through.
                        if (temp.Contains("vcc"))
                        {
                            if (sent_type != SentinelType.HART || curCommand == SerialCommand.NONE)
                                break;

                            hartforcecheckin.Text = "Update Reported Sensor and HART Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // The digital state, counter, frequency and count-per-minute lines carry a
                        // hex value in the last token, converted to decimal for display.
                        if (temp.Contains("state1"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            // A last token that is not hex throws in Convert.ToInt32.
                            int curState = (int)Convert.ToInt32(split[split.Length - 1], 16);
                            d2reportlist.Items[1].SubItems[2].Text = curState.ToString();
                            break;
                        }
                        if (temp.Contains("state2"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            int curState = (int)Convert.ToInt32(split[split.Length - 1], 16);
                            d2reportlist.Items[6].SubItems[2].Text = curState.ToString();
                            break;
                        }
                        // Counters are read as unsigned 32-bit, so "FFFFFFFF" shows as 4294967295
                        // and not -1.
                        if (temp.Contains("counter1"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            uint curCounter = Convert.ToUInt32(split[split.Length - 1], 16);
                            d2reportlist.Items[0].SubItems[2].Text = curCounter.ToString();
                            break;
                        }
                        if (temp.Contains("counter2"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            uint curCounter = Convert.ToUInt32(split[split.Length - 1], 16);
                            d2reportlist.Items[5].SubItems[2].Text = curCounter.ToString();
                            break;
                        }
                        // Must come before "freq1", which the text "instfreq1" also contains.
                        if (temp.Contains("instfreq1"))
                        {
                            if (!(sent_type == SentinelType.DIGITAL))
                                break;

                            split = temp.Split(separators);
                            // "00C8" is shown as 200.
                            int curInstFreq = (int)Convert.ToInt32(split[split.Length - 1], 16);

                            // If there is a reset
                            if (curInstFreq == 0xFFFF)
                                break;

                            d2reportlist.Items[3].SubItems[2].Text = curInstFreq.ToString();
                            break;
                        }
                        if (temp.Contains("instfreq2"))
                        {
                            if (!(sent_type == SentinelType.DIGITAL))
                                break;

                            split = temp.Split(separators);
                            int curInstFreq = (int)Convert.ToInt32(split[split.Length - 1], 16);

                            // If there is a reset
                            if (curInstFreq == 0xFFFF)
                                break;

                            d2reportlist.Items[8].SubItems[2].Text = curInstFreq.ToString();
                            break;
                        }
                        // Reached only for lines without "instfreq1", which the earlier branch has
                        // already taken.
                        if (temp.Contains("freq1"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            int curFreq = (int)Convert.ToInt32(split[split.Length - 1], 16);

                            // The same 0xFFFF value that the instfreq branches skip is also left
                            // undisplayed here.
                            if (curFreq == 0xFFFF)
                                break; // Don't display.

                            d2reportlist.Items[2].SubItems[2].Text = curFreq.ToString();
                            break;
                        }
                        if (temp.Contains("freq2"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            int curFreq = (int)Convert.ToInt32(split[split.Length - 1], 16);

                            if (curFreq == 0xFFFF)
                                break; // Don't display.

                            d2reportlist.Items[7].SubItems[2].Text = curFreq.ToString();
                            break;
                        }
                        // The integer part of the volume comes in hex; the fraction line below is
                        // a float.
                        if (temp.Contains("volumeI"))
                        {
                            if (sent_type != SentinelType.TURBINE_METER)
                                break;
                            split = temp.Split(separators);
                            // "0064" is shown as 100 in row 0.
                            int curvolInt = (int)Convert.ToInt32(split[split.Length - 1], 16);
                            turbinereportlist.Items[0].SubItems[2].Text = curvolInt.ToString();
                            break;
                        }
                        // Read with the invariant culture and shown with the PC's format in row 1.
                        if (temp.Contains("volumeF"))
                        {
                            if (sent_type != SentinelType.TURBINE_METER)
                                break;
                            split = temp.Split(separators);
                            float curvolFrac;
                            if (!float.TryParse(split[split.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out curvolFrac))
                                break;
                            turbinereportlist.Items[1].SubItems[2].Text = curvolFrac.ToString();
                            break;
                        }
                        // The flow is read like the volume fraction and goes to row 2.
                        if (temp.Contains("flow1"))
                        {
                            if (sent_type != SentinelType.TURBINE_METER)
                                break;

                            split = temp.Split(separators);
                            float curvolFrac;
                            if (!float.TryParse(split[split.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out curvolFrac))
                                break;
                            turbinereportlist.Items[2].SubItems[2].Text = curvolFrac.ToString();
                            break;
                        }
                        // Lower-case "factor" here: Contains is case-sensitive, so the
                        // PROGRAM_KFACTOR reply "K Factor =" is not matched by this branch.
                        if (temp.Contains("K factor"))
                        {
                            if (sent_type != SentinelType.TURBINE_METER)
                                break;
                            split = temp.Split(separators);
                            float kFac;
                            if (float.TryParse(split[split.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out kFac))
                            {
                                turbinereportlist.Items[3].SubItems[2].Text = kFac.ToString();
                            }
                            // Ends the turbine check-in even when the value fails to parse.
                            turbineforcecheckin.Text = "Update Reported Sensor Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // As with the frequencies, 0xFFFF is not shown.
                        if (temp.Contains("Cnt/Minute1"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            int curCntMin = (int)Convert.ToInt32(split[split.Length - 1], 16);

                            // If freq not updated
                            if (curCntMin == 0xFFFF)
                                break;

                            d2reportlist.Items[4].SubItems[2].Text = curCntMin.ToString();
                            break;
                        }
                        // The closing digital line: it ends the check-in and resets the button
                        // even when its value is 0xFFFF and not shown.
                        if (temp.Contains("Cnt/Minute2"))
                        {
                            if (sent_type != SentinelType.DIGITAL)
                                break;

                            split = temp.Split(separators);
                            int curCntMin = (int)Convert.ToInt32(split[split.Length - 1], 16);

                            // If freq not updated
                            if (curCntMin != 0xFFFF)
                                d2reportlist.Items[9].SubItems[2].Text = curCntMin.ToString();

                            // Only the digital refresh button is reset here.
                            d2forcecheckin.Text = "Update Reported Sensor Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        // Only the 1-5V type uses this line. It relabels row 1, which the
                        // loop-current branch then changes back.
                        if (temp.Contains("Seq. Num.  ="))
                        {
                            if (sent_type != SentinelType.ANALOG_1_5V)
                                break;

                            split = temp.Split(separators);
                            ushort seq_num;
                            // The value must fit a ushort; otherwise the line is skipped.
                            if (!ushort.TryParse(split[split.Length - 1], out seq_num))
                                break;

                            // The label is written only when it differs.
                            if (a2reportlist.Items[1].SubItems[1].Text != "Sequence Number")
                            {
                                a2reportlist.Items[1].SubItems[1].Text = "Sequence Number";
                            }
                            a2reportlist.Items[1].SubItems[2].Text = seq_num.ToString();
                            break;
                        }
                        //Invalid: Modbus address needs to be in the range of 1-240
                        if (temp.Contains("Invalid: Modbus address needs to be in the range of 1-240"))
                        {
                            // Only a requested check-in is aborted. When idle, the message box
                            // still appears but curCommand stays NONE.
                            if (curCommand == SerialCommand.CHECKIN)
                            {
                                curCommand = SerialCommand.ABORT;
                            }
                            // The box is modal and shows once for each such line received.
                            System.Windows.Forms.MessageBox.Show("The DIP switch is set to an Invalid Modbus ID. Please set it to a valid Modbus ID and reboot the device.\n\nValid Modbus IDs are 1 to 240.", "Invalid Modbus ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                        // Either reply ends a pending check-in and resets all four refresh
                        // buttons, since this line does not say which view made the request.
                        if (temp.Contains("Checkin already in progress") || temp.Contains("No Neighbors in 5 Checkins"))
                        {
                            a2forcecheckin.Text = "Update Reported Sensor Values";
                            d2forcecheckin.Text = "Update Reported Sensor Values";
                            hartforcecheckin.Text = "Update Reported Sensor and HART Values";
                            turbineforcecheckin.Text = "Update Reported Sensor Values";
                            curCommand = SerialCommand.NONE;
                            break;
                        }

                        // Keeps sensorOn in step when this reply arrives outside the SENSOR
                        // command. It does not change curCommand.
                        if (temp.Contains("CHECKINS HAVE BEEN ENABLED"))
                        {
                            sensorOn = false;
                            if (cal != null)
                            {
                                cal.sensorpower.Text = "Turn ON";
                            }
                        }

                        break;
                    }
                // The file-system commands share one rule: a line containing "OK" ends them and
                // one containing "FAILED" aborts them. The radio upgrade also keeps the version it
                // reports, and the app upgrade follows the banner rule below.
                case SerialCommand.SFFS_CREATE:
                case SerialCommand.SFFS_WRITE:
                case SerialCommand.SFFS_BOOTUPGRADE:
                case SerialCommand.SFFS_APPUPGRADE:
                case SerialCommand.SFFS_RADIOUPGRADE:
                case SerialCommand.SFFS_ERASE:
                case SerialCommand.SFFS_WRITE_DATA:
                case SerialCommand.SFFS_CHECKFILE:
                    // The radio upgrade records the text after '=' as the version prompt, then
                    // still waits for OK or FAILED below.
                    if (curCommand == SerialCommand.SFFS_RADIOUPGRADE && temp.Contains("Version"))
                    {
                        split = temp.Split(new char[] { '=' });
                        // Reads split[1], so a "Version" line is expected to contain '='.
                        nfm.fwUpPrompt = split[1].Trim();
                    }

                    // The break below skips the OK and FAILED tests for this command.
                    if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                    {
                        // A banner that matches here also contains "fenletec" and "module" in
                        // lower case, so the reboot warning at the top of this method has already
                        // opened for it. The app upgrade never checks OK or FAILED; it only ends
                        // on this banner.
                        if (temp.Contains("Fenletec") && temp.Contains("module"))
                        {
                            // Split on single spaces without removing empty entries, so each word
                            // is tested on its own.
                            split = temp.Split(' ');
                            // S i g n a l f i r e   1 0 0 0 0 0   m o d u l e   F i r m w a r e   u p d a t e   v 2008-10-08.01.24 22.08
                            // [0]        [1]        [2]          [3] [4] [5] [6]         [7]    [8] [9] [10]              [11]       
                            foreach (string str in split)
                            {
                                // Every token that starts with 'r' overwrites the prompt with its
                                // leading 'r' removed, so the last such token wins, and any one of
                                // them ends the command.
                                if (str.StartsWith("r"))
                                {
                                    nfm.fwUpPrompt = str.TrimStart(new char[] { 'r' });
                                    curCommand = SerialCommand.NONE;
                                }
                            }
                        }
                        break;
                    }

                    // Matches "OK" anywhere in the line, for example inside a longer word.
                    if (temp.Contains("OK"))
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // FAILED sets ABORT, so the caller can tell failure apart from success.
                    if (temp.Contains("FAILED"))
                    {
                        curCommand = SerialCommand.ABORT;
                        break;
                    }
                    break;
                // Exactly one line is consumed: a BOOTLOADER_V1 line, a BLVER line or any other
                // line each end the command.
                case SerialCommand.SFFS_BLINFO:
                    //this will let client fall through if != SentinelType.HART bl device
                    if (temp.Contains("BOOTLOADER_V1"))
                    {
                        // A BOOTLOADER_V1 line ends the command without reading a bootloader
                        // version.
                        curCommand = SerialCommand.NONE;
                        break;
                    }

                    //Handling what we need
                    split = temp.Split(new char[] { '=', ' ' });
                    // Split on '=' and spaces, so "BLVER=3" gives "BLVER" and "3".
                    if (split[0] == "BLVER")
                    {
                        // Int32.Parse throws if the value is not a plain integer.
                        bootloader_version = Int32.Parse(split[1]);
                        curCommand = SerialCommand.NONE;
                        // The update label shows whatever checkforMainboardUpdate returns for the
                        // parsed bootloader version.
                        blUpdateAvailable.Visible = frmMain.checkforMainboardUpdate("node_bootloader", bootloader_version);
                        break;
                    }

                    // Any other line still ends the command, with the version left as it was.
                    curCommand = SerialCommand.NONE;
                    break;

                // Both branches need "Deadband:" on the line; an ERROR line without it is ignored.
                case SerialCommand.SENSOR_DEADBAND:
                    // Split on single spaces, so the reply is expected with a single space after
                    // the colon.
                    if (temp.Contains("Deadband:"))
                    {
                        split = temp.Split(separators);
                        // An ERROR reply must also contain "Deadband:" to abort. It is tested
                        // first, because "Deadband: ERROR" also gives two tokens.
                        if (temp.Contains("ERROR"))
                        {
                            curCommand = SerialCommand.ABORT;
                            break;
                        }
                        // "Deadband: <n>" gives two tokens.
                        if (split.Length == 2)
                        {
                            // The value must fit a ushort, from 0 to 65535.
                            ushort deadband;
                            if (ushort.TryParse(split[1], out deadband))
                            {
                                zero.updateZeroDeadband(deadband);
                            }
                            // Ends the command even when the value does not parse and zero is left
                            // unchanged.
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                    }
                    break;
                // Accepts three reply forms: the enable flag alone, the interval alone, or both in
                // a settings line.
                case SerialCommand.RADIO_STATS:
                    // An enable value of 1 ticks the box and any other number clears it. A value
                    // that does not parse leaves the command waiting.
                    if (temp.Contains("Radio Stats Enabled"))
                    {
                        split = temp.Split(separators);
                        uint radioEnable;
                        // The value is the last space token.
                        if (uint.TryParse(split[split.Length - 1], out radioEnable))
                        {
                            radioStatsConfig.chkRadioStatsEnable.Checked = (1 == radioEnable) ? true : false;
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (temp.Contains("Radio Stats Interval"))
                    {
                        split = temp.Split(separators);
                        uint interval;
                        // Only intervals from 1 to 24 are accepted. 0 or 25 leave the box
                        // unchanged and the command waiting.
                        if (uint.TryParse(split[split.Length - 1], out interval) && (0 < interval) && (24 >= interval))
                        {
                            radioStatsConfig.tbRadioStatsInterval.Text = interval.ToString();
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (temp.Contains("Radio Stats Settings"))
                    {
                        // "Radio Stats Settings e i" gives the enable flag in token 3 and the
                        // interval in token 4.
                        split = temp.Split(separators);
                        uint radioEnable;
                        // Each field is applied only when it parses; the interval also has to lie
                        // from 1 to 24.
                        if (uint.TryParse(split[3], out radioEnable))
                        {
                            radioStatsConfig.chkRadioStatsEnable.Checked = (1 == radioEnable) ? true : false;
                        }
                        uint interval;
                        if (uint.TryParse(split[4], out interval) && (0 < interval) && (24 >= interval))
                        {
                            radioStatsConfig.tbRadioStatsInterval.Text = interval.ToString();
                        }
                        // Unlike the single-value forms, the settings line always ends the
                        // command, even when neither field parsed.
                        curCommand = SerialCommand.NONE;
                    }
                    break;
            }
        }
	}
}
