/*
 * Drives the Pressure Scout window end to end through its own event handlers against a serial node
 * started per test, then checks what the controls, the config and register lists and the debug
 * terminal show. Each test passes a body to Run, which starts the node, opens and connects the
 * window and closes it afterwards. Most tests set a value, apply it, clear or re-read the box and
 * refresh, so a passing value can only have come back from the node. Several expected numbers
 * derive from the node's 52.34 PSI reading on a 100 PSI span.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Pressure Scout window, opened from the main window's row, against stand-in kind
    /// "pressurescout" (check-in every 5 samples of 1 minute, high alarm 80, unscaled) picked in the
    /// window's port list; "pressurescout_repeater" has its radio in repeater mode.
    /// </summary>
    public class frmPressureScoutTests
    {
        #region Helpers
        /// <summary>
        /// Starts the stand-in, opens the window as the main window does, picks and opens the port
        /// and (by default) presses Refresh; closes all at the end.
        /// </summary>
        static void Run(Action<frmPressureScout> test, bool refresh = true, string kind = "pressurescout")
        {
            // The node is started outside the window's try block and disposed last, so the window
            // is closed before its port goes away.
            using (StandIn s = StandIn.Start(kind))
            {
                frmPressureScout w;
                using (frmMain main = new frmMain())
                {
                    // The main window is disposed as soon as it hands over the product window; the
                    // test keeps using only the returned form.
                    w = (frmPressureScout)main.OpenProduct("Pressure Scout");
                }
                try
                {
                    Ui.Get<ComboBox>(w, "comList").SelectedItem = s.Port;
                    Ui.Call(w, "openButton_Click");
                    if (refresh)
                    {
                        Ui.Call(w, "btnRefreshInfo_Click");
                        // Row 0 of the config list naming the product confirms the refresh reached
                        // a Pressure Scout node before the test body runs.
                        Assert.Equal("Pressure Scout", Config(w, 0));
                    }
                    test(w);
                }
                finally
                {
                    // Closing in finally runs even when the test body throws, so the next test can
                    // open the port again.
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Reads column 1 of the config list; row 0 is the product name and rows 1 to 3 hold the
        /// values RefreshReadsEverySetting checks.
        /// </summary>
        static string Config(Form w, int row)
        {
            return Ui.Get<ListView>(w, "a2configlist").Items[row].SubItems[1].Text;
        }

        /// <summary>
        /// Reads column 2 of the register list; rows 8 and 9 carry the raw and scaled pressure, and
        /// rows 10 and 11 the high and low alarm limits.
        /// </summary>
        static string Register(Form w, int row)
        {
            return Ui.Get<ListView>(w, "a2registerlist").Items[row].SubItems[2].Text;
        }

        static string Text(Form w, string control)
        {
            return Ui.Get<Control>(w, control).Text;
        }

        static void Set(Form w, string control, string text)
        {
            Ui.Get<Control>(w, control).Text = text;
        }

        static void Apply(frmPressureScout w)
        {
            Ui.Call(w, "btnApplyAllSettings_Click");
        }
        #endregion

        [Fact]
        public void RefreshReadsEverySetting()
        {
            Run(w =>
            {
                Assert.Equal(new[] { "1.05", "2.6 (sleeping)", "0x1A2B" }, new[] { Config(w, 1), Config(w, 2), Config(w, 3) });
                // The check-in box shows 5 minutes because the node reports 5 samples of 1 minute
                // each.
                Assert.Equal(new[] { "7", "5 minutes", "1 minute", "Network 1", "1" },
                    new[] { Text(w, "modbusidbox"), Text(w, "checkinbox"), Text(w, "samplebox"), Text(w, "cbRadioNetwork"), Text(w, "cbRadioGroup") });
                // The node is unscaled (low equals high): the scale boxes stay empty.
                Assert.Equal(new[] { "", "", "", "1.000", "20" }, new[] { Text(w, "txtScaleLow"), Text(w, "txtScaleHigh"), Text(w, "txtScaleOffset"), Text(w, "txtGain"), Text(w, "txtWait") });
                // The low alarm shows the word Disabled instead of a number, and its check box is
                // clear.
                Assert.Equal(new[] { "80", "Disabled" }, new[] { Text(w, "alarmHiVal"), Text(w, "alarmLoVal") });
                Assert.True(Ui.Get<CheckBox>(w, "chkbxAlarmHi").Checked);
                Assert.False(Ui.Get<CheckBox>(w, "chkbxAlarmLo").Checked);
                Assert.Equal("1.000", Text(Ui.Get<frmSpecGravity>(w, "specGravity"), "specGravbox"));
                Assert.Equal("Connected -62dBm", Ui.Get<ToolStripMenuItem>(w, "radioStateMenuItem").Text);
                Assert.Equal("10+ years", Text(w, "lblBattLifeBox"));

                // The warm-up time Set writes is what the next refresh reads.
                Set(w, "txtWait", "40");
                Ui.Call(w, "btnSetWait_Click");
                // Clearing the box first means the 40 seen after the refresh can only come from
                // the node.
                Set(w, "txtWait", "");
                Ui.Call(w, "btnRefreshInfo_Click");
                Assert.Equal("40", Text(w, "txtWait"));
            });
        }

        [Fact]
        public void TheRadioStateItemAsksTheRadio()
        {
            Run(w =>
            {
                ToolStripMenuItem radio = Ui.Get<ToolStripMenuItem>(w, "radioStateMenuItem");
                // Refresh is skipped for this test, so the item still shows Unknown until the
                // radio state handler runs.
                Assert.Equal("Unknown", radio.Text);
                Ui.Call(w, "btnRadioState_Click");
                Assert.Equal("Connected -62dBm", radio.Text);
                Assert.Equal(Color.LawnGreen, radio.BackColor);
            }, false);
        }

        [Fact]
        public void SampleIntervalAndCheckinAreSentAsSampleCountAndInterval()
        {
            Run(w =>
            {
                Ui.Get<ComboBox>(w, "checkinbox").SelectedItem = "10 minutes";
                Ui.Get<ComboBox>(w, "samplebox").SelectedItem = "2 minutes";
                // Yellow marks a combo that has been edited but not yet applied; it returns to the
                // window colour after Apply.
                Assert.Equal(Color.Yellow, Ui.Get<ComboBox>(w, "samplebox").BackColor);
                Apply(w);
                // 10 minutes sampled every 2 minutes: the node holds 5 samples of 120 s.
                string terminal = Text(Ui.Get<frmDebug>(w, "debug"), "debugterminal");
                // Trace: 10 minutes of check-in divided by 2 minutes per sample gives 5 samples,
                // and 2 minutes is sent as 120 seconds.
                Assert.Contains("Samples / Checkin = 5", terminal);
                Assert.Contains("Checkin Interval set to 120", terminal);
                Assert.Equal(new[] { "10 minutes", "2 minutes" }, new[] { Text(w, "checkinbox"), Text(w, "samplebox") });
                Assert.Equal(SystemColors.Window, Ui.Get<ComboBox>(w, "samplebox").BackColor);
            });
        }

        [Fact]
        public void ANonStandardCheckinReportedByTheNodeRereadsTheSettings()
        {
            Run(w =>
            {
                // The node is set from its terminal to 270 s, which is a whole check-in period.
                Ui.Call(w, "debugTerminalToolStripMenuItem_Click");
                frmDebug debug = Ui.Get<frmDebug>(w, "debug");
                Set(debug, "tbCommand", "program checkin 270");
                Ui.Call(debug, "btnSend_Click");
                // The node's reply is taken to have triggered a re-read once two lines starting
                // with Key: appear in the terminal; the wait gives up after 10 seconds.
                Assert.True(Ui.WaitUntil(() => debug.debugterminal.Text.Split('\n').Count(l => l.StartsWith("Key:")) == 2, 10000));
                // 270 seconds is none of the listed check-in choices, so the box is left blank
                // while the sample box keeps 1 minute.
                Assert.Equal("", Text(w, "checkinbox"));
                Assert.Equal("1 minute", Text(w, "samplebox"));
            });
        }

        [Fact]
        public void ScaleIsSetAndReadBack()
        {
            Run(w =>
            {
                Set(w, "txtScaleLow", "0");
                Set(w, "txtScaleHigh", "300");
                Set(w, "txtScaleOffset", "1.5");
                Apply(w);
                Assert.Equal(new[] { "0", "300", "1.5" }, new[] { Text(w, "txtScaleLow"), Text(w, "txtScaleHigh"), Text(w, "txtScaleOffset") });
                // 52.34 PSI of the 100 PSI span on 0 to 300, plus 1.5.
                Ui.Call(w, "btnUpdateRegisters_Click");
                // Trace: 52.34 / 100 × (300 − 0) = 157.02, and 157.02 + 1.5 = 158.52. The raw
                // value in row 8 is unchanged.
                Assert.Equal(new[] { "52.34", "158.52" }, new[] { Register(w, 8), Register(w, 9) });

                // Scaling turned off at the node: the boxes come up empty, as on a first refresh.
                Set(w, "txtScaleHigh", "0");
                Set(w, "txtScaleOffset", "0");
                Apply(w);
                Assert.Equal(new[] { "", "", "" }, new[] { Text(w, "txtScaleLow"), Text(w, "txtScaleHigh"), Text(w, "txtScaleOffset") });
            });
        }

        [Fact]
        public void DeviceNumbersAreReadAndWrittenWithAPointInACommaLocale()
        {
            Run(w =>
            {
                Set(w, "txtScaleLow", "0");
                Set(w, "txtScaleHigh", "300");
                Set(w, "txtScaleOffset", "1.5");
                Ui.Get<CheckBox>(w, "chkbxAlarmLo").Checked = true;
                Set(w, "alarmLoVal", "10.5");
                Apply(w);

                // The node's 1.5 shows as 1,5 to a German user, and Apply sends it back as 1.5 (the
                // port's reader takes the culture it is opened in).
                Ui.Call(w, "closeButton_Click");
                Ui.Pump(100);
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Ui.Call(w, "openButton_Click");
                Ui.Call(w, "btnRefreshInfo_Click");
                // These values are captured while de-DE is still current and are only asserted
                // after the culture is restored.
                string[] shown = { Config(w, 2), Text(w, "txtScaleOffset"), Text(w, "alarmLoVal"), Text(w, "txtGain") };
                // Applying the comma-formatted values must send them back with a point. The final
                // refresh then shows offset 1.5 and low alarm 10.5 unchanged.
                Apply(w);
                Set(w, "txtGain", "1,02");
                Ui.Call(w, "btnSetGain_Click");
                Ui.Call(w, "specGravityToolStripMenuItem_Click");
                frmSpecGravity sg = Ui.Get<frmSpecGravity>(w, "specGravity");
                Set(sg, "specGravbox", "0,85");
                Ui.Call(sg, "btnSetSG_Click");
                // The original culture is restored before any assertion, so the final refresh and
                // its checks run in the test's normal culture.
                Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal(new[] { "2,6 (sleeping)", "1,5", "10,5", "1,000" }, shown);
                Ui.Call(w, "btnRefreshInfo_Click");
                // The gain typed as 1,02 reads back as 1.020. The specific gravity box keeps the
                // comma form it was filled with.
                Assert.Equal(new[] { "300", "1.5", "10.5", "1.020", "0,850" }, new[] { Text(w, "txtScaleHigh"), Text(w, "txtScaleOffset"), Text(w, "alarmLoVal"), Text(w, "txtGain"), Text(sg, "specGravbox") });
            });
        }

        [Fact]
        public void SpecificGravityIsSetFromItsWindowAndReadByTheRefresh()
        {
            Run(w =>
            {
                Ui.Call(w, "specGravityToolStripMenuItem_Click");
                frmSpecGravity sg = Ui.Get<frmSpecGravity>(w, "specGravity");
                Set(sg, "specGravbox", "0.85");
                Ui.Call(sg, "btnSetSG_Click");
                Assert.Equal("Success", Text(sg, "sgstatus"));
                // Emptying the box before the refresh proves the 0.850 is read from the node.
                Set(sg, "specGravbox", "");
                Ui.Call(w, "btnRefreshInfo_Click");
                Assert.Equal("0.850", Text(sg, "specGravbox"));
                // The unscaled value is the 52.34 PSI over the specific gravity.
                Ui.Call(w, "btnUpdateRegisters_Click");
                // Trace: 52.34 / 0.85 = 61.576…, shown rounded to two decimals as 61.58.
                Assert.Equal(new[] { "52.34", "61.58" }, new[] { Register(w, 8), Register(w, 9) });
            });
        }

        [Fact]
        public void AlarmThresholdsAreSetAndReadBack()
        {
            Run(w =>
            {
                Ui.Get<CheckBox>(w, "chkbxAlarmLo").Checked = true;
                Set(w, "alarmLoVal", "10.5");
                Set(w, "alarmHiVal", "90");
                Apply(w);
                Assert.Equal(new[] { "90", "10.5" }, new[] { Text(w, "alarmHiVal"), Text(w, "alarmLoVal") });
                Assert.True(Ui.Get<CheckBox>(w, "chkbxAlarmLo").Checked);
                Ui.Call(w, "btnUpdateRegisters_Click");
                // The register dump carries the same limits in rows 10 (high) and 11 (low).
                Assert.Equal(new[] { "90", "10.5" }, new[] { Register(w, 10), Register(w, 11) });
            });
        }

        [Fact]
        public void ARefusedModbusIdEndsTheApplyWithoutResendingIt()
        {
            Run(w =>
            {
                Set(w, "modbusidbox", "300");
                // Dialogs opened during Apply are handled by d instead of waiting for a user.
                using (Dialogs d = Ui.Dialogs())
                {
                    // Were the refusal resent, Cancel would end the retries after 6 s.
                    d.OnForm = f =>
                    {
                        // Fully qualified because System.Threading is also imported and has its
                        // own Timer type.
                        System.Windows.Forms.Timer cancel = new System.Windows.Forms.Timer { Interval = 6000 };
                        cancel.Tick += (o, e) => { cancel.Stop(); Ui.Call(f, "btnCancel_Click"); };
                        cancel.Start();
                        // Returning None leaves the form open; only the timer ends it, by calling
                        // its Cancel handler.
                        return DialogResult.None;
                    };
                    Apply(w);
                }
                string terminal = Text(Ui.Get<frmDebug>(w, "debug"), "debugterminal");
                // Exactly one refusal line shows the Modbus ID was sent once and the rest of the
                // Apply stopped there.
                Assert.Single(terminal.Split('\n'), l => l.StartsWith("Invalid Modbus ID"));
            });
        }

        [Fact]
        public void GainIsSetWithinItsRangeOnly()
        {
            Run(w =>
            {
                Set(w, "txtGain", "1.02");
                Ui.Call(w, "btnSetGain_Click");
                Assert.Equal("1.020", Text(w, "txtGain"));
                // 52.34 PSI times 1.02.
                Ui.Call(w, "btnUpdateRegisters_Click");
                // Trace: 52.34 × 1.02 = 53.3868, so row 1 shows the whole part 53, row 2 the
                // hundredths 5339, and rows 8 and 9 show 53.39.
                Assert.Equal(new[] { "53", "5339", "53.39", "53.39" }, new[] { Register(w, 1), Register(w, 2), Register(w, 8), Register(w, 9) });
                // The node refuses 1.2; the gain it keeps is shown again.
                Set(w, "txtGain", "1.2");
                Ui.Call(w, "btnSetGain_Click");
                Assert.Equal("1.020", Text(w, "txtGain"));
            });
        }

        [Fact]
        public void CalibrationLowHighShowAndReset()
        {
            Run(w =>
            {
                Ui.Call(w, "calibrationToolStripMenuItem_Click");
                frmSensorCal cal = Ui.Get<frmSensorCal>(w, "calfrm");
                Set(cal, "calLowVal", "4");
                Ui.Call(cal, "btnCalLow_Click");
                Assert.Equal(new[] { "Success", "4" }, new[] { Text(cal, "calstatus"), Text(cal, "lblCalLowDisplay") });
                Set(cal, "calHighVal", "20");
                Ui.Call(cal, "btnCalHigh_Click");
                // Calibrating 4 low and 20 high makes the window show scale 0.005000 and offset
                // 2.000 alongside the two points.
                Assert.Equal(new[] { "20", "0.005000", "2.000" }, new[] { Text(cal, "lblCalHighDisplay"), Text(cal, "lblScaleDisplay"), Text(cal, "lblOffsetDisplay") });
                Ui.Call(cal, "btnCalReset_Click");
                // Reset brings back 0 and 100 with scale 0.031250.
                Assert.Equal(new[] { "0", "100", "0.031250" }, new[] { Text(cal, "lblCalLowDisplay"), Text(cal, "lblCalHighDisplay"), Text(cal, "lblScaleDisplay") });
                // The high display is emptied so Show must fill it again from the node.
                Set(cal, "lblCalHighDisplay", "");
                Ui.Call(cal, "btnCalShow_Click");
                Assert.Equal(new[] { "Success", "100" }, new[] { Text(cal, "calstatus"), Text(cal, "lblCalHighDisplay") });

                // The sensor power button turns over, so the sensor can be turned off again.
                Ui.Call(cal, "sensorpower_Click");
                // The button caption flips after each press, giving the next action: Turn OFF
                // after powering on, Turn ON after powering off.
                Assert.Equal("Turn OFF", cal.sensorpower.Text);
                Ui.Call(cal, "sensorpower_Click");
                Assert.Equal(new[] { "Success", "Turn ON" }, new[] { Text(cal, "calstatus"), cal.sensorpower.Text });
            });
        }

        [Fact]
        public void ZeroSetShowAndReset()
        {
            // Refresh is skipped; the zero window works on an open port without it.
            Run(w =>
            {
                Ui.Call(w, "zeroToolStripMenuItem_Click");
                frmSensorZero zero = Ui.Get<frmSensorZero>(w, "zerofrm");
                Set(zero, "zeroval", "0.15");
                Ui.Call(zero, "setzero_Click");
                Assert.Equal(new[] { "Success", "0.15" }, new[] { Text(zero, "zerostatus"), Text(zero, "lblZeroOffsetDisplay") });
                // 52.34 PSI plus the offset.
                Ui.Call(w, "btnUpdateRegisters_Click");
                // Trace: 52.34 + 0.15 = 52.49; with no scaling, rows 8 and 9 match.
                Assert.Equal(new[] { "52.49", "52.49" }, new[] { Register(w, 8), Register(w, 9) });
                Set(zero, "lblZeroOffsetDisplay", "");
                Ui.Call(zero, "readzero_Click");
                Assert.Equal("0.15", Text(zero, "lblZeroOffsetDisplay"));
                Ui.Call(zero, "resetzero_Click");
                Assert.Equal("0", Text(zero, "lblZeroOffsetDisplay"));
            }, false);
        }

        [Fact]
        public void DeadbandIsSetAndRead()
        {
            Run(w =>
            {
                // The zero window is used here without its menu item being clicked first.
                frmSensorZero zero = Ui.Get<frmSensorZero>(w, "zerofrm");
                Set(zero, "deadbandval", "5");
                Ui.Call(zero, "setdeadband_Click");
                // Emptied so the 5 shown afterwards must come from the read.
                Set(zero, "deadbandval", "");
                Ui.Call(zero, "readdeadband_Click");
                Assert.Equal(new[] { "Success", "5" }, new[] { Text(zero, "zerostatus"), Text(zero, "deadbandval") });
                // The node refuses a deadband wider than its span.
                Set(zero, "deadbandval", "500");
                Ui.Call(zero, "setdeadband_Click");
                Assert.Equal("Failed: Setting Deadband", Text(zero, "zerostatus"));
            }, false);
        }

        [Fact]
        public void TheCheckinRegisterDumpFillsTheRegisterList()
        {
            Run(w =>
            {
                Ui.Call(w, "btnUpdateRegisters_Click");
                // The button's caption after the dump is asserted as well as the register values.
                Assert.Equal("Update Reported Sensor Values", Text(w, "btnUpdateRegisters"));
                // Fourteen rows are read in order; rows 8 and 9 are the 52.34 reading, 10 is the
                // high alarm of 80 and 11 shows Disabled for the low alarm.
                Assert.Equal(new[] { "1234", "52", "5234", "0", "0", "0", "100", "0", "52.34", "52.34", "80", "Disabled", "0", "3600" },
                    Enumerable.Range(0, 14).Select(i => Register(w, i)));
            }, false);
        }

        [Fact]
        public void AlarmLimitAndSampleIntervalEditsAreChecked()
        {
            Run(w =>
            {
                // The high limit is 80 from the refresh; only the low limit is edited.
                TextBox lo = Ui.Get<TextBox>(w, "alarmLoVal"), hi = Ui.Get<TextBox>(w, "alarmHiVal");
                Ui.Get<CheckBox>(w, "chkbxAlarmLo").Checked = true;
                lo.Text = "85";
                // Low above high: both limits are out of range.
                Assert.Equal(new[] { Color.Red, Color.Red }, new[] { lo.BackColor, hi.BackColor });
                lo.Text = "abc";
                Assert.Equal(Color.Red, lo.BackColor);
                lo.Text = "20";
                // 20 is valid and edited, so it turns yellow, and the high box returns to the
                // window colour.
                Assert.Equal(new[] { Color.Yellow, SystemColors.Window }, new[] { lo.BackColor, hi.BackColor });

                // With alarms on, a 5 second check-in cannot take 15 second samples.
                using (Dialogs d = Ui.Dialogs())
                {
                    Ui.Get<ComboBox>(w, "checkinbox").SelectedItem = "5 seconds";
                    Ui.Get<ComboBox>(w, "samplebox").SelectedItem = "15 seconds";
                    // The sample combo is set after the check-in combo, so the check fires on the
                    // sample change and shows this message.
                    Assert.Equal("Sample interval may not be greater than checkin interval.", d.Last);
                }
                // The refused choice is undone and the sample box goes back to its earlier 1
                // minute.
                Assert.Equal("1 minute", Text(w, "samplebox"));

                // Invalid limits are not applied.
                lo.Text = "95";
                Apply(w);
                Assert.StartsWith("Invalid alarm limits", Ui.Get<ToolStripStatusLabel>(w, "statuslabel").Text);
                // The refused value stays in the box for the user to correct.
                Assert.Equal("95", lo.Text);
            });
        }

        [Fact]
        public void AfterARadioThatCannotEncryptTheNextNodesKeyIsReadAgain()
        {
            Run(w =>
            {
                // The first node, started as pressurescout_oldradio, leaves the encryption check
                // box disabled.
                Assert.False(Ui.Get<CheckBox>(w, "cryptoOn").Enabled);
                // A second node is started while the window is still on the first.
                using (StandIn s = StandIn.Start("pressurescout"))
                {
                    Ui.Call(w, "closeButton_Click");
                    // The port list is refreshed so the second node's port can be selected.
                    Ui.Call(w, "refreshButton_Click");
                    Ui.Get<ComboBox>(w, "comList").SelectedItem = s.Port;
                    Ui.Call(w, "openButton_Click");
                    Ui.Call(w, "btnRefreshInfo_Click");
                    Assert.Equal("2.6 (sleeping)", Config(w, 2));
                    // The second node's radio enables encryption again, so its key is read afresh
                    // instead of keeping the first node's state.
                    Assert.True(Ui.Get<CheckBox>(w, "cryptoOn").Enabled);
                    // The port is closed before the second node is disposed; Run still closes the
                    // window.
                    Ui.Call(w, "closeButton_Click");
                }
            }, true, "pressurescout_oldradio");
        }

        [Fact]
        public void ARepeaterRadioIsOfferedTheSleepingMode()
        {
            Run(w =>
            {
                using (Dialogs d = Ui.Dialogs())
                {
                    // Any form opened during the refresh is left open. The Yes below answers the
                    // message box about the sleeping mode.
                    d.OnForm = f => DialogResult.None;
                    d.Answers.Enqueue(DialogResult.Yes);
                    Ui.Call(w, "btnRefreshInfo_Click");
                    Assert.StartsWith("Battery life will be less than 1 month.", d.Last);
                    // Right after the answer the firmware row shows 2.6 without the sleeping mark.
                    Assert.Equal("2.6", Config(w, 2));
                    // The node now sleeps: the next refresh shows it and asks nothing.
                    Ui.Call(w, "btnRefreshInfo_Click");
                    // Only the first refresh raised a message; the second finds the node asleep
                    // and asks nothing.
                    Assert.Single(d.Messages);
                }
                // Refresh was turned off in Run for this test, so the prompt only appears inside
                // the dialog handler.
                Assert.Equal("2.6 (sleeping)", Config(w, 2));
            }, false, "pressurescout_repeater");
        }
    }
}
