using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Link Scout window, opened from the main window's row, against stand-in kind "linkscout"
    /// (HART devices at polling addresses 0 and 3, both selected) picked in the window's port list.
    /// </summary>
    public class frmLinkScoutTests
    {
        #region Helpers
        /// <summary>
        /// Starts the stand-in, opens the window as the main window does, picks and opens the port
        /// and (by default) presses Refresh; closes all at the end.
        /// </summary>
        static void Run(Action<frmLinkScout, StandIn> test, bool refresh = true, bool open = true, string kind = "linkscout")
        {
            using (StandIn s = StandIn.Start(kind))
            {
                frmLinkScout w;
                // The main window is only needed to create the product window; the test keeps
                // using w after main is disposed.
                using (frmMain main = new frmMain())
                {
                    w = (frmLinkScout)main.OpenProduct("Link Scout");
                }
                try
                {
                    Ui.Get<ComboBox>(w, "comList").SelectedItem = s.Port;
                    if (open)
                    {
                        Ui.Call(w, "openButton_Click");
                    }
                    if (refresh)
                    {
                        Ui.Call(w, "btnRefreshInfo_Click");
                        // Config row 0 showing the product name confirms the refresh read the node
                        // before the test body runs.
                        Assert.Equal("Link Scout", Config(w, 0));
                    }
                    test(w, s);
                }
                finally
                {
                    w.Close();
                }
            }
        }

        static string Config(Form w, int row)
        {
            // Column 1 of the config list is the value shown for that row.
            return Ui.Get<ListView>(w, "configlist").Items[row].SubItems[1].Text;
        }

        static string Register(Form w, int row)
        {
            // Column 2 of the register list is the register's value.
            return Ui.Get<ListView>(w, "registerlist").Items[row].SubItems[2].Text;
        }

        static string Text(Form w, string control)
        {
            return Ui.Get<Control>(w, control).Text;
        }

        static CheckBox Hart(Form w, int n)
        {
            // The device checkboxes are named hart0 to hart15.
            return Ui.Get<CheckBox>(w, "hart" + n);
        }

        /// <summary>
        /// Presses Cancel on the busy dialog 6 s after it shows, so that a command resent after its
        /// failure stops retrying.
        /// </summary>
        static void CancelAfterRetries(Dialogs d)
        {
            // The callback runs when a dialog shows and returns None, leaving the busy dialog up
            // until the timer presses its Cancel.
            d.OnForm = f =>
            {
                System.Windows.Forms.Timer cancel = new System.Windows.Forms.Timer { Interval = 6000 };
                // The timer stops itself before pressing Cancel, so it fires only once per dialog.
                cancel.Tick += (o, e) => { cancel.Stop(); Ui.Call(f, "btnCancel_Click"); };
                cancel.Start();
                return DialogResult.None;
            };
        }
        #endregion

        [Fact]
        public void RefreshReadsTheNodeAndListsTheSelectedHARTDevices()
        {
            Run((w, s) =>
            {
                Assert.Equal(new[] { "1.02", "2.6 (sleeping)", "0x1A2B" }, new[] { Config(w, 1), Config(w, 2), Config(w, 3) });
                Assert.Equal(new[] { "5", "", "5 minutes", "Network 2", "2", "1234" },
                    new[] { Text(w, "modbusidbox"), Text(w, "nodenamebox"), Text(w, "checkinbox"), Text(w, "cbRadioNetwork"), Text(w, "cbRadioGroup"), Text(w, "cryptoKey") });
                Assert.False(Ui.Get<CheckBox>(w, "cryptoOn").Checked);
                Assert.Equal("Connected -62dBm", Ui.Get<ToolStripMenuItem>(w, "radioStateMenuItem").Text);
                // All 16 boxes are checked, and only those for addresses 0 and 3 are ticked.
                Assert.Equal(new[] { 0, 3 }, Enumerable.Range(0, 16).Where(i => Hart(w, i).Checked));
                // Loop current, a 13-row block per selected device, low battery and battery.
                ListView regs = Ui.Get<ListView>(w, "registerlist");
                // 29 rows: loop current at 0, HART0's block in rows 1-13, HART3's in 14-26, then
                // low battery at 27 and battery at 28.
                Assert.Equal(1 + 2 * 13 + 2, regs.Items.Count);
                Assert.Equal(new[] { "HART0 Manufacturer ID", "HART0 Status Register", "HART3 Manufacturer ID" },
                    new[] { regs.Items[1].SubItems[1].Text, regs.Items[13].SubItems[1].Text, regs.Items[14].SubItems[1].Text });
                // 5 minute check-ins with 2 devices have no table entry: 10+ years.
                Assert.Equal("10+ years", Text(w, "lblBattLifeBox"));

                // The node's versions read with their point in a comma locale (the port's reader
                // takes the culture it is opened in).
                Ui.Call(w, "closeButton_Click");
                // Pumping messages lets the close finish before the port is opened again.
                Ui.Pump(100);
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // de-DE uses a comma as its decimal separator. The culture is set before opening
                // and put back right after the refresh.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Ui.Call(w, "openButton_Click");
                Ui.Call(w, "btnRefreshInfo_Click");
                Thread.CurrentThread.CurrentCulture = culture;
                // The display follows the comma culture, while the stored decimal is still 1.02,
                // so the number itself was parsed correctly.
                Assert.Equal("2,6 (sleeping)", Config(w, 2));
                Assert.Equal(1.02m, Ui.Get<decimal>(w, "curAPversion"));
            });
        }

        [Fact]
        public void UpdateReportedHARTValuesFillsTheRegistersAndTheDetails()
        {
            Run((w, s) =>
            {
                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("Update Reported HART Values", Text(w, "btnUpdateRegisters"));
                // Row 0 is the loop current from the report.
                Assert.Equal("12000", Register(w, 0));
                // HART0's block: identity, variables and units, status register.
                Assert.Equal(new[] { "38", "12", "123456", "12.5", "21.5", "1" },
                    new[] { Register(w, 1), Register(w, 2), Register(w, 3), Register(w, 9), Register(w, 10), Register(w, 13) });
                // Only the start of row 5 is checked, the code before its parenthesised text.
                Assert.StartsWith("32 (", Register(w, 5));
                // HART3's block follows.
                Assert.Equal(new[] { "81", "654321", "44.2" }, new[] { Register(w, 14), Register(w, 16), Register(w, 22) });
                Assert.Equal(new[] { "3.3v", "3600" }, new[] { Register(w, 27), Register(w, 28) });
                // LawnGreen on a box marks a device that was found in the report.
                Assert.Equal(Color.LawnGreen, Hart(w, 3).BackColor);

                BindingList<HARTDevice> sink = Ui.Get<frmHARTDetails>(w, "hartDetails").hartSink;
                // The details window's binding list gets one entry per reported device, in report
                // order.
                Assert.Equal(new uint[] { 123456, 654321 }, sink.Select(d => d.DeviceID));

                // Pressed while a report runs, the button cancels it and gets its own caption back.
                w.SetCurrentSerialCommand(SerialCommand.HART_SHOW);
                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("Update Reported HART Values", Text(w, "btnUpdateRegisters"));
            });
        }

        [Fact]
        public void ACheckinReportTypedInTheDebugTerminalUpdatesTheReport()
        {
            Run((w, s) =>
            {
                // The debug terminal sends raw text over the same port, and the window's reader
                // parses the reply. The registers therefore fill in asynchronously, and WaitUntil
                // polls for them.
                Ui.Call(w, "debugTerminalToolStripMenuItem_Click");
                frmDebug debug = Ui.Get<frmDebug>(w, "debug");
                Ui.Get<TextBox>(debug, "tbCommand").Text = "checkin";
                Ui.Call(debug, "btnSend_Click");
                Assert.True(Ui.WaitUntil(() => Register(w, 0) == "12000"));
                Assert.Equal(new[] { "3.3v", "3600" }, new[] { Register(w, 27), Register(w, 28) });
                Assert.Equal(Color.LawnGreen, Hart(w, 0).BackColor);
                // The terminal also shows the report's raw lines.
                Assert.Contains("Loop Current = 12000 uA", Ui.Get<TextBox>(debug, "debugterminal").Text);
            });
        }

        [Fact]
        public void ApplyWritesEverySettingAndReadsItBack()
        {
            Run((w, s) =>
            {
                Ui.Get<Control>(w, "modbusidbox").Text = "9";
                Ui.Get<Control>(w, "nodenamebox").Text = "Well7";
                Ui.Get<ComboBox>(w, "checkinbox").SelectedItem = "1 minute";
                Ui.Get<ComboBox>(w, "cbRadioNetwork").SelectedIndex = 3;
                Ui.Get<Control>(w, "cbRadioGroup").Text = "4";
                Ui.Get<CheckBox>(w, "cryptoOn").Checked = true;
                Ui.Get<Control>(w, "cryptoKey").Text = "secret";
                // HART3 is deselected, so the apply leaves only HART0 selected on the node.
                Hart(w, 3).Checked = false;
                Ui.Call(w, "btnApplyAllSettings_Click");

                // Read back from the node: the boxes show what it now holds.
                Assert.Equal(new[] { "9", "Well7", "1 minute", "Network 4", "4", "secret" },
                    new[] { Text(w, "modbusidbox"), Text(w, "nodenamebox"), Text(w, "checkinbox"), Text(w, "cbRadioNetwork"), Text(w, "cbRadioGroup"), Text(w, "cryptoKey") });
                Assert.True(Ui.Get<CheckBox>(w, "cryptoOn").Checked);
                Assert.Equal(new[] { 0 }, Enumerable.Range(0, 16).Where(i => Hart(w, i).Checked));
                // 16 rows: loop current, one 13-row block, and the two battery rows.
                Assert.Equal(1 + 13 + 2, Ui.Get<ListView>(w, "registerlist").Items.Count);
                // The report forced after the apply lists only HART0.
                Assert.Equal("123456", Register(w, 3));
                // The estimate changes with the 1 minute check-in and a single device.
                Assert.Equal("8.3 years", Text(w, "lblBattLifeBox"));
            });
        }

        [Fact]
        public void ARefusedModbusIdEndsTheApplyWithoutResendingIt()
        {
            Run((w, s) =>
            {
                // 300 is beyond the node's accepted Modbus addresses, so the node refuses it.
                Ui.Get<Control>(w, "modbusidbox").Text = "300";
                using (Dialogs d = Ui.Dialogs())
                {
                    CancelAfterRetries(d);
                    Ui.Call(w, "btnApplyAllSettings_Click");
                }
                string terminal = Text(Ui.Get<frmDebug>(w, "debug"), "debugterminal");
                // Exactly one refusal line in the terminal shows the setting was not sent again
                // after the refusal.
                Assert.Single(terminal.Split('\n'), l => l.StartsWith("Invalid Modbus address"));
            });
        }

        [Fact]
        public void AnotherDeviceTypeEndsTheRefreshAsAborted()
        {
            Run((w, s) =>
            {
                using (Dialogs d = Ui.Dialogs())
                {
                    CancelAfterRetries(d);
                    Ui.Call(w, "btnRefreshInfo_Click");
                    // Only one dialog appears before the cancel.
                    Assert.Single(d.Messages);
                }
                Assert.Equal("Failed: Process was aborted", Ui.Get<ToolStripStatusLabel>(w, "statuslabel").Text);
                // The aborted refresh leaves no command pending.
                Assert.Equal(SerialCommand.NONE, w.curCommand);
            }, false, true, "totalizer");
        }

        [Fact]
        public void SettingsSavedToAFileLoadBackIntoTheNode()
        {
            Run((w, s) =>
            {
                string file = Path.Combine(Path.GetTempPath(), "linkscout-" + Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    using (Dialogs d = Ui.Dialogs())
                    {
                        // Only the save form is answered; any other dialog is left showing with
                        // None.
                        d.OnForm = f =>
                        {
                            if (f is frmSettingsSave)
                            {
                                ((frmSettingsSave)f).FileName = file;
                                Ui.Call(f, "btnSave_Click");
                            }
                            return DialogResult.None;
                        };
                        Ui.Call(w, "saveSettingsToolStripMenuItem_Click");
                        Assert.IsType<frmSettingsSave>(d.Forms.Last());
                    }
                    string xml = File.ReadAllText(file);
                    // The XML carries the device type and the values read from the node.
                    Assert.Contains("type=\"LINK_SCOUT\"", xml);
                    Assert.Contains("<modbusid>5</modbusid>", xml);
                    Assert.Contains("<devices>9</devices>", xml);

                    // The node's ID is changed to 12 first, so the load below has something to
                    // undo.
                    Ui.Get<Control>(w, "modbusidbox").Text = "12";
                    Ui.Call(w, "btnApplyAllSettings_Click");
                    Assert.Equal("12", Text(w, "modbusidbox"));

                    using (Dialogs d = Ui.Dialogs())
                    {
                        d.OnForm = f =>
                        {
                            if (f is frmSettingsLoad)
                            {
                                ((frmSettingsLoad)f).FileName = file;
                                Ui.Call(f, "btnLoad_Click");
                            }
                            return DialogResult.None;
                        };
                        Ui.Call(w, "loadSettingsFromFileToolStripMenuItem_Click");
                    }
                    // The file was applied to the node and read back.
                    Assert.Equal("5", Text(w, "modbusidbox"));
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void WithoutAPortSavingSwitchesToOfflineAndSavesTheShownValues()
        {
            // Neither the port nor a refresh is done by Run here, so the window has no open port.
            Run((w, s) =>
            {
                string file = Path.Combine(Path.GetTempPath(), "linkscout-" + Guid.NewGuid().ToString("N") + ".xml");
                Ui.Get<Control>(w, "modbusidbox").Text = "33";
                using (Dialogs d = Ui.Dialogs())
                {
                    d.OnForm = f =>
                    {
                        ((frmSettingsSave)f).FileName = file;
                        Ui.Call(f, "btnSave_Click");
                        return DialogResult.None;
                    };
                    Ui.Call(w, "saveSettingsToolStripMenuItem_Click");
                }
                Assert.Contains("<modbusid>33</modbusid>", File.ReadAllText(file));
                File.Delete(file);
                // Saving without a port switched the window offline: the ID box is editable while
                // Refresh is off.
                Assert.True(Ui.Get<TextBox>(w, "modbusidbox").Enabled);
                Assert.False(Ui.Get<Button>(w, "btnRefreshInfo").Enabled);
            }, false, false);
        }

        [Fact]
        public void UpgradeMainboardFirmwareHandsThePortToTheLoaderAndReadsTheNodeAfter()
        {
            Run((w, s) =>
            {
                using (Dialogs d = Ui.Dialogs())
                {
                    // Busy-wait dialogs are left up and every other dialog is cancelled. The first
                    // dialog must be frmNodeLoad, with its file label naming the firmware.
                    d.OnForm = f => f is frmBusyWait ? DialogResult.None : DialogResult.Cancel;
                    Ui.Call(w, "upgradeMainboardFimrwareToolStripMenuItem_Click");
                    Assert.IsType<frmNodeLoad>(d.Forms.First());
                    Assert.Contains("LinkScout", Ui.Get<Label>(d.Forms.First(), "lblFile").Text);
                }
                // The reader was started again: the refresh after the upgrade read the node.
                Assert.Equal("Link Scout", Config(w, 0));
                Assert.Equal("1.02", Config(w, 1));
            });
        }

        [Fact]
        public void FileManagerUploadsTheMainboardFirmwareAndTheNoticeTheNewerBootloader()
        {
            // The flag is global and saved, so its value is kept and restored in the finally
            // block.
            bool saved = Properties.Settings.Default.unlockedFenleTecDev;
            Properties.Settings.Default.unlockedFenleTecDev = true;
            // Firmware files are written into the shared firmware folder: an application newer
            // than the node's 1.02, and a bootloader file. Both are deleted in the finally block.
            string app = Path.Combine(frmMain.FirmwareDir, "LinkScout_1.03.bin");
            string boot = Path.Combine(frmMain.FirmwareDir, "sentinel_bootloader_3.bin");
            File.WriteAllBytes(app, Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray());
            File.WriteAllBytes(boot, new byte[] { 13, 10, 0, 255 });
            try
            {
                Run((w, s) =>
                {
                    // The refresh asked for the bootloader version (2): file manager path, and the notice.
                    Assert.True(Ui.Get<ToolStripMenuItem>(w, "blUpdateAvailable").Available);
                    string status = null;
                    using (Dialogs d = Ui.Dialogs())
                    {
                        d.OnForm = f =>
                        {
                            // Start is pressed only the first time the file manager shows, while
                            // status is still null. The status label is then captured on every
                            // showing, so status ends with the last text seen.
                            if (f is frmNodeFileManager && status == null)
                            {
                                Ui.Call(f, "btnStart_Click");
                            }
                            if (f is frmNodeFileManager)
                            {
                                status = Ui.Get<Label>(f, "lblStatus").Text;
                            }
                            return f is frmBusyWait ? DialogResult.None : DialogResult.Cancel;
                        };
                        Ui.Call(w, "upgradeMainboardFimrwareToolStripMenuItem_Click");
                    }
                    Assert.Equal("Upgrade done: the node reports version 1.03.", status);
                    // The refresh after the upload reads the new version from the node.
                    Assert.Equal("1.03", Config(w, 1));

                    // The notice starts the bootloader upload at once; the node then reports bootloader 3.
                    using (Dialogs d = Ui.Dialogs())
                    {
                        d.OnForm = f => f is frmBusyWait ? DialogResult.None : DialogResult.Cancel;
                        // Clicking the notice starts the bootloader upload in a file manager
                        // titled "Upgrade Bootloader" with no further input.
                        Ui.Call(w, "blUpdateAvailable_Click");
                        Assert.Equal("Upgrade Bootloader", d.Forms.OfType<frmNodeFileManager>().Single().Text);
                        Assert.Equal("Upgrade done.", Ui.Get<Label>(d.Forms[0], "lblStatus").Text);
                    }
                    // The notice is hidden once the node reports the newer bootloader.
                    Assert.False(Ui.Get<ToolStripMenuItem>(w, "blUpdateAvailable").Available);
                });
            }
            finally
            {
                Properties.Settings.Default.unlockedFenleTecDev = saved;
                File.Delete(app);
                File.Delete(boot);
            }
        }

        [Fact]
        public void RadioStatsAreSetAndReadThroughTheWindowsPort()
        {
            Run((w, s) =>
            {
                Ui.Call(w, "radioStatsToolStripMenuItem_Click");
                frmRadioStatsConfig stats = Ui.Get<frmRadioStatsConfig>(w, "radioStatsConfig");
                stats.chkRadioStatsEnable.Checked = true;
                stats.tbRadioStatsInterval.Text = "6";
                // Set sends the enable flag and the 6 interval to the node. The boxes are then
                // cleared so that Read has to bring them back from it.
                Ui.Call(stats, "btnSet_Click");
                Assert.Equal("Set radio stats.", Ui.Get<Label>(stats, "lblStatus").Text);
                stats.chkRadioStatsEnable.Checked = false;
                stats.tbRadioStatsInterval.Text = "";
                Ui.Call(stats, "btnRead_Click");
                Assert.True(stats.chkRadioStatsEnable.Checked);
                Assert.Equal("6", stats.tbRadioStatsInterval.Text);
            }, false);
        }

        [Fact]
        public void CryptoHelpShowsTheEncryptionHelp()
        {
            Run((w, s) =>
            {
                using (Dialogs d = Ui.Dialogs())
                {
                    Ui.Call(w, "cryptoHelp_Click");
                    // The only dialog is frmCryptoHelp, and its help box starts with the fixed
                    // text.
                    Assert.IsType<frmCryptoHelp>(d.Forms.Single());
                    Assert.StartsWith("Configurable Radio Outputs" + Environment.NewLine + "Change the Operating Mode, Frequncy Channel Selection",
                        Ui.Get<TextBox>(d.Forms.Single(), "tbHelp").Text);
                }
            }, false);
        }

        [Fact]
        public void TheHARTWindowScansAndReaddressesADeviceThroughTheLinkScoutsPort()
        {
            Run((w, s) =>
            {
                // The values are captured inside the callback, while the modal window is still
                // open, and checked after it closes.
                string found = null, set = null, refused = null;
                using (Dialogs d = Ui.Dialogs())
                {
                    d.OnForm = f =>
                    {
                        Ui.Call(f, "scanHART_Click");
                        found = Text(f, "lblhartfindsts");
                        // Moves the device at address 3 to address 5.
                        Ui.Get<Control>(f, "fromHART").Text = "3";
                        Ui.Get<Control>(f, "toHART").Text = "5";
                        Ui.Call(f, "setHARTid_Click");
                        set = Text(f, "lblHartSetStatus");
                        // The device at 0 is write-protected: the Link Scout answers "Failed".
                        Ui.Get<Control>(f, "fromHART").Text = "0";
                        Ui.Get<Control>(f, "toHART").Text = "1";
                        Ui.Call(f, "setHARTid_Click");
                        // The two labels are joined so a single assertion checks both.
                        refused = Text(f, "lblHartSetStatus") + " / " + Ui.Get<ToolStripItem>(f, "statuslabel").Text;
                        // Cancel closes the HART window so the Link Scout window can continue.
                        return DialogResult.Cancel;
                    };
                    Ui.Call(w, "hartAddressingToolStripMenuItem_Click");
                    Assert.IsType<frmSensorPowerHART>(d.Forms.Single());
                }
                Assert.Equal("Found HART 0, 3", found);
                Assert.Equal("HART ID 3 set to ID 5", set);
                Assert.Equal("Failed to set HART ID / Timed out setting HART ID", refused);

                // The window reads its port again: in the next check-in report HART3, still
                // selected, is no longer found.
                Ui.Call(w, "debugTerminalToolStripMenuItem_Click");
                frmDebug debug = Ui.Get<frmDebug>(w, "debug");
                Ui.Get<TextBox>(debug, "tbCommand").Text = "checkin";
                Ui.Call(debug, "btnSend_Click");
                Assert.True(Ui.WaitUntil(() => Hart(w, 3).BackColor == Color.Red));
                Assert.Equal(Color.LawnGreen, Hart(w, 0).BackColor);
            });
        }

        [Fact]
        public void AFenleTecModuleBannerRaisesTheRebootWarningOnce()
        {
            Run((w, s) =>
            {
                // The module banner line is fed to the parser twice, yet exactly one warning form
                // opens.
                Ui.Call(w, "StringParser", "FenleTec Link Scout module r1.02\r\n");
                Ui.Call(w, "StringParser", "FenleTec Link Scout module r1.02\r\n");
                Assert.Single(Application.OpenForms.OfType<frmRebootWarning>());
                // The warning is closed here so it does not outlast the test.
                Application.OpenForms.OfType<frmRebootWarning>().Single().Close();
            }, false);
        }

        [Fact]
        public void AListedDeviceInNoSlotEndsTheHARTListingWithoutWritingRows()
        {
            Run((w, s) =>
            {
                // The value column is saved as text before the parser call.
                string before = string.Join(",", Ui.Get<ListView>(w, "registerlist").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                // HART_SHOW makes the parser treat the next line as part of a device listing.
                w.curCommand = SerialCommand.HART_SHOW;
                Ui.Call(w, "StringParser", "HART DEVICE 7 MFR:1 TYPE:2 ID:3\r\n");
                // A device line naming address 7, which no selected slot holds, ends the listing:
                // the command returns to NONE and no register value changes.
                Assert.Equal(SerialCommand.NONE, w.curCommand);
                Assert.Equal(before, string.Join(",", Ui.Get<ListView>(w, "registerlist").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text)));
            });
        }
    }
}
