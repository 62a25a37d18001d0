/*
 * Drives the Sentinel configuration window through its own event handlers, against a StandIn
 * device started per test, and checks what the window shows after each read, set or forced
 * check-in. Session ties the pieces together: it starts the device, builds the main window and
 * opens a Sentinel row. It then picks the device's port in the window's list, opens it and by
 * default runs a first Connect/Update, so each test starts from a read-back configuration list.
 * Config and Report read the value columns of the window's list views by row, and Child opens tool
 * windows from the menu and returns them from the window's fields. Tests that change process-wide
 * state, such as Properties.Settings.Default flags or the thread culture, save it first and
 * restore it in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyreMex;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Sentinel window as the main window opens it, against the "sentinel" stand-in.
    /// </summary>
    public class frmSentinelTests
    {
        /// <summary>
        /// Opens a Sentinel row of the main window, picks the stand-in's port in the window's own
        /// list, opens it and (unless told not to) presses Connect/Update. Message boxes are answered
        /// while it lives.
        /// </summary>
        sealed class Session : IDisposable
        {
            /// <summary>
            /// The device the window talks to; its Port is the value the constructor selects in the
            /// window's port list, and Dispose releases it last.
            /// </summary>
            public readonly StandIn Device;
            /// <summary>
            /// Opens the Sentinel window from one of its rows; Dispose releases it after the window
            /// has been closed.
            /// </summary>
            public readonly frmMain Main;
            /// <summary>
            /// Stays null when OpenProduct throws, which Dispose checks for; it can also be
            /// disposed already when the window closes itself.
            /// </summary>
            public readonly frmSentinel Window;
            /// <summary>
            /// Created by the field initializer before the constructor body runs, so message boxes
            /// are already answered while the window opens and connects; tests read Last, Messages
            /// and Forms from it and set OnForm to drive modal windows.
            /// </summary>
            public readonly Dialogs Dialogs = Ui.Dialogs();

            /// <summary>
            /// The row only picks which window the main window opens, and the node type shown comes
            /// from the device; connect false leaves the port open but unread, for tests that need
            /// the state before the first Connect/Update.
            /// </summary>
            public Session(string kind, string row = "Sentinel Analog (4-20mA)", bool connect = true)
            {
                // Started first, so its port already exists when the window's port list is
                // refreshed below.
                Device = StandIn.Start(kind);
                Main = new frmMain();
                try
                {
                    // The cast assumes the row opens a frmSentinel; any other form makes it throw,
                    // and the catch then cleans up everything built so far.
                    Window = (frmSentinel)Main.OpenProduct(row);
                    // The port list is refreshed first so the device's port can be found among its
                    // items when it is selected on the next line.
                    Ui.Call(Window, "refreshButton_Click");
                    Ui.Get<ComboBox>(Window, "comList").SelectedItem = Device.Port;
                    // Opening the port comes before any Connect/Update, and both depend on the
                    // selection made above.
                    Ui.Call(Window, "openButton_Click");
                    if (connect)
                        Press("btnConnectUpdate_Click");
                }
                catch
                {
                    // Any failing step still releases the device, the main window and the dialog
                    // answering before the exception reaches the test; Window may be null here.
                    Dispose();
                    throw;
                }
            }

            /// <summary>
            /// Handlers are called by name with no sender, as a click would run them; the second
            /// overload is for handlers that look at which control raised them.
            /// </summary>
            public void Press(string handler) { Ui.Call(Window, handler); }
            /// <summary>
            /// forcecheckin_Click is pressed for every node type; tests pass that type's own
            /// force-check-in button, and that type's report list is the one they then read.
            /// </summary>
            public void Press(string handler, object sender) { Ui.Call(Window, handler, sender, EventArgs.Empty); }
            public T Get<T>(string name) { return Ui.Get<T>(Window, name); }
            /// <summary>
            /// The status strip label after the last action; tests expect "Success" after a good
            /// read or write, and otherwise a message starting with the reason.
            /// </summary>
            public string Status { get { return Get<ToolStripStatusLabel>("statuslabel").Text; } }
            /// <summary>
            /// Column 1 of the configuration list holds the value and column 0 the row's label, as
            /// the alarm test reads; rows are fixed positions, e.g. 0 the node type, 1 the Modbus
            /// ID, 2 the node name and 12 the check-in interval.
            /// </summary>
            public string Config(int row) { return Get<ListView>("a2configlist").Items[row].SubItems[1].Text; }
            /// <summary>
            /// Report lists keep the value in column 2 and the field's label in column 1; what a
            /// row holds differs per node type, e.g. row 1 is the sequence number on a 1-5V node.
            /// </summary>
            public string Report(string list, int row) { return Get<ListView>(list).Items[row].SubItems[2].Text; }

            /// <summary>Shows a child window from the Tools menu and returns it.</summary>
            public T Child<T>(string menuHandler, string field) where T : Form
            {
                // The menu handler must leave the tool window it shows in the named field of the
                // Sentinel window, because the field is read by name right after the press.
                Press(menuHandler);
                return Get<T>(field);
            }

            public void Dispose()
            {
                // The window can already be disposed, for instance after closing itself on a
                // Modbus node, so it is closed only while it still exists.
                if (Window != null && !Window.IsDisposed)
                    Window.Close();
                // Release order is window, main window, dialog answering, then device, so dialogs
                // stay answered while the windows close and the port's device goes last.
                Main.Dispose();
                Dialogs.Dispose();
                Device.Dispose();
            }
        }

        /// <summary>
        /// Setting Text raises the control's TextChanged event, as typing the value would; tests
        /// then call the matching button handler, which reads the text from the control.
        /// </summary>
        static void Set(Control c, string text) { c.Text = text; }

        /// <summary>Sets adaptive reporting on register 3 for 10 seconds with the threshold given.</summary>
        static void SetMonitor(frmSentinel_fastpoll fp, string threshold)
        {
            Ui.Get<CheckBox>(fp, "chkMonitor").Checked = true;
            // Index 3 must exist in the register list for the node type (10 registers on a 4-20mA
            // node); the read-back test later expects the node to return this same index.
            Ui.Get<ComboBox>(fp, "cbRegister").SelectedIndex = 3;
            Set(Ui.Get<TextBox>(fp, "tbDuration"), "10");
            Ui.Get<CheckBox>(fp, "chkThreshold").Checked = true;
            Set(Ui.Get<TextBox>(fp, "tbThreshold"), threshold);
            // The checks and texts above only take effect when this handler runs; the tests then
            // see Enabled in config row 21.
            Ui.Call(fp, "btnSetMonitor_Click");
        }

        [Fact]
        public void EachSentinelRowOpensTheWindowAndTheDeviceNameDecidesTheType()
        {
            // Each case gives the device kind, the main-window row, the text expected in config
            // row 0, the group box that must become visible, and how many registers the fast-poll
            // window offers for that type.
            var cases = new[]
            {
                new { Kind = "sentinel", Row = "Sentinel Analog (4-20mA)", Type = "ANALOG(4-20mA)", Box = "reportedanalogbox", Registers = 10 },
                // A bare "SENTINEL ANALOG" is the 4-20mA node.
                new { Kind = "sentinel_analog", Row = "Sentinel Analog (4-20mA)", Type = "ANALOG(4-20mA)", Box = "reportedanalogbox", Registers = 10 },
                new { Kind = "sentinel_15v", Row = "Sentinel Analog (1-5V)", Type = "ANALOG(1-5V)", Box = "reportedanalogbox", Registers = 10 },
                new { Kind = "sentinel_hart", Row = "Sentinel HART™", Type = "HART", Box = "reportedhartbox", Registers = 16 },
                new { Kind = "sentinel_digital", Row = "Sentinel Digital", Type = "DIGITAL", Box = "reporteddigitalbox", Registers = 12 },
                new { Kind = "sentinel_turbine", Row = "Sentinel Turbine", Type = "TURBINE", Box = "reportedturbinebox", Registers = 6 },
            };
            // Each case opens a fresh Session, so one node's state cannot carry into the next; the
            // using block closes the window, main window and device before the next case starts.
            foreach (var c in cases)
            {
                // The row only names the window; a 4-20mA row on a digital node still shows a digital node.
                using (Session s = new Session(c.Kind, c.Kind == "sentinel_digital" ? "Sentinel Analog (4-20mA)" : c.Row))
                {
                    // Rows 4 and 5 read the same for every kind; row 5 is the radio firmware
                    // version with its state in parentheses, which the radio upgrade test sees
                    // change to 2.60.
                    Assert.Equal("Success", s.Status);
                    Assert.Equal(c.Type, s.Config(0));
                    Assert.Equal("0.75", s.Config(4));
                    Assert.Equal("2.6 (sleeping)", s.Config(5));
                    Assert.True(s.Get<GroupBox>(c.Box).Visible, c.Kind);
                    // The fast-poll window is read from its field without opening it from the
                    // menu, so it exists once the window has connected; its register count follows
                    // the detected type: 10 analog, 16 HART, 12 digital, 6 turbine.
                    Assert.Equal(c.Registers, Ui.Get<ComboBox>(s.Get<frmSentinel_fastpoll>("fastpoll"), "cbRegister").Items.Count);
                }
            }
        }

        [Fact]
        public void TwoSentinelRowsOpenedOneAfterTheOtherBothShowAWindow()
        {
            // No Session is used here: the rows are opened but no port is picked, so only whether
            // both windows show is checked.
            using (frmMain main = new frmMain())
            {
                Form first = main.OpenProduct("Sentinel Analog (4-20mA)");
                Form second = main.OpenProduct("Sentinel HART™");
                try
                {
                    Assert.True(first.Visible && second.Visible);
                }
                finally
                {
                    // Both windows are closed even when the assert fails, before the using block
                    // disposes the main window.
                    first.Close();
                    second.Close();
                }
            }
        }

        [Fact]
        public void WrongFirmwareIsNamedByItsStrapCodeAndAModbusNodeClosesTheWindow()
        {
            // A strap 4 firmware is named in a message box as the Modbus 2DI node, yet the window
            // stays open, shows that type in row 0 and shows the digital report box.
            using (Session s = new Session("sentinel_strap4"))
            {
                Assert.Contains("Sentinel Modbus 2DI node", s.Dialogs.Last);
                Assert.Equal("MODBUS 2DI", s.Config(0));
                Assert.True(s.Get<GroupBox>("reporteddigitalbox").Visible);
            }
            // A strap 3 firmware makes the window close itself after pointing to the Modbus view;
            // Session.Dispose then skips closing the disposed window.
            using (Session s = new Session("sentinel_strap3"))
            {
                Assert.Contains("Please select the Sentinel Modbus Device View", s.Dialogs.Last);
                Assert.True(s.Window.IsDisposed);
            }
        }

        [Fact]
        public void OpeningWithoutAPortSaysSo()
        {
            // connect false keeps the first Connect/Update from running, so only the open step is
            // under test.
            using (Session s = new Session("sentinel", connect: false))
            {
                // Emptying both the items and the typed text leaves no port to choose, and closing
                // the port first makes openButton_Click start from a closed port.
                s.Get<ComboBox>("comList").Items.Clear();
                s.Get<ComboBox>("comList").Text = "";
                Ui.Call(s.Window, "closeButton_Click");
                s.Press("openButton_Click");
                // Besides the status text, the settings group stays disabled, so none of its set
                // buttons can be used without an open port.
                Assert.Equal("No COM port selected", s.Get<TextBox>("comStatus").Text);
                Assert.False(s.Get<GroupBox>("settingsbox").Enabled);
            }
        }

        [Fact]
        public void ModbusIdIsReadAndSetAndAnIdOutsideOneTo240IsRefused()
        {
            // The node starts with Modbus ID 1; each set is followed by a read-back shown in
            // config row 1.
            using (Session s = new Session("sentinel"))
            {
                Assert.Equal("1", s.Config(1));
                Set(s.Get<TextBox>("modbusidbox"), "17");
                s.Press("setmodbusidBtn_Click");
                Assert.Equal("Success", s.Status);
                Assert.Equal("17", s.Config(1));

                // 241 is one past the upper bound of 1 to 240; the window refuses it with a status
                // message, and config row 1 keeps the 17 set before.
                Set(s.Get<TextBox>("modbusidbox"), "241");
                s.Press("setmodbusidBtn_Click");
                Assert.StartsWith("Invalid Modbus ID", s.Status);
                Assert.Equal("17", s.Config(1));
            }
        }

        [Fact]
        public void CheckinIntervalIsReadAndSetFromTheListOrInSeconds()
        {
            using (Session s = new Session("sentinel"))
            {
                // The box takes either a list item or a typed number of seconds; config row 12
                // shows what the node reports back.
                ComboBox box = s.Get<ComboBox>("checkinbox");
                Assert.Equal("10 minutes", s.Config(12));
                box.SelectedItem = "5 seconds";
                s.Press("setcheckininterval_Click");
                Assert.Equal("5 seconds", s.Config(12));
                // Clearing the selection lets the typed text count, and a bare 45 is read back as
                // "45 seconds".
                box.SelectedIndex = -1;
                box.Text = "45";
                s.Press("setcheckininterval_Click");
                Assert.Equal("45 seconds", s.Config(12));

                // A read-back or loaded interval replaces the list choice shown, and Set sends it
                // (read back after another choice, which the read-back must replace in turn).
                Func<string> setAndReadBack = () =>
                {
                    // Sends whatever the box shows, then picks a different list item and
                    // refreshes, so the returned text is what the node read back and not the last
                    // choice.
                    s.Press("setcheckininterval_Click");
                    box.SelectedItem = "1 minute";
                    s.Press("btnConnectUpdate_Click");
                    return box.Text;
                };
                // The refresh must replace the chosen "5 seconds" with the node's 45 seconds, set
                // earlier from typed text.
                box.SelectedItem = "5 seconds";
                s.Press("btnConnectUpdate_Click");
                Assert.Equal("45 seconds", box.Text);
                // Set now sends the read-back text itself, and the value survives the next read
                // unchanged.
                Assert.Equal("45 seconds", setAndReadBack());
                // GetTempFileName creates an empty file under a unique name; the finally removes
                // it whatever the asserts do.
                string path = Path.GetTempFileName();
                try
                {
                    ProgressBar bar = new ProgressBar { Maximum = 100 };
                    // The window also implements ImportExport_PrimarySettings; export writes the
                    // node's current settings to the file, and the import below loads them back
                    // into the window.
                    Assert.True(((ImportExport_PrimarySettings)s.Window).exportSettings(path, 30, bar, false));
                    // This choice, made after the export, must be overwritten by the import, and
                    // setAndReadBack then sends the imported value to the node.
                    box.SelectedItem = "5 seconds";
                    Assert.True(((ImportExport_PrimarySettings)s.Window).importSettings(path, 30, bar, true));
                    Assert.Equal("45 seconds", setAndReadBack());
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void NodeNameIsSetAndCleared()
        {
            using (Session s = new Session("sentinel"))
            {
                // A node without a name shows "not set" in config row 2.
                Assert.Equal("not set", s.Config(2));
                Set(s.Get<TextBox>("nodenamebox"), "Well7");
                s.Press("setnodename_Click");
                Assert.Equal("Well7", s.Config(2));
                // Sending an empty name clears it, and the row shows "not set" again rather than
                // an empty cell.
                Set(s.Get<TextBox>("nodenamebox"), "");
                s.Press("setnodename_Click");
                Assert.Equal("not set", s.Config(2));
            }
        }

        [Fact]
        public void RadioLinkSettingsCalibrationAndEncryption()
        {
            // The unlock flag lives in the shared application settings, so it is saved here and
            // restored in finally, leaving other tests' view of it unchanged.
            bool saved = Properties.Settings.Default.unlockedFenleTec;
            Properties.Settings.Default.unlockedFenleTec = true;
            try
            {
                using (Session s = new Session("sentinel"))
                {
                    Assert.Equal("Success", s.Status);
                    // Not a single message box may appear while connecting with the flag set.
                    Assert.Empty(s.Dialogs.Messages);
                    // Row 3 is the radio link with its signal level, row 7 the key in plain text
                    // while encryption is off, row 8 the radio mode, and rows 9 and 10 the group
                    // and network read on connect.
                    Assert.Equal("Connected -62dBm", s.Config(3));
                    Assert.Equal("0x1A2B", s.Config(6));
                    Assert.Equal("1234", s.Config(7));
                    Assert.Equal(sfSettings.strRadioMode[0], s.Config(8));
                    // The sleeping radio is not warned of; a repeater is.
                    Assert.False(s.Get<ToolStripTextBox>("radioWarning").Visible);
                    Assert.Equal("1", s.Config(9));
                    Assert.Equal("0", s.Config(10));
                    Assert.Equal("27", s.Config(11));

                    // The mode box index does not match the strRadioMode index: item 1 reads back
                    // as strRadioMode[3]; the group is typed text, the network a list index, and
                    // row 10 shows that index (2).
                    s.Get<ComboBox>("radiomodebox").SelectedIndex = 1;
                    s.Get<ComboBox>("radiogroupbox").Text = "5";
                    s.Get<ComboBox>("radionetworkbox").SelectedIndex = 2;
                    s.Press("setradio_Click");
                    Assert.Equal("Success", s.Status);
                    Assert.Equal(sfSettings.strRadioMode[3], s.Config(8));
                    Assert.True(s.Get<ToolStripTextBox>("radioWarning").Visible);
                    Assert.Equal("5", s.Config(9));
                    Assert.Equal("2", s.Config(10));

                    // With encryption on, row 7 hides the key as <Encrypted> while the key box
                    // keeps the text typed.
                    s.Get<CheckBox>("cryptoOn").Checked = true;
                    Set(s.Get<TextBox>("cryptoKey"), "secret");
                    s.Press("cryptoSet_Click");
                    Assert.Equal("<Encrypted>", s.Config(7));
                    Assert.Equal("secret", s.Get<TextBox>("cryptoKey").Text);
                    // Checking cryptoAP before the next set makes the key box itself show <not
                    // shown> in place of the typed text.
                    s.Get<ToolStripMenuItem>("cryptoAP").Checked = true;
                    s.Press("cryptoSet_Click");
                    Assert.Equal("<not shown>", s.Get<TextBox>("cryptoKey").Text);

                    // Turning encryption off with a new numeric key shows that key plainly in row
                    // 7 again.
                    s.Get<CheckBox>("cryptoOn").Checked = false;
                    Set(s.Get<TextBox>("cryptoKey"), "4321");
                    s.Press("cryptoSet_Click");
                    Assert.Equal("4321", s.Config(7));
                }
            }
            finally
            {
                Properties.Settings.Default.unlockedFenleTec = saved;
            }
        }

        [Fact]
        public void AnalogScalingIsReadAndSet()
        {
            using (Session s = new Session("sentinel"))
            {
                // Rows 16 to 18 are the units, high and low scale, with the numbers shown to three
                // decimals, so an input of 9 reads back as 9.000.
                Assert.Equal("PSI", s.Config(16));
                Assert.Equal("100.000", s.Config(17));
                Assert.Equal("0.000", s.Config(18));
                Set(s.Get<TextBox>("tbScaleUnits"), "ft");
                Set(s.Get<TextBox>("tbScaleLow"), "1");
                Set(s.Get<TextBox>("tbScaleHigh"), "9");
                s.Press("btnSetScale_Click");
                Assert.Equal("ft", s.Config(16));
                Assert.Equal("9.000", s.Config(17));
                Assert.Equal("1.000", s.Config(18));
                // The loop reads 12 mA: half way from 1 to 9.
                s.Press("forcecheckin_Click", s.Get<Button>("a2forcecheckin"));
                // Worked: on a 4-20 mA loop, 12 mA is (12 − 4) / 16 = 0.5 of the span, and 1 + 0.5
                // × (9 − 1) = 5, shown as 5.000 in report row 3.
                Assert.Equal("5.000", s.Report("a2reportlist", 3));
            }
        }

        [Fact]
        public void SensorPowerFromTheCalibrationWindowAndSensorPowerMode()
        {
            using (Session s = new Session("sentinel"))
            {
                // The power button toggles between Turn ON and Turn OFF on each click, so two
                // clicks return it to the starting text.
                frmSensorCal cal = s.Child<frmSensorCal>("calibrationToolStripMenuItem_Click", "cal");
                Assert.Equal("Turn ON", cal.sensorpower.Text);
                Ui.Call(cal, "sensorpower_Click");
                Assert.Equal("Turn OFF", cal.sensorpower.Text);
                Ui.Call(cal, "sensorpower_Click");
                Assert.Equal("Turn ON", cal.sensorpower.Text);

                // Sensor power mode is config row 15: HIGH on connect, LOW after the set.
                Assert.Equal("HIGH", s.Config(15));
                s.Get<ComboBox>("sensormodebox").SelectedItem = "LOW";
                s.Press("setsensormode_Click");
                Assert.Equal("LOW", s.Config(15));
            }
        }

        [Fact]
        public void SensorOnTimeIsSetInSecondsOrAlwaysOn()
        {
            using (Session s = new Session("sentinel"))
            {
                // Sensor on time in config row 14 accepts fractions of a second, e.g. 2.5.
                Assert.Equal("5", s.Config(14));
                Set(s.Get<TextBox>("sensoronbox"), "2.5");
                s.Press("setsensoron_Click");
                Assert.Equal("2.5", s.Config(14));
                // Checking always-on and setting again shows Always On in row 14; the calibration
                // window, read from its field without opening it from the menu, shows Always ON on
                // its power button.
                s.Get<CheckBox>("alwaysonsensor").Checked = true;
                s.Press("setsensoron_Click");
                Assert.Equal("Always On", s.Config(14));
                Assert.Equal("Always ON", s.Get<frmSensorCal>("cal").sensorpower.Text);
            }
        }

        [Fact]
        public void HartDeviceIsReadWithItsValuesUnitsAndAlarms()
        {
            using (Session s = new Session("sentinel_hart", "Sentinel HART™"))
            {
                // Config rows 22 and 23 hold the alarm interval and the HART alarm source, which
                // the HART alarm test changes to 15 seconds and QV.
                Assert.Equal("38 (Rosemount)", s.Report("hartreportlist", 0));
                Assert.Equal("123456", s.Report("hartreportlist", 2));
                Assert.Equal("32 (Deg C)", s.Report("hartreportlist", 3));
                Assert.Equal("8.67", s.Report("hartreportlist", 7));
                Assert.Equal("20.5", s.Report("hartreportlist", 8));
                Assert.Equal("1", s.Report("hartreportlist", 11));
                Assert.Equal("0", s.Report("hartreportlist", 12));
                Assert.Equal("1", s.Report("hartreportlist", 13));
                Assert.Equal("Checkin Interval", s.Config(22));
                Assert.Equal("PV", s.Config(23));
            }
            // A different HART device on the same row switches the window to the second HART
            // report box and its own list, leaving the first box hidden.
            using (Session s = new Session("sentinel_thermopoint", "Sentinel HART™"))
            {
                Assert.True(s.Get<GroupBox>("reportedhart2box").Visible);
                Assert.False(s.Get<GroupBox>("reportedhartbox").Visible);
                Assert.Equal("1 (THERMOPOINT)", s.Report("hart2reportlist", 1));
                Assert.Equal("0xC004", s.Report("hart2reportlist", 14));
                Assert.Equal("15", s.Report("hart2reportlist", 16));
                Assert.Equal("33 (Deg F)", s.Report("hart2reportlist", 17));
                Assert.Equal("201", s.Report("hart2reportlist", 18));
                Assert.Equal("215", s.Report("hart2reportlist", 32));
                Assert.Equal("Success", s.Status);
            }
        }

        [Fact]
        public void StateChangeCheckinIsSet()
        {
            // The state-change check-in is config row 13 on a digital node, read as Off and set to
            // On.
            using (Session s = new Session("sentinel_digital", "Sentinel Digital"))
            {
                Assert.Equal("Off", s.Config(13));
                s.Get<ComboBox>("statechangebox").SelectedItem = "On";
                s.Press("setstatechange_Click");
                Assert.Equal("On", s.Config(13));
            }
        }

        [Fact]
        public void StateLatchShowsAnEnabledChannelAndIsSet()
        {
            using (Session s = new Session("sentinel_digital", "Sentinel Digital"))
            {
                // On opening, the latch window shows the node's values: channel 1 disabled,
                // channel 2 enabled with latch 5 and duration 3.
                frmSentinel_statelatch latch = s.Child<frmSentinel_statelatch>("stateLatchToolStripMenuItem_Click", "stateLatch");
                Assert.False(Ui.Get<CheckBox>(latch, "chkLatch1").Checked);
                Assert.True(Ui.Get<CheckBox>(latch, "chkLatch2").Checked);
                Assert.Equal("5", Ui.Get<TextBox>(latch, "latch2").Text);
                Assert.Equal("3", Ui.Get<TextBox>(latch, "duration2").Text);

                // Enabling channel 1 and disabling channel 2 go out in one set, and the read that
                // follows must bring back both changes.
                Ui.Get<CheckBox>(latch, "chkLatch1").Checked = true;
                Set(Ui.Get<TextBox>(latch, "latch1"), "7");
                Set(Ui.Get<TextBox>(latch, "duration1"), "2");
                Ui.Get<CheckBox>(latch, "chkLatch2").Checked = false;
                Ui.Call(latch, "btnSetLatch_Click");
                Assert.Equal("Success", Ui.Get<Label>(latch, "latchstatus").Text);
                Ui.Call(latch, "btnReadLatch_Click");
                Assert.Equal("7", Ui.Get<TextBox>(latch, "latch1").Text);
                Assert.Equal("2", Ui.Get<TextBox>(latch, "duration1").Text);
                Assert.False(Ui.Get<CheckBox>(latch, "chkLatch2").Checked);
            }
        }

        [Fact]
        public void CountersAreClearedOnDigitalAndTurbineNodes()
        {
            using (Session s = new Session("sentinel_digital", "Sentinel Digital"))
            {
                // A forced check-in fills the digital report list, with counter 1 in row 0 and
                // counter 2 in row 5.
                s.Press("forcecheckin_Click", s.Get<Button>("d2forcecheckin"));
                Assert.Equal("43981", s.Report("d2reportlist", 0));
                Assert.Equal("4660", s.Report("d2reportlist", 5));
                // Clearing counter 1 leaves counter 2 untouched, so each menu item clears only its
                // own counter.
                s.Press("clearCounter1ToolStripMenuItem_Click");
                Assert.Equal("0", s.Report("d2reportlist", 0));
                Assert.Equal("4660", s.Report("d2reportlist", 5));
                s.Press("clearCounter2ToolStripMenuItem_Click");
                Assert.Equal("0", s.Report("d2reportlist", 5));
            }
            using (Session s = new Session("sentinel_turbine", "Sentinel Turbine"))
            {
                // On a turbine node, clearing counter 1 zeroes row 0 and also row 1, which held
                // 300 and 0.25 after the check-in.
                s.Press("forcecheckin_Click", s.Get<Button>("turbineforcecheckin"));
                Assert.Equal("300", s.Report("turbinereportlist", 0));
                s.Press("clearCounter1ToolStripMenuItem_Click");
                Assert.Equal("Success", s.Status);
                Assert.Equal("0", s.Report("turbinereportlist", 0));
                Assert.Equal("0", s.Report("turbinereportlist", 1));
            }
        }

        [Fact]
        public void TurbineKFactorIsReadAndSet()
        {
            using (Session s = new Session("sentinel_turbine", "Sentinel Turbine"))
            {
                // The K-factor box shows three decimals, so 12.5 reads back as 12.500 after the
                // set.
                Assert.Equal("10.000", s.Get<TextBox>("kfactor").Text);
                Set(s.Get<TextBox>("kfactor"), "12.5");
                s.Press("btnSetKfactor_Click");
                Assert.Equal("Success", s.Status);
                Assert.Equal("12.500", s.Get<TextBox>("kfactor").Text);
            }
        }

        [Fact]
        public void AdaptiveReportingMonitorIsSetAndTurnedOff()
        {
            using (Session s = new Session("sentinel"))
            {
                // Config row 21 reports the adaptive reporting monitor as Enabled or Disabled.
                Assert.Equal("Disabled", s.Config(21));
                frmSentinel_fastpoll fp = s.Child<frmSentinel_fastpoll>("fastPollToolStripMenuItem_Click", "fastpoll");
                SetMonitor(fp, "0.5");
                Assert.Equal("Enabled", s.Config(21));
                // Moving the register box off 3 before reading shows that the read restores the
                // node's register and threshold flag rather than leaving the box as it was set.
                Ui.Get<ComboBox>(fp, "cbRegister").SelectedIndex = 0;
                Ui.Call(fp, "btnReadMonitor_Click");
                Assert.Equal(3, Ui.Get<ComboBox>(fp, "cbRegister").SelectedIndex);
                Assert.True(Ui.Get<CheckBox>(fp, "chkThreshold").Checked);

                // Unchecking the monitor and setting again turns it off; no other field is changed
                // for this.
                Ui.Get<CheckBox>(fp, "chkMonitor").Checked = false;
                Ui.Call(fp, "btnSetMonitor_Click");
                Assert.Equal("Disabled", s.Config(21));
            }
        }

        [Fact]
        public void CalibrationLowHighShowAndReset()
        {
            using (Session s = new Session("sentinel"))
            {
                frmSensorCal cal = s.Child<frmSensorCal>("calibrationToolStripMenuItem_Click", "cal");
                // Worked: the points 4.5 and 20.5 keep the default 16 mA span, so the scale stays
                // 0.005 mA per count and the offset becomes 0.5; 2400 counts give 2400 × 0.005 +
                // 0.5 = 12.5 mA.
                Set(Ui.Get<TextBox>(cal, "calLowVal"), "4.5");
                Ui.Call(cal, "btnCalLow_Click");
                Assert.Equal("4.5", Ui.Get<Label>(cal, "lblCalLowDisplay").Text);
                Set(Ui.Get<TextBox>(cal, "calHighVal"), "20.5");
                Ui.Call(cal, "btnCalHigh_Click");
                Assert.Equal("20.5", Ui.Get<Label>(cal, "lblCalHighDisplay").Text);
                Assert.Equal("0.005000", Ui.Get<Label>(cal, "lblScaleDisplay").Text);
                Assert.Equal("0.500", Ui.Get<Label>(cal, "lblOffsetDisplay").Text);
                // The loop's 2400 counts now read 12.5 mA.
                s.Press("forcecheckin_Click", s.Get<Button>("a2forcecheckin"));
                // 12.5 mA is 12500 uA in row 1, and on the node's 0 to 100 scale (12.5 − 4) / 16 ×
                // 100 = 53.125 in row 3.
                Assert.Equal(new[] { "12500", "53.125" }, new[] { s.Report("a2reportlist", 1), s.Report("a2reportlist", 3) });
                // Reset puts the points back to 4 and 20; the low display is then blanked so Show
                // has to read the low point from the node again.
                Ui.Call(cal, "btnCalReset_Click");
                Assert.Equal("20", Ui.Get<Label>(cal, "lblCalHighDisplay").Text);
                Assert.Equal("4", Ui.Get<Label>(cal, "lblCalLowDisplay").Text);
                Set(Ui.Get<Label>(cal, "lblCalLowDisplay"), "");
                Ui.Call(cal, "btnCalShow_Click");
                Assert.Equal("Success", Ui.Get<Label>(cal, "calstatus").Text);
                Assert.Equal("4", Ui.Get<Label>(cal, "lblCalLowDisplay").Text);

                // Text that is not a number is refused with a message in calstatus.
                Set(Ui.Get<TextBox>(cal, "calLowVal"), "low");
                Ui.Call(cal, "btnCalLow_Click");
                Assert.StartsWith("Invalid low point", Ui.Get<Label>(cal, "calstatus").Text);
            }
        }

        [Fact]
        public void ZeroOffsetIsSetShownAndResetAndTheDeadbandSet()
        {
            using (Session s = new Session("sentinel"))
            {
                // The zero offset adds to the loop's current: 12 + 0.5 = 12.5 mA, read as 53.125
                // on the 0 to 100 scale, as in the calibration test.
                frmSensorZero zero = s.Child<frmSensorZero>("zeroToolStripMenuItem_Click", "zero");
                Set(Ui.Get<TextBox>(zero, "zeroval"), "0.5");
                Ui.Call(zero, "setzero_Click");
                Assert.Equal("0.5", Ui.Get<Label>(zero, "lblZeroOffsetDisplay").Text);
                // The loop's 12 mA, offset to 12.5 mA, on its 0 to 100 scale.
                s.Press("forcecheckin_Click", s.Get<Button>("a2forcecheckin"));
                Assert.Equal("53.125", s.Report("a2reportlist", 3));
                // Reset returns the offset display to 0, and a following read of the zero reports
                // Success.
                Ui.Call(zero, "resetzero_Click");
                Assert.Equal("0", Ui.Get<Label>(zero, "lblZeroOffsetDisplay").Text);
                Ui.Call(zero, "readzero_Click");
                Assert.Equal("Success", Ui.Get<Label>(zero, "zerostatus").Text);

                // A deadband of 12 is set first, so the refused 5000 below has a known value to
                // leave in place.
                Set(Ui.Get<TextBox>(zero, "deadbandval"), "12");
                Ui.Call(zero, "setdeadband_Click");
                // A deadband wider than the node's span is refused and the one it has stays.
                Set(Ui.Get<TextBox>(zero, "deadbandval"), "5000");
                Ui.Call(zero, "setdeadband_Click");
                Assert.Equal("Failed: Setting Deadband", Ui.Get<Label>(zero, "zerostatus").Text);
                // Blanking the box before reading shows that the 12 comes back from the node.
                Set(Ui.Get<TextBox>(zero, "deadbandval"), "");
                Ui.Call(zero, "readdeadband_Click");
                Assert.Equal("12", Ui.Get<TextBox>(zero, "deadbandval").Text);
            }
        }

        [Fact]
        public void DebounceIsReadAndSet()
        {
            using (Session s = new Session("sentinel_digital", "Sentinel Digital"))
            {
                // The value boxes are debounce_Values, index 0 for the first input and 1 for the
                // second; the first reads 50 on this node.
                frmSentinel_debounce deb = s.Child<frmSentinel_debounce>("debounceToolStripMenuItem_Click", "debounce");
                Ui.Call(deb, "btnReadDebounce_Click");
                Assert.Equal("50", deb.debounce_Values[0].Text);
                Set(deb.debounce_Values[0], "20");
                Set(deb.debounce_Values[1], "30");
                Ui.Call(deb, "btnSetDebounce_Click");
                // Blanking box 0 before reading shows that its 20 comes back from the node.
                Set(deb.debounce_Values[0], "");
                Ui.Call(deb, "btnReadDebounce_Click");
                Assert.Equal("20", deb.debounce_Values[0].Text);
                Assert.Equal("30", deb.debounce_Values[1].Text);
            }
        }

        [Fact]
        public void SpecificGravityIsReadAndSetWithinPointOneToTwo()
        {
            using (Session s = new Session("sentinel"))
            {
                // Specific gravity shows three decimals, so 0.85 reads back as 0.850; 3 is outside
                // 0.1 to 2 and is refused in sgstatus.
                frmSpecGravity sg = s.Child<frmSpecGravity>("specificGravityToolStripMenuItem_Click", "specGravity");
                Ui.Call(sg, "btnReadSG_Click");
                Assert.Equal("1.000", sg.specGravbox.Text);
                Set(sg.specGravbox, "0.85");
                Ui.Call(sg, "btnSetSG_Click");
                Assert.Equal("0.850", sg.specGravbox.Text);
                Set(sg.specGravbox, "3");
                Ui.Call(sg, "btnSetSG_Click");
                Assert.StartsWith("Invalid Specific Gravity", Ui.Get<Label>(sg, "sgstatus").Text);
            }
        }

        [Fact]
        public void HartSensorPowerScanAndAddressInTheSensorPowerWindow()
        {
            using (Session s = new Session("sentinel_hart", "Sentinel HART™"))
            {
                // The locals are filled inside the callback because the sensor power window is
                // modal: the asserts can only run after Press returns, once the callback has
                // closed the window with Cancel.
                string power = null, found = null, set = null;
                s.Dialogs.OnForm = f =>
                {
                    frmSensorPowerHART p = (frmSensorPowerHART)f;
                    // The power button is driven through its MouseUp handler, called with a single
                    // left click.
                    Ui.Call(p, "sensorpower_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    power = Ui.Get<Button>(p, "sensorpower").Text;
                    Ui.Call(p, "scanHART_Click");
                    found = p.lblhartfindsts.Text;
                    // After the scan finds a device at address 0, that device is moved from
                    // address 0 to 3.
                    p.fromHART.Text = "0";
                    p.toHART.Text = "3";
                    Ui.Call(p, "setHARTid_Click");
                    set = p.lblHartSetStatus.Text;
                    return DialogResult.Cancel;
                };
                s.Press("sensorPowerHARTToolStripMenuItem_Click");
                Assert.StartsWith("Sensor Power is ON for 05:00", power);
                Assert.Equal("Found HART 0", found);
                Assert.Equal("HART ID 0 set to ID 3", set);
                // The Sentinel window reads the port again once the sensor power window is closed.
                s.Press("btnConnectUpdate_Click");
                Assert.Equal("Success", s.Status);
            }
        }

        [Fact]
        public void AnalogAlarmThresholdsAreReadAndSet()
        {
            using (Session s = new Session("sentinel"))
            {
                // The alarm group shows on a 4-20 mA node; config rows 19 and 20 hold the high and
                // low thresholds in uA, or Disabled while an alarm is off.
                Assert.True(s.Get<GroupBox>("alarmbox").Visible);
                Assert.Equal("Alarm High TH (uA)", s.Get<ListView>("a2configlist").Items[19].SubItems[0].Text);
                Assert.Equal("16000", s.Config(19));
                Assert.True(s.Get<CheckBox>("chkbxAlarmHi").Checked);
                Assert.Equal("Disabled", s.Config(20));
                s.Get<CheckBox>("chkbxAlarmLo").Checked = true;
                Set(s.Get<TextBox>("alarmLoVal"), "4500");
                // Interval index 1 reads back as 5 seconds in config row 22, the same row the HART
                // test sets to 15 seconds with index 2.
                s.Get<ComboBox>("cbAlarmInterval").SelectedIndex = 1;
                s.Press("btnSetAlarms_Click");
                Assert.Equal("Success", s.Status);
                Assert.Equal("4500", s.Config(20));
                Assert.Equal("5 seconds", s.Config(22));
            }
        }

        [Fact]
        public void HartAlarmsSourceAndIntervalAreSetAndShownByTheHartReport()
        {
            using (Session s = new Session("sentinel_hart", "Sentinel HART™"))
            {
                // The HART alarm controls have their own names ending in 2; unchecking the high
                // alarm reads back as Disabled in row 19.
                Assert.Equal("16000", s.Get<TextBox>("alarmHiVal2").Text);
                s.Get<CheckBox>("chkbxAlarmHi2").Checked = false;
                s.Get<ComboBox>("cbHartSource").SelectedIndex = 3;
                s.Get<ComboBox>("cbAlarmInterval").SelectedIndex = 2;
                s.Press("btnSetAlarms_Click");
                Assert.Equal("Success", s.Status);
                Assert.Equal("Disabled", s.Config(19));
                Assert.Equal("QV", s.Config(23));
                Assert.Equal("15 seconds", s.Config(22));
                // A forced HART check-in must not change the alarm interval or source shown in
                // rows 22 and 23.
                s.Press("forcecheckin_Click", s.Get<Button>("hartforcecheckin"));
                Assert.Equal("QV", s.Config(23));
                Assert.Equal("15 seconds", s.Config(22));
            }
        }

        [Fact]
        public void CheckinReportOfEachType()
        {
            using (Session s = new Session("sentinel"))
            {
                // Worked: 2400 counts are 12000 uA, and (12 − 4) / 16 × 100 = 50 on the default 0
                // to 100 scale; row 6 is the 16000 high alarm.
                s.Press("forcecheckin_Click", s.Get<Button>("a2forcecheckin"));
                Assert.Equal("2400", s.Report("a2reportlist", 0));
                Assert.Equal("12000", s.Report("a2reportlist", 1));
                Assert.Equal("50.000", s.Report("a2reportlist", 3));
                Assert.Equal("16000", s.Report("a2reportlist", 6));
                Assert.Equal("3312", s.Report("a2reportlist", 9));
                // After the check-in the button is left showing its update text.
                Assert.Equal("Update Reported Sensor Values", s.Get<Button>("a2forcecheckin").Text);
            }
            using (Session s = new Session("sentinel_15v", "Sentinel Analog (1-5V)"))
            {
                // On a 1-5V node the labels differ: row 1 is the sequence number and row 6 the
                // high alarm in mV, so analog types do not share row meanings.
                s.Press("forcecheckin_Click", s.Get<Button>("a2forcecheckin"));
                Assert.Equal("3000", s.Report("a2reportlist", 2));
                Assert.Equal("Sequence Number", s.Get<ListView>("a2reportlist").Items[1].SubItems[1].Text);
                Assert.Equal("42", s.Report("a2reportlist", 1));
                Assert.Equal("Alarm High TH (mV)", s.Get<ListView>("a2reportlist").Items[6].SubItems[1].Text);
            }
            using (Session s = new Session("sentinel_hart", "Sentinel HART™"))
            {
                s.Press("forcecheckin_Click", s.Get<Button>("hartforcecheckin"));
                Assert.Equal("Success", s.Status);
                Assert.Equal("3312", s.Report("hartreportlist", 15));
                Assert.Equal("8.67", s.Report("hartreportlist", 7));
            }
            using (Session s = new Session("sentinel_digital", "Sentinel Digital"))
            {
                s.Press("forcecheckin_Click", s.Get<Button>("d2forcecheckin"));
                Assert.Equal("1", s.Report("d2reportlist", 1));
                Assert.Equal("10", s.Report("d2reportlist", 2));
                Assert.Equal("11", s.Report("d2reportlist", 3));
                // Row 7 of a digital report is empty.
                Assert.Equal("", s.Report("d2reportlist", 7));
                Assert.Equal("32", s.Report("d2reportlist", 9));
                Assert.Equal("3312", s.Report("d2reportlist", 11));
            }
            using (Session s = new Session("sentinel_turbine", "Sentinel Turbine"))
            {
                // Turbine rows 1 to 3 read 0.25, 1.5 and 10; the last matches the K-factor of 10,
                // and in the locale test it follows a K-factor of 12.5.
                s.Press("forcecheckin_Click", s.Get<Button>("turbineforcecheckin"));
                Assert.Equal("0.25", s.Report("turbinereportlist", 1));
                Assert.Equal("1.5", s.Report("turbinereportlist", 2));
                Assert.Equal("10", s.Report("turbinereportlist", 3));
                Assert.Equal("Update Reported Sensor Values", s.Get<Button>("turbineforcecheckin").Text);
            }
        }

        [Fact]
        public void FirmwareUpgradeUsesTheFileManagerWithBootloaderTwoOrElseTheSerialLoader()
        {
            // The developer unlock flag is shared settings state, saved here and restored in
            // finally.
            bool saved = Properties.Settings.Default.unlockedFenleTecDev;
            try
            {
                Properties.Settings.Default.unlockedFenleTecDev = true;
                using (Session s = new Session("sentinel"))
                {
                    // With the flag set, this node reports bootloader 2, no update notice shows,
                    // and the upgrade menu opens the file manager as the only form shown.
                    Assert.Equal(2, s.Get<int>("bootloader_version"));
                    Assert.False(s.Get<ToolStripTextBox>("blUpdateAvailable").Visible);
                    s.Press("upgradeMainboardFirmwareToolStripMenuItem_Click");
                    Assert.IsType<frmNodeFileManager>(s.Dialogs.Forms.Single());
                    Assert.Equal("Upgrade Mainboard Firmware", s.Dialogs.Forms.Single().Text);
                    Assert.Equal("Success", s.Status);
                }
                Properties.Settings.Default.unlockedFenleTecDev = false;
                using (Session s = new Session("sentinel"))
                {
                    // With the flag cleared, the bootloader reads 0 and the same menu opens
                    // frmNodeLoad instead.
                    Assert.Equal(0, s.Get<int>("bootloader_version"));
                    s.Press("upgradeMainboardFirmwareToolStripMenuItem_Click");
                    Assert.IsType<frmNodeLoad>(s.Dialogs.Forms.Single());
                    // The reader runs again after the loader: the refresh that follows succeeds.
                    Assert.Equal("Success", s.Status);
                }
            }
            finally
            {
                Properties.Settings.Default.unlockedFenleTecDev = saved;
            }
        }

        [Fact]
        public void RadioStatsAreSetAndRead()
        {
            using (Session s = new Session("sentinel"))
            {
                frmRadioStatsConfig stats = s.Child<frmRadioStatsConfig>("radioStatsToolStripMenuItem_Click", "radioStatsConfig");
                stats.chkRadioStatsEnable.Checked = true;
                stats.tbRadioStatsInterval.Text = "6";
                Ui.Call(stats, "btnSet_Click");
                // Both controls are cleared after the set, so the read must fill the enable flag
                // and the interval of 6 from the node.
                stats.chkRadioStatsEnable.Checked = false;
                stats.tbRadioStatsInterval.Text = "";
                Ui.Call(stats, "btnRead_Click");
                Assert.True(stats.chkRadioStatsEnable.Checked);
                Assert.Equal("6", stats.tbRadioStatsInterval.Text);
            }
        }

        [Fact]
        public void InACommaLocaleTheNodesNumbersAreReadAndSentWithAPoint()
        {
            // The thread culture is saved before switching to German, which writes decimals with a
            // comma, and is restored in finally so later tests on this thread parse as before.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Session s = new Session("sentinel"))
                {
                    Assert.Equal("Success", s.Status);
                    // curAPversion is parsed as 0.75 from the node's point-separated text, while
                    // config row 5 is shown in the local comma form.
                    Assert.Equal(0.75m, s.Get<decimal>("curAPversion"));
                    Assert.Equal("2,6 (sleeping)", s.Config(5));
                    Set(s.Get<TextBox>("tbScaleLow"), "1,5");
                    Set(s.Get<TextBox>("tbScaleHigh"), "9");
                    s.Press("btnSetScale_Click");
                    Assert.Equal("1,500", s.Config(18));
                    // A second set sends the comma text shown after the first set, and it must
                    // still read back as 1,500.
                    s.Press("btnSetScale_Click");
                    Assert.Equal("1,500", s.Config(18));
                    s.Get<CheckBox>("chkbxAlarmLo").Checked = true;
                    // 4500,5 is 4500.5 uA in this culture and is shown back in the same comma
                    // form.
                    Set(s.Get<TextBox>("alarmLoVal"), "4500,5");
                    s.Press("btnSetAlarms_Click");
                    Assert.Equal("4500,5", s.Config(20));

                    frmSensorCal cal = s.Child<frmSensorCal>("calibrationToolStripMenuItem_Click", "cal");
                    Set(Ui.Get<TextBox>(cal, "calLowVal"), "4,5");
                    Ui.Call(cal, "btnCalLow_Click");
                    Assert.Equal("4,5", Ui.Get<Label>(cal, "lblCalLowDisplay").Text);
                    frmSensorZero zero = s.Child<frmSensorZero>("zeroToolStripMenuItem_Click", "zero");
                    Set(Ui.Get<TextBox>(zero, "zeroval"), "0,5");
                    Ui.Call(zero, "setzero_Click");
                    Assert.Equal("0,5", Ui.Get<Label>(zero, "lblZeroOffsetDisplay").Text);
                    frmSpecGravity sg = s.Child<frmSpecGravity>("specificGravityToolStripMenuItem_Click", "specGravity");
                    Ui.Call(sg, "btnReadSG_Click");
                    Assert.Equal("1,000", sg.specGravbox.Text);
                    frmSentinel_fastpoll fp = s.Child<frmSentinel_fastpoll>("fastPollToolStripMenuItem_Click", "fastpoll");
                    SetMonitor(fp, "0,5");
                    Assert.Equal("Enabled", s.Config(21));
                    Ui.Call(fp, "btnReadMonitor_Click");
                    Assert.Equal("0,5", Ui.Get<TextBox>(fp, "tbThreshold").Text);
                }
                using (Session s = new Session("sentinel_turbine", "Sentinel Turbine"))
                {
                    // The turbine K-factor and report values also follow the culture: 12,5 reads
                    // back as 12,500, and report row 3 then shows 12,5.
                    Assert.Equal("10,000", s.Get<TextBox>("kfactor").Text);
                    Set(s.Get<TextBox>("kfactor"), "12,5");
                    s.Press("btnSetKfactor_Click");
                    Assert.Equal("12,500", s.Get<TextBox>("kfactor").Text);
                    s.Press("forcecheckin_Click", s.Get<Button>("turbineforcecheckin"));
                    Assert.Equal(new[] { "0,25", "1,5", "12,5" }, new[] { s.Report("turbinereportlist", 1), s.Report("turbinereportlist", 2), s.Report("turbinereportlist", 3) });
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AfterARadioUpgradeTheEncryptionKeyIsReadAgain()
        {
            // A 300-byte file named with version 2.60 is written into the firmware folder as the
            // radio image to upload; finally deletes it.
            string file = Path.Combine(frmMain.FirmwareDir, "spiNode_300mw_2.60.bin");
            File.WriteAllBytes(file, new byte[300]);
            try
            {
                using (Session s = new Session("sentinel_oldradio"))
                {
                    // The encryption box is disabled on this node's radio before the upgrade.
                    Assert.False(s.Get<CheckBox>("cryptoOn").Enabled);
                    frmNodeFileManager nfm = s.Get<frmNodeFileManager>("nfm");
                    nfm.SetUploadFile("spiNode_300mw", frmNodeFileManager.TYPE_RADIO, false);
                    // ShowDialog returns only when the form closes, so the callback queues the
                    // Start click with BeginInvoke to run inside the dialog's message loop, then
                    // sets DialogResult, which closes a modal form; returning None leaves the
                    // closing to that queued work.
                    s.Dialogs.OnForm = f =>
                    {
                        f.BeginInvoke((Action)(() =>
                        {
                            Ui.Call(f, "btnStart_Click");
                            f.DialogResult = DialogResult.Cancel;
                        }));
                        return DialogResult.None;
                    };
                    nfm.ShowDialog();
                    // After the upload, the refresh reads the new radio version, 2.60, in config
                    // row 5.
                    s.Press("btnConnectUpdate_Click");
                    Assert.Equal("2.60 (sleeping)", s.Config(5));
                    // A key set on the new radio is read back by the next refresh.
                    s.Get<CheckBox>("cryptoOn").Checked = true;
                    Set(s.Get<TextBox>("cryptoKey"), "secret");
                    s.Press("cryptoSet_Click");
                    s.Press("btnConnectUpdate_Click");
                    Assert.Equal("Success", s.Status);
                    Assert.Equal("<Encrypted>", s.Config(7));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SettingsFileRoundTrip()
        {
            // A GUID in the name keeps this file apart from any other run's; finally deletes it.
            string path = Path.Combine(Path.GetTempPath(), "sentinel-settings-" + Guid.NewGuid() + ".xml");
            try
            {
                using (Session s = new Session("sentinel"))
                {
                    Set(s.Get<TextBox>("nodenamebox"), "Tank3");
                    s.Press("setnodename_Click");
                    ProgressBar bar = new ProgressBar { Maximum = 100 };
                    Assert.True(((ImportExport_PrimarySettings)s.Window).exportSettings(path, 30, bar, false));
                    // Both boxes are emptied before the import, so their values afterwards come
                    // from the file: the name set before the export and the node's Modbus ID of 1.
                    Set(s.Get<TextBox>("nodenamebox"), "");
                    Set(s.Get<TextBox>("modbusidbox"), "");
                    Assert.True(((ImportExport_PrimarySettings)s.Window).importSettings(path, 30, bar, true));
                    Assert.Equal("Tank3", s.Get<TextBox>("nodenamebox").Text);
                    Assert.Equal("1", s.Get<TextBox>("modbusidbox").Text);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
