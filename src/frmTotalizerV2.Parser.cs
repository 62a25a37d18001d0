/*
 * Reads one line of text from the connected device's serial console and updates the form according
 * to the command still waiting for a reply, held in curCommand. Each line has its trailing CR/LF
 * removed, prompt characters blanked and surrounding spaces trimmed. A switch on curCommand then
 * decides how to read it. A case that sees the last reply line it expects sets curCommand to NONE,
 * and a failure reply sets ABORT. A line the pending case does not recognise leaves curCommand
 * unchanged, so a reply spanning several lines is handled across several calls. Parsed values are
 * written to fixed rows of configlist and reportlist, to the dailyVolume, displayConfig,
 * zeroBtnOptions and radioStatsConfig forms, and to fields such as curAPversion, corporateID and
 * passphrase.
 */
#define OVERLAPPED
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.IO.Ports;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Linq;

namespace SyreMex
{
    public partial class frmTotalizerV2 : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
    {

        /// <summary>
        /// Handles one received line per call, and s may still carry its line ending. The method
        /// has no return value: its results are control updates and the new curCommand, which
        /// decides how the next call reads its line.
        /// </summary>
        void StringParser(string s)
        {
            const char CR = '\r'; /* 0x0D */
            const char LF = '\n'; /* 0x0A */
            // Separator used only for comma-delimited LOG records, which are split with empty
            // entries removed.
            char[] comma = { ',' };
            // Scratch variables shared by all cases of the switch. Each case overwrites whatever
            // it reads before using it.
            string[] items;
            string[] mitems;
            decimal temp;
            int chkradgrp;
            uint tempui;
            short temps;
            float tempf;
            sbyte tempsb;

            // Only the trailing CR and LF are removed here. The unstripped s is still used by the
            // banner check and the "\r\n" check below, so those two tests see the raw text.
            string line = s.TrimEnd(CR, LF);
            // A prompt character becomes a space and the following Trim drops it. For example "> K
            // Factor = 1.5" becomes "K Factor = 1.5", so Contains tests and last-token splits are
            // not thrown off by the prompt.
            line = line.Replace('>', ' ');
            line = line.Trim();

            // This test runs before the switch, on the raw text and ignoring case, so it fires
            // whatever command is pending. An upgrade banner containing "Fenletec" and "module"
            // therefore opens the reboot warning before the SFFS case reads its version.
            if ((s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria")))
            {
                // This test uses the cleaned line, lower-cased, so "Module" and "MODULE" match as
                // well.
                if (line.ToLower().Contains("module"))
                {
                    // Only one warning window exists at a time. A new one is made only when none
                    // has been made yet or the last one has been closed.
                    if ((rebootWarning == null || rebootWarning.IsDisposed))
                    {
                        // Builds the warning from entry 45 of ToolkitLocale.ProductNames and the
                        // BATT message kind. Show is non-modal, so parsing continues while the
                        // window stays open.
                        rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[45], frmRebootWarning.RB_MSG.BATT);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }

            // Catch <LF><CR> following an <LF><CR> for Modbus responses echoed from Device.
            if (curCommand == SerialCommand.RETURN &&
                s.Contains("\r\n")) // At least <CR><LF>.
            {
                // Ignore now and move on.
                curCommand = SerialCommand.NONE;
                // Returning here skips the switch, so the echoed line is never read as a reply to
                // any command.
                return;
            }
            // Dispatches on the pending command. A case that matches nothing just breaks, and
            // curCommand stays as it was for the next line.
            switch (curCommand)
            {
                // These commands get no parsing here. The break leaves curCommand unchanged, so
                // this method never finishes them.
                case SerialCommand.ABORT:
                case SerialCommand.RETURN:
                case SerialCommand.STATUS:
                case SerialCommand.RADIO_POWER:
                case SerialCommand.CIC_THEIGHT:
                case SerialCommand.CIC_CALDELAY:
                case SerialCommand.CIC_ZEROGET:
                case SerialCommand.CIC_ZEROSET:
                case SerialCommand.CIC_ZERORESET:
                case SerialCommand.CIC_MD:
                case SerialCommand.CIC_UNITS:
                case SerialCommand.PJM_SAMPLE_PERIOD_SEC:
                case SerialCommand.MODQ_UNITS:
                case SerialCommand.CIC_FLC_MINCHANGE:
                case SerialCommand.CIC_FLC_INTERVAL:
                case SerialCommand.CIC_FLC_FAILCOUNT:
                case SerialCommand.CIC_TOFFSET:
                    break;

                case SerialCommand.FTV2_LOW_FLOW_CUTOFF:
                    // Waits for the cutoff line and ignores any other line while the command is
                    // pending.
                    if (!(line.Contains("Low Flow Cutoff =")))
                        break;
                    // For "Low Flow Cutoff = 0.25" the split on '=' gives two parts, and " 0.25"
                    // is trimmed and parsed with the invariant culture. A line with a second '='
                    // breaks here and leaves the command pending.
                    items = line.Split('=');
                    if (items.Length != 2)
                        break;
                    if (float.TryParse(items[1].Trim(new char[] { ' ' }), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tempf))
                    {
                        // Shown with four decimals, so 0.25 appears as "0.2500".
                        tbLowFlowCutoff.Text = tempf.ToString("0.0000");
                    }
                    // The command finishes even if the number did not parse, and the text box then
                    // keeps its old value.
                    curCommand = SerialCommand.NONE;
                    break;
                // Accepts three kinds of unit line. Whichever of them arrives first ends the
                // command, and each one updates only its own control.
                case SerialCommand.FTV2_UNITS:
                    {
                        ushort outputUnits;
                        if (line.Contains("Volume Units ="))
                        {
                            // The value is the last space-separated token, so "Volume Units = 2"
                            // gives "2" and passes 2 to fillVolumeUnits.
                            items = line.Split(' ');

                            if (ushort.TryParse(items[items.Length - 1], out outputUnits))
                            {
                                fillVolumeUnits(outputUnits);
                            }

                            curCommand = SerialCommand.NONE;
                            break;
                        }

                        int kFactorUnits;
                        if (line.Contains("K-Factor Units ="))
                        {
                            items = line.Split(' ');

                            if (int.TryParse(items[items.Length - 1], out kFactorUnits))
                            {
                                fillKfactorUnits(kFactorUnits);
                            }

                            curCommand = SerialCommand.NONE;
                            break;
                        }

                        if (line.Contains("Timebase Units ="))
                        {
                            items = line.Split(' ');

                            int timebaseUnits;

                            if (int.TryParse(items[items.Length - 1], out timebaseUnits))
                            {
                                // Valid values are 0 to 3, used directly as the combo box
                                // position. A value of 4, for example, shows a status message and
                                // leaves the selection unchanged.
                                if (timebaseUnits < 0 || timebaseUnits > 3)
                                {
                                    statuslabel.Text = "Invalid Timebase units: Selections are numbered 0 to 3";
                                }
                                else
                                {
                                    cbTimebaseUnits.SelectedIndex = timebaseUnits;
                                }
                            }
                            curCommand = SerialCommand.NONE;
                            break;
                        }
                        break;
                    }
                // Reads an hour and minute from a line such as "contractPeriod = 06:30".
                case SerialCommand.FTV2_CONTRACT_PERIOD:
                    {
                        ushort contractHr;
                        ushort contractMin;

                        if (!(line.Contains("contractPeriod =")))
                            break;
                        items = line.Split(' ');
                        items[items.Length - 2] = items[items.Length - 2].Trim();
                        // The last token "06:30" is split on ':' into "06" and "30". Any other
                        // number of colon parts breaks and leaves the command pending.
                        mitems = items[items.Length - 1].Trim().Split(':');
                        if (mitems.Length != 2)
                            break;
                        // Unlike the TryParse calls used elsewhere, Convert.ToUInt16 throws a
                        // FormatException on non-numeric text instead of skipping the line.
                        contractHr = Convert.ToUInt16(mitems[0]);
                        contractMin = Convert.ToUInt16(mitems[1]);
                        // The date part is a fixed carrier date, and only the time reaches the
                        // picker. For the example the picker shows 06:30. An hour above 23 or a
                        // minute above 59 makes the DateTime constructor throw.
                        contractHour.Value = new DateTime(2014, 1, 1, contractHr, contractMin, 0);
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.MODQ_CONTRACT_DAY_OF_MONTH:
                    {
                        ushort contractDayOfMonth;

                        // Waits for the day-of-month line and ignores other lines.
                        if (!(line.Contains("contractDayofMonth =")))
                            break;
                        items = line.Split(' ');
                        // Takes the last token, for example "15" from "contractDayofMonth = 15". A
                        // parse failure breaks and leaves the command pending.
                        if (!ushort.TryParse(items[items.Length - 1].Trim(), out contractDayOfMonth))
                            break;
                        // The day is carried in a January date, so 0 or anything above 31 makes
                        // the DateTime constructor throw.
                        contractDayofMonth.Value = new DateTime(2014, 1, contractDayOfMonth);
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                case SerialCommand.FTV2_CLEAR_VOL:
                    {
                        string selectedTotal;
                        // Any line containing "Clear" is taken as the confirmation. Its last token
                        // names which totals were cleared.
                        if (!line.Contains("Clear"))
                            break;

                        items = line.Split(' ');
                        items[items.Length - 2] = items[items.Length - 2].Trim();
                        // For "Clear Yesterday" the selected word is "Yesterday". The comparisons
                        // below are case-sensitive.
                        selectedTotal = items[items.Length - 1].Trim();
                        // "All" zeroes report rows 3, 4, 5, 9 and 10 and all four summary labels
                        // on the daily volume form.
                        if (string.Compare("All", selectedTotal) == 0)
                        {
                            reportlist.Items[3].SubItems[2].Text = "0";
                            reportlist.Items[4].SubItems[2].Text = "0";
                            reportlist.Items[5].SubItems[2].Text = "0";
                            reportlist.Items[9].SubItems[2].Text = "0";
                            reportlist.Items[10].SubItems[2].Text = "0";

                            dailyVolume.lblCurrentMonthFlowTotal.Text = "Current Month Flow Total: 0";
                            dailyVolume.lbPreviousMonthFlowTotal.Text = "Previous Month Flow Total: 0";
                            dailyVolume.lblCurrentBatch.Text = "Current Batch Flow Total: 0";
                            dailyVolume.lblPreviousBatch.Text = "Previous Batch Flow Total: 0";
                        }
                        else if (string.Compare("Yesterday", selectedTotal) == 0)
                        {
                            reportlist.Items[4].SubItems[2].Text = "0";
                            dailyVolume.lblPreviousBatch.Text = "Previous Batch Flow Total: 0";
                        }
                        else if (string.Compare("Today", selectedTotal) == 0)
                        {
                            reportlist.Items[5].SubItems[2].Text = "0";
                            dailyVolume.lblCurrentBatch.Text = "Current Batch Flow Total: 0";
                        }
                        else if (string.Compare("ThisMonth", selectedTotal) == 0)
                        {
                            reportlist.Items[10].SubItems[2].Text = "0";
                            dailyVolume.lblCurrentMonthFlowTotal.Text = "Current Month Flow Total: 0";
                        }
                        else if (string.Compare("LastMonth", selectedTotal) == 0)
                        {
                            dailyVolume.lbPreviousMonthFlowTotal.Text = "Previous Month Flow Total: 0";
                        }

                        // An unrecognised word clears nothing but still ends the command.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                // A multi-line reply. LOG records add rows to the volume log, the volume lines
                // refresh summary labels, and a lone "!" ends the listing. The branches are tested
                // in order, so a line containing "LOG" is always treated as a record.
                case SerialCommand.FTV2_LOG_SHOW:
                    if (line.Contains("LOG"))
                    {
                        decimal battery = .1M;
                        ListViewItem item;
                        // A record such as "LOG,86400,12.5,2,3600" splits into five fields. Field
                        // 0 is the tag and is not read.
                        items = line.Split(comma,StringSplitOptions.RemoveEmptyEntries);
                        uint unixtime;
                        float volume;
                        ushort units;
                        ushort millivolts;
                        // Fewer than five fields, or any field that fails to parse below, drops
                        // the record without adding a row. The command stays pending.
                        if (items.Length < 5) break;
                        if (!uint.TryParse(items[1],out unixtime)) break;
                        if (!float.TryParse(items[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out volume)) break;
                        if (!ushort.TryParse(items[3], out units)) break;
                        if (!ushort.TryParse(items[4], out millivolts)) break;
                        
                        // The time field counts seconds from midnight on 1 January 2000. 86400
                        // becomes the next midnight and is shown as "01/02/00 00:00".
                        DateTime dateTime = new DateTime(2000, 1, 1, 0, 0, 0);
                        dateTime = dateTime.AddSeconds(unixtime);
                        // The battery voltage comes in millivolts: 3600 is shown as 3.600.
                        battery = millivolts / 1000M;
                        item = dailyVolume.volumeLog.Items.Add(dateTime.ToString("MM/dd/yy HH:mm"));
                        // The volume is written with the invariant culture, so 12.5 appears as
                        // "12.5" whatever the PC's locale.
                        item.SubItems.Add(volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        // Unit codes not listed here are shown as their number.
                        switch (units)
                        {
                            case 2:
                                item.SubItems.Add("gallons");
                                break;
                            case 3:
                                item.SubItems.Add("barrels");
                                break;
                            case 4:
                                item.SubItems.Add("cubic centimeters");
                                break;
                            case 6:
                                item.SubItems.Add("liters");
                                break;
                            case 7:
                                item.SubItems.Add("cubic meters");
                                break;
                            case 8:
                                item.SubItems.Add("cubic feet");
                                break;
                            case 9:
                                item.SubItems.Add("thousand cubic feet");
                                break;
                            default:
                                item.SubItems.Add(units.ToString());
                                break;
                        }
                        // With the example, millivolts 3600 gives 3.600, added as the last column.
                        item.SubItems.Add(battery.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture));

                        // A record leaves curCommand unchanged, so the next record or the closing
                        // "!" is read by this same case.
                        break;
                    }
                    else if(line.Contains("volumeLastMonth"))
                    {
                        float flowTotal;
                        items = line.Split(' ');
                        // If the last token is not a number, the label keeps its previous text.
                        if (!float.TryParse((items[items.Length - 1]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out flowTotal)) break;

                        // Only the label is updated here; no report row holds last month's total.
                        dailyVolume.lbPreviousMonthFlowTotal.Text = "Previous Month Flow Total: " + flowTotal.ToString();
                        break;
                    }
                    else if (line.Contains("volumeThisMonth"))
                    {
                        float flowTotal;
                        items = line.Split(' ');
                        if (!float.TryParse((items[items.Length - 1]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out flowTotal)) break;

                        dailyVolume.lblCurrentMonthFlowTotal.Text = "Current Month Flow Total: " + flowTotal.ToString();
                        // Also refreshes report row 10, the same row the NONE case fills from
                        // check-in reports.
                        reportlist.Items[10].SubItems[2].Text = flowTotal.ToString();
                        break;
                    }
                    else if (line.Contains("volumeThisPeriod"))
                    {
                        float flowTotal;
                        items = line.Split(' ');
                        if (!float.TryParse((items[items.Length - 1]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out flowTotal)) break;

                        // In this listing only the label is updated. The check-in path also writes
                        // report row 5.
                        dailyVolume.lblCurrentBatch.Text = "Current Batch Flow Total: " + flowTotal.ToString();
                        break;
                    }
                    else if (line.Contains("volumeLastPeriod"))
                    {
                        float finalBatchVol;
                        items = line.Split(' ');
                        if (!float.TryParse((items[items.Length - 1]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out finalBatchVol)) break;

                        dailyVolume.lblPreviousBatch.Text = "Previous Batch Flow Total: " + finalBatchVol.ToString();
                        // Updates both the label and report row 4.
                        reportlist.Items[4].SubItems[2].Text = finalBatchVol.ToString();

                        break;
                    }
                    else if (string.Compare(line, "!") == 0)
                    {
                        // Columns are sized to their headers once, after all rows have been added.
                        dailyVolume.volumeLog.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.FTV2_LOG_ERASE:
                    // The erase command stays pending until the device sends the bare "!" line.
                    if (string.Compare(line, "!") == 0)
                    {
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.FTV2_LOG_REGISTERS:
                    // "Enabled" is checked first. The test is case-sensitive, so a "Disabled"
                    // reply does not match it and falls to the next branch.
                    if (line.Contains("Enabled"))
                    {
                        LogViaModbusToolStripMenuItem.Checked = true;
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("Disabled"))
                    {
                        LogViaModbusToolStripMenuItem.Checked = false;
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    // A line containing neither word leaves the command pending.
                    break;
                case SerialCommand.FTV2_LCD_ALWAYS_ON:
                    // "TRUE" is tested before "FALSE", and both are case-sensitive. The result
                    // goes to config row 13 and to the menu check mark.
                    if (line.Contains("TRUE"))
                    {
                        configlist.Items[13].SubItems[1].Text = "Yes";
                        LCDAlwaysOnToolStripMenuItem.Checked = true;
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("FALSE"))
                    {
                        configlist.Items[13].SubItems[1].Text = "No";
                        LCDAlwaysOnToolStripMenuItem.Checked = false;
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.FTV2_DISPLAY_CONFIG:
                    // displayCode is declared at switch-block scope, like batchMode and the other
                    // section-level variables below.
                    ushort displayCode;
                    if (!line.Contains("Display Config = "))
                        break;
                    // "Display Config = 5" splits into "Display Config " and " 5". ushort.TryParse
                    // with default styles accepts the surrounding spaces, so 5 is passed on.
                    items = line.Split(new char[] { '=' },StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length == 2 && ushort.TryParse(items[1], out displayCode))
                    {
                        displayConfig.fillDisplayConfig(displayCode);
                    }
                    // The command ends even when the code did not parse.
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.FTV2_BATCHMODE:
                    bool batchMode;
                    // The trailing space in the search text means the line must carry a value
                    // after the keyword.
                    if (!line.Contains("BATCHMODE "))
                        break;
                    items = line.Split(' ');
                    // "BATCHMODE True" gives exactly two tokens. bool.TryParse ignores case, so
                    // "true" and "TRUE" also work.
                    if (items.Length == 2)
                    {
                        if (bool.TryParse(items[1], out batchMode))
                        {
                            bBatchMode = batchMode;
                            // Batch labels are shown in batch mode and the monthly labels
                            // otherwise. Exactly one pair is visible.
                            dailyVolume.lblCurrentBatch.Visible = bBatchMode;
                            dailyVolume.lblPreviousBatch.Visible = bBatchMode;
                            dailyVolume.lblCurrentMonthFlowTotal.Visible = !bBatchMode;
                            dailyVolume.lbPreviousMonthFlowTotal.Visible = !bBatchMode;

                            // The month-zeroing menu items are enabled only when monthly totals
                            // are supported and batch mode is off.
                            zeroThisMonthFlowTotalToolStripMenuItem.Enabled = bMonthlyTotalsSupported && !bBatchMode;
                            zeroLastMonthsFlowTotalToolStripMenuItem.Enabled = bMonthlyTotalsSupported && !bBatchMode;
                            zeroBtnOptions.enableBatchMode(bBatchMode);
                            displayConfig.enableBatchMode(bBatchMode);
                        }
                        // A two-token line finishes the command even if its value was not a
                        // boolean.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("ERROR"))
                    {
                        curCommand = SerialCommand.ABORT;
                        break;
                    }
                    break;
                case SerialCommand.FTV2_GRANDTOTAL_ZERO_ENABLE:
                    if (!line.Contains("GRANDTOTAL_ZERO_ENABLE "))
                        break;
                    items = line.Split(' ');
                    if (items.Length == 2)
                    {
                        // This reuses the batchMode variable declared in the FTV2_BATCHMODE
                        // section, since a switch block is one scope. The out argument assigns it
                        // here, and the form's bBatchMode field is not touched.
                        if (bool.TryParse(items[1], out batchMode))
                        {
                            // Passes the reported flag to the zero-button options. Like the
                            // batch-mode case, it needs exactly two tokens, and ERROR aborts.
                            zeroBtnOptions.enableBatchGrandTotalZeroEnable(batchMode);
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("ERROR"))
                    {
                        curCommand = SerialCommand.ABORT;
                        break;
                    }
                    break;
                case SerialCommand.FTV2_BATCH_ZERO_ENABLE:
                    if (!line.Contains("BATCH_ZERO_ENABLE "))
                        break;
                    items = line.Split(' ');
                    if (items.Length == 2)
                    {
                        // Same pattern as the grand-total case, but it sets the batch zero option.
                        if (bool.TryParse(items[1], out batchMode))
                        {
                            zeroBtnOptions.enableBatchZeroEnable(batchMode);
                        }
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("ERROR"))
                    {
                        curCommand = SerialCommand.ABORT;
                        break;
                    }
                    break;
                case SerialCommand.FTV2_ZERO_VOLUMERESETTABLE:
                    if (!line.Contains("RESETTABLE_TOTAL_ZEROED"))
                        break;
                    // Report row 9 holds the resettable total, zeroed once the device confirms.
                    reportlist.Items[9].SubItems[2].Text = "0";
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.FTV2_RESETTABLE_MODE:
                    byte resettableMode;
                    if (!line.Contains("Resettable Mode ="))
                        break;
                    // The value after '=' keeps its leading space, which byte.TryParse accepts. A
                    // value above 255 fails to parse, and the command still ends.
                    items = line.Split(new char[]{'='}, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length != 2) break;
                    if (byte.TryParse(items[1], out resettableMode))
                    {
                        zeroBtnOptions.setResettableMode(resettableMode);
                    }
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.FTV2_RESETTABLE_PERIOD:
                    byte resettablePeriod;
                    if (!line.Contains("Resettable Period ="))
                        break;
                    items = line.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length != 2) break;
                    if (byte.TryParse(items[1], out resettablePeriod))
                    {
                        // Same handling as the resettable mode, with the value going to the period
                        // setting.
                        zeroBtnOptions.setResettablePeriod(resettablePeriod);
                    }
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.CLOCK:
                    if (!(line.Contains("Current Time:")))
                        break;
                    DateTime clockTime;
                    // The first ':' is the one after "Current Time", so the time's own colons stay
                    // in the text. DateTime.TryParse reads it with the current culture's formats.
                    if (DateTime.TryParse(line.Substring(line.IndexOf(':') + 1).Trim(), out clockTime))
                    {
                        clockselect.Value = clockTime;
                        curCommand = SerialCommand.NONE;
                    }
                    else
                    {
                        // The message box is modal, so this call does not return until the user
                        // dismisses it.
                        MessageBox.Show("The clock is not set.\nPlease set the clock to the current time.",
                                        "Clock Not Set",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        // A clock the PC cannot parse aborts the command.
                        curCommand = SerialCommand.ABORT;
                    }
                    break;
                /* Modbus */
                case SerialCommand.LIST: // Must be careful on this one...
                    // The wait-time line does not end LIST, and parsing continues until the node
                    // ID line arrives.
                    if (line.Contains("current wait time is"))
                    {
                        items = line.Split(' ');
                        // Exactly seven space-separated tokens are expected, with the number at
                        // position 4.
                        if (items.Length != 7)
                            break;
                        temp = 0M;
                        // decimal.Parse uses the current culture and throws on non-numeric text.
                        temp = decimal.Parse(items[4]);
                        // The raw value is divided by 20, so 600 gives 30.
                        temp /= 20M;
                        // A raw 65535 divides to exactly 3276.75, and that result is stored as 0.
                        sensorOnTime = temp == 3276.75M ? 0M : temp;
                        break;
                    }
                    else if (line.Contains("current node ID"))
                    {
                        items = line.Split(' ');
                        // "current node ID 17" has exactly four tokens, and "17" goes to config
                        // row 1 and the Modbus ID box.
                        if (items.Length != 4)
                            break;
                        configlist.Items[1].SubItems[1].Text = items[3];
                        modbusidbox.Text = items[3];
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("Invalid slave address needs to be in the range of 1-240"))
                    {
                        // An out-of-range reply ends the command and shows "Invalid" in config row
                        // 1.
                        configlist.Items[1].SubItems[1].Text = "Invalid";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.ID: // Must be careful on this one...
                    if (line.Contains("Modbus ID set to"))
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.CHECKIN_INTERVAL:
                    // Both capitalisations of the confirmation are accepted.
                    if (!line.Contains("Checkin Interval set to") && !line.Contains("Checkin interval set to"))
                        break;
                    items = line.Split(' ');
                    // "Checkin Interval set to 30 seconds" has six tokens, with the number at 4
                    // and the unit word at 5.
                    if (items.Length != 6)
                        break;
                    // Trim('S') strips an uppercase S from either end of the number token. A
                    // lowercase s is left in place.
                    items[4] = items[4].Trim('S');
                    decimal tempdec;
                    if (decimal.TryParse(items[4], out tempdec))
                    {
                        // The flag passed is false only for the exact word "seconds". Any other
                        // unit word passes true.
                        set_checkinbox(tempdec, items[5] == "seconds" ? false : true);
                    }
                    curCommand = SerialCommand.NONE;
                    break;
                // A multi-line reply. Vendor, device name and firmware lines are read in any
                // order, and only the radio firmware line ends the command.
                case SerialCommand.INFO: // Must be careful on this one...
                    if (line.Contains("Vendor"))
                    {
                        // Splitting on ':' must give exactly two parts, so a value that itself
                        // contains a colon is skipped.
                        items = line.Split(':');
                        if (items.Length != 2)
                            break;
                        ToolkitLocale.HandleVendorName(this, items[1].Trim());
                        break;
                    }
                    else if (line.Contains("Device Name"))
                    {
                        items = line.Split(':');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        // The device-type text must match exactly after trimming. On a match,
                        // config row 0 gets the internal type name and the command continues.
                        if (items[1] == "FLOW TOTALIZER V2")
                        {
                            configlist.Items[0].SubItems[1].Text = "TOTALIZERV2";
                            break;
                        }
                        else
                        {
                            // Any other device type sets ABORT before the modal warning is shown.
                            curCommand = SerialCommand.ABORT;
                            string msg = "A different device type has been detected.\n\n" +
                                        "Please confirm that the connected device is a Flow Totalizer V2\n\n" +
                                        "Details:\n" +
                                        "  Supported Device Type: FLOW TOTALIZER V2\n" +
                                        "  Detected Device Type  : " + items[1];
                            string title = "Device Type Conflict";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBoxIcon icon = MessageBoxIcon.Warning;
                            MessageBox.Show(msg, title, buttons, icon);
                            break;
                        }
                    }
                    else if (line.Contains("AP Firmware"))
                    {
                        items = line.Split(':');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        // Leading 'r' characters are removed, so "r1.23" becomes "1.23" before it
                        // is shown in config row 4.
                        items[1] = items[1].TrimStart('r');
                        configlist.Items[4].SubItems[1].Text = items[1];
                        string[] vi;
                        vi = items[1].Split('.');
                        // With two dot-parts the whole text parses as one decimal: "1.23" gives
                        // 1.23 and an engineering revision of 0. If the parse fails, versionnum is
                        // 0 and so is curAPversion.
                        if (vi.Length == 2)
                        {
                            decimal versionnum;
                            bool ret;
                            ret = decimal.TryParse(items[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out versionnum);
                            curAPversion = versionnum;
                            curEngrRevison = 0;
                        }
                        else if (vi.Length == 3)
                        {
                            decimal ver_major = 0M;
                            decimal ver_minor = 0M;
                            decimal ver_engrev = 0M;
                            vi = items[1].Split('.');
                            decimal.TryParse(vi[0], out ver_major);
                            decimal.TryParse(vi[1], out ver_minor);
                            decimal.TryParse(vi[2], out ver_engrev);
                            curAPversion = ver_major + (ver_minor / 100M);
                            curEngrRevison = ver_engrev;
                        }
                        else
                            break;
                        break;
                    }
                    else if (line.Contains("Engr. Revision"))
                    {
                        items = line.Split(':');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        // Appends to the AP firmware text already in row 4, so "1.23" and revision
                        // "4" show as "1.23.4". This relies on the AP Firmware line arriving
                        // first.
                        configlist.Items[4].SubItems[1].Text += "." + items[1];
                        decimal tempver;
                        // A non-numeric revision makes TryParse yield 0, and 0 is stored.
                        decimal.TryParse(items[1], out tempver);
                        curEngrRevison = tempver;
                        break;
                    }
                    else if (line.Contains("Radio Firmware"))
                    {
                        items = line.Split(':');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        items[1] = items[1].TrimStart('r');
                        decimal radVersion = 0M;
                        // decimal.Parse throws on text that is not a number. Here the text is read
                        // with the invariant culture.
                        radVersion = decimal.Parse(items[1], System.Globalization.CultureInfo.InvariantCulture);
                        // A value of 128 or more is reduced by 128 and marked as sleeping. For
                        // example 130.5 becomes 2.5 and is shown as "2.5 (sleeping)".
                        if (radVersion >= 128)
                        {
                            radVersion -= 128;
                            items[1] = radVersion.ToString() + " (sleeping)";
                        }
                        // Versions below 2.5 clear encryption_supported and uncheck and disable
                        // the encryption check box. 2.5 itself keeps them as they are.
                        if (radVersion < 2.5M)
                        {
                            encryption_supported = cryptoOn.Checked = cryptoOn.Enabled = false;
                        }
                        configlist.Items[5].SubItems[1].Text = items[1];
                        // The radio warning is hidden when the radio reported sleeping and shown
                        // otherwise.
                        if (items[1].Contains("sleeping")) radioWarning.Visible = false;
                        else radioWarning.Visible = true;
                        // These calls run once per INFO reply, after the fields set by earlier
                        // lines of the same reply.
                        updateBatteryLife(this, new EventArgs());
                        setVersionDependentFlags();
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.DEVNAME: // Must be careful on this one...
                    if (!(line.Contains("DEVICE NAME set to")))
                        break;
                    items = line.Split(' ');
                    // "DEVICE NAME set to" with nothing after it is four tokens and means no name,
                    // so the row shows "not set" and the box is cleared.
                    if (items.Length == 4)
                    {
                        configlist.Items[2].SubItems[1].Text = "not set";
                        nodenamebox.Text = "";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (items.Length != 5)
                        break;
                    configlist.Items[2].SubItems[1].Text = items[4].Trim();
                    nodenamebox.Text = items[4].Trim();
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.RADIO:
                    // "NOT CONNECTED" is tested first because it also contains "CONNECTED".
                    if (line.Contains("NOT CONNECTED"))
                    {
                        configlist.Items[3].SubItems[1].Text = "DISCONNECTED";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("RSSI="))
                    {
                        items = line.Split('=');
                        if (items.Length != 2)
                            break;
                        // The RSSI value must fit a signed byte: "RSSI=-70" shows "Connected
                        // -70dBm". This line does not end the command.
                        if (!sbyte.TryParse(items[1], out tempsb))
                            break;
                        configlist.Items[3].SubItems[1].Text = "Connected " + tempsb + "dBm";
                        break;
                    }
                    else if (line.Contains("CONNECTED"))
                    {
                        // A plain "CONNECTED" overwrites the row only while it still reads
                        // "Unknown", so an RSSI text written earlier is kept.
                        if (configlist.Items[3].SubItems[1].Text == "Unknown")
                            configlist.Items[3].SubItems[1].Text = "CONNECTED";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("* invalid operand"))
                    {
                        // The device rejected the request, so the link state is shown as
                        // "Unknown".
                        configlist.Items[3].SubItems[1].Text = "Unknown";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                // A multi-line settings dump. Each recognised line updates one control, and the
                // "uart1_baud =" line ends the command.
                case SerialCommand.RADIO_SHOW:
                    if (line.Contains("Radio group select"))
                    {
                        items = line.Split(' ');
                        // The group number is the fourth space-separated token. If it does not
                        // parse, the group box is left unchanged.
                        if (!int.TryParse(items[3], out chkradgrp))
                        {
                            break;
                        }
                        set_radiogroupbox(chkradgrp);
                        break;
                    }
                    else if (line.Contains("radio_power ="))
                    {
                        items = line.Split('=');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        // ushort.Parse throws on non-numeric text. The value is shown in config
                        // row 11.
                        temps = (short)ushort.Parse(items[1]);
                        configlist.Items[11].SubItems[1].Text = temps.ToString();
                        break;
                    }
                    else if (line.Contains("radio_mode ="))
                    {
                        items = line.Split('=');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        if (!uint.TryParse(items[1], out tempui))
                            break;
                        // A mode of 0 shows the first radio-mode name, and any other number shows
                        // the fourth.
                        configlist.Items[8].SubItems[1].Text = tempui == 0 ? sfSettings.strRadioMode[0] : sfSettings.strRadioMode[3];
                        break;
                    }
                    else if (line.Contains("node_address ="))
                    {
                        items = line.Split('=');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        configlist.Items[6].SubItems[1].Text = items[1];
                        break;
                    }
                    else if (line.Contains("corporate ID ="))
                    {
                        items = line.Split('=');
                        if (items.Length != 2)
                            break;
                        // corporateID is assigned before the display checks. int.TryParse accepts
                        // the leading space, and a failure sets it to 0 and skips the rest.
                        if (!int.TryParse(items[1], out corporateID))
                            break;
                        items[1] = items[1].Trim();
                        // Row 7 is left alone while it shows "<Encrypted>", and the key box is
                        // filled only when encryption is off.
                        if (configlist.Items[7].SubItems[1].Text != "<Encrypted>")
                            configlist.Items[7].SubItems[1].Text = items[1];
                        if (cryptoOn.Checked)
                            break;
                        cryptoKey.Text = items[1];
                        break;
                    }
                    else if (line.Contains("network ="))
                    {
                        items = line.Split('=');
                        if (items.Length != 2)
                            break;
                        items[1] = items[1].Trim();
                        // Trailing '-' characters are removed first, so "5-" parses as 5.
                        items[1] = items[1].TrimEnd('-');
                        if (!int.TryParse(items[1], out chkradgrp))
                            break;
                        set_radionetworkbox(chkradgrp);
                        break;
                    }
                    else if (line.Contains("uart1_baud ="))
                    {
                        // This is the last line of the dump that is handled, and it finishes
                        // RADIO_SHOW.
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                case SerialCommand.RADIO_CAL:
                    // The match includes the exact run of spaces before '='.
                    if (!(line.Contains("key         =")))
                        break;
                    int tempcalradgrp;
                    items = line.Split('=');
                    // The value is trimmed and its first two characters are dropped, then the rest
                    // is read as hex. "0x2001" becomes 0x2001. The length check runs on the
                    // untrimmed text.
                    if (items[1].Length < 2 || !int.TryParse(items[1].Trim().Substring(2),
                                       System.Globalization.NumberStyles.HexNumber,
                                       null, out tempcalradgrp))
                        break;
                    // The command ends before the comparison, so both outcomes finish it.
                    curCommand = SerialCommand.NONE;
                    // Only a value equal to 0x2001 skips the not-calibrated warning.
                    if (tempcalradgrp == 0x2001)
                        break;
                    MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    break;
                case SerialCommand.RADIO_MODE:
                    if (!(line.Contains("----mode =")))
                        break;
                    // Only the confirmation is awaited; the mode value itself is not read.
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.RADIO_CORPID:
                    if (!(line.Contains("----corporate ID =")))
                        break;
                    // The prefix "----corporate ID =" is 18 characters, so skipping 19 also drops
                    // the character after '='. This offset only lines up when the line starts with
                    // that prefix.
                    string cc = line.Substring(19);
                    // The last four characters are dropped too, and what remains is the ID text.
                    cc = cc.Substring(0, cc.Length - 4);
                    if (configlist.Items[7].SubItems[1].Text != "<Encrypted>")
                        configlist.Items[7].SubItems[1].Text = cc;
                    if (!cryptoOn.Checked) cryptoKey.Text = cc;
                    // A non-numeric ID leaves corporateID at 0, because TryParse assigns 0 on
                    // failure.
                    int.TryParse(cc, out corporateID);
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.RADIO_KEY:
                    if (!(line.Contains("Key: ")))
                        break;
                    // The password mask is turned off, so whatever the key box shows next is
                    // readable.
                    cryptoKey.UseSystemPasswordChar = false;
                    // "Key: " is five characters, so kk is the key text after it.
                    string kk = line.Substring(5);
                    // "Not Set" turns encryption off, shows the corporate ID in its place and
                    // empties passphrase.
                    if (kk == "Not Set")
                    {
                        cryptoOn.Checked = cryptoAP.Checked = false;
                        configlist.Items[7].SubItems[1].Text = cryptoKey.Text = corporateID.ToString();
                        passphrase = "";
                    }
                    else if (kk == "Not Readable")
                    {
                        cryptoOn.Checked = true;
                        passphrase = cryptoKey.Text = "<not shown>";
                        configlist.Items[7].SubItems[1].Text = "<Encrypted>";
                        cryptoAP.Checked = true;
                    }
                    else
                    {
                        cryptoOn.Checked = true;
                        cryptoAP.Checked = false;
                        passphrase = cryptoKey.Text = kk;
                        configlist.Items[7].SubItems[1].Text = "<Encrypted>";
                    }
                    curCommand = SerialCommand.NONE;
                    break;
                // Both commands wait for the same network-group confirmation.
                case SerialCommand.RADIO_GROUP:
                case SerialCommand.RADIO_NETWORK:
                    if (!(line.Contains("----network group =")))
                        break;
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.PROGRAM_MODE:
                    if (!(line.Contains("PROGRAM MODE")))
                        break;
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.PROGRAM_WAIT:
                    if (!(line.Contains("Wait time set to")))
                        break;
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.PROGRAM_KFACTOR:
                    if (!(line.Contains("K Factor =")))
                        break;
                    // The last token is the value: "K Factor = 12.3456" is parsed with the
                    // invariant culture and shown as "12.346".
                    items = line.Split(' ');
                    decimal tempdec2;
                    if (decimal.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out tempdec2))
                    {
                        kfactor.Text = tempdec2.ToString("0.000");
                    }
                    // The command ends whether or not the number parsed.
                    curCommand = SerialCommand.NONE;
                    break;

                #region Reports
                // Check-in reports are also read when no command is pending, so unsolicited
                // reports update the form. Rows: 0 volume units, 1 K-factor units, 2 timebase
                // units, 3 volume to date, 4 last period, 5 this period, 6 average flow, 7 instant
                // flow, 8 K factor, 9 resettable, 10 this month, 11 low battery, 12 battery.
                case SerialCommand.NONE:
                case SerialCommand.CHECKIN:
                    // "battery" is tested before "low batt", so a line reading "low battery" would
                    // land in this branch.
                    if (line.Contains("battery"))
                    {
                        items = line.Split(' ');
                        // Parentheses are trimmed from the last token and "mV" is removed, so
                        // "(3600mV)" is shown as "3600".
                        items[items.Length - 1] = items[items.Length - 1].Trim(new char[] { '(', ')' });
                        reportlist.Items[12].SubItems[2].Text = items[items.Length - 1].Replace("mV", "");
                        break;
                    }
                    else if (line.Contains("low batt"))
                    {
                        items = line.Split(' ');
                        ushort lowBatt;
                        // A non-numeric threshold leaves row 11 unchanged.
                        if (!ushort.TryParse(items[items.Length - 1], out lowBatt))
                            break;

                        reportlist.Items[11].SubItems[2].Text = lowBatt.ToString();
                        break;
                    }
                    if (line.Contains("volumeUnits"))
                    {
                        items = line.Split(' ');
                        ushort outputUnits;
                        if (!ushort.TryParse(items[items.Length - 1], out outputUnits))
                            break;

                        reportlist.Items[0].SubItems[2].Text = outputUnits.ToString();
                        break;
                    }
                    else if (line.Contains("kFactorUnits"))
                    {
                        items = line.Split(' ');
                        ushort kfactrUnits;
                        if (!ushort.TryParse(items[items.Length - 1], out kfactrUnits))
                            break;

                        reportlist.Items[1].SubItems[2].Text = kfactrUnits.ToString();
                        break;
                    }
                    else if (line.Contains("timebaseUnits"))
                    {
                        items = line.Split(' ');
                        ushort tbUnits;
                        if (!ushort.TryParse(items[items.Length - 1], out tbUnits))
                            break;

                        reportlist.Items[2].SubItems[2].Text = tbUnits.ToString();
                        break;
                    }
                    else if (line.Contains("volumeToDate"))
                    {
                        items = line.Split(' ');
                        float volumeToDate;
                        if (!float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out volumeToDate))
                            break;

                        reportlist.Items[3].SubItems[2].Text = volumeToDate.ToString();
                        break;
                    }
                    else if (line.Contains("volumeLastPeriod"))
                    {
                        items = line.Split(' ');
                        float finalBatchVol;
                        if (!float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out finalBatchVol))
                            break;

                        dailyVolume.lblPreviousBatch.Text = "Previous Batch Flow Total: " + finalBatchVol.ToString();
                        reportlist.Items[4].SubItems[2].Text = finalBatchVol.ToString();

                        break;
                    }
                    else if (line.Contains("volumeThisPeriod"))
                    {
                        items = line.Split(' ');
                        float currBatchVol;
                        if (!float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out currBatchVol))
                            break;

                        dailyVolume.lblCurrentBatch.Text = "Current Batch Flow Total: " + currBatchVol.ToString();
                        reportlist.Items[5].SubItems[2].Text = currBatchVol.ToString();

                        break;
                    }
                    else if (line.Contains("volumeThisMonth"))
                    {
                        items = line.Split(' ');
                        float volumeThisMonth;
                        if (float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out volumeThisMonth))
                        {
                            dailyVolume.lblCurrentMonthFlowTotal.Text = "Current Month Flow Total: " + volumeThisMonth.ToString();
                            reportlist.Items[10].SubItems[2].Text = volumeThisMonth.ToString();
                        }
                        // volumeThisMonth always ends the report, whether or not its value parsed,
                        // and the button caption is reset.
                        forcecheckin.Text = "Update Reported Sensor Values";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("volumeLastMonth"))
                    {
                        items = line.Split(' ');
                        float volumeLastMonth;
                        if (!float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out volumeLastMonth))
                            break;

                        dailyVolume.lbPreviousMonthFlowTotal.Text = "Previous Month Flow Total: " + volumeLastMonth.ToString();
                        break;
                    }
                    else if (line.Contains("flowAvg"))
                    {
                        items = line.Split(' ');
                        float temper;

                        if (!float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out temper))
                            break;
                        reportlist.Items[6].SubItems[2].Text = temper.ToString();
                        break;
                    }
                    else if (line.Contains("flowInstant"))
                    {
                        items = line.Split(' ');
                        float instantFlowRate;

                        if (!float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out instantFlowRate))
                            break;
                        reportlist.Items[7].SubItems[2].Text = instantFlowRate.ToString();
                        break;
                    }
                    else if (line.Contains("K factor"))
                    {
                        items = line.Split(' ');
                        float kfactor;

                        if (float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out kfactor))
                        {
                            reportlist.Items[8].SubItems[2].Text = kfactor.ToString("0.000");
                        }

                        // When the device supports a resettable total, the report goes on to
                        // volumeResettable, so it does not end here.
                        if (bResettableTotalSupported) break;
                        forcecheckin.Text = "Update Reported Sensor Values";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("volumeResettable"))
                    {
                        items = line.Split(' ');
                        float instantFlowRate;

                        if (float.TryParse(items[items.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out instantFlowRate))
                        {
                            reportlist.Items[9].SubItems[2].Text = instantFlowRate.ToString();
                        }

                        // When monthly totals are supported, the report goes on to the monthly
                        // lines, so it ends only at volumeThisMonth.
                        if (bMonthlyTotalsSupported) break;
                        forcecheckin.Text = "Update Reported Sensor Values";
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    break;
                #endregion
                #region Programming
                // Programming commands get no handling here. The breaks leave curCommand
                // unchanged.
                case SerialCommand.PROGRAM_ENDIAN:
                    break;
                case SerialCommand.PROGRAM_ERASE:
                    break;
                case SerialCommand.PROGRAM_DEVNAME:
                    break;
                case SerialCommand.PROGRAM_MAP:
                    break;
                case SerialCommand.PROGRAM_ID:
                    break;
                case SerialCommand.PROGRAM_STEP:
                    break;
                case SerialCommand.PROGRAM_TFID:
                    break;
                case SerialCommand.PROGRAM_WAIT2:
                    break;
                case SerialCommand.PROGRAM_GAIN:
                    break;
                case SerialCommand.MODQ_CONTRACT_PERIOD:
                    break;
                #endregion
                #region SFFS
                // These file commands are not parsed here either, and curCommand is left as it is.
                case SerialCommand.SFFS_DELETE:
                    break;
                case SerialCommand.SFFS_OPEN:
                    break;
                case SerialCommand.SFFS_CLOSE:
                    break;
                case SerialCommand.SFFS_READ:
                    break;
                case SerialCommand.SFFS_CHECKHDR:
                    break;

                // These file and upgrade commands share one handler. Most finish on any line
                // containing "OK" and abort on "FAILED", with "OK" tested first.
                case SerialCommand.SFFS_CREATE:
                case SerialCommand.SFFS_WRITE:
                case SerialCommand.SFFS_WRITE_DATA:
                case SerialCommand.SFFS_ERASE:
                case SerialCommand.SFFS_BOOTUPGRADE:
                case SerialCommand.SFFS_RADIOUPGRADE:
                case SerialCommand.SFFS_APPUPGRADE:
                case SerialCommand.SFFS_CHECKFILE:
                    // For a radio upgrade, the text after '=' on the version line is stored in
                    // nfm.fwUpPrompt. The same line is then still checked for OK or FAILED.
                    if ((curCommand == SerialCommand.SFFS_RADIOUPGRADE) && (line.Contains("Version")))
                    {
                        items = line.Split('=');
                        nfm.fwUpPrompt = items[1].Trim();
                    }
                    if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                    {
                        // An application upgrade waits for a banner line containing the vendor
                        // word and "module". It never reaches the OK and FAILED checks below.
                        if (!(line.Contains("Fenletec") && line.Contains("module")))
                            break;
                        items = line.Split(' ');
                        foreach (string str in items)
                        {
                            // Every token starting with 'r' has its leading r's stripped and is
                            // stored, so the last such token is the one kept.
                            if (str.StartsWith("r"))
                            {
                                nfm.fwUpPrompt = str.TrimStart('r');
                                curCommand = SerialCommand.NONE;
                            }
                        }
                        break;
                    }
                    if (line.Contains("OK"))
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (line.Contains("FAILED"))
                    {
                        curCommand = SerialCommand.ABORT;
                        break;
                    }
                    break;

                case SerialCommand.SFFS_BLINFO:
                    // A BOOTLOADER_V1 reply ends the command without reading a version number.
                    if (line.Contains("BOOTLOADER_V1"))
                    {
                        curCommand = SerialCommand.NONE;
                        break;
                    }

                    // "BLVER=3" splits on '=' and space into "BLVER" and "3". int.Parse throws if
                    // the second part is not a number.
                    items = line.Split('=', ' ');
                    if (items[0] == "BLVER")
                    {
                        bootloader_version = int.Parse(items[1]);
                        curCommand = SerialCommand.NONE;
                        // The version is passed to frmMain.checkforMainboardUpdate under the
                        // "node_bootloader" name, and the result sets whether the update indicator
                        // is visible.
                        blUpdateAvailable.Visible = frmMain.checkforMainboardUpdate("node_bootloader", bootloader_version, false);
                    }
                    else
                    {
                        // Any other line also ends the command, so only the first line after the
                        // request is examined.
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.SFFS_CHECKFWI:
                    break;
                #endregion
                #region Advanced
                // Reboot and monitor replies are not parsed, and curCommand stays as it is.
                case SerialCommand.REBOOT:
                    break;
                case SerialCommand.MONITOR:
                    break;
                #endregion
                #region FTV2 Response Cases
                case SerialCommand.RADIO_STATS:
                    /* Example response:
                     * 
                     * Radio Stats Settings: 0 1
                     * Radio Stats Enabled: 0
                     * Radio Stats Interval: 1
                     * 
                     */
                    if (line.Contains("Radio Stats Enabled"))
                    {
                        items = line.Split(' ');

                        uint radioStatsEnable;
                        // An enable value of 1 checks the box and any other number unchecks it. A
                        // parse failure leaves the command pending.
                        if (uint.TryParse(items[items.Length - 1], out radioStatsEnable))
                        {
                            radioStatsConfig.chkRadioStatsEnable.Checked = (1 == radioStatsEnable);
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (line.Contains("Radio Stats Interval"))
                    {
                        items = line.Split(' ');

                        uint radioStatsInterval;
                        // Only intervals from 1 to 24 are accepted and end the command. 0 or 25
                        // are ignored, and the command stays pending.
                        if (uint.TryParse(items[items.Length - 1], out radioStatsInterval)
                               &&  (0 < radioStatsInterval)
                               && (24 >= radioStatsInterval))
                        {
                            radioStatsConfig.tbRadioStatsInterval.Text = radioStatsInterval.ToString();
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    else if (line.Contains("Radio Stats Settings"))
                    {
                        // "Radio Stats Settings: 0 1" splits into five tokens, with enable at
                        // position 3 and interval at 4. It uses the same 1 to 24 rule for the
                        // interval.
                        items = line.Split(' ');

                        uint radioStatsEnable;
                        if (uint.TryParse(items[3], out radioStatsEnable))
                        {
                            radioStatsConfig.chkRadioStatsEnable.Checked = (1 == radioStatsEnable);
                        }

                        uint radioStatsInterval;
                        if (uint.TryParse(items[4], out radioStatsInterval)
                               && (0 < radioStatsInterval)
                               && (24 >= radioStatsInterval))
                        {
                            radioStatsConfig.tbRadioStatsInterval.Text = radioStatsInterval.ToString();
                        }

                        // The Settings line ends the command even if neither value parsed. In the
                        // example reply it comes first, so the Enabled and Interval lines after it
                        // are read under NONE.
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                #endregion
            }
        }
    }
}
