using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// Remote configuration of the nodes that have their own windows, each opened by the gateway
    /// window's Configure button against the "gateway" stand-in: Modbus ID 20 is a Pressure Scout,
    /// 21 a Mini-A, 22 a Link Scout (HART devices at polling addresses 0 and 2) and 23 a Flow
    /// Totalizer.
    /// </summary>
    public class RemoteConfigTests
    {
        /// <summary>The gateway window connected and the node with the given Modbus ID configured.</summary>
        sealed class Remote : IDisposable
        {
            public readonly StandIn Device = StandIn.Start("gateway");
            public readonly frmMain Main = new frmMain();
            public readonly frmGW Gateway;

            public Remote()
            {
                // The gateway window comes from the main window's product list by name; the cast
                // throws if that product opens some other form.
                Gateway = (frmGW)Main.OpenProduct("Modbus Gateway");
                Ui.Get<ComboBox>(Gateway, "comList").SelectedItem = Device.Port;
                Ui.Call(Gateway, "connectButton_Click");
            }

            /// <summary>Presses Configure for the Modbus ID and returns the window it opened.</summary>
            public T Configure<T>(int modbusId, string field) where T : Form
            {
                Ui.Get<NumericUpDown>(Gateway, "modbusidbox").Value = modbusId;
                Ui.Call(Gateway, "configurebtn_Click");
                // field names the gateway window member that holds the opened node window, so T
                // must be that window's type or the test fails here.
                return Ui.Get<T>(Gateway, field);
            }

            public void Dispose()
            {
                Gateway.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        /// <summary>
        /// Gives the ticked state of each named check box in the order the names are passed, ready
        /// to compare with a bool array.
        /// </summary>
        static bool[] Checked(Form f, params string[] boxes)
        {
            return boxes.Select(b => Ui.Get<CheckBox>(f, b).Checked).ToArray();
        }

        /// <summary>
        /// Text of any named control; the text boxes and combo boxes of every node window are read
        /// through this.
        /// </summary>
        static string Text(Form f, string control)
        {
            return Ui.Get<Control>(f, control).Text;
        }

        /// <summary>
        /// The Pressure Scout and Link Scout windows report on a label named statuslabel, while the
        /// Mini-A window uses mbstatuslabel, read by MiniAStatus.
        /// </summary>
        static string Status(Form f)
        {
            return Ui.Get<ToolStripStatusLabel>(f, "statuslabel").Text;
        }

        /// <summary>
        /// Fills the boxes and presses Apply Settings, then empties them and reads the node again:
        /// they show what it holds.
        /// </summary>
        static void ApplyAndReadBack(Form w, string[] boxes, string[] values)
        {
            // Boxes and values are paired by index, so values needs at least as many entries as
            // boxes.
            for (int i = 0; i < boxes.Length; i++)
                Ui.Get<Control>(w, boxes[i]).Text = values[i];
            Ui.Call(w, "btnApplyAllSettings_Click");
            // Apply must end in Success before the read-back, or the comparison below would check
            // input the node never took.
            Assert.Equal("Success", Status(w));
            foreach (string b in boxes)
                Ui.Get<Control>(w, b).Text = "";
            Ui.Call(w, "btnRefreshInfo_Click");
            // The comparison follows box order against the typed values, so a box the window shows
            // in its own form, such as "5 minutes", must be typed in that form.
            Assert.Equal(values, boxes.Select(b => Text(w, b)));
        }

        [Fact]
        public void LinkScoutReadsAllParametersAndAsksForACheckinWhenOpened()
        {
            using (Remote r = new Remote())
            {
                frmLinkScout w = r.Configure<frmLinkScout>(22, "configLinkScout");
                Assert.Equal("Link Scout - Modbus ID 22", w.Text);
                Assert.True(Ui.WaitUntil(() => Text(w, "modbusidbox") == "22"));
                Assert.Equal(new[] { "TANKS", "2 minutes" }, new[] { Text(w, "nodenamebox"), Text(w, "checkinbox") });
                // Success shows that the opening read has ended; it is awaited before the forced
                // check-in is sent.
                Assert.True(Ui.WaitUntil(() => Status(w) == "Success"));
                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("Success", Status(w));
            }
        }

        [Fact]
        public void LinkScoutHARTWindowScansAndReaddressesADeviceAndClosingAsksToConfirmIt()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                frmLinkScout w = r.Configure<frmLinkScout>(22, "configLinkScout");
                int[] found = null, after = null;
                string[] shown = null;
                // The HART addressing window is worked from inside this callback while it is
                // shown. Results go to the outer variables because the assertions run after it
                // ends, and any other form gets None.
                d.OnForm = f =>
                {
                    if (!(f is frmSensorPowerHART h))
                        return DialogResult.None;
                    Ui.Call(h, "scanHART_Click");
                    found = h.hartDevices.ToArray();
                    string scanned = Text(h, "lblhartfindsts");
                    // Moves the device at address 2 to address 5; the found label then reads
                    // "Found HART 0, 5" with no second scan, as the shown array checks.
                    Ui.Get<Control>(h, "fromHART").Text = "2";
                    Ui.Get<Control>(h, "toHART").Text = "5";
                    Ui.Call(h, "setHARTid_Click");
                    shown = new[] { scanned, Status(h), Text(h, "lblHartSetStatus"), Text(h, "lblhartfindsts") };
                    Ui.Call(h, "scanHART_Click");
                    after = h.hartDevices.ToArray();
                    // Cancel ends the HART window.
                    return DialogResult.Cancel;
                };
                Ui.Call(w, "hartAddressingToolStripMenuItem_Click");
                Assert.Equal(new[] { 0, 2 }, found);
                Assert.Equal(new[] { "Found HART 0, 2", "Success", "HART ID 2 set to ID 5", "Found HART 0, 5" }, shown);
                Assert.Equal(new[] { 0, 5 }, after);

                // No (the default) keeps the window open
                w.Close();
                // The readdress counts as a change, so closing the node window lists it in the
                // confirmation text under the node's ID.
                Assert.Contains("made to Modbus ID 22:\n\n- Set HART ID 2 to 5\n", d.Last);
                Assert.True(w.Visible);
                // A queued Yes answers the next confirmation, and the window then closes.
                d.Answers.Enqueue(DialogResult.Yes);
                w.Close();
                Assert.False(w.Visible);
            }
        }

        [Fact]
        public void LinkScoutAppliesModbusIdNameAndCheckinOverTheAir()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                // Returning None for every dialog form leaves each to end on its own, as the busy
                // dialog shown while the node is read does.
                d.OnForm = f => DialogResult.None;
                frmLinkScout w = r.Configure<frmLinkScout>(22, "configLinkScout");
                // Both are awaited: the name shows the read's data arrived and Success that the
                // read finished.
                Assert.True(Ui.WaitUntil(() => Text(w, "nodenamebox") == "TANKS" && Status(w) == "Success"));
                // 26 moves the node off ID 22, TANK9 renames it and "5 minutes" is a check-in list
                // entry; the gateway then addresses the node as 26, as the next line checks.
                ApplyAndReadBack(w, new[] { "modbusidbox", "nodenamebox", "checkinbox" }, new[] { "26", "TANK9", "5 minutes" });
                Assert.Equal(26, r.Gateway.configModbusDevice);

                w.Close();
                // The confirmation lists the changes in the order Apply made them, headed by the
                // node's new ID.
                Assert.Contains("made to Modbus ID 26:\n\n- Set Modbus ID to 26\n- Set Node Name to TANK9\n- Set Checkin Interval to 5 minutes\n", d.Last);
            }
        }

        [Fact]
        public void PressureScoutReadsAllAndAppliesModbusIdNameAlarmsAndScale()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                d.OnForm = f => DialogResult.None;
                frmPressureScout w = r.Configure<frmPressureScout>(20, "configPressureScout");
                Assert.Equal("Pressure Scout - Modbus ID 20", w.Text);
                string[] boxes = { "modbusidbox", "nodenamebox", "checkinbox", "samplebox", "alarmHiVal", "alarmLoVal", "txtScaleHigh", "txtScaleOffset" };
                Ui.Call(w, "btnRefreshInfo_Click");
                // The node's radio mode (4, not shown) is passed over whole, and its deadband read in full
                Assert.Equal(new[] { "20", "", "1 minute", "5 seconds", "Disabled", "Disabled", "0", "0" }, boxes.Select(b => Text(w, b)));
                // The deadband is shown on the zero window, which is reachable here before its
                // menu item is used, and reads 300 from the node.
                Assert.Equal("300", Text(Ui.Get<Form>(w, "zerofrm"), "deadbandval"));

                // Both alarm boxes are ticked first, or their values would be sent as off and read
                // back as Disabled.
                Ui.Get<CheckBox>(w, "chkbxAlarmHi").Checked = Ui.Get<CheckBox>(w, "chkbxAlarmLo").Checked = true;
                // The high alarm of 150 stays above the low of 10; the reverse is refused, as the
                // status-line test shows.
                ApplyAndReadBack(w, boxes, new[] { "24", "WELL7", "5 minutes", "1 minute", "150", "10", "100", "2" });
                Assert.Equal(24, r.Gateway.configModbusDevice);

                // An unticked alarm is sent as off, whatever its box still holds
                Ui.Get<CheckBox>(w, "chkbxAlarmHi").Checked = false;
                // Only the high alarm changes here; the low keeps the 10 from the previous apply.
                Ui.Call(w, "btnApplyAllSettings_Click");
                Assert.Equal(new[] { "Disabled", "10" }, new[] { Text(w, "alarmHiVal"), Text(w, "alarmLoVal") });

                w.Close();
                Assert.Contains("made to Modbus ID 24:\n\n- Set Modbus ID to 24\n- Set Node Name to WELL7\n- Set Sensor Alarm Low to 10\n", d.Last);
                // The offset typed into txtScaleOffset is logged as a sensor offset, checked on
                // its own because other change lines come between.
                Assert.Contains("- Set Sensor Offset 2\n", d.Last);
            }
        }

        [Fact]
        public void PressureScoutApplyShowsAValueTheNodeRefusesOrThatIsNotANumberAsFailedAndLogsNothing()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                d.OnForm = f => DialogResult.None;
                frmPressureScout w = r.Configure<frmPressureScout>(20, "configPressureScout");
                Ui.Call(w, "btnRefreshInfo_Click");
                // The node's scale runs from its low up to its high
                Ui.Get<Control>(w, "txtScaleLow").Text = "100";
                // A low of 100 above a high of 0 reaches the node, which refuses it, and the
                // window reports it as not accepted.
                Ui.Get<Control>(w, "txtScaleHigh").Text = "0";
                Ui.Call(w, "btnApplyAllSettings_Click");
                Assert.Equal("Request was not accepted", Status(w));

                Ui.Get<Control>(w, "txtScaleLow").Text = "0";
                // A high that is not a number fails with the window's own message rather than the
                // node's refusal.
                Ui.Get<Control>(w, "txtScaleHigh").Text = "300 ft";
                Ui.Call(w, "btnApplyAllSettings_Click");
                Assert.Equal("Failed: scale values were invalid.", Status(w));
                // The scale box still holds "300 ft", but the ID check gives its own message: 300
                // lies outside 1 to 240.
                Ui.Get<Control>(w, "modbusidbox").Text = "300";
                Ui.Call(w, "btnApplyAllSettings_Click");
                Assert.Equal("Invalid Modbus ID: Valid IDs are 1 to 240", Status(w));
                // No apply went through, so the gateway still addresses ID 20.
                Assert.Equal(20, r.Gateway.configModbusDevice);

                // Neither the refused nor the invalid scale reached the change log, and no scaling
                // was logged as disabled.
                Assert.DoesNotContain(Ui.Get<System.Collections.ArrayList>(w, "changeLog").Cast<string>(), c => c.StartsWith("Set Sensor Scale") || c == "Disabled Sensor Scaling");
            }
        }

        [Fact]
        public void PressureScoutZeroWindowZeroesReadsAndErasesAndCheckinIsAskedFor()
        {
            using (Remote r = new Remote())
            {
                frmPressureScout w = r.Configure<frmPressureScout>(20, "configPressureScout");
                Ui.Call(w, "zeroToolStripMenuItem_Click");
                Form z = Ui.Get<Form>(w, "zerofrm");
                // Worked example: the node measures 4.02 and is told 1, so the offset shown is
                // 4.02 - 1 = 3.02.
                Ui.Get<TextBox>(z, "zeroval").Text = "1";
                Ui.Call(z, "setzero_Click");
                // The node measures 4.02 where it is told the value is 1
                Assert.Equal(new[] { "Success", "3.02" }, new[] { Text(z, "zerostatus"), Text(z, "lblZeroOffsetDisplay") });
                // Reset shows 0 at once, and the read that follows confirms that the node itself
                // holds 0.
                Ui.Call(z, "resetzero_Click");
                Assert.Equal("0", Text(z, "lblZeroOffsetDisplay"));
                Ui.Call(z, "readzero_Click");
                Assert.Equal(new[] { "Success", "0" }, new[] { Text(z, "zerostatus"), Text(z, "lblZeroOffsetDisplay") });
                // The zeroing is the first change logged; the reset and read are not checked here.
                Assert.Equal("Zeroed Sensor at 1", Ui.Get<System.Collections.ArrayList>(w, "changeLog")[0]);

                // The update-registers handler asks the node for a check-in, which reports on the
                // window's status label.
                Ui.Call(w, "btnUpdateRegisters_Click");
                Assert.Equal("Success", Status(w));
            }
        }

        /// <summary>The Mini-A window opened for node 21, once it has read the node (the busy dialog closes itself).</summary>
        static frmWIOModule_MiniA MiniA(Remote r, Dialogs d)
        {
            // Node 21 is the Mini-A; the name PUMP2 appearing shows the opening read has been
            // applied.
            d.OnForm = f => DialogResult.None;
            frmWIOModule_MiniA w = r.Configure<frmWIOModule_MiniA>(21, "configMiniA");
            Assert.True(Ui.WaitUntil(() => Text(w, "tbNodeName") == "PUMP2"));
            return w;
        }

        static string MiniAStatus(Form w)
        {
            return Ui.Get<ToolStripStatusLabel>(w, "mbstatuslabel").Text;
        }

        [Fact]
        public void MiniAReadsAllAndAppliesIdNameCheckinStateChangeScaleAndFailsafes()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                frmWIOModule_MiniA w = MiniA(r, d);
                Assert.Equal("Wireless-IO Module Mini-A - Modbus ID 21", w.Text);
                // Only the port controls are off; the debounce and state latch windows do not write
                Assert.Equal(new[] { false, false, true, true, false, false },
                    new[] { "comList", "btnOpenPort", "btnRefreshInfo", "btnApplyAllSettings" }.Select(b => Ui.Get<Control>(w, b).Enabled)
                    .Concat(new[] { w.debouncefrm.btnWrite.Enabled, w.stateLatchfrm.btnWrite.Enabled }));
                string[] boxes = { "modbusidbox", "tbNodeName", "cbCheckin", "cbStateChange", "tbScaleLow", "tbScaleHigh", "tbScaleAdj", "cbCommFailSafeTime", "cbMsgFailSafeTime" };
                Assert.Equal(new[] { "21", "PUMP2", "10 minutes", "OFF", "0", "100", "", "Disabled", "Disabled" }, boxes.Select(b => Text(w, b)));
                Assert.False(Ui.Get<CheckBox>(w, "chkFailsafe2").Checked);

                // Values are typed as the window shows them, so the read-back under the new ID can
                // be compared with the same array.
                string[] values = { "25", "PUMP9", "1 minute", "ON", "4", "20", "0.5", "30", "240" };
                for (int i = 0; i < boxes.Length; i++)
                    Ui.Get<Control>(w, boxes[i]).Text = values[i];
                // Ticking only the second failsafe relay box is logged as relay mask 0x04.
                Ui.Get<CheckBox>(w, "chkFailsafe2").Checked = true;
                // The key is not sent under a gateway
                Ui.Get<CheckBox>(w, "chkCryptoOn").Checked = true;
                Ui.Get<Control>(w, "tbPassphrase").Text = "SECRET1";
                Ui.Call(w, "btnApplyAllSettings_Click");
                Assert.Equal("Success", MiniAStatus(w));

                w.Close();
                // The confirmation is headed by the new ID 25.
                Assert.Contains("made to Modbus ID 25:\n\n- ", d.Last);
                Assert.Contains("- Set Failsafe Relays to 0x04\n", d.Last);
                // With no Yes queued, the first window stays open while a second one is opened for
                // ID 25.
                Assert.True(w.Visible);

                // A new window for the node under its new ID reads what it holds
                w = r.Configure<frmWIOModule_MiniA>(25, "configMiniA");
                // Polling for the new name shows that the second window's read has arrived.
                Assert.True(Ui.WaitUntil(() => Text(w, "tbNodeName") == "PUMP9"));
                Assert.Equal(values, boxes.Select(b => Text(w, b)));
                // The failsafe relay tick survives the round trip as well.
                Assert.True(Ui.Get<CheckBox>(w, "chkFailsafe2").Checked);
            }
        }

        [Fact]
        public void MiniADrivesARelayClearsACounterChecksInAndZeroesTheAnalogInput()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                frmWIOModule_MiniA w = MiniA(r, d);
                // After energizing, the button offers to de-energize, and a refresh reads the
                // relay back as still on.
                Ui.Call(w, "BtnRelay1_Click");
                Assert.Equal("De-energize Relay 1", Text(w, "btnRelay1"));
                Ui.Call(w, "btnRefreshInfo_Click");
                Assert.Equal("De-energize Relay 1", Text(w, "btnRelay1"));

                // Counter and check-in commands report on the same Mini-A status label.
                Ui.Call(w, "clearCounter2ToolStripMenuItem_Click");
                Assert.Equal("Success", MiniAStatus(w));
                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("Success", MiniAStatus(w));

                frmWirelessIO_Module_analog_zero z = w.zerofrm;
                // Worked example: the node reads 4.02 and is told 1.5, so the offset shows as 4.02
                // - 1.5 = 2.52 V.
                Ui.Get<Control>(z, "zeroval").Text = "1.5";
                Ui.Call(z, "setzero_Click");
                // The node reads 4.02 where it is told the input is 1.5
                Assert.Equal(new[] { "Success", "Zero Offset: 2.52 V" }, new[] { Ui.Get<ToolStripStatusLabel>(z, "calstatus").Text, Text(z, "lbloffset") });
                Ui.Call(z, "resetzero_Click");
                Ui.Call(z, "readzero_Click");
                Assert.Equal("Zero Offset: 0 V", Text(z, "lbloffset"));
                // The log holds exactly the counter clear, the zeroing and the erase, in that
                // order; the relay, the check-in and the plain reads add no entries.
                Assert.Equal(new[] { "Zeroed Counter 2", "Zeroed Sensor at 1.5 V", "Erased Sensor Zero" }, Ui.Get<System.Collections.ArrayList>(w, "changeLog").Cast<string>());
            }
        }

        [Fact]
        public void MiniASavesTheNodesSettingsToAFileAndLoadsThemBack()
        {
            // A unique name under the temp folder keeps runs apart, and the finally block deletes
            // the file whether or not the test passes.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "remote_minia_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (Remote r = new Remote())
                using (Dialogs d = Ui.Dialogs())
                {
                    frmWIOModule_MiniA w = MiniA(r, d);
                    // The save and load dialogs get the path and have their button pressed from
                    // inside the callback.
                    d.OnForm = f =>
                    {
                        if (f is frmSettingsSave save)
                        {
                            save.FileName = path;
                            Ui.Call(f, "btnSave_Click");
                        }
                        else if (f is frmSettingsLoad load)
                        {
                            load.FileName = path;
                            Ui.Call(f, "btnLoad_Click");
                        }
                        // A dialog that failed stays open: closing it fails the test, not hangs it
                        return (f is frmBusyWait || !f.Visible) ? DialogResult.None : DialogResult.Cancel;
                    };
                    // After the save, the file is read as text and checked for the node's values.
                    Ui.Call(w, "saveSettingsToolStripMenuItem_Click");
                    string xml = System.IO.File.ReadAllText(path);
                    Assert.Contains("<name>PUMP2</name>", xml);
                    Assert.Contains("<scalehigh>100</scalehigh>", xml);
                    // The adjustment of 0 is shown, saved and sent as an empty box.
                    Assert.Contains("<scaleadj", xml);
                    Assert.DoesNotContain("<scaleadj>0", xml);

                    // Changing three settings on the node lets the load be seen to restore them.
                    Ui.Get<Control>(w, "tbNodeName").Text = "Other";
                    Ui.Get<Control>(w, "tbScaleHigh").Text = "50";
                    Ui.Get<Control>(w, "cbCommFailSafeTime").Text = "30";
                    // Apply must succeed so the node really holds the changed values before the
                    // load.
                    Ui.Call(w, "btnApplyAllSettings_Click");
                    Assert.Equal("Success", MiniAStatus(w));
                    Assert.Equal("Other", Text(w, "tbNodeName"));

                    // The load writes the settings after the adjustment too. A check-in that is not
                    // a list entry is sent as saved.
                    System.IO.File.WriteAllText(path, xml.Replace("<checkin>10 minutes</checkin>", "<checkin>300</checkin>"));
                    // Worked example: after the load and a refresh, the name returns to PUMP2, the
                    // scale high to 100, the comm failsafe to Disabled, and the edited check-in
                    // reads back as 300.
                    Ui.Call(w, "loadSettingsFromFileToolStripMenuItem_Click");
                    Ui.Call(w, "btnRefreshInfo_Click");
                    Assert.Equal(new[] { "PUMP2", "100", "Disabled", "300" },
                        new[] { Text(w, "tbNodeName"), Text(w, "tbScaleHigh"), Text(w, "cbCommFailSafeTime"), Text(w, "cbCheckin") });
                }
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void MiniARefusalsAndFailuresAreNeitherSuccessNorLogged()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                frmWIOModule_MiniA w = MiniA(r, d);
                // The node refuses a scale whose high is not above its low
                Ui.Get<Control>(w, "tbScaleLow").Text = "50";
                Ui.Get<Control>(w, "tbScaleHigh").Text = "10";
                Ui.Call(w, "btnApplyAllSettings_Click");
                string applied = MiniAStatus(w);
                // and a zero outside 0 to 25 V
                frmWirelessIO_Module_analog_zero z = w.zerofrm;
                Ui.Get<Control>(z, "zeroval").Text = "99";
                Ui.Call(z, "setzero_Click");
                string zeroed = Ui.Get<ToolStripStatusLabel>(z, "calstatus").Text;
                // With the gateway disconnected, clearing the counters fails
                Ui.Call(r.Gateway, "connectButton_Click");
                Ui.Call(w, "clearAllCountersToolStripMenuItem_Click");
                Assert.Equal(new[] { "Timed out setting analog scaling", "ERROR: Check Zero Value", "Timed out zeroing all counters" },
                    new[] { applied, zeroed, MiniAStatus(w) });
                Assert.DoesNotContain(Ui.Get<System.Collections.ArrayList>(w, "changeLog").Cast<string>(), c => c.StartsWith("Set Scale") || c.StartsWith("Zeroed"));
            }
        }

        [Fact]
        public void MiniAReadsTheSettingsAfterAModbusIdItDoesNotTake()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                frmWIOModule_MiniA w = MiniA(r, d);
                // A read-all reply from a node that holds Modbus ID 0, then its name.
                byte seqnum = Ui.Get<byte>(w, "seqnum");
                // Payload layout: the Modbus ID tag and its value byte (left 0), then the name tag
                // and a name field of the fixed tag length, zero-filled after PUMP3.
                byte[] payload = new byte[2 + 1 + sfConfig.cNCCONFIG_TAG_NAME_LEN];
                payload[0] = (byte)sfConfig.NCConfigTag.MODBUS_ID;
                payload[2] = (byte)sfConfig.NCConfigTag.NAME;
                System.Text.Encoding.Default.GetBytes("PUMP3").CopyTo(payload, 3);
                ota_frame reply = new ota_frame(seqnum, (byte)sfConfig.NCConfigResponses.SUCCESSFUL, (byte)sfConfig.NCConfigCommand.GET_ALL_PARAMS, payload) { packet_index = 0x11 };
                // With the current command set to read-all, the window handles the reply as the
                // answer to a read of every parameter.
                w.curCommandOTA = sfConfig.NCConfigCommand.GET_ALL_PARAMS;
                // The reply goes in as the text line the window parses, with the "OTA RSP " prefix
                // before the frame.
                w.ParseConfigResponse("OTA RSP " + reply.ToString());
                // The name is still taken although the ID of 0 lies outside 1 to 240, and the read
                // ends in Success.
                Assert.Equal("PUMP3", Ui.Get<string>(w, "curNodeName"));
                Assert.Equal("Success", MiniAStatus(w));
            }
        }

        [Fact]
        public void TheStatusLineShowsHowApplyEndedAndALongNameIsCutToTheNameField()
        {
            using (Remote r = new Remote())
            using (Dialogs d = Ui.Dialogs())
            {
                d.OnForm = f => DialogResult.None;
                frmPressureScout p = r.Configure<frmPressureScout>(20, "configPressureScout");
                ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(p, "statuslabel");
                Ui.Call(p, "btnRefreshInfo_Click");
                Ui.Get<CheckBox>(p, "chkbxAlarmHi").Checked = Ui.Get<CheckBox>(p, "chkbxAlarmLo").Checked = true;
                // A high of 10 below a low of 150 is refused by the window with its own status
                // text.
                Ui.Get<Control>(p, "alarmHiVal").Text = "10";
                Ui.Get<Control>(p, "alarmLoVal").Text = "150";
                Ui.Call(p, "btnApplyAllSettings_Click");
                Assert.True(status.Available);
                Assert.StartsWith("Invalid alarm limits", status.Text);

                // An 11-character name is cut to the node's 10-character name field.
                Ui.Get<CheckBox>(p, "chkbxAlarmHi").Checked = Ui.Get<CheckBox>(p, "chkbxAlarmLo").Checked = false;
                // With both alarms unticked they cannot refuse again, and the 11-character name
                // WELLNUMBER1 is cut to its first 10 characters, WELLNUMBER.
                Ui.Get<Control>(p, "nodenamebox").Text = "WELLNUMBER1";
                Ui.Call(p, "btnApplyAllSettings_Click");
                // The busy dialog recorded success, and no message box was shown.
                Assert.True(Ui.Get<frmBusyWait>(p, "busyWait").WasSuccessful);
                Assert.Equal("WELLNUMBER", Text(p, "nodenamebox"));
                Assert.Empty(d.Messages);

                frmWIOModule_MiniA m = MiniA(r, d);
                // 300 lies outside 1 to 240 on the Mini-A as well, reported on its own label.
                Ui.Get<Control>(m, "modbusidbox").Text = "300";
                Ui.Call(m, "btnApplyAllSettings_Click");
                ToolStripStatusLabel mbstatus = Ui.Get<ToolStripStatusLabel>(m, "mbstatuslabel");
                Assert.True(mbstatus.Available);
                Assert.StartsWith("Invalid Modbus ID", mbstatus.Text);
            }
        }

        [Fact]
        public void TotalizerDisplayConfigurationIsReadAndSetThroughTheGateway()
        {
            using (Remote r = new Remote())
            {
                frmGW_ota_config_TotalizerV2 t = r.Configure<frmGW_ota_config_TotalizerV2>(23, "configTotalizer");
                Assert.True(t.Visible);
                Assert.Equal("Flow Totalizer w/LCD - Modbus ID 23", t.Text);

                // Opening the window reads the node's mask 0x0205: instant flow, today, radio
                Ui.Call(t, "displayConfigToolStripMenuItem_Click");
                // The display window is taken from the totalizer window's field once the menu
                // handler has opened it.
                Form d = Ui.Get<Form>(t, "displayConfig");
                string[] boxes = { "cbFlowInst", "cbVolumeToday", "cbKfactor", "cbRadioStatus" };
                // The three ticked boxes match the three set bits of 0x0205 (0x0001, 0x0004 and
                // 0x0200), and the K-factor box is clear.
                Assert.Equal(new[] { true, true, false, true }, Checked(d, boxes));

                Ui.Get<CheckBox>(d, "cbRadioStatus").Checked = false;
                Ui.Get<CheckBox>(d, "cbKfactor").Checked = true;
                Ui.Get<CheckBox>(d, "cbFlowInst").Checked = false;
                // Sends radio off, K-factor on and instant flow off, with today left on.
                Ui.Call(d, "btnSetDisplayConfig_Click");
                // The set is read back from the node: boxes changed here are overwritten by a read
                Ui.Get<CheckBox>(d, "cbFlowInst").Checked = true;
                // The read sets instant flow back to off, undoing the tick made after the set.
                Ui.Call(d, "btnGetDisplayConfig_Click");
                Assert.Equal(new[] { false, true, true, false }, Checked(d, boxes));

                // The default handler clears all four of the boxes checked here.
                Ui.Call(d, "btnDefaultDisplayConfig_Click");
                Assert.Equal(new[] { false, false, false, false }, Checked(d, boxes));
            }
        }
    }
}
