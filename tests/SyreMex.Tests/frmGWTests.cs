/*
 * Drives the Modbus Gateway window and its HART node configuration window through their event
 * handlers, and checks what they show against a device opened by StandIn.Start. Every test builds
 * at least one Node, which starts the device, opens the gateway from frmMain, selects the device's
 * port, connects and asks for one Modbus ID, leaving the HART window in Node.Hart. Tests then set
 * text, combo indexes and check boxes, call handlers by name, and read the result from the status
 * label, the parameter list rows, the change log or a child window. Disposing a Node closes the
 * gateway, then the main window, then the device.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Modbus Gateway window, opened from the main window's row, against the "gateway"
    /// stand-in picked in its port list, and the HART node configuration window its Configure
    /// button opens. The stand-in's nodes: Modbus ID 1 a Kingfisher HART, 2 a Sentinel HART,
    /// 3 a Sentinel 4-20 whose switches set its Modbus ID and check-in interval.
    /// </summary>
    public class frmGWTests
    {
        /// <summary>The gateway window connected, and the node with the given Modbus ID configured.</summary>
        sealed class Node : IDisposable
        {
            /// <summary>
            /// Started first, because the gateway's port list is set to this device's Port before
            /// connecting.
            /// </summary>
            public readonly StandIn Device;
            public readonly frmMain Main;
            public readonly Form Gateway;
            /// <summary>
            /// Set by Configure. It stays null when the gateway finds no node with the requested
            /// Modbus ID. It is not readonly because a later Configure replaces it.
            /// </summary>
            public frmGW_ota_config_HART Hart;

            /// <summary>
            /// kind picks which device StandIn.Start opens. The tests use "gateway", and
            /// "gateway-locked" for a gateway without the unlock code.
            /// </summary>
            public Node(int modbusId, string kind = "gateway")
            {
                Device = StandIn.Start(kind);
                Main = new frmMain();
                Gateway = Main.OpenProduct("Modbus Gateway");
                // The port is selected before connectButton_Click, and the connection is made
                // before Configure asks for a node.
                Ui.Get<ComboBox>(Gateway, "comList").SelectedItem = Device.Port;
                Ui.Call(Gateway, "connectButton_Click");
                Configure(modbusId);
            }

            public void Configure(int modbusId)
            {
                // The ID goes into the gateway's own modbusidbox before configurebtn_Click looks
                // it up. For an unknown ID such as 9, the gateway status reads "Modbus ID 9 was
                // not found" and configHART is read back as null.
                Ui.Get<NumericUpDown>(Gateway, "modbusidbox").Value = modbusId;
                Ui.Call(Gateway, "configurebtn_Click");
                // configHART is read back after every click rather than kept, so a second
                // Configure picks up whatever window that click left.
                Hart = Ui.Get<frmGW_ota_config_HART>(Gateway, "configHART");
            }

            /// <summary>Presses a button (handler name) of the HART window.</summary>
            public void Press(string handler)
            {
                // The handler is named as a string, so it must match the method name in
                // frmGW_ota_config_HART exactly.
                Ui.Call(Hart, handler);
            }

            /// <summary>Reads all parameters again.</summary>
            public void Refresh()
            {
                Press("refreshbtn_Click");
                // Any status other than "Success" fails the test here, so later row checks never
                // run on a read that did not complete.
                Assert.Equal("Success", Status);
            }

            public string Status
            {
                // ncconfiglabel reports the outcome of the last request, for example "Success" or
                // "Request was not accepted".
                get { return Hart.ncconfiglabel.Text; }
            }

            /// <summary>The value of the list row with this label, or null.</summary>
            public string Row(string label)
            {
                // Matches the first column exactly, and the first matching row wins. The value is
                // taken from sub-item 1, so a matched row must have a value column.
                ListViewItem item = Hart.ncconfiglist.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == label);
                return item == null ? null : item.SubItems[1].Text;
            }

            /// <summary>
            /// Looks up a member of the HART window by name and type, for controls and child
            /// windows that the helpers below do not cover.
            /// </summary>
            public T Get<T>(string name)
            {
                return Ui.Get<T>(Hart, name);
            }

            public string Text(string control)
            {
                // Goes through Control, so the same helper reads text boxes, combo boxes, labels
                // and buttons.
                return Ui.Get<Control>(Hart, control).Text;
            }

            public void SetText(string control, string text)
            {
                // Setting Text raises the control's own change handling. For example, nodenamebox
                // turns "PUMP 1" into "PUMP_1" in SetAndClearNodeName before anything is sent.
                Ui.Get<Control>(Hart, control).Text = text;
            }

            public void Select(string combo, int index)
            {
                // The tests depend on each list's index order. For example, checkinbox index 0
                // reads back as "1 minute", and index 3 is the ten-minute check-in.
                Ui.Get<ComboBox>(Hart, combo).SelectedIndex = index;
            }

            public void Dispose()
            {
                // Closes in the reverse order of opening, so the device outlives the windows that
                // talk to it.
                Gateway.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        [Fact]
        public void ConfigureOpensTheNodesWindowAndReadsAllParameters()
        {
            // The version and radio rows are checked straight after Configure. Check-in, name and
            // sensor rows are checked only after Refresh.
            using (Node n = new Node(1))
            {
                Assert.True(n.Hart.Visible);
                Assert.Equal("Modbus ID 1\nKINGFISHER_HART", n.Hart.nodetype.Text);
                Assert.Equal(new[] { "0.74", "1.23", "0x1001", "3", "1" }, new[] { n.Row("Mainboard Version"), n.Row("Radio Version"), n.Row("Radio Address"), n.Row("Radio Network"), n.Row("Radio Network Group") });
                n.Refresh();
                Assert.Equal(new[] { "10 minutes", "1", "not set" }, new[] { n.Row("Checkin Interval"), n.Row("Modbus ID"), n.Row("Node Name") });
                Assert.Equal(new[] { "2", "OFF", "Disabled" }, new[] { n.Row("Sensor A On Time (sec)"), n.Row("Sensor Power"), n.Row("Alarm High Threshold") });
                // Compares with the combo's text rather than a fixed string, so the test follows
                // whatever name strRadioMode gives the mode.
                Assert.Equal(n.Text("radiomodebox"), n.Row("Radio Mode"));
                // The status tool strip box reports "Passed" for the whole read.
                Assert.Equal("Passed", n.Get<ToolStripTextBox>("status").Text);
            }
        }

        [Fact]
        public void AnUnknownModbusIdOpensNoWindow()
        {
            using (Node n = new Node(9))
            {
                // With no node at 9, Configure leaves Hart null. Asking for 1 afterwards shows the
                // same gateway can still open a node window.
                Assert.Null(n.Hart);
                Assert.Equal("Modbus ID 9 was not found", Ui.Get<ToolStripStatusLabel>(n.Gateway, "gwstatuslabel").Text);
                n.Configure(1);
                Assert.NotNull(n.Hart);
            }
        }

        [Fact]
        public void SetModbusIdMovesTheNodeToTheNewId()
        {
            using (Node n = new Node(1))
            {
                // This is the HART window's own modbusidbox, not the gateway box of the same name
                // that Configure fills.
                n.SetText("modbusidbox", "5");
                n.Press("setmodbusidBtn_Click");
                Assert.Equal("Success", n.Status);
                Assert.Equal("5", n.Row("Modbus ID"));
                // The gateway's configModbusDevice follows the node to 5. Configure(5) and Refresh
                // then show the node answers at its new ID.
                Assert.Equal(5, ((frmGW)n.Gateway).configModbusDevice);
                n.Configure(5);
                n.Refresh();
                Assert.Equal("5", n.Row("Modbus ID"));
            }
        }

        [Fact]
        public void SetCheckinInterval()
        {
            using (Node n = new Node(1))
            {
                n.Select("checkinbox", 0);
                n.Press("setcheckininterval_Click");
                Assert.Equal("1 minute", n.Row("Checkin Interval"));
                // Index 3 is selected before Refresh, yet the row still reads "1 minute". This
                // shows the row comes from the node, not from the combo.
                n.Select("checkinbox", 3);
                n.Refresh();
                Assert.Equal("1 minute", n.Row("Checkin Interval"));

                // The Kingfisher takes a typed interval in seconds, and other text is refused.
                n.SetText("checkinbox", "90");
                n.Press("setcheckininterval_Click");
                n.Refresh();
                Assert.Equal("90 seconds", n.Row("Checkin Interval"));
                // "ninety" is not a number, so the request is refused, and the status gives the
                // accepted 5 to 7200 second range.
                n.SetText("checkinbox", "ninety");
                n.Press("setcheckininterval_Click");
                Assert.Equal("Enter checkin interval in seconds (5sec - 7200sec)", n.Status);
            }
        }

        [Fact]
        public void SetAndClearNodeName()
        {
            using (Node n = new Node(1))
            {
                n.SetText("nodenamebox", "PUMP 1");
                // The space becomes an underscore as soon as the text is set, before
                // setnodename_Click.
                Assert.Equal("PUMP_1", n.Text("nodenamebox"));
                n.Press("setnodename_Click");
                n.Refresh();
                Assert.Equal("PUMP_1", n.Row("Node Name"));
                // Sending an empty name clears it, and the node then reports "not set", the same
                // as a node that never had a name.
                n.SetText("nodenamebox", "");
                n.Press("setnodename_Click");
                n.Refresh();
                Assert.Equal("not set", n.Row("Node Name"));
            }
        }

        [Fact]
        public void SetRadioMode()
        {
            using (Node n = new Node(1))
            {
                // The repeater's text comes from sfSettings.strRadioMode at the REPEATER enum
                // index, so the test follows that table.
                n.SetText("radiomodebox", sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER]);
                n.Press("setradiomode_Click");
                n.Refresh();
                Assert.Equal(sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER], n.Row("Radio Mode"));
            }
        }

        [Fact]
        public void SetSensorOnTimeAndAlwaysOnAndRejectANegativeTime()
        {
            using (Node n = new Node(1))
            {
                // -1 is below the 0 to 120 second range named in the refusal.
                n.SetText("sensoronbox", "-1");
                n.Press("setsensorontime_Click");
                Assert.Equal("Invalid sensor on time: On times are 0 to 120 seconds", n.Status);

                // 1.23 s is sent as the next 0.05 s step, and the change list says so.
                n.SetText("sensoronbox", "1.23");
                n.Press("setsensorontime_Click");
                // Worked through: 1.23 / 0.05 = 24.6 steps, the next whole step is 25, and 25 ×
                // 0.05 = 1.25 s. The log states this value, and it is read back the same way.
                Assert.Equal("Set Sensor On Time to 1.25 seconds", n.Hart.changeLog[0]);
                n.Refresh();
                Assert.Equal("1.25", n.Row("Sensor A On Time (sec)"));

                // What was sent decides the log: the value read before (5 s) does not.
                n.Get<CheckBox>("alwaysonsensor").Checked = true;
                n.Press("setsensorontime_Click");
                // Second log entry, after the on-time entry. Ticking alwaysonsensor turns the same
                // handler into an always-on request.
                Assert.Equal("Set Sensor Power Always On", n.Hart.changeLog[1]);
                n.Refresh();
                // The on-time row reads "Always On", while the power row uses the upper-case
                // "ALWAYS ON".
                Assert.Equal(new[] { "Always On", "ALWAYS ON" }, new[] { n.Row("Sensor A On Time (sec)"), n.Row("Sensor Power") });
            }
        }

        [Fact]
        public void AlwaysOnIsReadBackAndLeftByAnOnTime()
        {
            // Node 2 also has a channel B on time, as SetSensorBOnTime shows.
            using (Node n = new Node(2))
            {
                n.Refresh();
                n.Get<CheckBox>("alwaysonsensor").Checked = true;
                n.Press("setsensorontime_Click");
                // The Sentinel 4-20 also reports a channel B on time: always-on stays as A reads it.
                n.Refresh();
                // After the reread, the box is ticked, the on-time box is disabled and the power
                // button reads "Always On".
                Assert.True(n.Get<CheckBox>("alwaysonsensor").Checked);
                Assert.False(n.Get<Control>("sensoronbox").Enabled);
                Assert.Equal(new[] { "ALWAYS ON", "Always On" }, new[] { n.Row("Sensor Power"), n.Text("sensorpower") });

                // Leaving always-on by an on time frees the box and the power button at once.
                n.Get<CheckBox>("alwaysonsensor").Checked = false;
                n.SetText("sensoronbox", "3");
                n.Press("setsensorontime_Click");
                // No Refresh comes between the send and these checks, so the form updates its own
                // controls from the successful send.
                Assert.True(n.Get<Control>("sensoronbox").Enabled);
                Assert.Equal(new[] { "3", "Turn On" }, new[] { n.Row("Sensor A On Time (sec)"), n.Text("sensorpower") });
                // PerformClick goes through the real button rather than calling the handler by
                // name.
                n.Get<Button>("sensorpower").PerformClick();
                Assert.Equal("ON", n.Row("Sensor Power"));

                // An on time read while the box is ticked shows in the box, not the 2 s default.
                n.Get<CheckBox>("alwaysonsensor").Checked = true;
                // The box is ticked before Refresh, and the on time of 3 s still reaches
                // sensoronbox.
                n.Refresh();
                Assert.Equal("3", n.Text("sensoronbox"));
            }
        }

        [Fact]
        public void SetSensorBOnTime()
        {
            using (Node n = new Node(2))
            {
                n.SetText("sensoronboxB", "-2");
                n.Press("setsensorontimeB_Click");
                // Channel B uses the same range check and message as channel A.
                Assert.Equal("Invalid sensor on time: On times are 0 to 120 seconds", n.Status);
                n.SetText("sensoronboxB", "3");
                n.Press("setsensorontimeB_Click");
                // The row is updated straight after the send, and again from the node after
                // Refresh.
                Assert.Equal("3", n.Row("Sensor B On Time (sec)"));
                n.Refresh();
                Assert.Equal("3", n.Row("Sensor B On Time (sec)"));
            }
        }

        [Fact]
        public void SetSensorPowerMode()
        {
            using (Node n = new Node(1))
            {
                n.Select("sensormodebox", 1);
                n.Press("setsensormode_Click");
                // The combo is put back to 0 before Refresh, so "LOW" can only come from the node.
                n.Select("sensormodebox", 0);
                n.Refresh();
                Assert.Equal("LOW", n.Row("Sensor Power Mode"));
            }
        }

        [Fact]
        public void SetChannelBScalingReadsNegativeValuesBack()
        {
            using (Node n = new Node(2))
            {
                n.Select("scaletypeboxB", 1);
                n.SetText("scalelowboxB", "-100");
                n.SetText("scalehighboxB", "500");
                n.Press("setscalevaluesB_Click");
                n.Refresh();
                Assert.Equal(new[] { "4-20mA", "-100", "500" }, new[] { n.Row("Scale B Type"), n.Row("Scale B Low Value"), n.Row("Scale B High Value") });
            }
        }

        [Fact]
        public void SetStateChangeCheckin()
        {
            using (Node n = new Node(2))
            {
                n.Select("statechangebox", 1);
                n.Press("setstatechange_Click");
                // Same pattern: the combo is reset before Refresh, so "On" comes from the node.
                n.Select("statechangebox", 0);
                n.Refresh();
                Assert.Equal("On", n.Row("State Change Checkin"));
            }
        }

        [Fact]
        public void ManualSensorPowerLeavesThePowerModeRow()
        {
            using (Node n = new Node(1))
            {
                // Refresh first so the power and power-mode rows are filled before toggling.
                n.Refresh();
                n.Press("sensorpower_Click");
                // Each press flips the power row and the button text, while Sensor Power Mode
                // stays "HIGH".
                Assert.Equal(new[] { "ON", "Turn Off", "HIGH" }, new[] { n.Row("Sensor Power"), n.Text("sensorpower"), n.Row("Sensor Power Mode") });
                n.Press("sensorpower_Click");
                Assert.Equal(new[] { "OFF", "Turn On", "HIGH" }, new[] { n.Row("Sensor Power"), n.Text("sensorpower"), n.Row("Sensor Power Mode") });
            }
        }

        [Fact]
        public void ScanHart()
        {
            using (Node n = new Node(1))
            {
                n.Press("scanHART_Click");
                Assert.Equal("Found HART 0", n.Text("lblhartscansts"));
                // The scan fills fromHART and toHART, so a following setHARTid_Click starts from
                // the found address.
                Assert.Equal(new[] { "0", "1" }, new[] { n.Text("fromHART"), n.Text("toHART") });
            }
        }

        [Fact]
        public void SetHartPollingAddress()
        {
            using (Node n = new Node(1))
            {
                n.SetText("fromHART", "0");
                n.SetText("toHART", "2");
                n.Press("setHARTid_Click");
                // Moving the device from polling address 0 to 2 succeeds, and a new scan then
                // finds it at 2.
                Assert.Equal("HART Device set to ID 2", n.Text("lblhartsetstatus"));
                n.Press("scanHART_Click");
                Assert.Equal("Found HART 2", n.Text("lblhartscansts"));
                n.SetText("fromHART", "0");
                n.SetText("toHART", "3");
                n.Press("setHARTid_Click");
                // The second request, again from 0, fails in the HART label, the status label and
                // the status box.
                Assert.Equal("Failed to set HART ID", n.Text("lblhartsetstatus"));
                // The refusal is a failure and no change is logged.
                Assert.Equal(new[] { "Request was not accepted", "Failed" }, new[] { n.Status, n.Get<ToolStripTextBox>("status").Text });
                // Only the first, accepted move appears in the change log.
                Assert.Equal(new[] { "Set Polling Address from 0 to 2" }, n.Hart.changeLog.Cast<string>());
            }
        }

        [Fact]
        public void SetReadAndEraseZero()
        {
            using (Node n = new Node(2))
            {
                // btn420 is chosen before the zero value 4 is sent. The label shows offset 0.25
                // both after the set and after a separate read.
                n.Get<RadioButton>("btn420").Checked = true;
                n.SetText("zeroval", "4");
                n.Press("setzero_Click");
                Assert.Equal("Success. Zero Offset: 0.25", n.Text("zerolabel"));
                n.Press("readzero_Click");
                Assert.Equal("Success. Zero Offset: 0.25", n.Text("zerolabel"));
                n.Press("resetzero_Click");
                // After resetzero_Click, only a fresh read shows the offset back at 0.
                n.Press("readzero_Click");
                Assert.Equal("Success. Zero Offset: 0", n.Text("zerolabel"));
            }
        }

        [Fact]
        public void ForceCheckin()
        {
            using (Node n = new Node(1))
            {
                // Only the status is checked here; a forced check-in changes no row.
                n.Press("forceCheckin_Click");
                Assert.Equal("Success", n.Status);
            }
        }

        [Fact]
        public void SetHartAlarms()
        {
            using (Node n = new Node(1))
            {
                // Refresh first so the alarm controls start from the node's values.
                n.Refresh();
                n.Get<CheckBox>("chkbxAlarmHi").Checked = true;
                n.SetText("alarmHiVal", "80");
                n.Get<CheckBox>("chkbxAlarmLo").Checked = true;
                n.SetText("alarmLoVal", "10");
                n.Select("cbHartSource", 1);
                n.Press("btnSetHartAlarmSettings_Click");
                Assert.Equal("Success", n.Status);
                n.Refresh();
                // Source index 1 reads back as "SV", and the interval row reads "Checkin Interval"
                // without that combo being touched.
                Assert.Equal(new[] { "80", "10", "Checkin Interval", "SV" }, new[] { n.Row("Alarm High Threshold"), n.Row("Alarm Low Threshold"), n.Row("HART Alarm Interval"), n.Row("HART Alarm Source") });
            }
        }

        [Fact]
        public void RefusedSettingsAreNeitherShownAsDoneNorLogged()
        {
            using (Node n = new Node(1))
            {
                // The reread makes "not set" the node's own name before the refused request.
                n.Refresh();
                // The node keeps its name in printable ASCII.
                n.SetText("nodenamebox", "PUMP\u00DC");
                n.Press("setnodename_Click");
                Assert.Equal(new[] { "Request was not accepted", "not set" }, new[] { n.Status, n.Row("Node Name") });

                // A 5 s alarm interval needs the sensor always on, which it is not.
                n.Get<CheckBox>("chkbxAlarmHi").Checked = true;
                n.SetText("alarmHiVal", "80");
                n.Select("cbAlarmInterval", 1);
                n.Press("btnSetHartAlarmSettings_Click");
                Assert.Equal(new[] { "Request was not accepted", "Disabled" }, new[] { n.Status, n.Row("Alarm High Threshold") });
                // The alarm flag stays off, and nothing refused reaches the change log.
                Assert.False(n.Hart.b_alarms_enabled);
                Assert.Empty(n.Hart.changeLog);
            }
        }

        [Fact]
        public void SetRadioStats()
        {
            using (Node n = new Node(1))
            {
                // The child window is fetched before its menu item is pressed, and the press shows
                // that same instance.
                frmRadioStatsConfig stats = n.Get<frmRadioStatsConfig>("radioStatsConfig");
                n.Press("radioStatsToolStripMenuItem_Click");
                Assert.True(stats.Visible);
                stats.chkRadioStatsEnable.Checked = true;
                stats.tbRadioStatsInterval.Text = "6";
                Ui.Call(stats, "btnSet_Click");
                Assert.Equal("Set Radio Stats Interval to 6 hour(s)", n.Hart.changeLog[1]);
                // The box is unticked before btnRead_Click, so the ticked state and the 6 come
                // from the node.
                stats.chkRadioStatsEnable.Checked = false;
                Ui.Call(stats, "btnRead_Click");
                Assert.True(stats.chkRadioStatsEnable.Checked);
                Assert.Equal("6", stats.tbRadioStatsInterval.Text);
            }
        }

        [Fact]
        public void VirtualComPortCarriesHartFramesToTheNodeAndBack()
        {
            using (Node n = new Node(1))
            using (Dialogs d = Ui.Dialogs())
            {
                // Sensor power is switched on before the virtual port is created.
                n.Press("sensorpower_Click");
                n.Press("createVirtualCOMPort_Click");
                frmGW gw = (frmGW)n.Gateway;
                // The port name starts with "COM". The dialog tells the user to point the tool at
                // it, and the gateway's debug terminal shows "OTA SUPPRESS 5".
                Assert.StartsWith("COM", gw.vsportCOM);
                Assert.Contains("must be configured to connect to " + gw.vsportCOM, d.Last);
                Assert.Equal(gw.vsportCOM + " is Open", n.Text("vsportstatus"));
                Assert.Contains("OTA SUPPRESS 5", Ui.Get<frmDebug>(gw, "debug").debugterminal.Text);

                // The test opens the virtual port itself, acting as the outside configuration
                // tool.
                using (SerialPort tool = new SerialPort(gw.vsportCOM))
                {
                    tool.Open();
                    // HART command 0 to polling address 0, preamble first, check byte last.
                    byte[] request = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x80, 0x00, 0x00, 0x82 };
                    tool.Write(request, 0, request.Length);
                    // Waits for at least 24 bytes, and passes the debug terminal text as the
                    // failure message if they never come.
                    Assert.True(Ui.WaitUntil(() => tool.BytesToRead >= 24), Ui.Get<frmDebug>(gw, "debug").debugterminal.Text);
                    byte[] reply = new byte[tool.BytesToRead];
                    tool.Read(reply, 0, reply.Length);
                    // Skips the first five reply bytes and compares the nine that follow.
                    Assert.Equal(new byte[] { 0x06, 0x80, 0x00, 14, 0, 0, 254, 0x26, 0x1A }, reply.Skip(5).Take(9).ToArray());
                }

                // PACTware and Radar Master are not installed here: each launcher gets as far as saying so.
                d.Answers.Enqueue(DialogResult.Cancel);
                n.Press("launchPACTware_Click");
                Assert.StartsWith("Failed to find PACTware 4.1, PACTware 5, or PACTware 6", d.Last);
                d.Answers.Enqueue(DialogResult.Cancel);
                n.Press("launchRadarMaster_Click");
                Assert.StartsWith("Failed to find Radar Master", d.Last);
            }
        }

        [Fact]
        public void AGatewayWithoutUnlockRefusesRemoteSensorConfiguration()
        {
            using (Node n = new Node(1, "gateway-locked"))
            using (Dialogs d = Ui.Dialogs())
            {
                // The locked gateway refuses with a dialog and never creates the virtual port, so
                // vsport stays null.
                n.Press("createVirtualCOMPort_Click");
                Assert.Equal("This gateway requires an unlock code to use Remote Sensor Configuration.", d.Last);
                Assert.Null(((frmGW)n.Gateway).vsport);
            }
        }

        [Fact]
        public void HartAdvancedConfigurationReadsTheHartDevice()
        {
            using (Node n = new Node(1))
            {
                n.Press("hARTProvisioningToolStripMenuItem_Click");
                frmGW_HART_provisioning hart = n.Get<frmGW_HART_provisioning>("HARTprovisioning");
                Assert.True(hart.Visible);
                // Opening the provisioning window turns sensor power on, which shows in the node
                // window's row.
                Assert.Equal("ON", n.Row("Sensor Power"));
                ListViewItem[] rows = Ui.Get<ListView>(hart, "hartlist").Items.Cast<ListViewItem>().ToArray();
                // The rows come in this fixed order, so the values below are taken by index.
                Assert.Equal(new[] { "Manufacturer ID", "Device Type", "Device ID", "HART Revision", "Loop Current (mA)", "PV", "SV", "TV", "QV" }, rows.Select(r => r.Text));
                // Rows 0, 1, 2, 4 and 5 are compared. HART Revision, SV, TV and QV are not.
                Assert.Equal(new[] { "38", "26", "257", "12", "50 (units code 57)" }, new[] { rows[0], rows[1], rows[2], rows[4], rows[5] }.Select(r => r.SubItems[1].Text));
                Assert.Equal("Success", Ui.Get<Label>(hart, "lblStatus").Text);
            }
        }

        [Fact]
        public void BatteryLifeEstimate()
        {
            // The Kingfisher node reports duty cycle: an estimate; as a repeater it gets the advice.
            using (Node n = new Node(1))
            {
                // Refresh first, then the estimate is recomputed from the controls alone; no set
                // button is pressed.
                n.Refresh();
                n.Select("sensormodebox", 0);
                n.Select("checkinbox", 0);
                n.SetText("sensoronbox", "2");
                Assert.Equal("2.39 years", n.Text("lblBattLifeBox"));
                // Ticking always-on replaces the estimate with advice, and so does a repeater
                // radio mode once the box is unticked.
                n.Get<CheckBox>("alwaysonsensor").Checked = true;
                Assert.Equal("Use Solar or DC power with Sensor Always On.", n.Text("lblBattLifeBox"));
                n.Get<CheckBox>("alwaysonsensor").Checked = false;
                n.SetText("radiomodebox", sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER]);
                Assert.Equal("Use Solar or DC power with Repeater radio.", n.Text("lblBattLifeBox"));
            }
            // So does the Sentinel 4-20 node (1 sensor, 2 s on, 10 minute check-in).
            using (Node n = new Node(2))
            {
                n.Refresh();
                // The second node uses cbNumSensors as well, and its estimate differs from the
                // first node's for the same 2 s on time.
                n.Select("cbNumSensors", 1);
                n.Select("checkinbox", 3);
                n.SetText("sensoronbox", "2");
                Assert.Equal("9.75 years", n.Text("lblBattLifeBox"));
            }
        }

        [Fact]
        public void SwitchSetModbusIdAndCheckinAreRefused()
        {
            using (Node n = new Node(3))
            using (Dialogs d = Ui.Dialogs())
            {
                // Node 3 takes its Modbus ID and check-in from switches, so both requests below
                // are refused with a dialog.
                n.Refresh();
                n.SetText("modbusidbox", "9");
                n.Press("setmodbusidBtn_Click");
                Assert.Equal("Modbus ID is set by the DIP switch on the device.", d.Last);
                // The row keeps 3, so no ID change reached the node.
                Assert.Equal("3", n.Row("Modbus ID"));

                n.Select("checkinbox", 0);
                n.Press("setcheckininterval_Click");
                Assert.Equal("Checkin Interval is set to 10 minutes using Rotary Switch", d.Last);
                // The refused request puts the combo back to the switch value, and nothing is
                // logged.
                Assert.Equal("10 minutes", n.Text("checkinbox"));
                Assert.Empty(n.Hart.changeLog);
            }
        }

        [Fact]
        public void ChildWindowsOpenFromTheirMenuItemsAndSetTheNode()
        {
            using (Node n = new Node(2))
            using (Dialogs d = Ui.Dialogs())
            {
                // The latch window opens from its menu item, and channel 2 is set to latch for 30.
                n.Press("stateChangeLatchSettingsToolStripMenuItem_Click");
                Form latch = n.Get<Form>("stateLatch");
                Assert.True(latch.Visible);
                Ui.Get<CheckBox>(latch, "chkLatch2").Checked = true;
                Ui.Get<NumericUpDown>(latch, "latchDuration2").Value = 30;
                Ui.Call(latch, "btnSet_Click");

                // The debounce window opens the same way, with two values set.
                n.Press("digitalInputDebounceToolStripMenuItem_Click");
                frmGW_ota_config_HART_debounce debounce = n.Get<frmGW_ota_config_HART_debounce>("debounce");
                debounce.debounce_Values[0].Text = "100";
                debounce.debounce_Values[1].Text = "200";
                Ui.Call(debounce, "btnSet_Click");

                // Both windows are changed locally after their sets. Refresh brings back the
                // node's values, so the main reread also fills these child windows.
                Ui.Get<CheckBox>(latch, "chkLatch2").Checked = false;
                debounce.debounce_Values[1].Text = "";
                n.Refresh();
                Assert.True(Ui.Get<CheckBox>(latch, "chkLatch2").Checked);
                Assert.Equal(30, Ui.Get<NumericUpDown>(latch, "latchDuration2").Value);
                Assert.Equal("200", debounce.debounce_Values[1].Text);

                // The provisioning window opens as a dialog. OnForm works it while it is shown: it
                // checks that network 3 was read in, changes it to 4, provisions, and returns
                // None.
                d.OnForm = f =>
                {
                    frmGW_ota_nwk_provisioning p = (frmGW_ota_nwk_provisioning)f;
                    Assert.Equal("3", p.radionetwork.Text);
                    p.radionetwork.Text = "4";
                    Ui.Call(p, "btnProvision_Click");
                    return DialogResult.None;
                };
                n.Press("networkProvisioningToolStripMenuItem_Click");
                // Exactly one dialog form was shown.
                Assert.Single(d.Forms);
                // The provisioning is the third entry in the change log.
                Assert.Equal("Provisioned Radio Network 4, Group 1", n.Hart.changeLog[2]);
            }
        }
    }
}
