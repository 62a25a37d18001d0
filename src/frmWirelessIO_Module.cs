/*
 * Parses one chunk of text from the Wireless IO module's text interface and turns it into
 * on-screen settings, feature flags and live readings. The chunk is cleaned up, may open a reboot
 * warning, and is then matched against the reply expected for `curCommand`, the command waiting
 * for an answer. Each case pulls its values out of the reply and writes them into `mbconfiglist`,
 * the edit controls or `curCheckinData`. A case sets `curCommand` back to NONE when it sees its
 * last expected line, or to ABORT on a device error. Only when no command was pending (NONE or
 * CHECKIN) does the tail of the method read unsolicited checkin lines such as `ai0=`, `counter1=`
 * or `battery`. The INFO reply sets flags from the AP firmware version, and the SCALE cases read
 * one of them, so INFO must be handled before scale replies are parsed.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace SyreMex
{
    public partial class frmWirelessIO_Module : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_MIOM
    {

        /// <summary>
        /// Takes one received chunk `s`, which may still end in CR/LF, and updates the form. It
        /// returns nothing; its results are changes to form fields, controls and `curCheckinData`.
        /// </summary>
        private void StringParser(string s)
        {
            const char cr = '\r';
            const char nl = '\n';

            char[] delim1 = new char[] { ' ' };
            char[] delim2 = new char[] { ':' };
            char[] delim3 = new char[] { ',' };
            string[] parse;

            // Only trailing CR/LF are removed, so the case tests below work on the visible text.
            string line = s.TrimEnd(new char[] { cr, nl });

            // Each '>' becomes a space before trimming. A '>' at either end disappears, and one
            // inside the text still splits into separate tokens when the line is split on spaces.
            line = line.Replace('>', ' ');
            line = line.Trim();

            // The two banner words are looked for in the raw chunk, lower-cased, but "module" is
            // looked for in the cleaned line. The warning therefore opens only when both appear.
            if (s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria"))
            {
                if (line.ToLower().Contains("module"))
                {
                    // A new warning window is made only when none exists or the last one was
                    // closed, so repeated banner lines do not stack windows.
                    if (rebootWarning == null || rebootWarning.IsDisposed)
                    {
                        rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.WIOModule], frmRebootWarning.RB_MSG.DC);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }

            // A pending RETURN is settled by any chunk that holds a newline. The check uses the
            // raw `s`, because `line` has already lost its CR/LF. The method returns at once, so
            // nothing in that chunk is parsed.
            if(curCommand==WIOMCommand.RETURN && s.Contains(nl))
            {
                curCommand = WIOMCommand.NONE;
                return;
            }

            // Snapshot of the pending command taken before the switch. A case may reset
            // `curCommand` to NONE, but the test after the switch uses this copy, so a line that
            // answered a command is never also read as checkin data.
            WIOMCommand command = curCommand;
            switch (curCommand)
            {
                case WIOMCommand.INFO:
                    if (line.Contains("Device Name"))
                    {
                        // Split on ':' must give exactly two parts. A value that itself holds a
                        // colon makes the line be skipped.
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        // Only these two exact device names are accepted, and each gets a short
                        // label in row 0. Any other name aborts the pending command and shows a
                        // modal warning naming the detected type.
                        if (parse[1] == "WIRELESS-IO CONTROL MODULE")
                        {
                            mbconfiglist.Items[0].SubItems[1].Text = "WIRELESS-IO";
                        }
                        else if (parse[1] == "WIRELESS-IO CONTROL MODULE4")
                        {
                            mbconfiglist.Items[0].SubItems[1].Text = "WIRELESS-IO-4";
                        }
                        else
                        {
                            curCommand = WIOMCommand.ABORT;
                            string confirmation_msg = "A different device type has been detected.\n\nPlease confirm that the connected device is a Wireless IO Contol Module\n\nDetails:\n  Supported Device Type: WIRELESS-IO CONTROL MODULE\n  Detected Device Type  : " + parse[1];
                            string caption = "Device Type Conflict";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(confirmation_msg, caption, buttons, MessageBoxIcon.Warning);
                        }
                    }
                    else if (line.Contains("Vendor"))
                    {
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        // The trimmed vendor name after the colon goes to
                        // `ToolkitLocale.HandleVendorName` together with this form.
                        ToolkitLocale.HandleVendorName(this, parse[1].Trim());
                    }
                    else if (line.Contains("AP Firmware"))
                    {
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        // Leading 'r' characters are stripped, so "r0.07" shows and parses as
                        // "0.07".
                        parse[1] = parse[1].TrimStart(new char[] { 'r' });
                        mbconfiglist.Items[4].SubItems[1].Text = parse[1];
                        // Parsed with invariant culture so '.' is always the decimal point. If
                        // parsing fails, `d` is 0 and every feature flag below ends up off.
                        decimal.TryParse(parse[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal d);
                        curAPversion = d;
                        // Feature gates by AP firmware version: 0.03 for debounce and failsafe,
                        // 0.06 for float scaling and zeroing, 0.07 for scale adjust, 0.08 for the
                        // state change latch and expanded network groups. For "0.07" the first
                        // three are on, the latch is off and the standard group list is used.
                        if(d >= 0.03M)
                        {
                            DebounceandFailsafeSupported = true;
                        }
                        else
                        {
                            DebounceandFailsafeSupported = false;
                        }
                        if (curAPversion >= 0.06M)
                        {
                            ScaleFloatandZeroSupported = true;
                        }
                        else
                        {
                            ScaleFloatandZeroSupported = false;
                        }
                        if (curAPversion >= 0.07M)
                        {
                            ScaleAdjustSupported = true;
                        }
                        else
                        {
                            ScaleAdjustSupported = false;
                        }
                        if (curAPversion >= 0.08M) state_change_latch_supported = true;
                        else state_change_latch_supported = false;
                        // Below 0.15 encryption is switched off, and the checkbox is unchecked and
                        // disabled in one chained assignment. At 0.15 or above nothing here
                        // changes `encryption_supported`; the radio firmware line can still turn
                        // it off.
                        if (curAPversion < 0.15M) encryption_supported = cryptoOn.Checked = cryptoOn.Enabled = false;
                        // The parsed AP version is compared against the available mainboard update
                        // for this product, and the result only shows or hides the update marker.
                        if (frmMain.checkforMainboardUpdate("Wireless_IO_Control_Module", d, false))
                        {
                            updateAvailable.Visible = true;
                        }
                        else
                        {
                            updateAvailable.Visible = false;
                        }
                        // The combo's list is swapped according to the version. From 0.08 on it
                        // uses the expanded selections with an editable DropDown; otherwise it
                        // uses the fixed list with DropDownList. SelectedIndex -1 clears the
                        // selection so a later `set_radiogroupbox` call picks the real value.
                        if (curAPversion >= 0.08M)
                        {
                            Expanded_Network_Groups_supported = true;
                            radiogroupbox.DataSource = sfNetwork.NetworkGroupSelections_Expanded;
                            radiogroupbox.DropDownStyle = ComboBoxStyle.DropDown;
                            radiogroupbox.SelectedIndex = -1;
                        }
                        else
                        {
                            Expanded_Network_Groups_supported = false;
                            radiogroupbox.DataSource = sfNetwork.NetworkGroupSelections;     // network group 
                            radiogroupbox.DropDownStyle = ComboBoxStyle.DropDownList;
                            radiogroupbox.SelectedIndex = -1;
                        }
                    }
                    else if (line.Contains("Radio Firmware"))
                    {
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        parse[1] = parse[1].TrimStart(new char[] { 'r' });
                        decimal d = 0.00M;
                        // Parsed with invariant culture after the leading 'r' is stripped, so the
                        // value can carry a fractional part.
                        d = decimal.Parse(parse[1], System.Globalization.CultureInfo.InvariantCulture);
                        // Values of 128 or more mark the sleeping firmware. For example "130.5"
                        // becomes 2.5 and is shown as "2.5 (sleeping)". The encryption test and
                        // the update check below then use the reduced value.
                        if(d >= 128) // add 128 for "sleeping" FW
                        {
                            d = d - 128;
                            parse[1] = d.ToString() + " (sleeping)";
                        }
                        mbconfiglist.Items[5].SubItems[1].Text = parse[1];
                        // Radio firmware below 2.5 also disables encryption, independent of the AP
                        // firmware check above.
                        if (d < 2.5M) encryption_supported = cryptoOn.Checked = cryptoOn.Enabled = false;
                        if (frmMain.checkforRadioUpdate("spiNode_300mw", d))
                        {
                            radioupdateAvailable.Visible = true;
                        }
                        else
                        {
                            radioupdateAvailable.Visible = false;
                        }
                        // The radio warning follows the "(sleeping)" suffix added above, so it
                        // shows only for values that were 128 or more.
                        if (parse[1].Contains("sleeping"))
                        {
                            radioWarning.Visible = true;
                        }
                        else
                        {
                            radioWarning.Visible = false;
                        }
                        // The radio firmware line is the last INFO line this code waits for; the
                        // lines before it leave INFO pending.
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO:
                    // "NOT CONNECTED" must be tested before "CONNECTED", because the latter is a
                    // substring of the former.
                    if (line.Contains("NOT CONNECTED"))
                    {
                        mbconfiglist.Items[3].SubItems[1].Text = "DISCONNECTED";
                        curCommand = WIOMCommand.NONE;
                    }
                    else if (line.Contains("RSSI="))
                    {
                        parse = line.Split(new char[] { '=' });
                        // RSSI is read as a signed byte. For example "RSSI=-67" shows "Connected
                        // -67dBm". This line does not end the RADIO command; a later CONNECTED
                        // line does.
                        if (parse.Length != 2 || !sbyte.TryParse(parse[1], out sbyte i)) break;
                        mbconfiglist.Items[3].SubItems[1].Text = "Connected " + i.ToString() + "dBm";
                    }
                    else if (line.Contains("CONNECTED"))
                    {
                        // A plain CONNECTED line only overwrites the placeholder "Unknown", so an
                        // RSSI text written just before is kept.
                        if (mbconfiglist.Items[3].SubItems[1].Text == "Unknown")
                        {
                            mbconfiglist.Items[3].SubItems[1].Text = "CONNECTED";
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    else if (line.Contains("* invalid operand"))
                    {
                        // A device "invalid operand" reply resets the connection row to "Unknown"
                        // and ends the command.
                        mbconfiglist.Items[3].SubItems[1].Text = "Unknown";
                        curCommand = WIOMCommand.NONE;
                    }
                    
                    break;
                case WIOMCommand.RADIO_SHOW:
                    if (line.Contains("Radio group select"))
                    {
                        parse = line.Split(delim1);
                        // The fourth space-separated token is taken as the group number; shorter
                        // lines or non-numbers are skipped.
                        if (parse.Length < 4 || !int.TryParse(parse[3], out int groupval))
                            break;
                        set_radiogroupbox(groupval);
                    }
                    else if (line.Contains("radio_power ="))
                    {
                        parse = line.Split(new char[] { '=' });
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        // The device prints power as an unsigned 16-bit value, and the cast to
                        // short recovers its sign. For example 65516 becomes -20.
                        if (!ushort.TryParse(parse[1], out ushort power)) break;
                        short powerval = (short)power;
                        mbconfiglist.Items[11].SubItems[1].Text = powerval.ToString();
                        // Exactly -20 means short range, shown in row 12 and selected as index 1.
                        // Any other value means long range, index 0.
                        if (powerval == -20)
                        {
                            mbconfiglist.Items[12].SubItems[1].Text = "Short Range";
                            radiorangebox.SelectedIndex = 1;
                        }
                        else
                        {
                            mbconfiglist.Items[12].SubItems[1].Text = "Long Range";
                            radiorangebox.SelectedIndex = 0;
                        }
                    }
                    else if (line.Contains("radio_mode ="))
                    {
                        parse = line.Split(new char[] { '=' });
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        if (!uint.TryParse(parse[1], out uint mode)) break;
                        // Mode 1 is node; every other number is gateway. The row 8 label comes
                        // from `strRadioMode` index 1 for a node and index 4 otherwise.
                        curMode = ((1 == mode) ? WIOMMode.MODE_NODE : WIOMMode.MODE_GATEWAY);
                        if (1 == mode) // set remote val
                        {
                            mbconfiglist.Items[8].SubItems[1].Text = sfSettings.strRadioMode[(int)mode];
                        }
                        else
                        {
                            mbconfiglist.Items[8].SubItems[1].Text = sfSettings.strRadioMode[4];
                        }
                    }
                    else if (line.Contains("node_address ="))
                    {
                        parse = line.Split(new char[] { '=' });
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        mbconfiglist.Items[6].SubItems[1].Text = parse[1];
                    }
                    else if (line.Contains("corporate ID ="))
                    {
                        parse = line.Split(new char[] { '=' });
                        // The number is stored in the `corporateID` field, which the "Not Set" key
                        // case reuses. The row and key box are left alone while they show
                        // encrypted state.
                        if (parse.Length != 2 || !int.TryParse(parse[1], out corporateID)) break;
                        parse[1] = parse[1].Trim();
                        if (mbconfiglist.Items[7].SubItems[1].Text != "<Encrypted>")
                        {
                            mbconfiglist.Items[7].SubItems[1].Text = parse[1];
                        }
                        // The key box shows the corporate ID only while encryption is unchecked,
                        // so a typed passphrase is not overwritten.
                        if (!cryptoOn.Checked)
                            cryptoKey.Text = parse[1];
                    }
                    else if(line.Contains("network ="))
                    {
                        parse = line.Split(new char[] { '=' });
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        // Trailing dashes are removed before the network number is parsed.
                        parse[1] = parse[1].TrimEnd(new char[] { '-' });
                        if (!int.TryParse(parse[1], out int networkid))
                            break;
                        set_radionetworkbox(networkid);
                    }
                    else if (line.Contains("uart1_baud ="))
                        curCommand = WIOMCommand.NONE;
                    
                    break;
                case WIOMCommand.RADIO_POWER:
                    // The reply is only awaited here, and nothing in it is parsed; the power value
                    // is read back through RADIO_SHOW.
                    if (line.Contains("----power ="))
                    {
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_CORPID:
                    if(line.Contains("----corporate ID ="))
                    {
                        // "----corporate ID = <id>----": the first 19 characters and the
                        // trailing dashes are dropped.
                        string corpId = line.Substring(19).TrimEnd('-').Trim();
                        if (mbconfiglist.Items[7].SubItems[1].Text != "<Encrypted>")
                        {
                            mbconfiglist.Items[7].SubItems[1].Text = corpId;
                        }
                        if (!cryptoOn.Checked)
                            cryptoKey.Text = corpId;
                        // On a failed parse, `int.TryParse` leaves `corporateID` at 0.
                        int.TryParse(corpId, out corporateID);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_KEY:
                    if (line.Contains("Key: "))
                    {
                        // The key box shows plain text from here on, so a returned passphrase is
                        // visible.
                        cryptoKey.UseSystemPasswordChar = false;
                        // Takes everything from the sixth character on, which is the value when
                        // the line starts with the five characters "Key: ".
                        string keystr = line.Substring(5);
                        // "Not Set": encryption is unchecked and the key box and row 7 fall back
                        // to the stored corporate ID. The saved passphrase is cleared.
                        if (keystr == "Not Set")
                        {
                            cryptoOn.Checked = cryptoAP.Checked = false;
                            cryptoKey.Text = mbconfiglist.Items[7].SubItems[1].Text = corporateID.ToString();
                            passphrase = "";
                        }
                        else if (keystr == "Not Readable")
                        {
                            cryptoOn.Checked = true;
                            cryptoKey.Text = passphrase = "<not shown>";
                            mbconfiglist.Items[7].SubItems[1].Text = "<Encrypted>";
                            cryptoAP.Checked = true;
                        }
                        else
                        {
                            cryptoOn.Checked = true;
                            cryptoAP.Checked = false;
                            cryptoKey.Text = passphrase = keystr;
                            mbconfiglist.Items[7].SubItems[1].Text = "<Encrypted>";
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_NETWORK:
                // Network and group changes are both settled by the same echo line; nothing is
                // parsed from it.
                case WIOMCommand.RADIO_GROUP:
                    if (line.Contains("----network group ="))
                    {
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.RADIO_CAL:
                    if (line.Contains("key         ="))
                    {
                        parse = line.Split(new char[] { '=' });
                        // The value is expected with a two-character prefix such as "0x". It is
                        // trimmed, the prefix is dropped and the rest is parsed as hex. For
                        // example "0x2001" gives 0x2001 and no warning.
                        if (parse[1].Length<2 || !int.TryParse(parse[1].Trim().Substring(2), System.Globalization.NumberStyles.HexNumber, null, out int key))
                        {
                            break;
                        }
                        curCommand = WIOMCommand.NONE;
                        // Any key value other than 0x2001 shows the not-calibrated warning. The
                        // command is already reset before the check, so the warning does not keep
                        // it pending.
                        if (key == 0x2001)
                        {
                            // OK
                        }
                        else
                        {
                            MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case WIOMCommand.PROGRAM_LIST:
                case WIOMCommand.PROGRAM_ID:
                    if (line.Contains("MODBUS Slave ID"))
                    {
                        // Empty parts are removed, and exactly two parts must remain. The ID must
                        // fit a byte (0–255) and goes to both the list row and the edit box.
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 2 || !byte.TryParse(parse[1], out byte val)) break;
                        mbconfiglist.Items[1].SubItems[1].Text = val.ToString();
                        modbusidbox.Text = val.ToString();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.CHECKIN_INTERVAL:
                    if (line.Contains("Checkin Interval set to"))
                    {
                        parse = line.Split(delim1);
                        // The line must split into exactly six space-separated words, whose fifth
                        // is the interval. The number is parsed with the current culture. The
                        // command ends even when that number fails to parse.
                        if (parse.Length != 6) break;
                        if (decimal.TryParse(parse[4], out decimal val))
                        {
                            set_checkinbox(val);
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_RELAY:
                    if ((line.Contains("Relay Output")) && ((line.Contains("set LOW")) || (line.Contains("set HIGH"))))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        // For example "Relay Output 1 set HIGH" gives five tokens, so "1" becomes
                        // relay index 0. The device counts relays from 1 while `curCheckinData`
                        // counts from 0.
                        if (parse.Length != 5 || !int.TryParse(parse[2], out int i)) break;
                        // Only the exact word "HIGH" gives 1; any other last token gives 0.
                        curCheckinData.setRelayOutput((i - 1), (ushort)((parse[4] == "HIGH") ? 1 : 0));
                        curCommand = WIOMCommand.NONE;
                        updateModuleDataDisplayed();
                    }
                    break;
                case WIOMCommand.STATECHANGE:
                    if(line.Contains("State Change Checkin"))
                    {
                        parse = line.Split(delim1);
                        if(parse.Length != 4)
                        {
                            break;
                        }
                        // Only "ON" or "OFF" change the shown setting; any other word still ends
                        // the command with the setting unchanged.
                        if(parse[3]== "ON")
                        {
                            mbconfiglist.Items[14].SubItems[1].Text = "On";
                            statechangebox.Text = "On";
                        }
                        else if (parse[3] == "OFF")
                        {
                            mbconfiglist.Items[14].SubItems[1].Text = "Off";
                            statechangebox.Text = "Off";
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.STATELATCH:
                    if (line.Contains("State Change Latch"))
                    {
                        // Spaces and colons both split the line. Tokens 0–2 are the label, token 3
                        // is the channel, token 4 is "OFF" or the first name=value pair, and token
                        // 5 is the second pair.
                        parse = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length <= 4 || !int.TryParse(parse[3], out int ch))
                        {
                            break;
                        }
                        if (parse[4] == "OFF")
                        {
                            this.stateLatch.setChannelLatch(ch, false); // turns off latch, clears any open or pending
                        }
                        else
                        {
                            // Each pair is read from the text after its '='. A line that is not
                            // exactly six tokens, or has a non-numeric value, leaves that
                            // channel's latch untouched.
                            if (parse.Length == 6
                                && int.TryParse(parse[4].Substring(parse[4].IndexOf('=') + 1), out int open)
                                && int.TryParse(parse[5].Substring(parse[5].IndexOf('=') + 1), out int pending))
                            {
                                this.stateLatch.setChannelLatch(ch, true, open, pending);
                            }
                        }
                        // The reply lists channels in turn, and only the channel 2 line ends the
                        // command; lines for lower channels keep it pending.
                        if (ch == 2) // last channel
                        {
                            curCommand = WIOMCommand.NONE;
                        }
                    }
                    break;
                case WIOMCommand.DEVNAME:
                    if(line.Contains("DEVICE NAME set to"))
                    {
                        parse = line.Split(delim1);
                        // Four words means the device has no name, so "not set" is shown and the
                        // edit box is cleared.
                        if (parse.Length == 4)
                        {
                            mbconfiglist.Items[2].SubItems[1].Text = "not set";
                            nodenamebox.Text = "";
                            curCommand = WIOMCommand.NONE;
                            break;
                        }
                        // Five words means a one-word name in token 4. A name with spaces splits
                        // into more tokens, matches neither branch and leaves the command pending.
                        if (parse.Length == 5)
                        {
                            mbconfiglist.Items[2].SubItems[1].Text = parse[4].Trim();
                            nodenamebox.Text = parse[4].Trim();
                            curCommand = WIOMCommand.NONE;
                        }
                    }
                    break;
                case WIOMCommand.PROGRAM_COUNTCLR:
                    if ((line.Contains("Counter")) && (line.Contains("Cleared to 0x00000000")))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        // For example "Counter 1 Cleared to 0x00000000" gives five tokens; "1"
                        // maps to counter index 0, which is set to 0.
                        if (parse.Length != 5 || !int.TryParse(parse[1], out int i)) break;
                        curCheckinData.setCounter((i - 1), 0);
                        curCommand = WIOMCommand.NONE;
                        updateModuleDataDisplayed();
                    }
                    break;
                case WIOMCommand.PROGRAM_DEBOUNCE:
                    if (line.Contains("Debounce: "))
                    {
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 2) break;
                        // The text after the colon is a comma list. Two values fill channels 0–1
                        // and four fill channels 0–3; any other count, or a bad number, leaves the
                        // command pending. For example "Debounce: 10,20" sets 10 and 20.
                        parse = parse[1].Trim().Split(delim3, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length==2)
                        {
                            ushort[] val = new ushort[2];
                            if (!ushort.TryParse(parse[0], out val[0]) || !ushort.TryParse(parse[1], out val[1])) break;
                            curCheckinData.setDebounce(0, val[0]);
                            curCheckinData.setDebounce(1, val[1]);
                            curCommand = WIOMCommand.NONE;
                        }
                        else if (parse.Length == 4)
                        {
                            ushort[] val = new ushort[4];
                            if (!ushort.TryParse(parse[0], out val[0]) || !ushort.TryParse(parse[1], out val[1]) || !ushort.TryParse(parse[2], out val[2]) || !ushort.TryParse(parse[3], out val[3])) break;
                            curCheckinData.setDebounce(0, val[0]);
                            curCheckinData.setDebounce(1, val[1]);
                            curCheckinData.setDebounce(2, val[2]);
                            curCheckinData.setDebounce(3, val[3]);
                            curCommand = WIOMCommand.NONE;
                        }
                    }
                    break;
                case WIOMCommand.AO_FAIL:
                    if (line.Contains("AnalogFail:"))
                    {
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 2) break;
                        parse = parse[1].Trim().Split(delim3, StringSplitOptions.RemoveEmptyEntries);
                        // The failsafe outputs must come as exactly four comma-separated numbers,
                        // one per analog output channel 0–3, or the line is ignored.
                        if (parse.Length!=4) break;
                        ushort[] val = new ushort[4];
                        if (!ushort.TryParse(parse[0], out val[0]) || !ushort.TryParse(parse[1], out val[1]) || !ushort.TryParse(parse[2], out val[2]) || !ushort.TryParse(parse[3], out val[3])) break;
                        curCheckinData.setAnalog_Output_Fail(0, val[0]);
                        curCheckinData.setAnalog_Output_Fail(1, val[1]);
                        curCheckinData.setAnalog_Output_Fail(2, val[2]);
                        curCheckinData.setAnalog_Output_Fail(3, val[3]);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.AO0:
                    if (line.Contains("AO0 set to"))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 4) break;
                        // The fourth token is split on '/'. Its first part, with "uA" removed, is
                        // parsed as decimal; the second part must exist but is not used.
                        parse = parse[3].Split(new char[] { '/' });
                        if (parse.Length != 2 || !ushort.TryParse(parse[0].Replace("uA", ""), out ushort val)) break;
                        curCheckinData.setAnalog_Output_uA(0, val);
                        updateModuleDataDisplayed();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.AO1:
                    if (line.Contains("AO1 set to"))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 4) break;
                        parse = parse[3].Split(new char[] { '/' });
                        if (parse.Length != 2 || !ushort.TryParse(parse[0].Replace("uA", ""), out ushort val)) break;
                        curCheckinData.setAnalog_Output_uA(1, val);
                        updateModuleDataDisplayed();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.AO2:
                    if (line.Contains("AO2 set to"))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 4) break;
                        parse = parse[3].Split(new char[] { '/' });
                        if (parse.Length != 2 || !ushort.TryParse(parse[0].Replace("uA", ""), out ushort val)) break;
                        curCheckinData.setAnalog_Output_uA(2, val);
                        updateModuleDataDisplayed();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.AO3:
                    if (line.Contains("AO3 set to"))
                    {
                        parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 4) break;
                        parse = parse[3].Split(new char[] { '/' });
                        if (parse.Length != 2 || !ushort.TryParse(parse[0].Replace("uA", ""), out ushort val)) break;
                        curCheckinData.setAnalog_Output_uA(3, val);
                        updateModuleDataDisplayed();
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_COMMFAIL:
                    if (line.Contains("Comm Failsafe set to"))
                    {
                        parse = line.Split(delim1);
                        if (parse.Length==6 && byte.TryParse(parse[4], out byte val))
                        {
                            // The number is shown only when that exact text is already one of the
                            // combo's choices. The command ends either way.
                            if (commfailsafetimer.Items.Contains(parse[4]))
                            {
                                commfailsafetimer.Text = val.ToString();
                            }
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    else if (line.Contains("Comm Failsafe is OFF"))
                    {
                        // An OFF reply shows the "Disabled" entry in place of a number.
                        commfailsafetimer.Text = "Disabled";
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_MESGFAIL:
                    if (line.Contains("Mesg Failsafe set to"))
                    {
                        parse = line.Split(delim1);
                        if (parse.Length == 6 && byte.TryParse(parse[4], out byte val))
                        {
                            if (mesgfailsafetimer.Items.Contains(parse[4]))
                            {
                                mesgfailsafetimer.Text = val.ToString();
                            }
                        }
                        curCommand = WIOMCommand.NONE;
                    }
                    else if (line.Contains("Mesg Failsafe is OFF"))
                    {
                        mesgfailsafetimer.Text = "Disabled";
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.PROGRAM_FAILMASK:
                    if (line.Contains("FailMask"))
                    {
                        parse = line.Split(delim2);
                        // The last colon-separated part is read as a hex byte. Hex number style
                        // allows surrounding blanks, so " 0F" gives 15.
                        if (parse.Length < 2 || !byte.TryParse(parse[parse.Length - 1], System.Globalization.NumberStyles.HexNumber, null, out byte val))
                        {
                            break;
                        }
                        // The relay fail mask is stored as received; it is not shown from here.
                        curCheckinData.set_RLY_failmask(val);
                        curCommand = WIOMCommand.NONE;
                    }
                    break;
                case WIOMCommand.SCALE_ADJ:
                case WIOMCommand.SCALE_ADJ_SHOW_ALL:
                    if (line.Contains("SCALE_ADJ") && line.Contains("Ch="))
                    {
                        byte ch = 0;
                        float adj = 0;
                        parse = line.Split(delim1);
                        if (parse.Length >= 3)
                        {
                            // Token 1 is "Ch=n" and token 2 is the adjustment after '=', read as a
                            // float with invariant culture. A failed parse leaves 0 in `ch` or
                            // `adj`.
                            string[] sections = parse[1].Split('=');
                            if (sections.Length >= 2)
                            {
                                byte.TryParse(sections[1], out ch);
                            }
                            sections = parse[2].Split('=');
                            if (sections.Length >= 2)
                            {
                                float.TryParse(sections[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out adj);
                            }
                            curCheckinData.setAnalog_Adjust_Float(ch, adj);
                        }
                        // A single query ends on its first line. The show-all form ends on channel
                        // 3, so channels 0–3 are expected in order.
                        if (curCommand == WIOMCommand.SCALE_ADJ)
                        {
                            curCommand = WIOMCommand.NONE;
                        }
                        else if (curCommand == WIOMCommand.SCALE_ADJ_SHOW_ALL)
                        {
                            if (ch >= 3)
                            {
                                curCommand = WIOMCommand.NONE;
                            }
                        }
                    }

                    break;
                case WIOMCommand.SCALE:
                case WIOMCommand.SCALE_SHOW_ALL:
                    if (line.Contains("SCALE") && line.Contains("Ch="))
                    {
                        byte ch = 0;
                        float low_f = 0f;
                        float high_f = 0f;
                        short low_s = 0;
                        short high_s = 0;
                        parse = line.Split(delim1);
                        if (parse.Length < 3)
                        {
                            break;
                        }
                        string[] sections = parse[1].Split('=');
                        if (sections.Length >= 2)
                        {
                            byte.TryParse(sections[1], out ch);
                        }
                        // A "Disabled" channel stores zero low and high limits. The float or
                        // 16-bit setters are picked by `ScaleFloatandZeroSupported`, which the
                        // INFO reply set from the AP firmware version.
                        if (parse[2] == "Disabled")
                        {
                            if (ScaleFloatandZeroSupported)
                            {
                                curCheckinData.setAnalog_Scale_Low_Float(ch, 0.00F);
                                curCheckinData.setAnalog_Scale_High_Float(ch, 0.00F);
                            }
                            else
                            {
                                curCheckinData.setAnalog_Scale_Low(ch, 0);
                                curCheckinData.setAnalog_Scale_High(ch, 0);
                            }
                        }
                        else if (parse.Length >= 4)
                        {
                            // Tokens 2 and 3 hold the low and high limits after '='. Float
                            // firmware uses invariant-culture floats; older firmware uses shorts
                            // parsed with the current culture.
                            sections = parse[2].Split('=');
                            if (sections.Length >= 2)
                            {
                                if (ScaleFloatandZeroSupported)
                                {
                                    float.TryParse(sections[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out low_f);
                                    curCheckinData.setAnalog_Scale_Low_Float(ch, low_f);
                                }
                                else
                                {
                                    short.TryParse(sections[1], out low_s);
                                    curCheckinData.setAnalog_Scale_Low(ch, low_s);
                                }
                            }
                            sections = parse[3].Split('=');
                            if (sections.Length >= 2)
                                if (ScaleFloatandZeroSupported)
                                {
                                    float.TryParse(sections[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out high_f);
                                    curCheckinData.setAnalog_Scale_High_Float(ch, high_f);
                                }
                                else
                                {
                                    short.TryParse(sections[1], out high_s);
                                    curCheckinData.setAnalog_Scale_High(ch, high_s);
                                }
                        }
                        // Same ending rule as scale adjust: one line for a single query, up to
                        // channel 3 for show-all.
                        if (curCommand == WIOMCommand.SCALE)
                        {
                            curCommand = WIOMCommand.NONE;
                        }
                        else if (curCommand == WIOMCommand.SCALE_SHOW_ALL)
                        {
                            if (ch >= 3)
                            {
                                curCommand = WIOMCommand.NONE;
                            }
                        }
                    }

                    break;
                case WIOMCommand.SENSOR_ZERO:
                case WIOMCommand.SENSOR_ZERO_SHOW:
                case WIOMCommand.SENSOR_ZERO_RESET:
                    if (line.Contains("ZERO:"))
                    {
                        parse = line.Split(new[] { ' ' });
                        // Offset replies are exactly three space tokens containing "OFFS", and the
                        // offset is the value after '=' in the last token.
                        if (parse.Length == 3 && line.Contains("OFFS"))
                        {
                            string[] timestamp = parse[2].Split('=');
                            if (decimal.TryParse(timestamp[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal offset))
                            {
                                zero.lbloffset.Text = "Zero Offset: " + offset.ToString() + " " + zero.unitslow.Text;
                                // The non-zeroed reading is the zero form's current value minus
                                // the offset. For example 12.5 with offset 2.0 shows 10.5. It is
                                // skipped when that value is not a number in the current culture.
                                if (decimal.TryParse(zero.zeroval.Text, out decimal fulloffset))
                                {
                                    fulloffset -= offset;
                                    zero.lblnonzeroed.Text = "Non-Zeroed Reading: " + fulloffset.ToString() + " " + zero.unitslow.Text;
                                }
                                curCommand = WIOMCommand.NONE;
                            }
                        }
                        else
                        {
                            // Any other ZERO line with ERROR aborts the pending zero command.
                            if (line.Contains("ERROR"))
                            {
                                curCommand = WIOMCommand.ABORT;
                            }
                        }
                    }
                    break;
                case WIOMCommand.NONE:
                    break;
            default:
                    break;
            }
            // Past this point only checkin data is read, and only when no command was pending
            // before this chunk or the pending command was CHECKIN.
            if (command != WIOMCommand.NONE && command != WIOMCommand.CHECKIN)
            {
                return;
            }
            if (line.Contains("ai_mode_mask="))
            {
                parse = line.Split(new char[] { '=' });
                // The mask is the text after the last '=', read as hex into a byte.
                byte ai_mode_mask = Convert.ToByte(parse[parse.Length - 1], 16);
                curCheckinData.Analog_Mode_Mask = ai_mode_mask;
            }
            else if (line.Contains("ai0=") || line.Contains("ai1=") || line.Contains("ai2=") || line.Contains("ai3="))
            {
                parse = line.Split(new char[] { '=' });
                // Checkin values are hex. For example "ai0=0FA0uA" has its unit removed and
                // becomes 4000. The channel is the last character before '=', so 0 here.
                ushort analog = Convert.ToUInt16(parse[parse.Length - 1].Replace("uA", "").Replace("mV", "").Trim(), 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                // The unit on the line picks the setter; a reading with neither "uA" nor "mV" is
                // parsed but not stored.
                if (line.Contains("uA"))
                    curCheckinData.setAnalog_Reading_uA(ch, analog);
                else if (line.Contains("mV"))
                    curCheckinData.setAnalog_Reading_mV(ch, analog);
            }
            else if (line.Contains("ao0=") || line.Contains("ao1=") || line.Contains("ao2=") || line.Contains("ao3="))
            {
                parse = line.Split(new char[] { '=' });
                ushort analog = Convert.ToUInt16(parse[parse.Length - 1].Replace("uA", "").Replace("mV", "").Trim(), 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                // Output readings go to the same per-channel store that the AO0–AO3 command
                // replies write, always as microamps.
                curCheckinData.setAnalog_Output_uA(ch, analog);
            }
            else if (line.Contains("di0=") || line.Contains("di1="))
            {
                parse = line.Split(new char[] { '=' });
                ushort digin = Convert.ToUInt16(parse[parse.Length - 1], 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setDigitalInput(ch, digin);
            }
            else if (line.Contains("do0=") || line.Contains("do1="))
            {
                parse = line.Split(new char[] { '=' });
                ushort relayout = Convert.ToUInt16(parse[parse.Length - 1], 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setRelayOutput(ch, relayout);
            }
            else if (line.Contains("scaled0=") || line.Contains("scaled1=") || line.Contains("scaled2=") || line.Contains("scaled3="))
            {
                parse = line.Split(new char[] { '=' });
                // The 32 hex bits are reinterpreted as an IEEE float, not converted as an integer.
                // For example 3F800000 gives 1.0.
                float scaled = BitConverter.ToSingle(BitConverter.GetBytes(Convert.ToUInt32(parse[parse.Length - 1], 16)), 0);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setAnalog_Scaled_Reading(ch, scaled);
            }
            else if (line.Contains("counter0=") || line.Contains("counter1="))
            {
                parse = line.Split(new char[] { '=' });
                // Counters are full 32-bit hex values, while the other checkin values fit 16 bits.
                uint counter = Convert.ToUInt32(parse[parse.Length - 1], 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setCounter(ch, counter);
            }
            else if (line.Contains("instfreq0") || line.Contains("instfreq1"))
            {
                parse = line.Split(new char[] { '=' });
                ushort freq = Convert.ToUInt16(parse[parse.Length - 1], 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setInstFreq(ch, freq);
            }
            else if (line.Contains("freq0") || line.Contains("freq1"))
            {
                parse = line.Split(new char[] { '=' });
                ushort avgfreq = Convert.ToUInt16(parse[parse.Length - 1], 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setAvgFreq(ch, avgfreq);
            }
            else if (line.Contains("Cnt/Minute0") || line.Contains("Cnt/Minute1"))
            {
                // Counts per minute use the same "name + channel digit = hex value" layout as the
                // lines above.
                parse = line.Split(new char[] { '=' });
                ushort cpm = Convert.ToUInt16(parse[parse.Length - 1], 16);
                int ch = int.Parse(parse[parse.Length - 2].Substring(parse[parse.Length - 2].Length - 1, 1));
                curCheckinData.setCPM(ch, cpm);
            }
            else if (line.Contains("battery")) 
            {
                parse = line.Split(delim1); 
                // The battery value is the last space token in parentheses, such as "(3600mV)". It
                // becomes "3600" in row 22 of the 16-bit report list. Values stored from earlier
                // checkin lines reach the screen only through refreshes like this one.
                if (parse[parse.Length - 1].EndsWith(")")) 
                {
                    parse[parse.Length - 1] = parse[parse.Length - 1].Trim(new char[] { '(', ')' });
                    reportlist_16bit.Items[22].SubItems[2].Text = parse[parse.Length - 1].Replace("mV", "");
                    curCommand = WIOMCommand.NONE;
                    updateModuleDataDisplayed();
                }
            } 
            // Checked apart from the chain above, so an unsolicited relay report is applied
            // whenever no command was pending. It uses the same five-token layout and 1-based
            // relay number as the PROGRAM_RELAY reply.
            if (line.Contains("Relay Output"))
            {
                if ((line.Contains("set LOW")) || (line.Contains("set HIGH")))
                {
                    parse = line.Split(delim1, StringSplitOptions.RemoveEmptyEntries);
                    if (parse.Length == 5 && int.TryParse(parse[2], out int i))
                    {
                        curCheckinData.setRelayOutput((i - 1), (ushort)((parse[4] == "HIGH") ? 1 : 0));
                        updateModuleDataDisplayed();
                    }
                }
            }
        }
    }
}
