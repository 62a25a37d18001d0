/*
 * Drives the NodeChecker window and its node configuration window end to end against a device
 * started by StandIn.Start, with each node type at a fixed Modbus ID. Each test builds an NC,
 * which starts the device and opens the checker from frmMain. It then selects the device's port,
 * connects and, for a positive ID, configures that node and asserts that the first read ends in
 * Success. Tests then change controls, press handlers or click buttons. They check the results in
 * the status label, the parameter list rows, the change log and the recorded dialogs, often after
 * Refresh re-reads the node. Disposing NC releases the dialogs recorder, the windows and then the
 * device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The NodeChecker Utility, opened from the main window's row, against the "nodechecker"
    /// stand-in picked in its port list, and the node configuration window its Configure button
    /// opens. The stand-in's nodes: Modbus ID 1 a HART node, 2 a digital I/O node (LEVELSAVER),
    /// 3 a Pressure Scout (MINI_ANALOG), 4 a Link Scout, 5 a two-input analog node (SOURCFF),
    /// 6 a turbine (TURBIN_BIPHASE), 7 a Modbus master (TASK_1), 8 a Float Scout, 9 a specific
    /// gravity node (SG_SCOUT), 10 a Prosonix flow meter (PROSONIX_FLOW), 11 a Modbus master (GALAXY).
    /// </summary>
    public class frmNodeCheckerTests
    {
        /// <summary>
        /// Modbus IDs of the node kinds tried here. ID 4, the Link Scout, is set directly in its
        /// own test because configuring it opens a different window.
        /// </summary>
        const int HART = 1, DIGITAL = 2, PRESSURE_SCOUT = 3, ANALOG = 5, TURBINE = 6, MODBUS = 7, FLOAT_SCOUT = 8, SPECIFIC_GRAVITY = 9, PROSONIX_FLOW = 10, GALAXY = 11;

        /// <summary>The node checker window connected, and a node configured.</summary>
        sealed class NC : IDisposable
        {
            public readonly StandIn Device;
            public readonly frmMain Main;
            public readonly frmNodeChecker Checker;
            /// <summary>
            /// Not readonly: each Configure call replaces it, so one test can move from node to
            /// node over the same connection, and every new window starts with its own change log.
            /// </summary>
            public frmNodeChecker_config Config;
            /// <summary>Answers the message boxes the windows show (default button) and records them.</summary>
            public readonly Dialogs Dialogs = Ui.Dialogs();

            /// <summary>
            /// An ID of 0 or less skips Configure and leaves Config null, for tests that press
            /// configurebtn_Click themselves. The kind argument picks which device is started, as
            /// the firmware test does with "nodechecker-old".
            /// </summary>
            public NC(int modbusId, string kind = "nodechecker")
            {
                Device = StandIn.Start(kind);
                Main = new frmMain();
                // The cast throws if this row opens a window of another type.
                Checker = (frmNodeChecker)Main.OpenProduct("NodeChecker Utility");
                Ui.Get<ComboBox>(Checker, "comList").SelectedItem = Device.Port;
                // The same handler is called a second time in later tests to disconnect the
                // checker, which is how they produce timed-out sets.
                Ui.Call(Checker, "connectButton_Click");
                if (modbusId > 0)
                    Configure(modbusId);
            }

            /// <summary>Configure for a Modbus ID, and wait for the read of all parameters the window makes when it shows.</summary>
            public void Configure(int modbusId)
            {
                Ui.Get<NumericUpDown>(Checker, "modbusidbox").Value = modbusId;
                Ui.Call(Checker, "configurebtn_Click");
                // Reading the checker's config field after configurebtn_Click picks up the
                // configuration window created for this ID. For an ID with no node the field is
                // null, as ConfigureReportsANodeThatIsNotFound shows.
                Config = Ui.Get<frmNodeChecker_config>(Checker, "config");
                // The status text is the assertion message, so a failed wait reports what the
                // window last showed rather than just false.
                Assert.True(Ui.WaitUntil(() => Status == "Success", 8000), Status);
            }

            public void Press(string handler)
            {
                // Unlike Click, this asserts nothing about whether a control is shown or enabled
                // before the handler runs.
                Ui.Call(Config, handler);
            }

            /// <summary>
            /// Clicks a button or menu item as the user can: it must be shown and enabled in the
            /// layout of the node's device type.
            /// </summary>
            public void Click(string name)
            {
                // Fetching as object and trying ToolStripItem lets one name cover both menu items
                // and buttons. Any other name falls through to Get<Button>.
                ToolStripItem item = Get<object>(name) as ToolStripItem;
                if (item != null)
                {
                    // Walks up through OwnerItem, so a menu item passes only if it and every menu
                    // above it are available and enabled.
                    for (ToolStripItem i = item; i != null; i = i.OwnerItem)
                        Assert.True(i.Available && i.Enabled, i.Name);
                    // The early return keeps a menu item from also being looked up as a Button.
                    item.PerformClick();
                    return;
                }
                Button button = Get<Button>(name);
                Assert.True(button.Visible && button.Enabled, name);
                button.PerformClick();
            }

            public void Refresh()
            {
                // Unlike Configure there is no wait here. Success must already be showing when the
                // handler returns, or the assertion fails.
                Press("refreshbtn_Click");
                Assert.Equal("Success", Status);
            }

            public string Status
            {
                // Handlers write "Success" here, or messages such as "Invalid Modbus ID", "Request
                // was not accepted" or "Timed out setting Modbus ID", as the tests check.
                get { return Config.ncconfiglabel.Text; }
            }

            /// <summary>The value of the list row with this label, or null.</summary>
            public string Row(string label)
            {
                // Takes the first row whose label matches exactly. SubItems[1] is the value
                // column.
                ListViewItem item = Config.ncconfiglist.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == label);
                return item == null ? null : item.SubItems[1].Text;
            }

            public T Get<T>(string name)
            {
                return Ui.Get<T>(Config, name);
            }

            public string Text(string control)
            {
                return Ui.Get<Control>(Config, control).Text;
            }

            public void SetText(string control, string text)
            {
                Ui.Get<Control>(Config, control).Text = text;
            }

            public void Select(string combo, int index)
            {
                Ui.Get<ComboBox>(Config, combo).SelectedIndex = index;
            }

            public void Check(string box, bool on)
            {
                Ui.Get<CheckBox>(Config, box).Checked = on;
            }

            public string LastChange
            {
                // With an empty log the index is -1 and the indexer throws, so use this only after
                // a change that succeeded.
                get { return (string)Config.changeLog[Config.changeLog.Count - 1]; }
            }

            /// <summary>
            /// The device is disposed last, after every window that talks to it has been closed.
            /// </summary>
            public void Dispose()
            {
                Dialogs.Dispose();
                Checker.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        [Fact]
        public void ConfigureOpensTheNodesWindowAndReadsAllParameters()
        {
            using (NC n = new NC(HART))
            {
                // The checker's version field holds 1.80 for this device once connected.
                Assert.Equal(1.80m, n.Checker.ncVersion);
                Assert.True(n.Config.Visible);
                Assert.Equal("Modbus ID 1\nHART", n.Config.nodetype.Text);
                // The first six rows are checked by position rather than by label, in list order.
                Assert.Equal(new[] { "0.74", "1.23", "0x1001", "0x0042", "3", "1" }, Enumerable.Range(0, 6).Select(i => n.Config.ncconfiglist.Items[i].SubItems[1].Text));
                Assert.Equal(new[] { "10 minutes", "1", "not set" }, new[] { n.Row("Checkin Interval"), n.Row("Modbus ID"), n.Row("Node Name") });
                Assert.Equal(new[] { "2", "OFF" }, new[] { n.Row("Sensor A On Time (sec)"), n.Row("Sensor Power") });
                // The Radio Mode row must match whatever text the radio mode box shows, not a
                // fixed string.
                Assert.Equal(n.Text("radiomodebox"), n.Row("Radio Mode"));
                Assert.Equal("Passed", n.Get<ToolStripTextBox>("status").Text);
                // A Refresh after the first read must also end in Success, and the PACTware button
                // stays visible for a HART node.
                n.Refresh();
                Assert.True(n.Get<Button>("pactware").Visible);
            }
        }
            [Fact]
        public void ConfigureReportsANodeThatIsNotFound()
        {
            // ID 0 connects without configuring, so the test can ask for ID 99, which the device
            // has no node for.
            using (NC n = new NC(0))
            {
                Ui.Get<NumericUpDown>(n.Checker, "modbusidbox").Value = 99;
                Ui.Call(n.Checker, "configurebtn_Click");
                // A node that is not found leaves config null. The message goes to the first item
                // of the checker's own status strip instead.
                Assert.Null(Ui.Get<frmNodeChecker_config>(n.Checker, "config"));
                Assert.Equal("Modbus ID 99 was not found", Ui.Get<StatusStrip>(n.Checker, "statusStrip1").Items[0].Text);
            }
        }

        [Fact]
        public void CheckinIntervalIsSetAsAListCodeOrAsSeconds()
        {
            using (NC n = new NC(DIGITAL))
            {
                Assert.Equal("1 minute", n.Row("Checkin Interval"));
                // Index 1 of checkinbox is 2 minutes, one step above the node's current 1 minute.
                n.Select("checkinbox", 1);
                n.Press("setcheckininterval_Click");
                Assert.Equal("Success", n.Status);
                n.Refresh();
                Assert.Equal("2 minutes", n.Row("Checkin Interval"));

                // The Pressure Scout takes seconds (and samples per check-in).
                n.Configure(PRESSURE_SCOUT);
                Assert.Equal(new[] { "1 minute", "Disabled" }, new[] { n.Row("Checkin Interval"), n.Row("Sample Interval") });
                // Sampling every 15 s, a 5 s check-in is refused and the box goes back.
                n.Select("checkinbox2", 7);
                Assert.True(Ui.WaitUntil(() => n.Dialogs.Last == "Checkin interval may not be less than Sample interval."));
                Assert.Equal("1 minute", n.Text("checkinbox2"));
                // Index 8 gives 15 seconds, as the row and the log entry below confirm.
                n.Select("checkinbox2", 8);
                n.Press("setcheckininterval_Click");
                Assert.Equal("Success", n.Status);
                n.Refresh();
                Assert.Equal("15 seconds", n.Row("Checkin Interval"));
                // Index 0 rather than the last entry: Configure made a new window, so the digital
                // node's earlier change is not in this log.
                Assert.Equal("Set Checkin Interval to 15 seconds", n.Config.changeLog[0]);
                // A check-in of 90 s is not whole minutes: shown in seconds.
                Assert.True(n.Config.sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, new byte[] { (byte)sfConfig.NCConfigTag.CHECKIN_SENT, 90, 0 }));
                n.Refresh();
                Assert.Equal(new[] { "90 seconds", "90 seconds" }, new[] { n.Text("checkinbox2"), n.Row("Checkin Interval") });

                // The Prosonix flow meter shows the seconds box too: that box is sent and read back.
                n.Configure(PROSONIX_FLOW);
                // The Prosonix node starts at 10 minutes, shown in the seconds box rather than in
                // checkinbox.
                Assert.Equal("10 minutes", n.Text("checkinbox2"));
                n.Select("checkinbox2", 8);
                n.Press("setcheckininterval_Click");
                n.Refresh();
                Assert.Equal(new[] { "15 seconds", "15 seconds" }, new[] { n.Text("checkinbox2"), n.Row("Checkin Interval") });
            }
        }

        [Fact]
        public void ModbusIdIsSetAndTheNodeIsFoundUnderIt()
        {
            using (NC n = new NC(DIGITAL))
            {
                // 241 is refused with the status "Invalid Modbus ID", while 12 below is accepted.
                n.SetText("modbusidbox", "241");
                n.Press("setmodbusidBtn_Click");
                Assert.Equal("Invalid Modbus ID", n.Status);
                n.SetText("modbusidbox", "12");
                n.Press("setmodbusidBtn_Click");
                Assert.Equal(new[] { "Success", "12" }, new[] { n.Status, n.Row("Modbus ID") });
                // An accepted ID also becomes the checker's PACTware target ID.
                Assert.Equal(12, n.Checker.cur_pactware_modbus_id);
                // Configuring again under 12 must succeed, because Configure asserts Success.
                n.Configure(12);
                Assert.Equal("12", n.Row("Modbus ID"));

                // An ID not accepted (the node checker is disconnected) does not reach the steps' ID box.
                Ui.Call(n.Checker, "connectButton_Click");
                n.SetText("modbusidbox", "13");
                n.Press("setmodbusidBtn_Click");
                Assert.Equal(new[] { "Timed out setting Modbus ID", "12" }, new[] { n.Status, n.Text("changedevicebox") });
            }
        }

        [Fact]
        public void NodeNameIsSetWithUnderscoresForSpacesAndCleared()
        {
            using (NC n = new NC(HART))
            {
                // The text already reads TANK_7 before any set handler runs, so the swap happens
                // as the text is assigned.
                n.SetText("nodenamebox", "TANK 7");
                Assert.Equal("TANK_7", n.Text("nodenamebox"));
                n.Press("setnodename_Click");
                n.Refresh();
                Assert.Equal("TANK_7", n.Row("Node Name"));
                // Eleven characters are refused. Only the start of the status is checked, so the
                // rest of the message may vary.
                n.SetText("nodenamebox", "ABCDEFGHIJK");
                n.Press("setnodename_Click");
                Assert.StartsWith("Invalid Node Name", n.Status);
                // An empty name clears the node's name, which reads back as "not set".
                n.SetText("nodenamebox", "");
                n.Press("setnodename_Click");
                n.Refresh();
                Assert.Equal("not set", n.Row("Node Name"));
            }
        }

        [Fact]
        public void RadioModeIsSetToRepeater()
        {
            using (NC n = new NC(HART))
            {
                // The HART node's radio mode box offers exactly two choices.
                Assert.Equal(2, n.Get<ComboBox>("radiomodebox").Items.Count);
                n.Select("radiomodebox", 1);
                n.Press("setradiomode_Click");
                n.Refresh();
                // The box index and the table index differ: choice 1 in the box reads back as
                // strRadioMode[3].
                Assert.Equal(sfSettings.strRadioMode[3], n.Row("Radio Mode"));
            }
        }

        [Fact]
        public void SensorPowerIsSwitchedOnAndOff()
        {
            using (NC n = new NC(HART))
            {
                // Each press flips the power, and the button text then names the opposite action.
                n.Press("sensorpower_Click");
                Assert.Equal(new[] { "ON", "Turn Off" }, new[] { n.Row("Sensor Power"), n.Text("sensorpower") });
                n.Press("sensorpower_Click");
                Assert.Equal(new[] { "OFF", "Turn On" }, new[] { n.Row("Sensor Power"), n.Text("sensorpower") });
            }
        }

        [Fact]
        public void SensorOnTimeIsSentInFiftyMillisecondStepsOrAlwaysOn()
        {
            using (NC n = new NC(SPECIFIC_GRAVITY))
            {
                // 1.23 s is 24.6 steps of 50 ms. The box and the row both show 1.25 s, which is 25
                // steps.
                n.SetText("sensoronbox", "1.23");
                n.Click("setsensorontime");
                Assert.Equal(new[] { "1.25", "1.25" }, new[] { n.Text("sensoronbox"), n.Row("Sensor A On Time (sec)") });
                Assert.Equal("Set Sensor On Time to 1.25 seconds", n.LastChange);
                n.Check("alwaysonsensor", true);
                n.Click("setsensorontime");
                n.Refresh();
                Assert.Equal(new[] { "Always On", "ALWAYS ON", "" }, new[] { n.Row("Sensor A On Time (sec)"), n.Row("Sensor Power"), n.Text("sensoronbox") });
                // The node goes back to a 3 s on time: the box shows the time read, not the
                // checkbox's default.
                Assert.True(n.Config.sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, new byte[] { (byte)sfConfig.NCConfigTag.SENSOR_ON_A, 60, 0 }));
                n.Refresh();
                Assert.Equal("3", n.Text("sensoronbox"));
                // The read clears the always-on checkbox, so its state follows the node rather
                // than the earlier set.
                Assert.False(n.Get<CheckBox>("alwaysonsensor").Checked);

                // Input B of the analog node.
                n.Configure(ANALOG);
                // Input B has its own box and set button, and the analog node starts it at 1 s.
                Assert.Equal("1", n.Row("Sensor B On Time (sec)"));
                n.SetText("sensoronboxB", "0.5");
                n.Click("setsensorontimeB");
                n.Refresh();
                Assert.Equal("0.5", n.Row("Sensor B On Time (sec)"));
            }
        }

        [Fact]
        public void AlwaysOnIsKeptOnRefreshAndASensorBOnTimeLeavesThePowerButtonWorking()
        {
            using (NC n = new NC(HART))
            {
                // The HART node reports input B's on time after A's always-on.
                n.Check("alwaysonsensor", true);
                // After the refresh the checkbox must still be ticked, even though the node also
                // reports input B's on time.
                n.Click("setsensorontime");
                n.Refresh();
                Assert.True(n.Get<CheckBox>("alwaysonsensor").Checked);
                Assert.Equal(new[] { "ALWAYS ON", "" }, new[] { n.Row("Sensor Power"), n.Text("sensoronbox") });

                // The analog node, set always on elsewhere, takes an on time for B: the power
                // button switches the sensor again.
                n.Configure(ANALOG);
                // 0xFF, 0xFF is the on-time value this test writes to mark input A always on.
                Assert.True(n.Config.sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, new byte[] { (byte)sfConfig.NCConfigTag.SENSOR_ON_A, 0xFF, 0xFF }));
                n.Refresh();
                n.SetText("sensoronboxB", "0.5");
                n.Click("setsensorontimeB");
                // Click asserts that the power button is shown and enabled, so this line also
                // proves the B on-time set left it usable.
                n.Click("sensorpower");
                Assert.Equal(new[] { "ON", "Turn Off" }, new[] { n.Row("Sensor Power"), n.Text("sensorpower") });
            }
        }

        [Fact]
        public void SensorPowerModeIsSet()
        {
            using (NC n = new NC(HART))
            {
                // Index 1 of sensormodebox reads back as LOW.
                n.Select("sensormodebox", 1);
                n.Press("setsensormode_Click");
                n.Refresh();
                Assert.Equal("LOW", n.Row("Sensor Power Mode"));

                // Read by a new window, the mode comes before the power status: each has its own row.
                n.Configure(HART);
                Assert.Equal(new[] { "LOW", "OFF" }, new[] { n.Row("Sensor Power Mode"), n.Row("Sensor Power") });

                // A timed-out set is not recorded (the node checker is disconnected).
                Ui.Call(n.Checker, "connectButton_Click");
                n.Select("sensormodebox", 0);
                n.Press("setsensormode_Click");
                Assert.Equal(new[] { "Timed out setting sensor power mode", "LOW" }, new[] { n.Status, n.Row("Sensor Power Mode") });
                // Empty because Configure(HART) created this window after the LOW set, and the
                // timed-out set adds nothing.
                Assert.Empty(n.Config.changeLog);
            }
        }

        [Fact]
        public void AnalogScalingKeepsNegativeValues()
        {
            using (NC n = new NC(ANALOG))
            {
                Assert.Equal(new[] { "4-20mA", "0", "100" }, new[] { n.Row("Scale A Type"), n.Row("Scale A Low Value"), n.Row("Scale A High Value") });
                // The low bound is negative, and the refresh must read it back as -10.
                n.SetText("scalelowboxA", "-10");
                n.SetText("scalehighboxA", "250");
                // Index 2 of scaletypeboxA reads back as 1-5V, and index 0 as None.
                n.Select("scaletypeboxA", 2);
                n.Click("setscalevaluesA");
                n.Refresh();
                Assert.Equal(new[] { "1-5V", "-10", "250" }, new[] { n.Row("Scale A Type"), n.Row("Scale A Low Value"), n.Row("Scale A High Value") });
                n.Select("scaletypeboxA", 0);
                n.Click("setscalevaluesA");
                n.Refresh();
                // With the scale type None, the low value reads N/A.
                Assert.Equal(new[] { "None", "N/A" }, new[] { n.Row("Scale A Type"), n.Row("Scale A Low Value") });
            }
        }

        [Fact]
        public void AnalogZeroIsSetReadAndErased()
        {
            using (NC n = new NC(ANALOG))
            {
                n.Get<RadioButton>("btn420").Checked = true;
                n.SetText("zeroval", "4");
                n.Click("setzero");
                // The expected text is built from the float subtraction 4.02f - 4f, so it carries
                // float rounding rather than a plain 0.02.
                Assert.Equal("Success. Zero Offset: " + (4.02f - 4f).ToString(), n.Text("zerolabel"));
                // Each input keeps its own offset.
                n.Get<RadioButton>("chBbutton").Checked = true;
                // Input B reads 0 because only input A was zeroed.
                n.Click("readzero");
                Assert.Equal("Success. Zero Offset: 0", n.Text("zerolabel"));
                n.Get<RadioButton>("chAbutton").Checked = true;
                // resetzero erases input A's offset, so the following read also shows 0.
                n.Click("resetzero");
                n.Click("readzero");
                Assert.Equal("Success. Zero Offset: 0", n.Text("zerolabel"));
                // In scaled units the value typed is sent as mA, logged as typed, and the offset
                // shown in units: 50 of 0-100 is 12 mA, an offset of -7.98 mA is -74.875.
                n.Get<RadioButton>("btnScaled").Checked = true;
                Assert.Equal("units", n.Text("units"));
                n.SetText("zeroval", "50");
                n.Click("setzero");
                Assert.Equal("Success. Zero Offset: -74.875", n.Text("zerolabel"));
                Assert.Equal("Zeroed Sensor A at 50 units", n.LastChange);
                // Equal scale bounds give no units to convert from: refused as bad scaling.
                n.SetText("scalelowboxA", "100");
                n.Click("setscalevaluesA");
                n.Click("setzero");
                Assert.Equal("Failed: Scaling must be enabled", n.Text("zerolabel"));
            }
        }

        [Fact]
        public void StateChangeCheckinAndChannelModeAreSet()
        {
            using (NC n = new NC(DIGITAL))
            {
                Assert.Equal(new[] { "Off", "Output", "Input" }, new[] { n.Row("State Change Checkin"), n.Row("Channel 1 Mode"), n.Row("Channel 2 Mode") });
                n.Select("statechangebox", 1);
                n.Press("setstatechange_Click");
                // Index 0 of relay2mode is Output. The relay state row and the enabled high button
                // appear straight after the set, before any refresh.
                n.Select("relay2mode", 0);
                n.Press("relay2setmode_Click");
                Assert.Equal(new[] { "Output", "DE-ENERGIZED" }, new[] { n.Row("Channel 2 Mode"), n.Row("Relay 2 State") });
                Assert.True(n.Get<Button>("btnrelay2high").Enabled);
                n.Refresh();
                Assert.Equal(new[] { "On", "Output" }, new[] { n.Row("State Change Checkin"), n.Row("Channel 2 Mode") });
            }
        }

        [Fact]
        public void RelaysAreDrivenAndFailsafeTimersSet()
        {
            using (NC n = new NC(DIGITAL))
            {
                // Nothing selected, as before the node reports its timers: refused, not thrown.
                n.Select("failsafetimer", -1);
                n.Press("setfailsafetimer_Click");
                Assert.Equal("Invalid Comm Failsafe Timer", n.Status);
                n.Select("failsafetimer2", -1);
                n.Press("setfailsafetimer2_Click");
                Assert.Equal("Invalid Mesg Failsafe Timer", n.Status);
                n.Press("btnrelay1high_Click");
                n.Refresh();
                Assert.Equal("ENERGIZED", n.Row("Relay 1 State"));
                n.Press("btnrelay1low_Click");
                n.Refresh();
                Assert.Equal("DE-ENERGIZED", n.Row("Relay 1 State"));
                // Typed text rather than a list choice: 30 is taken as minutes, and the row
                // updates without a refresh.
                n.SetText("failsafetimer", "30");
                n.Press("setfailsafetimer_Click");
                Assert.Equal("30 minutes", n.Row("Relay Comm Failsafe"));
                // Index 2 of failsafetimer2 is the 30 entry, and both boxes read 30 after the
                // refresh.
                n.Select("failsafetimer2", 2);
                n.Press("setfailsafetimer2_Click");
                n.Refresh();
                Assert.Equal(new[] { "30", "30" }, new[] { n.Text("failsafetimer"), n.Text("failsafetimer2") });
                // Index 0 disables the comm failsafe.
                n.Select("failsafetimer", 0);
                n.Press("setfailsafetimer_Click");
                n.Refresh();
                Assert.Equal("Disabled", n.Row("Relay Comm Failsafe"));
            }
        }
            [Fact]
        public void HartDevicesAreReadScannedReaddressedAndReachedFromAPcTool()
        {
            using (NC n = new NC(HART))
            {
                // Advanced configuration: the HART window reads the device through the node checker.
                n.Press("sensorpower_Click");
                n.Press("hARTSensorConfigurationToolStripMenuItem_Click");
                // HARTprovisioning is the window the menu handler opens, and hartlist holds the
                // parameters read from the device.
                ListView hartlist = Ui.Get<ListView>(Ui.Get<frmGW_HART_provisioning>(n.Config, "HARTprovisioning"), "hartlist");
                Assert.Equal("38", hartlist.Items.Cast<ListViewItem>().First(i => i.Text == "Manufacturer ID").SubItems[1].Text);

                // The first scan finds the device at polling address 0.
                n.Press("scanHART_Click");
                Assert.Equal("Found HART 0", n.Text("lblhartscansts"));
                n.SetText("fromHART", "0");
                n.SetText("toHART", "3");
                // Moves the device from polling address 0 to polling address 3.
                n.Press("setHARTid_Click");
                Assert.Equal("HART Device set to ID 3", n.Text("lblhartsetstatus"));
                n.Press("scanHART_Click");
                Assert.Equal("Found HART 3", n.Text("lblhartscansts"));

                // No device at 7: the node refuses, and nothing is logged.
                n.SetText("fromHART", "7");
                n.SetText("toHART", "2");
                n.Press("setHARTid_Click");
                Assert.Equal(new[] { "No HART Found", "Request was not accepted" }, new[] { n.Text("lblhartsetstatus"), n.Status });
                Assert.Equal("Set Polling Address from 0 to 3", n.LastChange);

                // PACTware: the virtual COM port is made; PACTware is not installed here (Cancel).
                n.Dialogs.Answers.Enqueue(DialogResult.Cancel);
                n.Press("pactware_Click");
                Assert.StartsWith("Failed to find PACTware", n.Dialogs.Last);
                // vsportCOM names the virtual COM port made for PACTware. A serial port opened on
                // it here plays the PC tool.
                using (System.IO.Ports.SerialPort tool = new System.IO.Ports.SerialPort(n.Checker.vsportCOM))
                {
                    tool.Open();
                    // HART command 0 to polling address 3; the check byte is the XOR after the preamble.
                    byte[] request = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x83, 0x00, 0x00, 0x81 };
                    tool.Write(request, 0, request.Length);
                    // That is 24 bytes: 5 preamble bytes plus delimiter, address, command and byte
                    // count, then 2 status bytes, the 12 data bytes of command 0 and the check
                    // byte.
                    Assert.True(Ui.WaitUntil(() => tool.BytesToRead >= 9 + 2 + 12 + 1));
                    byte[] reply = new byte[tool.BytesToRead];
                    tool.Read(reply, 0, reply.Length);
                    // After the 5 preamble bytes come the reply delimiter 0x06, the same address
                    // 0x83 and command 0.
                    Assert.Equal(new byte[] { 0x06, 0x83, 0x00 }, reply.Skip(5).Take(3).ToArray());
                    tool.Close();
                }
                // The configuration window is closed inside the using block, before NC disposes of
                // the rest.
                n.Config.Close();
            }
        }

        [Fact]
        public void AdaptiveReportingIsSetAndReadOverTheAir()
        {
            using (NC n = new NC(HART))
            {
                n.Press("editAdaptiveReportingSettingsToolStripMenuItem_Click");
                // fastpoll is the adaptive reporting window that the menu handler shows.
                frmSentinel_fastpoll f = n.Get<frmSentinel_fastpoll>("fastpoll");
                CheckBox monitor = Ui.Get<CheckBox>(f, "chkMonitor"), threshold = Ui.Get<CheckBox>(f, "chkThreshold");
                ComboBox register = Ui.Get<ComboBox>(f, "cbRegister");
                string[] boxes = { "tbDuration", "tbThreshold", "monitorstatus" };
                monitor.Checked = threshold.Checked = true;
                // Index 7 is logged as "register 7 - PV".
                register.SelectedIndex = 7;
                Ui.Get<Control>(f, "tbDuration").Text = "30";
                Ui.Get<Control>(f, "tbThreshold").Text = "5.5";
                Ui.Call(f, "btnSetMonitor_Click");
                Assert.Equal("Set Adaptive Reporting to register 7 - PV for 30 seconds, threshold 5.5", n.LastChange);

                // A read shows what the node holds
                register.SelectedIndex = -1;
                monitor.Checked = threshold.Checked = false;
                Ui.Call(f, "btnReadMonitor_Click");
                Assert.Equal(new object[] { true, 7, true, "30", "5.5", "Success" },
                    new object[] { monitor.Checked, register.SelectedIndex, threshold.Checked }.Concat(boxes.Select(b => Ui.Get<Control>(f, b).Text)));

                monitor.Checked = false;
                Ui.Call(f, "btnSetMonitor_Click");
                Ui.Call(f, "btnReadMonitor_Click");
                // With the monitor switched off, the duration reads back as 0.
                Assert.Equal(new object[] { false, "0" }, new object[] { monitor.Checked, Ui.Get<Control>(f, "tbDuration").Text });
            }
        }

        [Fact]
        public void PactwareNeedsNodeCheckerFirmware17()
        {
            // This device kind reports a firmware without packet suppression, which the next line
            // checks.
            using (NC n = new NC(HART, "nodechecker-old"))
            {
                Assert.False(n.Checker.IsPacketSuppressionSupported);
                n.Press("pactware_Click");
                // Only the start of the warning is checked.
                Assert.StartsWith("Warning - Node Checker firmware should be updated to version 1.7", n.Dialogs.Last);
            }
        }

        [Fact]
        public void PressureScoutAlarmsScalingAndZeroAreSet()
        {
            using (NC n = new NC(PRESSURE_SCOUT))
            {
                Assert.True(n.Get<GroupBox>("gbPressureScout").Visible);
                Assert.Equal(new[] { "Disabled", "Disabled" }, new[] { n.Row("Alarm Low Threshold Interval"), n.Row("Alarm High Threshold Interval") });
                n.Check("chkbxAlarmLo", true);
                // "ten" is not a number, so the set reports the low alarm as invalid.
                n.SetText("alarmLoVal", "ten");
                n.Check("chkbxAlarmHi", true);
                n.SetText("alarmHiVal", "90");
                // Index 1 of samplebox is 15 seconds, as the refresh shows.
                n.Select("samplebox", 1);
                n.Press("btnSetAlarmSettings_Click");
                Assert.Equal("Failed: low alarm setting invalid.", n.Status);
                n.SetText("alarmLoVal", "10");
                n.Press("btnSetAlarmSettings_Click");
                Assert.Equal("Success", n.Status);
                n.Refresh();
                Assert.Equal(new[] { "10", "90", "15 seconds", "1 minute" }, new[] { n.Row("Alarm Low Threshold Interval"), n.Row("Alarm High Threshold Interval"), n.Row("Sample Interval"), n.Row("Checkin Interval") });
                // 9.2 years is the estimate shown for these alarm, sample and check-in settings.
                Assert.Equal("Battery Life Estimate:\n9.2 years", n.Text("batteryLifeEstimate"));

                n.Check("chkbxScaleA2on", true);
                n.SetText("txtScaleA2Low", "0");
                n.SetText("txtScaleA2High", "100");
                n.SetText("txtScaleA2Offset", "1.5");
                n.Press("btnSetScaleA2_Click");
                n.Refresh();
                Assert.Equal(new[] { "100", "1.5" }, new[] { n.Text("txtScaleA2High"), n.Row("Scale Offset Value") });
                // Unticking the box with no set handler is enough: after the refresh the high box
                // reads Disabled.
                n.Check("chkbxScaleA2on", false);
                n.Refresh();
                Assert.Equal("Disabled", n.Text("txtScaleA2High"));

                n.Press("btnSetZero_Click");
                // 0.35 is the offset the device reports when zeroed.
                Assert.Equal("Success. Zero Offset: 0.35", n.Text("lblOffset"));
                n.Press("btnResetZero_Click");
                n.Press("btnReadZero_Click");
                Assert.Equal("Success. Zero Offset: 0", n.Text("lblOffset"));
            }
        }

        [Fact]
        public void ARefusedSettingIsShownAsFailedAndNotLogged()
        {
            using (NC n = new NC(PRESSURE_SCOUT))
            {
                // The node takes a name of ASCII characters only.
                n.SetText("nodenamebox", "TANK\u00C9");
                n.Press("setnodename_Click");
                Assert.Equal(new[] { "Request was not accepted", "Failed", "not set" }, new[] { n.Status, n.Get<ToolStripTextBox>("status").Text, n.Row("Node Name") });
                // This window's log starts empty because NC's Configure created it, so an empty
                // log shows the refused name added nothing.
                Assert.Empty(n.Config.changeLog);

                // Sampling every 15 s for a 10 s check-in leaves no sample per check-in, which the
                // node refuses.
                n.Select("checkinbox2", -1);
                n.SetText("checkinbox2", "10");
                n.Press("setcheckininterval_Click");
                Assert.Equal("Success", n.Status);
                // The count is taken after the check-in change succeeded, so the refused alarm set
                // can be shown to add nothing.
                int logged = n.Config.changeLog.Count;
                n.Check("chkbxAlarmHi", true);
                n.SetText("alarmHiVal", "90");
                n.Select("samplebox", 1);
                n.Press("btnSetAlarmSettings_Click");
                Assert.Equal(new[] { "Request was not accepted", "Disabled", "Disabled" }, new[] { n.Status, n.Row("Alarm High Threshold Interval"), n.Row("Sample Interval") });
                Assert.Equal(logged, n.Config.changeLog.Count);
            }
        }

        [Fact]
        public void CheckinAndCountersAreAskedForAndCtrlDOpensTheTerminal()
        {
            using (NC n = new NC(DIGITAL))
            {
                n.Click("forceCheckin");
                Assert.Equal("Success", n.Status);
                n.Click("zeroBothCountersToolStripMenuItem");
                // Zeroing both counters logs one entry per counter, and these are the last two
                // entries in the log.
                Assert.Equal(new[] { "Zeroed Counter 1", "Zeroed Counter 2" }, n.Config.changeLog.Cast<string>().Skip(n.Config.changeLog.Count - 2));

                // Ctrl+D opens the node checker's terminal; closing the window closes its children.
                frmGW_ota_config_HART_statelatch latch = n.Get<frmGW_ota_config_HART_statelatch>("stateLatch");
                // The key handler is called directly with a null sender and Control+D.
                Ui.Call(n.Config, "frmNodeChecker_config_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.D));
                Assert.True(Ui.Get<frmDebug>(n.Checker, "debug").Visible);
                n.Config.Close();
                Assert.True(latch.IsDisposed);
            }
        }

        [Fact]
        public void StateLatchAndDebounceAreSetAndReadBack()
        {
            using (NC n = new NC(ANALOG))
            {
                // stateLatch already exists before its menu item is clicked, and the click only
                // has to show it.
                frmGW_ota_config_HART_statelatch latch = n.Get<frmGW_ota_config_HART_statelatch>("stateLatch");
                n.Click("stateChangeLatchSettingsToolStripMenuItem");
                Assert.True(latch.Visible);
                Ui.Get<CheckBox>(latch, "chkLatch1").Checked = true;
                Ui.Get<NumericUpDown>(latch, "latchDuration1").Value = 30;
                Ui.Call(latch, "btnSet_Click");
                frmGW_ota_config_HART_debounce debounce = n.Get<frmGW_ota_config_HART_debounce>("debounce");
                n.Click("digitalInputDebounceToolStripMenuItem");
                // 50 is input 1's debounce as read from the node before any change.
                Assert.Equal("50", debounce.debounce_Values[0].Text);
                debounce.debounce_Values[0].Text = "100";
                Ui.Call(debounce, "btnSet_Click");

                // Both controls are cleared without a set, so only the Refresh can bring back 30
                // and 100. The refresh fills the latch and debounce windows too.
                Ui.Get<CheckBox>(latch, "chkLatch1").Checked = false;
                debounce.debounce_Values[0].Text = "";
                n.Refresh();
                Assert.True(Ui.Get<CheckBox>(latch, "chkLatch1").Checked);
                Assert.Equal(new[] { "30", "100" }, new[] { Ui.Get<NumericUpDown>(latch, "latchDuration1").Value.ToString(), debounce.debounce_Values[0].Text });
            }
        }

        [Fact]
        public void TurbineKFactorTotalVolumeAndNetworkAreSet()
        {
            using (NC n = new NC(TURBINE))
            {
                Assert.Equal("1", n.Row("K Factor"));
                n.SetText("kfactor", "2.5");
                n.Click("setkfactor");
                // The box is emptied so that the 2.5 seen after Refresh comes from the node.
                n.SetText("kfactor", "");
                n.Refresh();
                Assert.Equal(new[] { "2.5", "2.5" }, new[] { n.Row("K Factor"), n.Text("kfactor") });

                n.Click("zeroTotalVolumeToolStripMenuItem");
                Assert.Equal(new[] { "Success", "Zeroed Total Volume" }, new[] { n.Status, n.LastChange });

                // The handler given to OnForm types network 7 into radionetwork on the form it
                // receives, calls btnProvision_Click and returns DialogResult.None.
                n.Dialogs.OnForm = f =>
                {
                    Ui.Get<TextBox>(f, "radionetwork").Text = "7";
                    Ui.Call(f, "btnProvision_Click");
                    return DialogResult.None;
                };
                n.Click("networkProvisioningToolStripMenuItem");
                Assert.Equal("7", n.Row("Radio Network"));
            }
        }

        [Fact]
        public void ModbusProgramStepsAreEditedSavedToAFileWrittenAndReadBack()
        {
            // A Guid makes the temp file name unique, and the finally block deletes the file even
            // when an assertion fails.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ncsteps-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (NC n = new NC(MODBUS))
                {
                    ListView steps = n.Get<ListView>("modbussteps2");
                    // step(i) gives row i's columns from the third on: device ID, function code,
                    // register, count and saved state.
                    Func<int, string[]> step = i => steps.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(x => x.Text).ToArray();
                    // Function 3, holding register 40001, 2 registers, Modbus ID 5; then function
                    // 4, input register 30010.
                    n.Select("funccodebox2", 2);
                    n.SetText("addrbox2", "1");
                    n.SetText("regcountbox2", "2");
                    n.SetText("mbdeviceidbox", "5");
                    n.Click("addnewstep2");
                    n.Select("funccodebox2", 3);
                    n.SetText("addrbox2", "10");
                    n.SetText("regcountbox2", "1");
                    // The second step is not given a device ID of its own, yet it shows 5 like the
                    // first.
                    n.Click("addnewstep2");
                    Assert.Equal(new[] { "5", "03", "40001", "2", "Not Saved" }, step(0));
                    Assert.Equal(new[] { "5", "04", "30010", "1", "Not Saved" }, step(1));
                    // Only the checked step moves and changes device.
                    steps.Items[0].Checked = true;
                    // Row 2 holds no step, and the next assertion shows that a check there does
                    // not stay.
                    steps.Items[2].Checked = true;
                    Assert.False(steps.Items[2].Checked);
                    // Two increments and one decrement move only the checked step, from 40001 to
                    // 40002.
                    n.Click("incrAddr2");
                    n.Click("incrAddr2");
                    n.Click("decrAddr2");
                    n.SetText("changedevicebox2", "6");
                    // Only the checked row changes device to 6, while step 1 keeps 5 and 30010.
                    n.Click("setmbdeviceid");
                    Assert.Equal(new[] { "6", "03", "40002", "2" }, step(0).Take(4));
                    Assert.Equal("30010", step(1)[2]);

                    // The dialog answer is registered before the click that opens the file dialog.
                    FileDialog(n, "saveConfigDialog", file);
                    n.Click("savetoFile2");
                    // One line per step: device, function code, register and count, separated by
                    // commas.
                    Assert.Equal(new[] { "6,03,40002,2", "5,04,30010,1" }, System.IO.File.ReadAllLines(file));
                    n.Click("mbcheckall2");
                    n.Click("deletechecked2");
                    // After every step is checked and deleted, row 0 is empty.
                    Assert.Equal("", step(0)[1]);
                    FileDialog(n, "openConfigDialog", file);
                    n.Click("loadfromFile2");
                    // Row 1 holds the second loaded step, still Not Saved until it is written to
                    // the node.
                    Assert.Equal(new[] { "5", "04", "30010", "1", "Not Saved" }, step(1));

                    n.Select("baudbox2", 2);
                    n.SetText("cmdpause2", "100");
                    // Baud index 2 and a 100 pause are written along with the two steps.
                    n.Click("writenewsteps2");
                    Assert.Equal("Saved 2 Program Steps", n.LastChange);
                    n.Click("deleteall2");
                    // The steps are deleted and the baud box is reset, so the read must restore
                    // both.
                    n.Select("baudbox2", 0);
                    n.Click("readcurrentsteps2");
                    Assert.Equal(new[] { "6", "03", "40002", "2", "Saved" }, step(0));
                    Assert.Equal(new[] { "5", "04", "30010", "1", "Saved" }, step(1));
                    Assert.Equal(new[] { n.Get<ComboBox>("baudbox2").Items[2].ToString(), "100" }, new[] { n.Text("baudbox2"), n.Text("cmdpause2") });
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void GalaxyProgramStepsAreReadIntoThePanelShown()
        {
            using (NC n = new NC(GALAXY))
            {
                // A Galaxy node uses the other steps panel. Its columns from the third on are
                // function, register, count and state, and the device ID reads back into
                // changedevicebox, which is emptied before the read.
                ListView steps = n.Get<ListView>("modbussteps");
                Assert.True(n.Get<GroupBox>("modbusstepsbox").Visible);
                n.Select("funccodebox", 2);
                n.SetText("addrbox", "1");
                n.SetText("regcountbox", "2");
                n.SetText("changedevicebox", "5");
                n.Click("addnewstep");
                n.Click("writenewsteps");
                n.Click("deleteall");
                n.SetText("changedevicebox", "");
                n.Click("readcurrentsteps");
                Assert.Equal(new[] { "5", "03", "40001", "2", "Saved" }, new[] { n.Text("changedevicebox") }.Concat(steps.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(4).Select(x => x.Text)));
            }
        }

        /// <summary>Answers the window's file dialog with this file.</summary>
        static void FileDialog(NC n, string dialog, string file)
        {
            // When a form is shown, this handler sets the named dialog's fileNameComboBox to the
            // path, clicks openSaveButton and returns DialogResult.None.
            n.Dialogs.OnForm = f =>
            {
                FileDialog fd = n.Get<FileDialog>(dialog);
                Ui.Get<ComboBox>(fd, "fileNameComboBox").Text = file;
                Ui.Get<Button>(fd, "openSaveButton").PerformClick();
                return DialogResult.None;
            };
        }

        [Fact]
        public void FloatScoutLevelIsCalibratedAndItsCutoffsSet()
        {
            using (NC n = new NC(FLOAT_SCOUT))
            {
                frmNodeChecker_config_floatScout_cal cal = n.Get<frmNodeChecker_config_floatScout_cal>("floatScoutcal");
                // The cutoffs 6 and 3 are already filled before the calibration window is shown.
                Assert.Equal(new[] { "6", "3" }, new[] { cal.prodLvlCutoff.Text, cal.intLvlCutoff.Text });
                n.Click("floatScoutCalibrationToolStripMenuItem");
                Assert.True(cal.Visible);
                // The node reads 100.5 in (8 ft 4.5 in) where the level is 10 ft.
                cal.zeroval_ft.Text = "10";
                cal.zeroval_in.Text = "0";
                Ui.Call(cal, "btnCalibrate_Click");
                Assert.Equal(new[] { "Success", "Level Offset: 1 ft  7.5 in", "Uncalibrated Reading: 8 ft  4.5 in" }, new[] { cal.calstatus.Text, cal.lbloffset.Text, cal.lblnonzeroed.Text });
                Assert.Equal("Calibrated Float Scout level to 120 in", n.LastChange);
                // The label is cleared so that only the read can refill it.
                cal.lbloffset.Text = "";
                Ui.Call(cal, "btnReadOffset_Click");
                Assert.Equal("Level Offset: 1 ft  7.5 in", cal.lbloffset.Text);

                cal.prodLvlCutoff.Text = "12";
                cal.intLvlCutoff.Text = "4.5";
                Ui.Call(cal, "btnSetCutoffs_Click");
                Assert.Equal("Success", cal.calstatus.Text);
                // Both boxes are cleared, so the 12 and 4.5 after the refresh come from the node.
                cal.prodLvlCutoff.Text = cal.intLvlCutoff.Text = "";
                n.Refresh();
                Assert.Equal(new[] { "12", "4.5" }, new[] { cal.prodLvlCutoff.Text, cal.intLvlCutoff.Text });
            }
        }

        [Fact]
        public void SpecificGravityIsSetAndRead()
        {
            using (NC n = new NC(SPECIFIC_GRAVITY))
            {
                frmSpecGravity sg = n.Get<frmSpecGravity>("specGravity");
                n.Click("specificGravityToolStripMenuItem");
                Assert.True(sg.Visible);
                // 1.000 is the node's value when the window opens.
                Assert.Equal("1.000", sg.specGravbox.Text);
                sg.specGravbox.Text = "1.250";
                Ui.Call(sg, "btnSetSG_Click");
                // Setting the gravity also updates the row in the configuration window's list.
                Assert.Equal("1.250", n.Row("Specific Gravity"));
                sg.specGravbox.Text = "";
                Ui.Call(sg, "btnReadSG_Click");
                Assert.Equal("1.250", sg.specGravbox.Text);
            }
        }
            [Fact]
        public void ParseTagSkipsAValueItRefusesAndReadsTheNextTag()
        {
            using (NC n = new NC(DIGITAL))
            {
                // Modbus ID 250 is out of range: its byte is skipped, and the name after it is read.
                byte[] payload = new byte[] { (byte)sfConfig.NCConfigTag.MODBUS_ID, 250, (byte)sfConfig.NCConfigTag.NAME, (byte)'P', (byte)'U', (byte)'M', (byte)'P', 0, 0, 0, 0, 0, 0 };
                ota_frame frame = new ota_frame(0, 0xFF, 0, payload);
                // Each call returns the offset of the next tag. The refused ID still moves the
                // offset from 0 to 2.
                Assert.Equal(2, n.Config.parseTag(frame, 0));
                // The name field is 8 bytes: 2 + 1 tag byte + 8 = 11, so the last two zero bytes
                // of the payload are not read.
                Assert.Equal(11, n.Config.parseTag(frame, 2));
                // The Modbus ID row keeps 2, the digital node's own ID, because 250 was refused.
                Assert.Equal(new[] { "2", "PUMP" }, new[] { n.Row("Modbus ID"), n.Row("Node Name") });
            }
        }
            [Fact]
        public void ALinkScoutNodeOpensTheLinkScoutWindowInNodeCheckerMode()
        {
            // ID 0 lets the test press configurebtn_Click for the Link Scout, which opens the
            // linkScout window instead of the configuration window.
            using (NC n = new NC(0))
            {
                Ui.Get<NumericUpDown>(n.Checker, "modbusidbox").Value = 4;
                Ui.Call(n.Checker, "configurebtn_Click");
                frmLinkScout w = Ui.Get<frmLinkScout>(n.Checker, "linkScout");
                Assert.Equal("Link Scout - Modbus ID 4", w.Text);
                Assert.True(Ui.WaitUntil(() => Ui.Get<Control>(w, "nodenamebox").Text == "TANKS"));
                // The check-in box shows 2 minutes for this node.
                Assert.Equal("2 minutes", Ui.Get<Control>(w, "checkinbox").Text);
                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("Success", Ui.Get<ToolStripStatusLabel>(w, "statuslabel").Text);
            }
        }
    }
}
