/*
 * Drives the frmTotalizerV2 window end to end against a StandIn started with kind totalizer. Every
 * test goes through Run, which opens the window through frmMain.OpenProduct, types the StandIn's
 * COM name, opens the port and by default connects. Run then passes the window and the StandIn to
 * the test body and closes the window in a finally block. Tests name the window's handlers and
 * controls as strings and read results from the status strip, the configlist and reportlist rows
 * and control text, so renaming any of them breaks these tests. Some tests skip the serial round
 * trip: they set the current serial command, feed one line to StringParser and check which command
 * is left. WithSetting and the culture switch change process-wide state and restore it afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Flow Totalizer w/LCD window, opened from the main window's row, against stand-in kind
    /// "totalizer" (firmware r1.14.1, so every feature is on), whose port the user types as COM8N.
    /// </summary>
    public class frmTotalizerV2Tests
    {
        #region Helpers
        /// <summary>
        /// Starts the stand-in, opens the window as the main window does, types the stand-in's COM
        /// name, opens it and (by default) presses Connect/Update; closes all at the end.
        /// </summary>
        static void Run(Action<frmTotalizerV2, StandIn> test, bool connect = true)
        {
            // The StandIn outlives the window, because the inner finally closes the window before
            // this using block disposes the StandIn.
            using (StandIn s = StandIn.Start("totalizer"))
            {
                frmTotalizerV2 w;
                // frmMain is disposed right after OpenProduct, but the returned product window is
                // still used. That window is closed separately in the finally below.
                using (frmMain main = new frmMain())
                {
                    // The cast throws InvalidCastException if this row name opens any other window
                    // type.
                    w = (frmTotalizerV2)main.OpenProduct("Flow Totalizer w/LCD");
                }
                try
                {
                    // The combo's text is set instead of choosing an item. The handler takes the
                    // StandIn's COM name, while the listed Port form is refused, as the first test
                    // shows.
                    Set(w, "comList", s.Com);
                    Ui.Call(w, "openButton_Click");
                    // With connect false, the port is open but no device query has run. Tests pass
                    // false when they feed parser lines themselves or must capture dialogs from
                    // the first connect.
                    if (connect)
                    {
                        Ui.Call(w, "btnConnectUpdate_Click");
                        // A connect that does not end in Success fails here, before the body runs.
                        Assert.Equal("Success", Status(w));
                    }
                    test(w, s);
                }
                finally
                {
                    // Closing in finally tears the window down even when an assertion in the body
                    // fails.
                    w.Close();
                }
            }
        }

        static string Status(frmTotalizerV2 w)
        {
            // The string indexer of the strip's item collection returns null for a missing key, so
            // a renamed label surfaces here as a NullReferenceException.
            return Ui.Get<StatusStrip>(w, "statusstrip").Items["statuslabel"].Text;
        }

        /// <summary>Value column of a row of configlist or reportlist.</summary>
        static string Row(frmTotalizerV2 w, string list, int row)
        {
            // configlist keeps its value in sub-item 1 and every other list in sub-item 2. So
            // Row(w, "configlist", 4) reads column 1 of the fifth row, and Row(w, "reportlist", 4)
            // reads column 2. A row past the end throws ArgumentOutOfRangeException.
            return Ui.Get<ListView>(w, list).Items[row].SubItems[list == "configlist" ? 1 : 2].Text;
        }

        static string Text(Form w, string control)
        {
            // Works on any named Control, so the same helper reads a TextBox, ComboBox, label or
            // DateTimePicker.
            return Ui.Get<Control>(w, control).Text;
        }

        static void Set(Form w, string control, string text)
        {
            // Setting Text on a ComboBox types a value instead of choosing an index. This is how
            // the tests enter COM names and check-in choices.
            Ui.Get<Control>(w, control).Text = text;
        }

        static ToolStripMenuItem Menu(frmTotalizerV2 w, string item)
        {
            return Ui.Get<ToolStripMenuItem>(w, item);
        }

        /// <summary>Runs the test with a user setting on, restoring it after.</summary>
        static void WithSetting(string name, Action test)
        {
            // The setting is looked up by name through reflection. An unknown name leaves p null,
            // and the next line throws before anything changes.
            PropertyInfo p = typeof(Properties.Settings).GetProperty(name);
            // The old value is kept so the finally can restore it even when the test fails.
            object saved = p.GetValue(Properties.Settings.Default);
            // Only boolean settings fit, because true is always the value forced; any other
            // property type makes SetValue throw.
            p.SetValue(Properties.Settings.Default, true);
            try
            {
                test();
            }
            finally
            {
                // Restoring the value stops the unlock from leaking into later tests that share
                // Settings.Default.
                p.SetValue(Properties.Settings.Default, saved);
            }
        }
        #endregion

        #region Connection and identity
        [Fact]
        public void OpensFromTheMainWindowAndOpensClosesRefreshesAndGoesOffline()
        {
            // Runs unconnected so the open, closed and offline port states can be walked through
            // without any device exchange.
            Run((w, s) =>
            {
                Assert.Equal("Flow Totalizer w/LCD", w.Text);
                // The list shows the StandIn's Port name, while the status text uses the Com name
                // typed in Run.
                Assert.Contains(s.Port, Ui.Get<ComboBox>(w, "comList").Items.Cast<string>());
                Assert.Equal(s.Com + " Open", Text(w, "comStatus"));
                Assert.True(Ui.Get<Button>(w, "btnConnectUpdate").Enabled);

                // Closing the port also resets the status strip and disables Connect/Update, so
                // nothing can be sent on a closed port.
                Ui.Call(w, "closeButton_Click");
                Assert.Equal(s.Com + " Closed", Text(w, "comStatus"));
                Assert.Equal("Not Connected", Status(w));
                Assert.False(Ui.Get<Button>(w, "btnConnectUpdate").Enabled);

                // Only COM names open; the listed /dev name does not.
                Set(w, "comList", s.Port);
                Ui.Call(w, "openButton_Click");
                Assert.Equal("No COM port selected", Text(w, "comStatus"));

                // Refresh rebuilds the port list, and the rebuilt list must still contain the Port
                // name.
                Ui.Call(w, "refreshButton_Click");
                Assert.Contains(s.Port, Ui.Get<ComboBox>(w, "comList").Items.Cast<string>());

                // Offline mode disables opening a port but enables the settings box, so settings
                // can be edited with no node attached. A second press leaves offline mode and
                // enables opening again.
                Ui.Call(w, "offlineButton_Click");
                Assert.Equal("Offline Mode", Text(w, "comStatus"));
                Assert.False(Ui.Get<Button>(w, "openButton").Enabled);
                Assert.True(Ui.Get<GroupBox>(w, "settingsbox").Enabled);
                Ui.Call(w, "offlineButton_Click");
                Assert.Equal("No COM Port Open", Text(w, "comStatus"));
                Assert.True(Ui.Get<Button>(w, "openButton").Enabled);
            }, false);
        }

        [Fact]
        public void IdentifiesTheDeviceAndEnablesTheFeaturesOfItsFirmware()
        {
            Run((w, s) =>
            {
                // Rows 0, 4 and 5 hold what Connect/Update parsed from the node's identity
                // replies.
                Assert.Equal("TOTALIZERV2", Row(w, "configlist", 0));
                Assert.Equal("1.14.1", Row(w, "configlist", 4));
                Assert.Equal("2.6", Row(w, "configlist", 5));
                // The warning is visible because the radio is not yet in duty cycle.
                // SetsRadioNetworkGroupAndSleepingMode shows it hidden after Set Radio.
                Assert.True(Ui.Get<ToolStripTextBox>(w, "radioWarning").Visible);
                // For the firmware this StandIn reports, these menu items, seven volume units and
                // a Disabled check-in choice are all expected.
                Assert.True(Menu(w, "LCDAlwaysOnToolStripMenuItem").Enabled);
                Assert.True(Menu(w, "displayConfigToolStripMenuItem").Enabled);
                Assert.True(Menu(w, "zeroThisMonthFlowTotalToolStripMenuItem").Enabled);
                Assert.Equal(7, Ui.Get<ComboBox>(w, "cbVolumeUnits").Items.Count);
                Assert.Contains("Disabled", Ui.Get<ComboBox>(w, "checkinbox").Items.Cast<string>());
            });
        }

        [Fact]
        public void AnotherDeviceTypeAbortsWithADeviceTypeConflict()
        {
            Run((w, s) =>
            {
                // The conflict message is read from d.Last, and nothing is sent to the device
                // first, because the test runs unconnected.
                using (Dialogs d = Ui.Dialogs())
                {
                    // Setting INFO makes the parser treat the line as the reply to the info query.
                    // The device name belongs to another product, so the current command switches
                    // to ABORT.
                    w.SetCurrentSerialCommand(SerialCommand.INFO);
                    Ui.Call(w, "StringParser", "Device Name: SENTINEL HART\r\n");
                    Assert.Equal(SerialCommand.ABORT, w.GetCurrentSerialCommand());
                    Assert.Contains("Detected Device Type  : SENTINEL HART", d.Last);
                }
            }, false);
        }
        #endregion

        #region Node settings
        [Fact]
        public void ReadsAndSetsTheModbusId()
        {
            Run((w, s) =>
            {
                // Row 1 holds the Modbus ID. A set both updates the row and writes the echoed
                // value back into the box.
                Assert.Equal("1", Row(w, "configlist", 1));
                Set(w, "modbusidbox", "17");
                Ui.Call(w, "setmodbusidBtn_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("17", Row(w, "configlist", 1));
                Assert.Equal("17", Text(w, "modbusidbox"));
                // 241 is one past the allowed range of 1 to 240. The refusal shows only in the
                // status text.
                Set(w, "modbusidbox", "241");
                Ui.Call(w, "setmodbusidBtn_Click");
                Assert.Equal("Invalid Modbus ID: Valid IDs are 1 to 240", Status(w));
            });
        }

        [Fact]
        public void SetsTheCheckinIntervalAndEstimatesBatteryLife()
        {
            Run((w, s) =>
            {
                // Row 12 holds the check-in interval as text.
                Assert.Equal("60 minutes", Row(w, "configlist", 12));
                // The node's radio is a repeater until Set Radio puts it in duty cycle.
                Assert.StartsWith("Use Solar or DC power", Text(w, "lblbattlife"));
                // Set Radio is pressed first so the battery label shows an estimate instead of
                // power advice. The 15 seconds interval yields the asserted years, and Disabled
                // turns the label to Unknown.
                Ui.Call(w, "setradio_Click");
                Set(w, "checkinbox", "15 seconds");
                Ui.Call(w, "setcheckininterval_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("15 seconds", Row(w, "configlist", 12));
                Assert.Equal("3.25 years", Text(w, "lblbattlife"));
                Set(w, "checkinbox", "Disabled");
                Ui.Call(w, "setcheckininterval_Click");
                Assert.Equal("Disabled", Row(w, "configlist", 12));
                Assert.Equal("Unknown", Text(w, "lblbattlife"));
            });
        }

        [Fact]
        public void SetsAndClearsTheNodeName()
        {
            Run((w, s) =>
            {
                // Row 2 shows not set for an empty name. An empty box clears the name back to that
                // text and still reports Success.
                Assert.Equal("not set", Row(w, "configlist", 2));
                Set(w, "nodenamebox", "TANK7");
                Ui.Call(w, "setnodename_Click");
                Assert.Equal("TANK7", Row(w, "configlist", 2));
                Set(w, "nodenamebox", "");
                Ui.Call(w, "setnodename_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("not set", Row(w, "configlist", 2));
            });
        }
        #endregion

        #region Radio
        [Fact]
        public void ShowsTheRadioLinkAndSettings()
        {
            // The link line comes in ANSI colours; it must still end the "radio" command.
            Run((w, s) =>
            {
                // Rows 3 and 6 to 11 come from the radio query's reply. Row 8 is compared against
                // the mode table entry, not a literal, so the test follows the table's wording.
                Assert.Equal("Connected -62dBm", Row(w, "configlist", 3));
                Assert.Equal("0x1A2B", Row(w, "configlist", 6));
                Assert.Equal("1234", Row(w, "configlist", 7));
                Assert.Equal(sfSettings.strRadioMode[3], Row(w, "configlist", 8));
                Assert.Equal("0", Row(w, "configlist", 9));
                Assert.Equal("1", Row(w, "configlist", 10));
                Assert.Equal("27", Row(w, "configlist", 11));
            });
        }

        [Fact]
        public void ChecksRadioCalibrationWhenUnlocked()
        {
            // Runs unconnected with the unlock setting on, so the calibration check happens inside
            // the dialog capture during the test's own connect.
            WithSetting("unlockedFenleTec", () => Run((w, s) =>
            {
                using (Dialogs d = Ui.Dialogs())
                {
                    // The stand-in's radio is calibrated (key 0x2001): no warning.
                    Ui.Call(w, "btnConnectUpdate_Click");
                    Assert.Equal("Success", Status(w));
                    // No message during that connect means the calibrated key passed the check.
                    Assert.Empty(d.Messages);
                    // Feeding a different key line while RADIO_CAL is current raises the warning.
                    // It also returns the command to NONE, so the reader is not left waiting on
                    // the calibration reply.
                    w.SetCurrentSerialCommand(SerialCommand.RADIO_CAL);
                    Ui.Call(w, "StringParser", "key         = 0x1234\r\n");
                    Assert.StartsWith("Radio is not calibrated!", d.Last);
                    Assert.Equal(SerialCommand.NONE, w.GetCurrentSerialCommand());
                }
            }, false));
        }

        [Fact]
        public void SetsRadioNetworkGroupAndSleepingMode()
        {
            Run((w, s) =>
            {
                // Network index 3 and group 5 go out together on one Set Radio press, and rows 9
                // and 10 echo them back.
                Ui.Get<ComboBox>(w, "radionetworkbox").SelectedIndex = 3;
                Set(w, "radiogroupbox", "5");
                Ui.Call(w, "setradio_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("3", Row(w, "configlist", 9));
                Assert.Equal("5", Row(w, "configlist", 10));
                Assert.Equal("5", Text(w, "radiogroupbox"));
                // Set Radio also switches the radio to mode entry 0. That marks the radio version
                // row as sleeping and hides the radio warning.
                Assert.Equal(sfSettings.strRadioMode[0], Row(w, "configlist", 8));
                Assert.Equal("2.6 (sleeping)", Row(w, "configlist", 5));
                Assert.False(Ui.Get<ToolStripTextBox>(w, "radioWarning").Visible);
            });
        }

        [Fact]
        public void SetsCorporateIdAndEncryptionKey()
        {
            Run((w, s) =>
            {
                // The corporate ID and the encryption key share the cryptoKey box. With cryptoOn
                // checked, the text is a key: row 7 shows only <Encrypted>, while the key stays in
                // the box.
                CheckBox on = Ui.Get<CheckBox>(w, "cryptoOn");
                Assert.False(on.Checked);
                on.Checked = true;
                Set(w, "cryptoKey", "secret");
                Ui.Call(w, "cryptoSet_Click");
                Assert.Equal("<Encrypted>", Row(w, "configlist", 7));
                Assert.Equal("secret", Text(w, "cryptoKey"));

                // With cryptoAP toggled on, a set replaces the key in the box with <not shown>,
                // and the menu item stays checked.
                Ui.Call(w, "cryptoAP_Click");
                Ui.Call(w, "cryptoSet_Click");
                Assert.Equal("<not shown>", Text(w, "cryptoKey"));
                Assert.True(Menu(w, "cryptoAP").Checked);

                // Unchecking cryptoOn makes the same box a plain corporate ID, which row 7 shows
                // as typed.
                on.Checked = false;
                Set(w, "cryptoKey", "4321");
                Ui.Call(w, "cryptoSet_Click");
                Assert.Equal("Success", Status(w));
                Assert.False(on.Checked);
                Assert.Equal("4321", Row(w, "configlist", 7));
            });
        }

        [Fact]
        public void ReadsAndSetsRadioStatistics()
        {
            // The superuser unlock makes the radio statistics menu available.
            WithSetting("unlockedSuperuser", () => Run((w, s) =>
            {
                Assert.True(Menu(w, "radioStatsToolStripMenuItem").Available);
                Ui.Call(w, "radioStatsToolStripMenuItem_Click");
                frmRadioStatsConfig stats = Ui.Get<frmRadioStatsConfig>(w, "radioStatsConfig");
                Assert.True(stats.Visible);
                stats.chkRadioStatsEnable.Checked = true;
                stats.tbRadioStatsInterval.Text = "6";
                // After Set, both fields are cleared by hand, so Read must refill them from the
                // node. This shows the values made the round trip.
                Ui.Call(stats, "btnSet_Click");
                stats.chkRadioStatsEnable.Checked = false;
                stats.tbRadioStatsInterval.Text = "";
                Ui.Call(stats, "btnRead_Click");
                Assert.True(stats.chkRadioStatsEnable.Checked);
                Assert.Equal("6", stats.tbRadioStatsInterval.Text);
            }));
        }
        #endregion

        #region Meter parameters
        [Fact]
        public void SetsTheKFactor()
        {
            Run((w, s) =>
            {
                // The box shows three decimals, so 12.5 comes back as 12.500 after the node echoes
                // it.
                Assert.Equal("100.000", Text(w, "kfactor"));
                Set(w, "kfactor", "12.5");
                Ui.Call(w, "btnSetKfactor_Click");
                Assert.Equal("12.500", Text(w, "kfactor"));
            });
        }

        [Fact]
        public void SetsVolumeKFactorAndTimebaseUnits()
        {
            Run((w, s) =>
            {
                // Device unit code 2 is gallons, the first entry.
                Assert.Equal(0, Ui.Get<ComboBox>(w, "cbVolumeUnits").SelectedIndex);
                Assert.Equal(1, Ui.Get<ComboBox>(w, "cbTimebaseUnits").SelectedIndex);
                // Volume index 2, k-factor index 3 and timebase index 2 are each sent by their own
                // button. Report rows 0 to 2 show the resulting codes only after a forced
                // check-in.
                Ui.Get<ComboBox>(w, "cbVolumeUnits").SelectedIndex = 2;
                Ui.Get<ComboBox>(w, "cbKfactorUnits").SelectedIndex = 3;
                Ui.Get<ComboBox>(w, "cbTimebaseUnits").SelectedIndex = 2;
                Ui.Call(w, "btnSetVolumeUnits_Click");
                Ui.Call(w, "btnSetKfactorUnits_Click");
                Ui.Call(w, "btnSetTimebaseUnits_Click");
                Ui.Call(w, "forcecheckin_Click");
                // The report shows the device codes: m³ is 7, liters 6.
                Assert.Equal("7", Row(w, "reportlist", 0));
                Assert.Equal("6", Row(w, "reportlist", 1));
                Assert.Equal("2", Row(w, "reportlist", 2));
            });
        }

        [Fact]
        public void SetsContractHourAndDayOfMonth()
        {
            Run((w, s) =>
            {
                // contractHour carries only the time of day and contractDayofMonth only the day.
                // The day picker is expected to be enabled for this firmware.
                DateTimePicker hour = Ui.Get<DateTimePicker>(w, "contractHour");
                DateTimePicker day = Ui.Get<DateTimePicker>(w, "contractDayofMonth");
                Assert.Equal(6, hour.Value.Hour);
                Assert.True(day.Enabled);
                hour.Value = new DateTime(2014, 1, 1, 7, 30, 0);
                day.Value = new DateTime(2014, 1, 15);
                Ui.Call(w, "setContrHr_Click");
                Ui.Call(w, "btnSetDayofMonth_Click");
                // Both pickers are reset before reconnecting, so the asserted values can only come
                // from the node's replies.
                hour.Value = day.Value = new DateTime(2014, 1, 1);
                Ui.Call(w, "btnConnectUpdate_Click");
                Assert.Equal(new DateTime(2014, 1, 1, 7, 30, 0), hour.Value);
                Assert.Equal(15, day.Value.Day);
            });
        }

        [Fact]
        public void SetsTheLowFlowCutoff()
        {
            Run((w, s) =>
            {
                // The cutoff is shown with four decimals, so 1.25 echoes as 1.2500.
                Assert.Equal("0.5000", Text(w, "tbLowFlowCutoff"));
                Set(w, "tbLowFlowCutoff", "1.25");
                Ui.Call(w, "btnSetLowFlowCutoff_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("1.2500", Text(w, "tbLowFlowCutoff"));
            });
        }

        [Fact]
        public void ReadsSetsAndSyncsTheClock()
        {
            Run((w, s) =>
            {
                DateTimePicker clock = Ui.Get<DateTimePicker>(w, "clockselect");
                // The first connect reads the node's clock, which is expected near PC time. Thirty
                // seconds of slack allows for slow runs.
                Assert.True(Math.Abs((clock.Value - DateTime.Now).TotalSeconds) < 30);
                clock.Value = new DateTime(2020, 2, 3, 4, 5, 6);
                Ui.Call(w, "setClock_Click");
                // Resetting to an unrelated value means only readClock can bring the picker back
                // near the set time.
                clock.Value = new DateTime(2001, 1, 1);
                Ui.Call(w, "readClock_Click");
                // The node's clock has kept running since it was set.
                Assert.True(Math.Abs((clock.Value - new DateTime(2020, 2, 3, 4, 5, 6)).TotalSeconds) < 5);
                // Syncing writes the PC time, so the picker ends near DateTime.Now again.
                Ui.Call(w, "syncClockwithPC_Click");
                Assert.True(Math.Abs((clock.Value - DateTime.Now).TotalSeconds) < 30);
            });
        }
        #endregion

        #region Totals and report
        [Fact]
        public void ForcedAndUnsolicitedReportsFillTheReportList()
        {
            Run((w, s) =>
            {
                // Report rows read Unknown until a check-in has been received.
                Assert.Equal("Unknown", Row(w, "reportlist", 3));
                Ui.Call(w, "forcecheckin_Click");
                // The forced check-in leaves the button showing this caption.
                Assert.Equal("Update Reported Sensor Values", Text(w, "forcecheckin"));
                // Row 8 echoes the k-factor. That is how the unprompted report is recognised
                // below.
                Assert.Equal("3600", Row(w, "reportlist", 12));
                Assert.Equal("3300", Row(w, "reportlist", 11));
                Assert.Equal("12345.5", Row(w, "reportlist", 3));
                Assert.Equal("100.000", Row(w, "reportlist", 8));
                Assert.Equal("1500.75", Row(w, "reportlist", 10));

                // Checking in every 5 seconds, the node prints its report unprompted.
                Set(w, "kfactor", "50");
                Ui.Call(w, "btnSetKfactor_Click");
                Set(w, "checkinbox", "5 seconds");
                Ui.Call(w, "setcheckininterval_Click");
                // No check-in is forced after the change, so row 8 can only reach 50.000 through a
                // report the node sends on its own within the ten-second wait.
                Assert.True(Ui.WaitUntil(() => Row(w, "reportlist", 8) == "50.000", 10000));
            });
        }

        [Fact]
        public void ZeroesEachTotalAndTheResettableTotal()
        {
            Run((w, s) =>
            {
                // A forced check-in first fills the report, so each zeroing shows as a change in
                // one row.
                Ui.Call(w, "forcecheckin_Click");
                frmTotalizerV2_daily daily = Ui.Get<frmTotalizerV2_daily>(w, "dailyVolume");
                // Zeroing today's total clears only row 5. Row 4 keeps yesterday's value until it
                // is zeroed separately.
                Ui.Call(w, "zeroTodaysFlowTotalToolStripMenuItem_Click");
                Assert.Equal("0", Row(w, "reportlist", 5));
                Assert.Equal("100.25", Row(w, "reportlist", 4));
                Ui.Call(w, "zeroYesterdaysFlowTotalToolStripMenuItem_Click");
                Assert.Equal("0", Row(w, "reportlist", 4));
                Ui.Call(w, "zeroThisMonthFlowTotalToolStripMenuItem_Click");
                Assert.Equal("0", Row(w, "reportlist", 10));
                // Last month's total has no report row, so it is read from the daily window's
                // label.
                Ui.Call(w, "zeroLastMonthsFlowTotalToolStripMenuItem_Click");
                Assert.Equal("Previous Month Flow Total: 0", daily.lbPreviousMonthFlowTotal.Text);
                // Zeroing the resettable total leaves the grand total in row 3 untouched. Only
                // zero-all clears row 3.
                Ui.Call(w, "zeroResettableFlowTotalToolStripMenuItem_Click");
                Assert.Equal("0", Row(w, "reportlist", 9));
                Assert.Equal("12345.5", Row(w, "reportlist", 3));
                Ui.Call(w, "zeroAllFlowTotalsToolStripMenuItem_Click");
                Assert.Equal("0", Row(w, "reportlist", 3));
                // The node holds the zeroed totals.
                Ui.Call(w, "forcecheckin_Click");
                Assert.Equal("0", Row(w, "reportlist", 3));
                Assert.Equal("0", Row(w, "reportlist", 9));
            });
        }

        [Fact]
        public void SwitchesLoggingViaModbusRegistersAndLcdAlwaysOn()
        {
            Run((w, s) =>
            {
                // Each click toggles the check mark, so two clicks restore the starting state.
                Assert.False(Menu(w, "LogViaModbusToolStripMenuItem").Checked);
                Ui.Call(w, "LogViaModbusToolStripMenuItem_Click");
                Assert.True(Menu(w, "LogViaModbusToolStripMenuItem").Checked);
                Ui.Call(w, "LogViaModbusToolStripMenuItem_Click");
                Assert.False(Menu(w, "LogViaModbusToolStripMenuItem").Checked);

                // Row 13 shows LCD always-on. Turning it on also makes the battery label give
                // power advice instead of an estimate.
                Assert.Equal("No", Row(w, "configlist", 13));
                Ui.Call(w, "LCDAlwaysOnToolStripMenuItem_Click");
                Assert.True(Menu(w, "LCDAlwaysOnToolStripMenuItem").Checked);
                Assert.Equal("Yes", Row(w, "configlist", 13));
                Assert.StartsWith("Use Solar or DC power", Text(w, "lblbattlife"));
            });
        }

        [Fact]
        public void ZeroButtonOptionsAndBatchMode()
        {
            Run((w, s) =>
            {
                // The options window reads its values from the node when it opens. The test waits
                // for that window's own status to reach Success before checking them.
                Ui.Call(w, "zeroBtnOptionsToolStripMenuItem_Click");
                frmTotalizerV2_zeroBtnOptions options = Ui.Get<frmTotalizerV2_zeroBtnOptions>(w, "zeroBtnOptions");
                Ui.WaitUntil(() => Ui.Get<ToolStripStatusLabel>(options, "status").Text == "Success");
                Assert.Equal("Success", Ui.Get<ToolStripStatusLabel>(options, "status").Text);
                Assert.True(Ui.Get<CheckBox>(options, "cbGrandTotalZeroEnable").Checked);
                Assert.Equal(1, Ui.Get<ComboBox>(options, "cbResettablePeriod").SelectedIndex);

                // Batch mode, the disabled grand-total zero and resettable mode 1 go to the node
                // in one Set. The main window's bBatchMode is expected to follow.
                Ui.Get<CheckBox>(options, "cbBatchMode").Checked = true;
                Ui.Get<CheckBox>(options, "cbGrandTotalZeroEnable").Checked = false;
                Ui.Get<ComboBox>(options, "cbResettableMode").SelectedIndex = 1;
                Ui.Call(options, "btnSet_Click");
                Assert.True(w.bBatchMode);
                Assert.False(Ui.Get<CheckBox>(options, "cbGrandTotalZeroEnable").Checked);
                Assert.Equal(1, Ui.Get<ComboBox>(options, "cbResettableMode").SelectedIndex);
                // Batch mode shows batch totals and hides the monthly ones.
                Ui.Call(w, "dailyLogToolStripMenuItem_Click");
                frmTotalizerV2_daily daily = Ui.Get<frmTotalizerV2_daily>(w, "dailyVolume");
                Assert.True(daily.lblCurrentBatch.Visible);
                Assert.False(daily.lblCurrentMonthFlowTotal.Visible);
                Assert.False(Menu(w, "zeroThisMonthFlowTotalToolStripMenuItem").Enabled);
                Assert.Equal("Current Batch", Text(Ui.Get<frmTotalizerV2_displayConfig>(w, "displayConfig"), "cbVolumeToday"));
            });
        }
        #endregion

        #region Sub-windows
        [Fact]
        public void DailyLogRefreshesClearsAndExportsCsv()
        {
            Run((w, s) =>
            {
                // The three log rows arrive after the window opens, so the count is awaited before
                // any cell is read.
                Ui.Call(w, "dailyLogToolStripMenuItem_Click");
                frmTotalizerV2_daily daily = Ui.Get<frmTotalizerV2_daily>(w, "dailyVolume");
                ListView log = daily.volumeLog;
                Assert.True(Ui.WaitUntil(() => log.Items.Count == 3));
                // Each row's cells are the timestamp, volume, unit name and battery volts.
                Assert.Equal(new[] { "01/01/24 00:00", "120.5", "gallons", "3.600" }, log.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
                // Unit code 5 has no name: it shows as its number, the battery stays in its column.
                Assert.Equal(new[] { "01/03/24 00:00", "7.5", "5", "3.580" }, log.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
                Assert.Equal("Current Month Flow Total: 1500.75", daily.lblCurrentMonthFlowTotal.Text);

                // A fresh GUID in the name keeps repeated runs from reading each other's files.
                string csv = Path.Combine(Path.GetTempPath(), "totalizer-" + Guid.NewGuid().ToString("N") + ".csv");
                using (Dialogs d = Ui.Dialogs())
                {
                    // The OnForm callback types the path into the save dialog's file name box and
                    // presses its save button, so the export writes to the temp path.
                    d.OnForm = f =>
                    {
                        FileDialog fd = Ui.Get<SaveFileDialog>(daily, "saveLogCSV");
                        Ui.Get<ComboBox>(fd, "fileNameComboBox").Text = csv;
                        Ui.Get<Button>(fd, "openSaveButton").PerformClick();
                        return DialogResult.None;
                    };
                    Ui.Call(daily, "exportToCSV_Click");
                }
                // lines[0] is the header and lines[3] the third log row. Data rows end in a
                // trailing comma, but the header does not.
                string[] lines = File.ReadAllLines(csv);
                File.Delete(csv);
                Assert.Equal("Timestamp,Volume,Units,Battery (V)", lines[0]);
                Assert.Equal("01/03/24 00:00,7.5,5,3.580,", lines[3]);

                // While the Modbus registers are fed from the log the node refuses to erase it: the
                // failure is told, the rows stay and check-ins are read again.
                Ui.Call(w, "LogViaModbusToolStripMenuItem_Click");
                using (Dialogs d = Ui.Dialogs())
                {
                    // Yes answers the confirmation, so the clear is actually attempted.
                    d.Answers.Enqueue(DialogResult.Yes);
                    Ui.Call(daily, "btnClearLog_Click");
                    Assert.StartsWith("Timed out clearing", d.Last);
                }
                // After the refused clear, all three rows remain and the reader is back at NONE.
                Assert.Equal(3, log.Items.Count);
                Assert.Equal(SerialCommand.NONE, w.GetCurrentSerialCommand());
                // Switching Modbus logging off again lets the second clear be accepted.
                Ui.Call(w, "LogViaModbusToolStripMenuItem_Click");

                using (Dialogs d = Ui.Dialogs())
                {
                    d.Answers.Enqueue(DialogResult.Yes);
                    Ui.Call(daily, "btnClearLog_Click");
                    Assert.StartsWith("Are you sure", d.Last);
                }
                // Refresh reads the log back from the node and finds it empty.
                Ui.Call(daily, "btnRefresh_Click");
                Assert.Empty(log.Items);
            });
        }

        [Fact]
        public void InACommaLocaleTheMetersNumbersAreReadWithAPointAndTheLogCellsKeepIt()
        {
            // The thread culture is switched to German, which uses a comma as its decimal
            // separator. The finally restores the old culture so other tests keep theirs.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Run((w, s) =>
                {
                    // Numbers the window formats follow the culture, yet the node's
                    // point-separated replies still parse to the right values.
                    Assert.Equal("100,000", Text(w, "kfactor"));
                    Assert.Equal("0,5000", Text(w, "tbLowFlowCutoff"));
                    Ui.Call(w, "forcecheckin_Click");
                    Assert.Equal("12345,5", Row(w, "reportlist", 3));
                    // Sleeping, the radio reports r130.6.
                    Ui.Call(w, "setradio_Click");
                    Assert.Equal("2,6 (sleeping)", Row(w, "configlist", 5));

                    Ui.Call(w, "dailyLogToolStripMenuItem_Click");
                    frmTotalizerV2_daily daily = Ui.Get<frmTotalizerV2_daily>(w, "dailyVolume");
                    Assert.True(Ui.WaitUntil(() => daily.volumeLog.Items.Count == 3));
                    // Log cells after the timestamp keep the point as the node sent it. The
                    // monthly total label, however, is formatted with a comma.
                    Assert.Equal(new[] { "120.5", "gallons", "3.600" }, daily.volumeLog.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(x => x.Text));
                    Assert.Equal("Current Month Flow Total: 1500,75", daily.lblCurrentMonthFlowTotal.Text);
                });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DisplayConfigurationGetsSetsAndDefaults()
        {
            Run((w, s) =>
            {
                // The display config window fetches its settings on open. Success in its own
                // status means that fetch has ended.
                Ui.Call(w, "displayConfigToolStripMenuItem_Click");
                frmTotalizerV2_displayConfig dc = Ui.Get<frmTotalizerV2_displayConfig>(w, "displayConfig");
                ToolStripItem status = Ui.Get<StatusStrip>(dc, "statusStrip1").Items["status"];
                Assert.True(Ui.WaitUntil(() => status.Text == "Success"));
                // Zero means no display items are set at the start.
                Assert.Equal(0, dc.fetchDisplayConfig());
                Ui.Get<CheckBox>(dc, "cbFlowInst").Checked = true;
                Ui.Get<CheckBox>(dc, "cbRadioStatus").Checked = true;
                Ui.Call(dc, "btnSetDisplayConfig_Click");
                // fillDisplayConfig(0) unchecks every box, so Get must restore them. The expected
                // value is the OR of the DISPLAY_FLOWINST and DISPLAY_RADIO flags.
                dc.fillDisplayConfig(0);
                Ui.Call(dc, "btnGetDisplayConfig_Click");
                Assert.Equal(frmTotalizerV2_displayConfig.DISPLAY_FLOWINST | frmTotalizerV2_displayConfig.DISPLAY_RADIO, dc.fetchDisplayConfig());
                // Default resets the node's display settings, so the fetch returns 0 again.
                Ui.Call(dc, "btnDefaultDisplayConfig_Click");
                Assert.Equal("Success", status.Text);
                Assert.Equal(0, dc.fetchDisplayConfig());
            });
        }

        [Fact]
        public void FileManagerStopsWithAMessageWhenTheNodeAnswersFailed()
        {
            // Larger than the node's file system: the create step is answered FAILED.
            string file = Path.Combine(frmMain.FirmwareDir, "FlowTotalizerV2_1.20.bin");
            // The name carries the mainboard firmware prefix and sits in FirmwareDir, where the
            // upgrade dialog lists it. The finally deletes the file even when the test fails.
            File.WriteAllBytes(file, new byte[70000]);
            try
            {
                WithSetting("unlockedFenleTecDev", () => Run((w, s) =>
                {
                    using (Dialogs d = Ui.Dialogs())
                    {
                        // Started from the dialog's own message loop, so the message box it shows is answered.
                        d.OnForm = f =>
                        {
                            // BeginInvoke queues the start so it runs on the dialog's loop after
                            // the dialog is shown. Setting DialogResult to Cancel then closes the
                            // dialog once the failure has been reported.
                            f.BeginInvoke((Action)(() =>
                            {
                                Ui.Call(f, "btnStart_Click");
                                f.DialogResult = DialogResult.Cancel;
                            }));
                            return DialogResult.None;
                        };
                        Ui.Call(w, "upgradeMainboardFirmwareToolStripMenuItem_Click");
                        // Exactly one form must have been shown, and it must be the node file
                        // manager.
                        Assert.IsType<frmNodeFileManager>(d.Forms.Single());
                        Assert.Equal("Upgrade Mainboard Firmware", d.Forms[0].Text);
                        Assert.Equal("Creating FlowTotalizerV2_1.20.bin failed: the node answered FAILED.", d.Last);
                    }
                    // The node is read again after the upgrade and keeps its firmware.
                    Assert.Equal("Success", Status(w));
                    Assert.Equal("1.14.1", Row(w, "configlist", 4));
                }));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DebugTerminalAndLogFileGetEveryLine()
        {
            Run((w, s) =>
            {
                // The terminal is opened after the connect yet holds the device name line, so it
                // shows lines received before it appeared.
                Ui.Call(w, "debugTerminalToolStripMenuItem_Click");
                Form debug = Ui.Get<Form>(w, "debug");
                Assert.True(debug.Visible);
                Assert.Contains("Device Name: FLOW TOTALIZER V2", Text(debug, "debugterminal"));
                // The newest log file with the device prefix is chosen by last write time.
                string log = new DirectoryInfo(frmMain.LogsDir).GetFiles("FLOW_TOTALIZER_V2_*.log").OrderBy(f => f.LastWriteTime).Last().FullName;
                string text;
                // FileShare.ReadWrite lets the open succeed even if the window still has the log
                // open for writing.
                using (StreamReader r = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    text = r.ReadToEnd();
                }
                Assert.Contains("Device Name: FLOW TOTALIZER V2", text);
            });
        }
        #endregion

        #region Settings file
        [Fact]
        public void SavesSettingsToAFileAndLoadsThemBack()
        {
            Run((w, s) =>
            {
                // A fresh GUID in the name keeps repeated runs apart. The file is deleted once it
                // has been loaded back.
                string file = Path.Combine(Path.GetTempPath(), "totalizer-" + Guid.NewGuid().ToString("N") + ".xml");
                using (Dialogs d = Ui.Dialogs())
                {
                    d.OnForm = f =>
                    {
                        ((frmSettingsSave)f).FileName = file;
                        // The save form is given the path directly and its save handler is called,
                        // so no file dialog appears.
                        Ui.Call(f, "btnSave_Click");
                        return DialogResult.None;
                    };
                    Ui.Call(w, "saveSettingsToolStripMenuItem_Click");
                }
                Assert.Contains("<kfactor>100.000</kfactor>", File.ReadAllText(file));
                // The saved XML is edited on disk: the k-factor becomes 42, and an empty name
                // element, whitespace allowed, becomes WELL9.
                File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file).Replace("<kfactor>100.000</kfactor>", "<kfactor>42</kfactor>"), @"<name>\s*</name>", "<name>WELL9</name>"));
                using (Dialogs d = Ui.Dialogs())
                {
                    d.OnForm = f =>
                    {
                        ((frmSettingsLoad)f).FileName = file;
                        Ui.Call(f, "btnLoad_Click");
                        return DialogResult.None;
                    };
                    // Loading runs while the port is connected, so the loaded values are also sent
                    // to the node.
                    Ui.Call(w, "loadSettingsFromFileToolStripMenuItem_Click");
                }
                File.Delete(file);
                // Loaded online, every setting went to the node.
                Assert.Equal("42.000", Text(w, "kfactor"));
                Assert.Equal("WELL9", Row(w, "configlist", 2));
            });
        }
        #endregion

        #region Reading rules
        [Fact]
        public void AReplyTheParserCannotTakeDoesNotStickToTheNextLine()
        {
            Run((w, s) =>
            {
                // Hour 25 throws inside the parser; the line must still leave the reader's buffer.
                Assert.False(w.SendCommand(SerialCommand.FTV2_CONTRACT_PERIOD, "ftv2 contractperiod 25:99", 1));
                Assert.True(w.SendCommand(SerialCommand.FTV2_CONTRACT_PERIOD, "ftv2 contractperiod 08:15", 5));
                Assert.Equal(8, Ui.Get<DateTimePicker>(w, "contractHour").Value.Hour);
                Ui.Call(w, "debugTerminalToolStripMenuItem_Click");
                string terminal = Text(Ui.Get<Form>(w, "debug"), "debugterminal");
                // The bad line must appear exactly once in the terminal. A second copy would mean
                // it was parsed again together with the next reply.
                Assert.Equal(1, terminal.Split('\n').Count(l => l.Contains("25:99")));
            });
        }

        [Fact]
        public void ACheckinIntervalWithATrailingSIsRead()
        {
            Run((w, s) =>
            {
                w.SetCurrentSerialCommand(SerialCommand.CHECKIN_INTERVAL);
                // The S stuck to 30 is dropped when the number is read, so row 12 shows 30 seconds
                // and the command ends at NONE.
                Ui.Call(w, "StringParser", "Checkin Interval set to 30S seconds\r\n");
                Assert.Equal(SerialCommand.NONE, w.GetCurrentSerialCommand());
                Assert.Equal("30 seconds", Row(w, "configlist", 12));
            }, false);
        }
        #endregion
    }
}
