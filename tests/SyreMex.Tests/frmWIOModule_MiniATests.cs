/*
 * Exercises the module settings window through its event handlers, against a port supplied by
 * StandIn.Start, with every dialog answered by a callback instead of a user. Most tests go through
 * With, which opens the window from frmMain, selects the StandIn port, opens it, runs the test
 * body and closes the window. Test bodies edit controls, apply or refresh, and then check label
 * texts, back colours, report rows or the window's curCheckinData, debouncefrm, stateLatchfrm and
 * zerofrm fields. Values that were written are only checked after an apply, refresh or check-in
 * has read them back. Temporary settings files, firmware files and the thread culture are restored
 * in finally blocks or before the assertions run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Wireless-IO Module Mini-A window (serial), opened from the main window's row, against
    /// stand-in kind "minia" picked in the window's own port list.
    /// </summary>
    public class frmWIOModule_MiniATests
    {
        #region Helpers
        /// <summary>Opens the window as the main window does, picks the stand-in's port and opens it (which refreshes).</summary>
        static frmWIOModule_MiniA Open(StandIn s)
        {
            // w is declared outside the using block so the product window stays usable after
            // frmMain is disposed. Only the main window is disposed there, not the window it
            // opened.
            frmWIOModule_MiniA w;
            using (frmMain main = new frmMain())
            {
                w = (frmWIOModule_MiniA)main.OpenProduct("Wireless-IO Module Mini-A");
            }
            // The StandIn port must be selected before btnOpenPort_Click runs, because that
            // handler opens whatever comList shows. Opening also reads the settings, so every
            // later check starts from the values the StandIn reports.
            Ui.Get<ComboBox>(w, "comList").SelectedItem = s.Port;
            Ui.Call(w, "btnOpenPort_Click");
            Assert.Equal("Success", Status(w));
            return w;
        }

        /// <summary>
        /// Most actions report through this label, either "Success" or an error text, so the tests
        /// check it after nearly every handler call.
        /// </summary>
        static string Status(frmWIOModule_MiniA w)
        {
            return Ui.Get<ToolStripStatusLabel>(w, "mbstatuslabel").Text;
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

        static void Set(Form w, string control, string text)
        {
            Ui.Get<Control>(w, control).Text = text;
        }

        static Color Back(Form w, string control)
        {
            return Ui.Get<Control>(w, control).BackColor;
        }

        /// <summary>
        /// Column 1 of reportlist holds the value. The tests use row 2 for the scaled analog
        /// reading, rows 5 and 6 for counters 1 and 2, rows 7 and 8 for relays 1 and 2, and row 9
        /// for another read-back value.
        /// </summary>
        static string Reading(frmWIOModule_MiniA w, int row)
        {
            return Ui.Get<ListView>(w, "reportlist").Items[row].SubItems[1].Text;
        }

        /// <summary>Answers dialogs; the busy-wait dialog closes itself.</summary>
        static Dialogs Answer(Func<Form, DialogResult> onForm = null)
        {
            Dialogs d = Ui.Dialogs();
            // The busy-wait dialog gets None so it is left to close itself. Any other form goes to
            // onForm when one is given, otherwise Cancel dismisses it, so a dialog the test did
            // not expect cannot block the run.
            d.OnForm = f => f is frmBusyWait ? DialogResult.None : onForm != null ? onForm(f) : DialogResult.Cancel;
            return d;
        }

        /// <summary>Answers the settings save and load dialogs with the given file.</summary>
        static Dialogs AnswerSettingsFile(string path)
        {
            return Answer(f =>
            {
                // Any form that is not frmSettingsSave is cast to frmSettingsLoad, so this helper
                // fits only flows where those two dialogs are the only ones shown.
                if (f is frmSettingsSave)
                {
                    ((frmSettingsSave)f).FileName = path;
                    Ui.Call(f, "btnSave_Click");
                }
                else
                {
                    ((frmSettingsLoad)f).FileName = path;
                    Ui.Call(f, "btnLoad_Click");
                }
                return DialogResult.None;
            });
        }

        static void Apply(frmWIOModule_MiniA w)
        {
            // Apply asserts "Success", so tests that expect a refused apply call
            // btnApplyAllSettings_Click directly and read the status themselves.
            Ui.Call(w, "btnApplyAllSettings_Click");
            Assert.Equal("Success", Status(w));
        }

        /// <summary>Runs a test body on an opened window and closes the window afterwards.</summary>
        static void With(Action<frmWIOModule_MiniA> body)
        {
            // The using wraps the try/finally, so the window is closed before the StandIn is
            // disposed, even when the body throws or an assertion fails.
            using (StandIn s = StandIn.Start("minia"))
            {
                frmWIOModule_MiniA w = Open(s);
                try
                {
                    body(w);
                }
                finally
                {
                    w.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks the defaults the "minia" StandIn reports right after opening at 9600 baud. It
        /// then closes the port and checks that refreshing is disabled.
        /// </summary>
        [Fact]
        public void OpensFromTheMainWindowAndReadsEverySetting()
        {
            using (StandIn s = StandIn.Start("minia"))
            {
                frmWIOModule_MiniA w = Open(s);
                try
                {
                    Assert.Equal("Wireless-IO Module Mini-A", w.Text);
                    Assert.Contains(s.Port, Ui.Get<ComboBox>(w, "comList").Items.Cast<string>());
                    Assert.Equal(9600, w.serialPort.BaudRate);
                    // The two arrays are matched by position, so each control name lines up with
                    // its expected text. For example, cbRadioNetwork shows "3", tbNodeName is
                    // empty and modbusidbox shows "1".
                    Assert.Equal(new[] { "3", "1", sfSettings.strRadioMode[1], "Long Range", "1 minute", "ON", "", "1" },
                        new[] { "cbRadioNetwork", "cbRadioGroup", "cbRadioMode", "cbRadioRange", "cbCheckin", "cbStateChange", "tbNodeName", "modbusidbox" }.Select(c => Text(w, c)));
                    Assert.Equal("Corporate ID:", Text(w, "lblPassphrase"));
                    Assert.Equal("1234", Text(w, "tbPassphrase"));
                    Assert.Equal("0", Text(w, "tbScaleLow"));
                    Assert.Equal("100", Text(w, "tbScaleHigh"));
                    Assert.Equal("", Text(w, "tbScaleAdj"));
                    Assert.Equal("Disabled", Text(w, "cbCommFailSafeTime"));
                    Assert.Equal("60", Text(w, "cbMsgFailSafeTime"));
                    Assert.True(Ui.Get<CheckBox>(w, "chkFailsafe1").Checked);
                    Assert.False(Ui.Get<CheckBox>(w, "chkFailsafe2").Checked);
                    Assert.Equal("50", w.debouncefrm.debounce0.Text);
                    Assert.Equal("ON", w.stateLatchfrm.latch2.Text);
                    Assert.Equal("30", w.stateLatchfrm.duration2.Text);
                    Assert.Equal("10", Reading(w, 5));
                    Assert.Equal("3600", Reading(w, 9));
                    Assert.Equal("Energize Relay 1", Text(w, "btnRelay1"));

                    // After closing, the status reads the port name followed by " Closed", and
                    // btnRefreshInfo can no longer be used.
                    Ui.Call(w, "btnClosePort_Click");
                    Assert.Equal(s.Port + " Closed", Status(w));
                    Assert.False(Ui.Get<Button>(w, "btnRefreshInfo").Enabled);
                }
                finally
                {
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Goes through three key states in order: a readable key, then a write-only key, then no
        /// key with the corporate ID. Each step is applied and checked on the read-back text.
        /// </summary>
        [Fact]
        public void WritesAReadableOrWriteOnlyKeyAndTheCorporateId()
        {
            With(w =>
            {
                using (Dialogs d = Answer())
                {
                    // Checking chkCryptoOn relabels the passphrase field from "Corporate ID:" to
                    // the padded "Key:" label before anything is written.
                    Ui.Get<CheckBox>(w, "chkCryptoOn").Checked = true;
                    Assert.Equal("              Key:", Text(w, "lblPassphrase"));
                    Set(w, "tbPassphrase", "abc123");
                    Apply(w);
                    Assert.True(Ui.Get<CheckBox>(w, "chkCryptoOn").Checked);
                    Assert.Equal("abc123", Text(w, "tbPassphrase"));

                    Ui.Get<CheckBox>(w, "cryptoHide").Checked = true;
                    Set(w, "tbPassphrase", "xyz789");
                    // The Yes is queued before Apply so the confirmation that mentions
                    // "write-only" is accepted. Afterwards the key is no longer shown and the
                    // field reads "<not shown>".
                    d.Answers.Enqueue(DialogResult.Yes);
                    Apply(w);
                    Assert.Contains("write-only", d.Last);
                    Assert.Equal("<not shown>", Text(w, "tbPassphrase"));
                    Assert.True(Ui.Get<CheckBox>(w, "cryptoHide").Checked);

                    // Unchecking the key turns the field back into the corporate ID, so "4321" is
                    // written and read back as plain text.
                    Ui.Get<CheckBox>(w, "chkCryptoOn").Checked = false;
                    Set(w, "tbPassphrase", "4321");
                    Apply(w);
                    Assert.False(Ui.Get<CheckBox>(w, "chkCryptoOn").Checked);
                    Assert.Equal("4321", Text(w, "tbPassphrase"));
                }
            });
        }

        /// <summary>
        /// Uses the "minia_2.40" kind. Even with no key, the field still shows the corporate ID
        /// "1234" and chkCryptoOn stays unchecked.
        /// </summary>
        [Fact]
        public void ARadioWithoutAKeyShowsTheCorporateId()
        {
            // Radio firmware before 2.5 has no key, which is then never read.
            using (StandIn s = StandIn.Start("minia_2.40"))
            {
                frmWIOModule_MiniA w = Open(s);
                try
                {
                    Assert.False(Ui.Get<CheckBox>(w, "chkCryptoOn").Checked);
                    Assert.Equal("Corporate ID:", Text(w, "lblPassphrase"));
                    Assert.Equal("1234", Text(w, "tbPassphrase"));
                }
                finally
                {
                    w.Close();
                }
            }
        }

        [Fact]
        public void WritesTheScaleAndTheScaleAdjustment()
        {
            With(w =>
            {
                using (Answer())
                {
                    Set(w, "tbScaleLow", "2");
                    Set(w, "tbScaleHigh", "20.5");
                    Set(w, "tbScaleAdj", "0.5");
                    Apply(w);
                }
                // The floats are read from curCheckinData outside the Answer block, after Apply
                // has already refreshed the window's copy of the module data.
                Assert.Equal(20.5f, w.curCheckinData.getAnalog_Scale_High_Float(0));
                Assert.Equal(0.5f, w.curCheckinData.getAnalog_Adjust_Float(0));
                Assert.Equal("2", Text(w, "tbScaleLow"));
                Assert.Equal("20.5", Text(w, "tbScaleHigh"));
                Assert.Equal("0.5", Text(w, "tbScaleAdj"));
                // The input reads 4 V, adjusted to 4.5 V: 2 + 3.5 / 4 * 18.5.
                Ui.Call(w, "btnForceCheckin_Click");
                // Traced: high minus low is 20.5 − 2 = 18.5, and 3.5 / 4 = 0.875. Then 0.875 ×
                // 18.5 = 16.1875, plus the low value 2 gives 18.1875 in row 2.
                Assert.Equal("18.1875", Reading(w, 2));
            });
        }

        [Fact]
        public void WritesTheFailsafeTimersAndRelays()
        {
            With(w =>
            {
                using (Answer())
                {
                    // Index 2 of the comm list reads back as "30" and index 8 of the message list
                    // as "240". The shown texts are what the asserts below compare.
                    Ui.Get<ComboBox>(w, "cbCommFailSafeTime").SelectedIndex = 2;
                    Ui.Get<ComboBox>(w, "cbMsgFailSafeTime").SelectedIndex = 8;
                    Ui.Get<CheckBox>(w, "chkFailsafe1").Checked = false;
                    Ui.Get<CheckBox>(w, "chkFailsafe2").Checked = true;
                    Apply(w);
                }
                Assert.Equal("30", Text(w, "cbCommFailSafeTime"));
                Assert.Equal("240", Text(w, "cbMsgFailSafeTime"));
                Assert.False(Ui.Get<CheckBox>(w, "chkFailsafe1").Checked);
                Assert.True(Ui.Get<CheckBox>(w, "chkFailsafe2").Checked);
                // Only chkFailsafe2 is left checked, so the relay fail mask read back equals
                // RELAY2_FAILSAFE alone.
                Assert.Equal(Wireless_IO_Data.RELAY2_FAILSAFE, w.curCheckinData.get_RLY_failmask());
            });
        }

        [Fact]
        public void ReadsAndWritesTheScaleAndZeroInACommaLocale()
        {
            With(w =>
            {
                frmWirelessIO_Module_analog_zero z = w.zerofrm;
                // Opened again, the window reads the module's lines on a thread started in the user's culture.
                Ui.Call(w, "btnClosePort_Click");
                // The current culture is saved so it can be put back before any assertion runs.
                CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                // Reopening under fr-FR makes the read happen in a comma-decimal culture. That is
                // why "20,5" and "0,5" are typed in this form.
                Ui.Call(w, "btnOpenPort_Click");
                using (Answer())
                {
                    Set(w, "tbScaleLow", "2");
                    Set(w, "tbScaleHigh", "20,5");
                    Set(w, "tbScaleAdj", "0,5");
                    Ui.Call(w, "btnApplyAllSettings_Click");
                }
                // Results are collected into arrays, and the culture is restored at the next
                // assignment before any Assert. A failed assertion therefore never leaves this
                // thread in fr-FR.
                string[] applied = { Status(w), Text(w, "tbScaleHigh"), Text(w, "tbScaleAdj") };
                Set(z, "zeroval", "4,5");
                Ui.Call(z, "setzero_Click");
                string[] zeroed = { Cal(z), Text(z, "lbloffset") };
                // Text that is not a number is refused, not sent.
                Set(w, "tbScaleHigh", "1O0");
                using (Answer())
                {
                    Ui.Call(w, "btnApplyAllSettings_Click");
                }
                // The status after submitting "1O0" is asserted to be the scaling timeout text.
                // The values stored earlier (20.5 and 0.5) are checked again afterwards and must
                // be unchanged.
                string refused = Status(w);
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal(new[] { "Success", "20,5", "0,5" }, applied);
                Assert.Equal(new[] { "Success", "Zero Offset: 0,5 V" }, zeroed);
                Assert.Equal("Timed out setting analog scaling", refused);
                // curAPversion is checked after the reopen, which read the module's version again.
                Assert.Equal(1.02m, Ui.Get<decimal>(w, "curAPversion"));
                Assert.Equal(20.5f, w.curCheckinData.getAnalog_Scale_High_Float(0));
                Assert.Equal(0.5f, w.curCheckinData.getAnalog_Adjust_Float(0));
            });
        }

        /// <summary>
        /// Writes 100 ms and 5000 ms through the debounce dialog. After a refresh, the first reads
        /// back unchanged and the second comes back as 1000.
        /// </summary>
        [Fact]
        public void WritesTheDebounceTimesLimitedToOneSecond()
        {
            With(w =>
            {
                using (Answer(f =>
                {
                    frmWIOModule_debounce debounce = (frmWIOModule_debounce)f;
                    debounce.debounce0.Text = "100";
                    debounce.debounce1.Text = "5000";
                    Ui.Call(debounce, "btnWrite_Click");
                    return DialogResult.OK;
                }))
                {
                    Ui.Call(w, "digitalInputDebounceToolStripMenuItem_Click");
                    Assert.Equal("Success", Text(w.debouncefrm, "lblstatus"));
                    // Refreshing reloads the debounce form from the module, so the asserts below
                    // see the stored values rather than what was typed.
                    Ui.Call(w, "btnRefreshInfo_Click");
                }
                Assert.Equal("100", w.debouncefrm.debounce0.Text);
                Assert.Equal("1000", w.debouncefrm.debounce1.Text);
                Assert.Equal(1000, w.curCheckinData.getDebounce(1));
            });
        }

        /// <summary>
        /// Sets latch 1 to ON for 45 and latch 2 to OFF through the latch dialog, then refreshes
        /// and reads back all four fields.
        /// </summary>
        [Fact]
        public void WritesTheStateChangeLatches()
        {
            With(w =>
            {
                using (Answer(f =>
                {
                    frmWIOModule_statelatch latch = (frmWIOModule_statelatch)f;
                    latch.latch1.Text = "ON";
                    latch.duration1.Text = "45";
                    latch.latch2.Text = "OFF";
                    Ui.Call(latch, "btnWrite_Click");
                    return DialogResult.OK;
                }))
                {
                    Ui.Call(w, "stateChangeLatchSettingsToolStripMenuItem_Click");
                    Assert.Equal("Success", Text(w.stateLatchfrm, "lblstatus"));
                    Ui.Call(w, "btnRefreshInfo_Click");
                }
                Assert.Equal("ON", w.stateLatchfrm.latch1.Text);
                Assert.Equal("45", w.stateLatchfrm.duration1.Text);
                Assert.Equal("OFF", w.stateLatchfrm.latch2.Text);
                // duration2 was 30 when opened and the test never types it. Once latch 2 is OFF it
                // reads back as "0".
                Assert.Equal("0", w.stateLatchfrm.duration2.Text);
            });
        }

        /// <summary>
        /// Toggles relay 1 on, relay 2 on, then relay 1 off. The button captions flip between
        /// Energize and De-energize to match.
        /// </summary>
        [Fact]
        public void SwitchesBothRelays()
        {
            With(w =>
            {
                Ui.Call(w, "BtnRelay1_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("De-energize Relay 1", Text(w, "btnRelay1"));
                Ui.Call(w, "BtnRelay2_Click");
                Assert.Equal("De-energize Relay 2", Text(w, "btnRelay2"));
                Ui.Call(w, "BtnRelay1_Click");
                Assert.Equal("Energize Relay 1", Text(w, "btnRelay1"));

                // A forced check-in refreshes the report, where row 7 is 0 for the de-energized
                // relay 1 and row 8 is 1 for relay 2.
                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("0", Reading(w, 7));
                Assert.Equal("1", Reading(w, 8));
            });
        }

        /// <summary>
        /// Clearing counter 2 first and seeing row 5 still at 10 shows that only that counter was
        /// reset. Counter 1 and then all counters follow, and a check-in confirms both rows are 0.
        /// </summary>
        [Fact]
        public void ClearsCounterOneTwoAndAll()
        {
            With(w =>
            {
                Ui.Call(w, "clearCounter2ToolStripMenuItem_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("10", Reading(w, 5));
                Assert.Equal("0", Reading(w, 6));
                Ui.Call(w, "clearCounter1ToolStripMenuItem_Click");
                Assert.Equal("Success", Status(w));
                Assert.Equal("0", Reading(w, 5));
                Ui.Call(w, "clearAllCountersToolStripMenuItem_Click");
                Assert.Equal("Success", Status(w));

                Ui.Call(w, "btnForceCheckin_Click");
                Assert.Equal("0", Reading(w, 5));
                Assert.Equal("0", Reading(w, 6));
            });
        }

        [Fact]
        public void SavesTheSettingsToAFileAndLoadsThemBack()
        {
            // A GUID in the file name keeps repeated or parallel runs from sharing a file. The
            // finally block deletes it.
            string path = Path.Combine(Path.GetTempPath(), "minia_settings_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                With(w =>
                {
                    using (AnswerSettingsFile(path))
                    {
                        Ui.Call(w, "saveSettingsToolStripMenuItem_Click");
                        string xml = File.ReadAllText(path);
                        Assert.Contains("type=\"WIRELESS_RSD_MODULE\"", xml);
                        Assert.Contains("<modbusid>1</modbusid>", xml);
                        Assert.Contains("<latch2duration>30</latch2duration>", xml);
                        // A check-in that is not a list entry is sent as saved.
                        File.WriteAllText(path, xml.Replace("<checkin>1 minute</checkin>", "<checkin>300</checkin>"));

                        // These values are applied to the module so that loading the file must
                        // write the saved ones back over them.
                        Set(w, "modbusidbox", "9");
                        Set(w, "tbNodeName", "Other");
                        Set(w, "tbScaleHigh", "50");
                        Apply(w);
                        Assert.Equal("9", Text(w, "modbusidbox"));

                        Ui.Call(w, "loadSettingsFromFileToolStripMenuItem_Click");
                        // The refresh after loading reads the module, so the asserts check what
                        // was written, not only what the load put in the controls.
                        Ui.Call(w, "btnRefreshInfo_Click");
                    }
                    Assert.Equal("1", Text(w, "modbusidbox"));
                    Assert.Equal("", Text(w, "tbNodeName"));
                    Assert.Equal("100", Text(w, "tbScaleHigh"));
                    // "300" is not a list entry, so cbCheckin shows it as text instead of
                    // selecting an item.
                    Assert.Equal("300", Text(w, "cbCheckin"));

                    // Read back while a list entry is selected, the 300 shown is what Apply sends.
                    Ui.Get<ComboBox>(w, "cbCheckin").SelectedIndex = 3;
                    using (Answer())
                    {
                        Ui.Call(w, "btnRefreshInfo_Click");
                        Apply(w);
                    }
                    // Even with index 3 selected, the refresh puts back "300" and Apply sends it
                    // unchanged.
                    Assert.Equal("300", Text(w, "cbCheckin"));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Two refused applies, first an out-of-range Modbus ID 0 and then an empty scale high
        /// value, each report an error status. A refresh then shows the earlier network change was
        /// never written.
        /// </summary>
        [Fact]
        public void ARefusedApplySendsNothing()
        {
            With(w =>
            {
                using (Answer())
                {
                    Ui.Get<ComboBox>(w, "cbRadioNetwork").SelectedIndex = 5;
                    Set(w, "modbusidbox", "0");
                    Ui.Call(w, "btnApplyAllSettings_Click");
                    Assert.Equal("Invalid Modbus ID: Valid IDs are 1 to 240", Status(w));
                    Set(w, "modbusidbox", "1");
                    Set(w, "tbScaleHigh", "");
                    Ui.Call(w, "btnApplyAllSettings_Click");
                    Assert.StartsWith("Invalid analog scaling", Status(w));
                    Ui.Call(w, "btnRefreshInfo_Click");
                }
                // cbRadioNetwork was set to index 5 before both refusals, yet it reads back "3",
                // so neither apply sent anything.
                Assert.Equal("3", Text(w, "cbRadioNetwork"));
            });
        }

        /// <summary>
        /// The window is opened without selecting or opening a port. Loading a file fills the
        /// controls, and saving writes those loaded values out again.
        /// </summary>
        [Fact]
        public void AnOfflineLoadKeepsTheLoadedValuesForTheWindowAndAnOfflineSave()
        {
            string path = Path.Combine(Path.GetTempPath(), "minia_offline_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><settings type=\"WIRELESS_RSD_MODULE\"><network>5</network><group>2</group>"
                + "<mode>" + sfSettings.strRadioMode[1] + "</mode><range>Long Range</range><checkin>1 minute</checkin><modbusid>7</modbusid>"
                + "<statechange>ON</statechange><scalelow>2</scalelow><scalehigh>20.5</scalehigh><scaleadj>0.5</scaleadj>"
                + "<failsafe1>true</failsafe1><failsafe2>false</failsafe2><debounce1time>250</debounce1time><debounce2time>40</debounce2time></settings>");
            frmWIOModule_MiniA w;
            using (frmMain main = new frmMain())
            {
                w = (frmWIOModule_MiniA)main.OpenProduct("Wireless-IO Module Mini-A");
            }
            try
            {
                using (AnswerSettingsFile(path))
                {
                    Ui.Call(w, "loadSettingsFromFileToolStripMenuItem_Click");
                    Assert.Equal(new[] { "7", "2", "20.5", "0.5", "250" },
                        new[] { Text(w, "modbusidbox"), Text(w, "tbScaleLow"), Text(w, "tbScaleHigh"), Text(w, "tbScaleAdj"), w.debouncefrm.debounce0.Text });
                    Assert.True(Ui.Get<CheckBox>(w, "chkFailsafe1").Checked);
                    // The file is deleted before saving, so the XML read afterwards comes only
                    // from this save.
                    File.Delete(path);
                    Ui.Call(w, "saveSettingsToolStripMenuItem_Click");
                }
                string xml = File.ReadAllText(path);
                Assert.Contains("<scalehigh>20.5</scalehigh>", xml);
                Assert.Contains("<failsafe1>true</failsafe1>", xml);
                Assert.Contains("<debounce1time>250</debounce1time>", xml);
            }
            finally
            {
                w.Close();
                File.Delete(path);
            }
        }

        /// <summary>
        /// The file holds modbusid 0, which is refused. The load dialog reports failure, yet the
        /// settings group and refresh button stay enabled and the network shows the loaded 5.
        /// </summary>
        [Fact]
        public void ALoadStoppedByARefusedSettingLeavesTheControlsUnlocked()
        {
            string path = Path.Combine(Path.GetTempPath(), "minia_bad_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><settings type=\"WIRELESS_RSD_MODULE\"><network>5</network><group>2</group>"
                + "<mode>" + sfSettings.strRadioMode[1] + "</mode><range>Long Range</range><modbusid>0</modbusid></settings>");
            try
            {
                With(w =>
                {
                    string status = null;
                    using (Answer(f =>
                    {
                        ((frmSettingsLoad)f).FileName = path;
                        Ui.Call(f, "btnLoad_Click");
                        // The load dialog's status is read inside the callback while the dialog
                        // still exists. Cancel then dismisses it.
                        status = Text(f, "lblStatus");
                        return DialogResult.Cancel;
                    }))
                    {
                        Ui.Call(w, "loadSettingsFromFileToolStripMenuItem_Click");
                    }
                    Assert.Equal("Failed: the settings were not loaded.", status);
                    Assert.Equal("Invalid Modbus ID: Valid IDs are 1 to 240", Status(w));
                    Assert.True(Ui.Get<GroupBox>(w, "gbSettings").Enabled);
                    Assert.True(Ui.Get<Button>(w, "btnRefreshInfo").Enabled);
                    Assert.Equal("5", Text(w, "cbRadioNetwork"));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UpgradesMainboardAndRadioFirmwareAndReadsAgain()
        {
            string app = Path.Combine(frmMain.FirmwareDir, "WIOModule_Mini_A_1.03.bin");
            string radio = Path.Combine(frmMain.FirmwareDir, "spiNode_300mw_2.70.bin");
            // The byte contents are just filler that the upgrade sends. The file names carry the
            // versions 1.03 and 2.70 that the node is later expected to report.
            File.WriteAllBytes(app, Enumerable.Range(0, 700).Select(i => (byte)(i * 3)).ToArray());
            File.WriteAllBytes(radio, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
            try
            {
                With(w =>
                {
                    Assert.True(Ui.Get<ToolStripItem>(w, "updateAvailable").Available);
                    Assert.True(Ui.Get<ToolStripItem>(w, "radioupdateAvailable").Available);
                    List<string> done = new List<string>();
                    using (Dialogs d = Answer(f =>
                    {
                        Ui.Call(f, "btnStart_Click");
                        done.Add(f.Text + ": " + Text(f, "lblStatus"));
                        return DialogResult.Cancel;
                    }))
                    {
                        Ui.Call(w, "upgradeMainboardFirmwareToolStripMenuItem_Click");
                        Assert.Equal("Success", Status(w));
                        Ui.Call(w, "upgradeRadioFirmwareToolStripMenuItem_Click");
                        Assert.Equal("Success", Status(w));
                    }
                    // Each entry pairs a dialog title with its status after btnStart_Click, in the
                    // order the two upgrades ran.
                    Assert.Equal(new[] { "Upgrade Mainboard Firmware: Upgrade done: the node reports version 1.03.", "Upgrade Radio Firmware: Upgrade done: the node reports version 2.70." }, done);
                    // The refresh after each reads the new versions: no newer file is left.
                    Assert.Equal(1.03m, Ui.Get<decimal>(w, "curAPversion"));
                    Assert.False(Ui.Get<ToolStripItem>(w, "updateAvailable").Available);
                    Assert.False(Ui.Get<ToolStripItem>(w, "radioupdateAvailable").Available);
                    Ui.Call(w, "btnForceCheckin_Click");
                    Assert.Equal("Success", Status(w));
                });
            }
            finally
            {
                // The firmware files are removed so other tests do not find an update available.
                File.Delete(app);
                File.Delete(radio);
            }
        }

        [Fact]
        public void SetsReadsAndErasesTheAnalogZero()
        {
            With(w =>
            {
                frmWirelessIO_Module_analog_zero z = w.zerofrm;
                string[] seen = null;
                bool running = false;
                // This is a System.Windows.Forms.Timer, so it ticks on the message loop the modal
                // zero dialog runs. That lets the handler act while the menu call below is still
                // blocked.
                using (Timer t = new Timer { Interval = 50 })
                {
                    // The window shows the zero dialog modally and it reads the offset when shown;
                    // once that read is done the buttons are pressed and the dialog closed.
                    t.Tick += (o, e) =>
                    {
                        // running is set before any handler call, so a tick that arrives during
                        // the nested calls returns at once. A non-null seen ends the work after
                        // one pass, and the wait holds until the dialog is visible and its first
                        // read shows "Success".
                        if (running || seen != null || !z.Visible || Cal(z) != "Success")
                            return;
                        running = true;
                        string first = Text(z, "lbloffset");
                        Set(z, "zeroval", "4.5");
                        Ui.Call(z, "setzero_Click");
                        Ui.Call(w, "btnForceCheckin_Click");
                        string set = Cal(z) + "|" + Text(z, "lbloffset") + "|" + Text(z, "lblnonzeroed") + "|" + Reading(w, 2);
                        // A zero value of 99 is refused with "ERROR: Check Zero Value". The read
                        // that follows still shows the 0.5 V offset.
                        Set(z, "zeroval", "99");
                        Ui.Call(z, "setzero_Click");
                        string refused = Cal(z);
                        Ui.Call(z, "readzero_Click");
                        string read = Text(z, "lbloffset");
                        Ui.Call(z, "resetzero_Click");
                        seen = new[] { first, set, refused, read, Cal(z) + "|" + Text(z, "lbloffset") };
                        z.Close();
                    };
                    t.Start();
                    Ui.Call(w, "analogSensorZeroToolStripMenuItem_Click");
                }
                // Closing the modal dialog hands the window back to the user. The input reads 4 V;
                // zeroed at 4.5 V it reads 87.5 on its 0 to 100 scale.
                Assert.True(w.Enabled);
                // Traced: 4.5 V minus the 4 V input gives the 0.5 V offset, and the non-zeroed
                // reading stays 4.0 V. With 3.5 / 4 as in the scale test, 0.875 × 100 gives 87.5.
                // Erasing returns the offset to 0 V.
                Assert.Equal(new[] { "Zero Offset: 0 V", "Success|Zero Offset: 0.5 V|Non-Zeroed Reading: 4.0 V|87.5", "ERROR: Check Zero Value",
                    "Zero Offset: 0.5 V", "Success|Zero Offset: 0 V" }, seen);
            });
        }

        [Fact]
        public void OpensTheDebugTerminalHelpAndCryptoHelp()
        {
            With(w =>
            {
                using (Dialogs d = Answer())
                {
                    Ui.Call(w, "debugTerminalToolStripMenuItem_Click");
                    Assert.True(Ui.Get<Form>(w, "debug").Visible);
                    // The terminal text must contain "MODBUS Slave ID: 1", the ID read when the
                    // window opened.
                    Assert.Contains("MODBUS Slave ID: 1", Text(Ui.Get<Form>(w, "debug"), "debugterminal"));

                    Ui.Call(w, "cryptoHelp_Click");
                    // Exactly one frmCryptoHelp must be among the forms the handler showed.
                    Assert.Single(d.Forms.OfType<frmCryptoHelp>());

                    // The help item has no assertion, so the test only requires that it runs
                    // without throwing.
                    Ui.Call(w, "helpToolStripMenuItem1_Click");
                }
            });
        }

        /// <summary>
        /// Checks back colours as settings are edited: changed but valid is yellow, invalid is red,
        /// and a value matching what was read is the normal window colour.
        /// </summary>
        [Fact]
        public void ColoursChangedSettingsYellowAndInvalidOnesRed()
        {
            With(w =>
            {
                Set(w, "tbScaleLow", "5");
                Assert.Equal(Color.Yellow, Back(w, "tbScaleLow"));
                Assert.Equal(SystemColors.Window, Back(w, "tbScaleHigh"));
                Set(w, "tbScaleHigh", "");
                // With scale high empty, the pair is invalid, so the unchanged low field turns red
                // as well.
                Assert.Equal(Color.Red, Back(w, "tbScaleLow"));
                Assert.Equal(Color.Red, Back(w, "tbScaleHigh"));

                Set(w, "tbPassphrase", "abc");
                Assert.Equal(Color.Red, Back(w, "tbPassphrase"));
                // "1234" matches the read corporate ID, so the field returns to the window colour.
                // "99" differs and turns yellow.
                Set(w, "tbPassphrase", "1234");
                Assert.Equal(SystemColors.Window, Back(w, "tbPassphrase"));
                Set(w, "tbPassphrase", "99");
                Assert.Equal(Color.Yellow, Back(w, "tbPassphrase"));

                Ui.Get<ComboBox>(w, "cbCommFailSafeTime").SelectedIndex = 3;
                Assert.Equal(Color.Yellow, Back(w, "cbCommFailSafeTime"));
                Ui.Get<CheckBox>(w, "chkFailsafe2").Checked = true;
                Assert.Equal(Color.Yellow, Back(w, "chkFailsafe2"));

                // A refresh restores the read values, so both the colour and the text of
                // tbScaleLow return to the originals.
                Ui.Call(w, "btnRefreshInfo_Click");
                Assert.Equal(SystemColors.Window, Back(w, "tbScaleLow"));
                Assert.Equal("0", Text(w, "tbScaleLow"));
            });
        }
    }
}
