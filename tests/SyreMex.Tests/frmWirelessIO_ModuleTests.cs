/*
 * Tests for the Wireless-IO Module window, run against a StandIn device reached over its serial
 * port; controls and handlers are reached by name through Ui.Get and Ui.Call. Each test uses With,
 * which starts the StandIn, opens the window as frmMain does, selects and opens the port,
 * connects, and closes the window in a finally block. A typical test writes a value with a
 * handler, checks that the status label reads "Success", often calls Connect again so the
 * configuration list is re-read from the module, and then checks the row or box. The culture tests
 * change the current thread's culture around a call, collect the shown values, restore the culture
 * and only then assert.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Wireless-IO Module window, opened from the main window's row, against stand-in kind
    /// "wiom" picked in the window's own port list.
    /// </summary>
    public class frmWirelessIO_ModuleTests
    {
        #region Helpers
        /// <summary>Opens the window as the main window does, picks the stand-in's port, opens it and connects.</summary>
        static frmWirelessIO_Module Open(StandIn s, bool connect = true)
        {
            // The window is declared outside the using block because frmMain is disposed as soon
            // as OpenProduct returns; the test keeps only the product window.
            frmWirelessIO_Module w;
            using (frmMain main = new frmMain())
            {
                w = (frmWirelessIO_Module)main.OpenProduct("Wireless-IO Module");
            }
            // The port must be selected in comList before openButton_Click runs, since the open
            // acts on the selected entry.
            Ui.Get<ComboBox>(w, "comList").SelectedItem = s.Port;
            Ui.Call(w, "openButton_Click");
            // Passing false leaves the port open but not connected, so the port status and the
            // defaults can be checked before any module data is read.
            if (connect)
                Connect(w);
            return w;
        }

        static void Connect(frmWirelessIO_Module w)
        {
            // Connect asserts "Success", so a failed connect stops the test here; tests also call
            // it after a write so the rows come back from the module rather than from what was
            // typed.
            Ui.Call(w, "mbconnect_Click");
            Assert.Equal("Success", Status(w));
        }

        static string Status(frmWirelessIO_Module w)
        {
            return Ui.Get<ToolStripStatusLabel>(w, "mbstatuslabel").Text;
        }

        static string Row(frmWirelessIO_Module w, int row)
        {
            // Column 1 of mbconfiglist holds the value. In the default read, row 1 is the Modbus
            // ID, row 2 the node name, rows 4 and 5 the versions, row 7 the ID or key, and rows 9
            // to 14 the radio and check-in settings.
            return Ui.Get<ListView>(w, "mbconfiglist").Items[row].SubItems[1].Text;
        }

        static string Reading(frmWirelessIO_Module w, string list, int row)
        {
            // Column 2 of a reading list holds the live value, so callers pick both the list
            // (reportlist_16bit or reportlist_32bit) and the row.
            return Ui.Get<ListView>(w, list).Items[row].SubItems[2].Text;
        }

        static void Set(Form w, string control, string text)
        {
            Ui.Get<Control>(w, control).Text = text;
        }

        /// <summary>The analog-zero window's status.</summary>
        static string Cal(Form z)
        {
            return Ui.Get<ToolStripStatusLabel>(z, "calstatus").Text;
        }

        static string Text(Form w, string control)
        {
            return Ui.Get<Control>(w, control).Text;
        }

        /// <summary>
        /// Closes the port and opens it again in the culture, which the thread reading the module's
        /// lines then has; returns the culture before.
        /// </summary>
        static CultureInfo Reopen(frmWirelessIO_Module w, string culture)
        {
            // The port is closed first so that the following openButton_Click starts a new reading
            // thread instead of keeping the old one.
            Ui.Call(w, "mbcloseButton_Click");
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // The culture is set before the open, so the thread that reads the module's lines runs
            // in this culture; callers restore the returned culture themselves.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Ui.Call(w, "openButton_Click");
            return before;
        }

        /// <summary>Runs a test body on a connected window and closes the window afterwards.</summary>
        static void With(string kind, Action<frmWirelessIO_Module> body)
        {
            // The StandIn is disposed only after the finally block closes the window, so the
            // window never outlives its port partner inside a test.
            using (StandIn s = StandIn.Start(kind))
            {
                frmWirelessIO_Module w = Open(s);
                try
                {
                    // A failing assertion in the body still reaches the finally block, so each
                    // test leaves no window open.
                    body(w);
                }
                finally
                {
                    w.Close();
                }
            }
        }
        #endregion

        [Fact]
        public void ConnectsThroughItsPortListAndFillsEveryRow()
        {
            using (StandIn s = StandIn.Start("wiom"))
            {
                // Opening without connecting lets the test check the title, the port list, the
                // baud rate and the "Open" status before any module data arrives.
                frmWirelessIO_Module w = Open(s, false);
                try
                {
                    Assert.Equal("Wireless-IO Module", w.Text);
                    Assert.Contains(s.Port, Ui.Get<ComboBox>(w, "comList").Items.Cast<string>());
                    Assert.Equal(9600, w.serialPort.BaudRate);
                    Assert.Equal(s.Port + " Open", Status(w));

                    Connect(w);
                    // These are the module's default values for rows 0 to 14 in order; row 8 is
                    // taken from sfSettings.strRadioMode so it follows that table rather than a
                    // fixed string.
                    string[] expected = { "WIRELESS-IO", "1", "not set", "Connected -60dBm", "0.15", "2.60", "0x0102", "1234",
                        sfSettings.strRadioMode[1], "3", "1", "5", "Long Range", "1 minute", "On" };
                    // Enumerable.Range(0, 15) reads rows 0 through 14, so the whole list is
                    // compared in one assertion and a shifted row fails it.
                    Assert.Equal(expected, Enumerable.Range(0, 15).Select(i => Row(w, i)));
                    Assert.Equal("100", Text(w, "scalehigh0"));
                    // In the default read the first channel's high scale shows 100 and the second
                    // channel's box stays empty.
                    Assert.Equal("", Text(w, "scalehigh1"));
                    Assert.Equal("Disabled", Text(w, "commfailsafetimer"));
                    Assert.Equal("60", Text(w, "mesgfailsafetimer"));
                    Assert.True(Ui.Get<CheckBox>(w, "failsafe1").Checked);
                    Assert.Equal("4000", Text(w, "failout3"));
                    // The debounce values and the latch status live in child forms held by the
                    // window, and they are filled by the same connect.
                    Assert.Equal("50", Ui.Get<frmWIOModule_debounce>(w, "debounce").debounce_Values[1].Text);
                    Assert.Equal("open=1 pending=0", Text(Ui.Get<Form>(w, "stateLatch"), "status2"));

                    Ui.Call(w, "mbcloseButton_Click");
                    Assert.Equal(s.Port + " Closed", Status(w));
                    // After mbcloseButton_Click the connect button is disabled, so no command can
                    // be sent on a closed port.
                    Assert.False(Ui.Get<Button>(w, "mbconnect").Enabled);
                }
                finally
                {
                    w.Close();
                }
            }
        }

        [Fact]
        public void AnotherDeviceNameAbortsTheVersionRead()
        {
            With("wiom", w =>
            {
                using (Dialogs d = Ui.Dialogs())
                {
                    // Setting curCommand to INFO makes StringParser treat the fed line as the
                    // reply to a version read, without going through the port.
                    w.curCommand = frmWirelessIO_Module.WIOMCommand.INFO;
                    Ui.Call(w, "StringParser", "Device Name: WIRELESS RSD MODULE\r\n");
                    // A device name other than the expected one switches the command to ABORT and
                    // shows a dialog, which Dialogs captures so its text can be checked.
                    Assert.Equal(frmWirelessIO_Module.WIOMCommand.ABORT, w.curCommand);
                    Assert.Contains("Detected Device Type  : WIRELESS RSD MODULE", d.Last);
                    // Resetting to NONE leaves no command pending before With closes the window.
                    w.curCommand = frmWirelessIO_Module.WIOMCommand.NONE;
                }
            });
        }

        [Fact]
        public void SetsTheModbusIdAndRefusesZero()
        {
            With("wiom", w =>
            {
                // Zero is below the accepted range of 1 to 240, so the handler reports the range
                // and sends nothing; the later "17" proves a valid ID is written.
                Set(w, "modbusidbox", "0");
                Ui.Call(w, "setmodbusidBtn_Click");
                Assert.Equal("Invalid Modbus ID: Valid IDs are 1 to 240", Status(w));

                Set(w, "modbusidbox", "17");
                Ui.Call(w, "setmodbusidBtn_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("17", Row(w, 1));
            });
        }

        [Fact]
        public void SetsAndClearsTheNodeNameAndRefusesSpaces()
        {
            With("wiom", w =>
            {
                // A name containing a space is refused, and the status starts with "Invalid Node
                // Name".
                Set(w, "nodenamebox", "two words");
                Ui.Call(w, "setnodename_Click");
                Assert.StartsWith("Invalid Node Name", Status(w));

                Set(w, "nodenamebox", "Pump7");
                Ui.Call(w, "setnodename_Click");
                Assert.Equal("Success", Status(w));
                // Row 2 already shows the new name before any reconnect, so the handler updates
                // the list from its own reply.
                Assert.Equal("Pump7", Row(w, 2));

                // An empty name clears it; after reconnecting, the module reports no name and the
                // row shows "not set".
                Set(w, "nodenamebox", "");
                Ui.Call(w, "setnodename_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("not set", Row(w, 2));
            });
        }

        [Fact]
        public void SetsTheRadioNetwork()
        {
            With("wiom", w =>
            {
                // List index 6 reads back as network 6 in row 9 after reconnecting.
                Ui.Get<ComboBox>(w, "radionetworkbox").SelectedIndex = 6;
                Ui.Call(w, "setradionetwork_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("6", Row(w, 9));
            });
        }

        [Fact]
        public void SetsTheRadioGroupUpToTheExpandedRange()
        {
            With("wiom", w =>
            {
                // 8190 is one above the highest group, 8189, so it is refused with the range
                // message.
                Set(w, "radiogroupbox", "8190");
                Ui.Call(w, "setradiogroup_Click");
                Assert.Equal("Invalid radio group: Groups are numbered 0 to 8189", Status(w));

                Set(w, "radiogroupbox", "1000");
                Ui.Call(w, "setradiogroup_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("1000", Row(w, 10));
            });
        }

        [Fact]
        public void SetsTheCheckinIntervalFromTheListOrTypedSeconds()
        {
            With("wiom", w =>
            {
                // Index 7 of the list is the 5-second interval, and row 13 updates without a
                // reconnect.
                Ui.Get<ComboBox>(w, "checkinbox").SelectedIndex = 7;
                Ui.Call(w, "setcheckininterval_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("5 seconds", Row(w, 13));

                // SelectedIndex -1 makes the handler use the typed text; 7201 is one above the
                // limit of 7200 seconds and is refused.
                Ui.Get<ComboBox>(w, "checkinbox").SelectedIndex = -1;
                Set(w, "checkinbox", "7201");
                Ui.Call(w, "setcheckininterval_Click");
                Assert.Equal("Enter checkin interval in seconds (5sec - 7200sec)", Status(w));

                // Typing a number leaves no list entry selected.
                Ui.Get<ComboBox>(w, "checkinbox").SelectedIndex = -1;
                Set(w, "checkinbox", "300");
                Ui.Call(w, "setcheckininterval_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("300 seconds", Row(w, 13));

                // Set sends the read-back "300 seconds" as it is shown, and Load sends the saved one
                // rather than the list choice shown before.
                Ui.Call(w, "setcheckininterval_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("300 seconds", Text(w, "checkinbox"));
                // The export file lets the test change the interval to 5 seconds and then prove
                // that import restores the saved 300 seconds.
                string path = System.IO.Path.GetTempFileName();
                try
                {
                    ProgressBar bar = new ProgressBar { Maximum = 100 };
                    // The window is used through its ImportExport_PrimarySettings interface; both
                    // export and import return true on success.
                    Assert.True(((ImportExport_PrimarySettings)w).exportSettings(path, 10, bar, false));
                    Ui.Get<ComboBox>(w, "checkinbox").SelectedIndex = 7;
                    Ui.Call(w, "setcheckininterval_Click");
                    Assert.Equal("5 seconds", Row(w, 13));
                    Assert.True(((ImportExport_PrimarySettings)w).importSettings(path, 10, bar, false));
                    Assert.Equal("300 seconds", Row(w, 13));
                }
                finally
                {
                    // The temporary file is deleted even when an assertion inside the try fails.
                    System.IO.File.Delete(path);
                }
            });
        }

        [Fact]
        public void SetsStateChangeCheckin()
        {
            With("wiom", w =>
            {
                // The text "Off" is read back from the module as "Off" in row 14.
                Set(w, "statechangebox", "Off");
                Ui.Call(w, "setstatechange_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("Off", Row(w, 14));
            });
        }

        [Fact]
        public void SetsTheRadioRange()
        {
            With("wiom", w =>
            {
                // Index 1 selects short range; row 11 changes to -20 together with the range name
                // in row 12, without a reconnect.
                Ui.Get<ComboBox>(w, "radiorangebox").SelectedIndex = 1;
                Ui.Call(w, "setradiorange_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("-20", Row(w, 11));
                Assert.Equal("Short Range", Row(w, 12));
            });
        }

        [Fact]
        public void ReadsTheLiveCheckinReadings()
        {
            With("wiom", w =>
            {
                // updateButton_Click reads the live check-in; the 16-bit list holds raw values and
                // the 32-bit list holds values such as the scaled analog input.
                Ui.Call(w, "updateButton_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("12000", Reading(w, "reportlist_16bit", 0));
                Assert.Equal("4000", Reading(w, "reportlist_16bit", 5));
                Assert.Equal("1", Reading(w, "reportlist_16bit", 12));
                Assert.Equal("3", Reading(w, "reportlist_16bit", 18));
                Assert.Equal("3600", Reading(w, "reportlist_16bit", 22));
                // 12 mA on AI1, scaled 0 to 100.
                Assert.Equal("50", Reading(w, "reportlist_32bit", 0));
                Assert.Equal("20", Reading(w, "reportlist_32bit", 5));
                // The mask read with the check-in is kept in curCheckinData and can be checked
                // directly.
                Assert.Equal(5, w.curCheckinData.Analog_Mode_Mask);
            });
        }

        [Fact]
        public void DrivesTheRelaysAndAnalogOutputsAndClearsTheCounters()
        {
            With("wiom", w =>
            {
                // The handler is shared by the relay buttons and uses the sender to choose the
                // relay, so the button is passed as the sender; row 15 then shows 1.
                Ui.Call(w, "btnrelay_Click", Ui.Get<Button>(w, "btnrelay2high"), EventArgs.Empty);
                Assert.Equal("Success", Status(w));
                Assert.Equal("1", Reading(w, "reportlist_16bit", 15));

                Set(w, "ao1", "12000");
                // setao_Click is also shared, and the setao1 button selects the first analog
                // output, whose value appears in row 9.
                Ui.Call(w, "setao_Click", Ui.Get<Button>(w, "setao1"), EventArgs.Empty);
                Assert.Equal("Success", Status(w));
                Assert.Equal("12000", Reading(w, "reportlist_16bit", 9));

                Ui.Call(w, "clearCountersToolStripMenuItem_Click");
                Assert.Equal("Success", Status(w));
                // Clearing the counters sets row 5 of the 32-bit list from 20 to 0.
                Assert.Equal("0", Reading(w, "reportlist_32bit", 5));

                // A fresh read confirms that the relay, the output and the counters were kept by
                // the module, not only shown.
                Ui.Call(w, "updateButton_Click");
                Assert.Equal("1", Reading(w, "reportlist_16bit", 15));
                Assert.Equal("12000", Reading(w, "reportlist_16bit", 9));
                Assert.Equal("0", Reading(w, "reportlist_32bit", 4));
            });
        }

        [Fact]
        public void WritesTheAnalogScaling()
        {
            With("wiom", w =>
            {
                Set(w, "scalelow1", "-5.5");
                Set(w, "scalehigh1", "250");
                Set(w, "adjust1", "0.5");
                Ui.Call(w, "setScale_Click");
                Assert.Equal("Success", Status(w));
                // Reconnecting reads the scaling back from the module, so the boxes show what was
                // stored.
                Connect(w);
                Assert.Equal("-5.5", Text(w, "scalelow1"));
                Assert.Equal("250", Text(w, "scalehigh1"));
                Assert.Equal("0.5", Text(w, "adjust1"));
                Assert.Equal(250f, w.curCheckinData.getAnalog_Scale_High_Float(1));
                // AI2 reads 4 V, adjusted to 4.5 V: -5.5 + 3.5 / 4 * 255.5.
                Ui.Call(w, "updateButton_Click");
                // 3.5 / 4 * 255.5 is 223.5625, and adding -5.5 gives 218.0625.
                Assert.Equal("218.0625", Reading(w, "reportlist_32bit", 1));

                // In a comma locale the versions and the scaling are read as the module writes them.
                CultureInfo culture = Reopen(w, "fr-FR");
                // Connecting in fr-FR parses the module's replies on the reading thread in that
                // culture.
                Ui.Call(w, "mbconnect_Click");
                // The values are collected before the culture is restored, because the assertions
                // run in the original culture.
                string[] read = { Status(w), Row(w, 4), Row(w, 5), Text(w, "scalelow1"), Text(w, "adjust1") };
                Thread.CurrentThread.CurrentCulture = culture;
                // The versions keep their point while the scaling boxes show a comma, so only the
                // scaling is formatted for the culture.
                Assert.Equal(new[] { "Success", "0.15", "2.60", "-5,5", "0,5" }, read);
                Assert.Equal(0.15m, Ui.Get<decimal>(w, "curAPversion"));
            });
        }

        [Fact]
        public void WritesTheFailsafeSettingsOfAGatewaySideModule()
        {
            With("wiom_gateway", w =>
            {
                // For the gateway kind the comm failsafe timer box is enabled, which allows it to
                // be written.
                Assert.True(Ui.Get<ComboBox>(w, "commfailsafetimer").Enabled);
                Set(w, "commfailsafetimer", "30");
                Ui.Call(w, "setcommfailsafetimer_Click");
                Assert.Equal("Success", Status(w));
                Set(w, "mesgfailsafetimer", "Disabled");
                Ui.Call(w, "setmesgfailsafetimer_Click");
                Assert.Equal("Success", Status(w));
                Ui.Get<CheckBox>(w, "failsafe1").Checked = false;
                Ui.Get<CheckBox>(w, "failsafe2").Checked = true;
                Ui.Call(w, "set_failsafe_Click");
                Assert.Equal("Success", Status(w));
                Set(w, "failout2", "20000");
                Ui.Call(w, "set_fail_output_Click");
                Assert.Equal("Success", Status(w));

                // A single reconnect re-reads the timers, the failsafe checkboxes and the failsafe
                // output written above.
                Connect(w);
                Assert.Equal("30", Text(w, "commfailsafetimer"));
                Assert.Equal("Disabled", Text(w, "mesgfailsafetimer"));
                Assert.False(Ui.Get<CheckBox>(w, "failsafe1").Checked);
                Assert.True(Ui.Get<CheckBox>(w, "failsafe2").Checked);
                Assert.Equal("20000", Text(w, "failout2"));
            });
        }

        [Fact]
        public void WritesTheKeyAndTheCorporateId()
        {
            With("wiom", w =>
            {
                // With encryption on, row 7 shows "<Encrypted>" while the box still holds the
                // typed key.
                Ui.Get<CheckBox>(w, "cryptoOn").Checked = true;
                Set(w, "cryptoKey", "s3cret");
                Ui.Call(w, "cryptoSet_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("<Encrypted>", Row(w, 7));
                Assert.Equal("s3cret", Text(w, "cryptoKey"));

                // With encryption off, the same field holds a plain ID, which row 7 shows, and
                // after reconnecting the checkbox stays unchecked.
                Ui.Get<CheckBox>(w, "cryptoOn").Checked = false;
                Set(w, "cryptoKey", "4321");
                Ui.Call(w, "cryptoSet_Click");
                Assert.Equal("Success", Status(w));
                Connect(w);
                Assert.Equal("4321", Row(w, 7));
                Assert.False(Ui.Get<CheckBox>(w, "cryptoOn").Checked);

                // The reply pads the ID with dashes to a fixed width: five digits get three.
                Set(w, "cryptoKey", "12345");
                Ui.Call(w, "cryptoSet_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("12345", Row(w, 7));
            });
        }

        [Fact]
        public void SetsReadsAndErasesTheAnalogZero()
        {
            With("wiom", w =>
            {
                Ui.Call(w, "analogSensorZeroToolStripMenuItem_Click");
                frmWirelessIO_Module_analog_zero z = Ui.Get<frmWirelessIO_Module_analog_zero>(w, "zero");
                // The zero window reads its values after it opens, so the test waits for
                // "Success"; on timeout the last status is given as the failure message.
                Assert.True(Ui.WaitUntil(() => Cal(z) == "Success"), Cal(z));
                Assert.StartsWith("Zero Offset: 0", Text(z, "lbloffset"));

                // AI1 reads 12 mA; zeroed at 12.5 it reads 53.125 on its 0 to 100 scale.
                Set(z, "zeroval", "12.5");
                Ui.Call(z, "setzero_Click");
                Assert.Equal("Success", Cal(z));
                Assert.StartsWith("Zero Offset: 0.5 ", Text(z, "lbloffset"));
                // 12.0 is the reading before the zero is applied, and the offset of 0.5 comes from
                // 12.5 minus 12.0.
                Assert.StartsWith("Non-Zeroed Reading: 12.0 ", Text(z, "lblnonzeroed"));
                Ui.Call(w, "updateButton_Click");
                // (12.5 - 4) / 16 * 100 gives 53.125.
                Assert.Equal("53.125", Reading(w, "reportlist_32bit", 0));

                Set(z, "zeroval", "99");
                Ui.Call(z, "setzero_Click");
                // A zero value of 99 is refused with "ERROR: Check Zero Value".
                Assert.Equal("ERROR: Check Zero Value", Cal(z));

                // Typed with a decimal comma in a comma locale, the zero goes out as 12.5.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Only setzero_Click runs in de-DE, where "12,5" is parsed with a decimal comma;
                // the culture is restored before the assertion.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Set(z, "zeroval", "12,5");
                Ui.Call(z, "setzero_Click");
                Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal("Success", Cal(z));

                Ui.Call(z, "readzero_Click");
                Assert.StartsWith("Zero Offset: 0.5 ", Text(z, "lbloffset"));
                // and read in one, the offset shows as 0,5.
                culture = Reopen(w, "fr-FR");
                Ui.Call(z, "readzero_Click");
                string[] read = { Cal(z), Text(z, "lbloffset") };
                Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal("Success", read[0]);
                Assert.StartsWith("Zero Offset: 0,5 ", read[1]);
                // resetzero_Click erases the zero, and the offset reads 0 again.
                Ui.Call(z, "resetzero_Click");
                Assert.Equal("Success", Cal(z));
                Assert.StartsWith("Zero Offset: 0 ", Text(z, "lbloffset"));
            });
        }

        [Fact]
        public void ShowsTheRebootWarningOnTheStartBanner()
        {
            With("wiom", w =>
            {
                // Sending "reboot" makes the module emit its start banner, and the window reacts
                // by opening frmRebootWarning.
                w.SendString("reboot");
                Assert.True(Ui.WaitUntil(() => Application.OpenForms.OfType<frmRebootWarning>().Any()));
                w.SendString("reboot");
                // Ui.Pump(300) lets the second banner be handled before the count; Assert.Single
                // shows that a second banner opens no second warning.
                Ui.Pump(300);
                Assert.Single(Application.OpenForms.OfType<frmRebootWarning>());
            });
        }
    }
}
