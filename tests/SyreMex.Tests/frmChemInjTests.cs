using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The Chemical Injection Controller V3 window, opened from the main window's row, against the
    /// "cic" stand-in (an oil controller; "cic_gas" a gas one) picked in the window's port list.
    /// </summary>
    public class frmChemInjTests
    {
        /// <summary>The window opened from the main window, its port opened and Connect pressed.</summary>
        sealed class Connected : IDisposable
        {
            public readonly StandIn Device;
            public readonly frmMain Main;
            public readonly Form Window;

            /// <summary>
            /// Each step here runs in order on the test's thread, and the window is ready to assert
            /// on once the constructor returns.
            /// </summary>
            public Connected(string kind)
            {
                // StandIn.Start returns only after the port and COM links exist and throws
                // otherwise, so Device.Port names a real port when it is selected below.
                Device = StandIn.Start(kind);
                Main = new frmMain();
                Window = Main.OpenProduct("Chemical Injection Controller V3");
                // The port is selected before the open handler runs, and connect runs after open;
                // both handlers are called directly, with (null, EventArgs.Empty) as their
                // arguments.
                Ui.Get<ComboBox>(Window, "comList").SelectedItem = Device.Port;
                Ui.Call(Window, "openButton_Click");
                Ui.Call(Window, "mbconnect_Click");
            }

            /// <summary>
            /// Tests compare this against "Success" after each set handler, or against the
            /// handler's refusal text.
            /// </summary>
            public string Status
            {
                get { return Ui.Get<ToolStripStatusLabel>(Window, "mbstatuslabel").Text; }
            }

            /// <summary>The value column of the settings list.</summary>
            public string Setting(int row)
            {
                // Only the value column is read; a row beyond the list's item count throws.
                return Ui.Get<ListView>(Window, "mbconfiglist").Items[row].SubItems[1].Text;
            }

            /// <summary>Column 0 (register), 1 (description) or 2 (value) of the controller list.</summary>
            public string Report(int row, int column)
            {
                return Ui.Get<ListView>(Window, "reportlist").Items[row].SubItems[column].Text;
            }

            public string Text(string control)
            {
                return Ui.Get<Control>(Window, control).Text;
            }

            public void Dispose()
            {
                Window.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        [Fact]
        public void ConnectReadsTheDeviceAndBothControllers()
        {
            // Settings rows 0 to 7 and 9 to 12 are checked; row 8 is never asserted on.
            using (Connected c = new Connected("cic"))
            {
                Assert.Equal("Success", c.Status);
                Assert.Equal(new[] { "CIC/Liquid Phase", "1", "not set", "Connected -58dBm", "3.10", "2.50", "0x2C3D", "4321" },
                    new[] { c.Setting(0), c.Setting(1), c.Setting(2), c.Setting(3), c.Setting(4), c.Setting(5), c.Setting(6), c.Setting(7) });
                Assert.Equal(new[] { "0", "1", "Long Range", "600 seconds" }, new[] { c.Setting(9), c.Setting(10), c.Setting(11), c.Setting(12) });
                Assert.Equal("9600", c.Text("baudbox"));
                Assert.Equal("8N1", c.Text("uartbox"));
                Assert.NotEqual("Unknown", c.Text("clocklabel"));

                // Controller 1 is shown: its values, relays and errors.
                Assert.Equal(new[] { "1100", "MANUAL", "30", "600", "150", "40" },
                    new[] { c.Report(0, 0), c.Report(0, 2), c.Report(1, 2), c.Report(2, 2), c.Report(3, 2), c.Report(4, 2) });
                // Row 16 holds register 1120, whose value 4.1 also appears in the comma-locale
                // test.
                Assert.Equal(new[] { "1120", "4.1" }, new[] { c.Report(16, 0), c.Report(16, 2) });
                Assert.Equal(new[] { "ON", "OPEN", "OFF", "IDLE" }, new[] { c.Text("pumpStatus"), c.Text("valveStatus"), c.Text("auxStatus"), c.Text("pumpCalStatus") });
                Assert.Equal(new[] { "No Errors", "No Errors" }, new[] { c.Text("errorBits"), c.Text("calerrorBits") });

                // Controller 2 was read too and shows when chosen.
                Ui.Get<RadioButton>(c.Window, "controller1").Checked = true;
                Assert.Equal("Chemical Injection Controller 2", c.Text("cicreglabel"));
                Assert.Equal(new[] { "1200", "OFF", "34", "-5", "1.75" },
                    new[] { c.Report(0, 0), c.Report(0, 2), c.Report(5, 2), c.Report(9, 2), c.Report(16, 2) });
                Assert.Equal(new[] { "OFF", "CLOSED", "ON", "ACTIVE" }, new[] { c.Text("pumpStatus"), c.Text("valveStatus"), c.Text("auxStatus"), c.Text("pumpCalStatus") });
                // The stop-calibration button is enabled while this controller's pump calibration
                // shows ACTIVE.
                Assert.True(Ui.Get<Button>(c.Window, "stopCalibration").Enabled);
                Assert.Equal("Low Tank Level. ", c.Text("errorBits"));
                Assert.Equal("Fluid in sight tube dropped below 2\" during calibration. ", c.Text("calerrorBits"));
            }
        }

        [Fact]
        public void AGasControllerRelabelsTheRatesAndShowsTheGasParameters()
        {
            using (Connected c = new Connected("cic_gas"))
            {
                Assert.Equal("CIC/Gas Phase", c.Setting(0));
                Assert.Equal("Production Rate (MCF/day)", c.Report(3, 1));
                Assert.Equal("Dosing Amount (gal/MMCF)", c.Report(4, 1));
                // In gas mode row 3 is the production rate in MCF/day, here 850.
                Assert.Equal("850", c.Report(3, 2));
                Assert.True(Ui.Get<GroupBox>(c.Window, "cicparams_g").Visible);
                Assert.False(Ui.Get<GroupBox>(c.Window, "cicparams_o").Visible);
                Assert.True(Ui.Get<ToolStripMenuItem>(c.Window, "gasModeToolStripMenuItem").Checked);

                // The gas dosing unit follows the controller shown.
                Ui.Get<RadioButton>(c.Window, "controller1").Checked = true;
                Assert.Equal("Dosing Amount (qt/MMCF)", c.Report(4, 1));
            }
        }

        [Fact]
        public void ConnectReadsTheDevicesNumbersInACommaLocale()
        {
            // The test's culture is saved so it can be restored once the window has read the
            // device.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            using (Connected c = new Connected("cic"))
            {
                // Restored right after construction, so the connect read runs under fr-FR while
                // the asserts run under the saved culture.
                Thread.CurrentThread.CurrentCulture = culture;
                // Radio firmware "r2.50" is a radio, and "4.1" is 4.1, shown as the user writes it.
                Assert.Equal("Connected -58dBm", c.Setting(3));
                // The device's 4.1 is shown with the French decimal comma.
                Assert.Equal("4,1", c.Report(16, 2));
            }
        }

        [Fact]
        public void AModeChangeAfterAReadShowsTheValuesAsUnknown()
        {
            using (Connected c = new Connected("cic"))
            {
                Assert.Equal("150", c.Report(3, 2));
                // After the switch, row 3 carries the gas label but its value reads Unknown
                // instead of the 150 read in oil mode.
                Ui.Call(c.Window, "gasModeToolStripMenuItem_Click");
                Assert.Equal("Production Rate (MCF/day)", c.Report(3, 1));
                Assert.Equal("Unknown", c.Report(3, 2));
            }
        }

        [Fact]
        public void OfflineEditsWithoutAPortAndTheModeMenuSwitchesOilAndGas()
        {
            using (frmMain main = new frmMain())
            {
                Form w = main.OpenProduct("Chemical Injection Controller V3");
                try
                {
                    // The offline handler toggles: this first call enters offline mode and the
                    // call further down leaves it.
                    Ui.Call(w, "offlineButton_Click");
                    Assert.Equal("Offline Mode", Ui.Get<ToolStripStatusLabel>(w, "mbstatuslabel").Text);
                    Assert.True(Ui.Get<TextBox>(w, "nodenamebox").Enabled);
                    // Offline, the node name can be typed but not sent, and the port list is
                    // locked.
                    Assert.False(Ui.Get<Button>(w, "setnodename").Enabled);
                    Assert.False(Ui.Get<ComboBox>(w, "comList").Enabled);

                    Ui.Call(w, "gasModeToolStripMenuItem_Click");
                    Assert.Equal("CIC/Gas Phase", Ui.Get<ListView>(w, "mbconfiglist").Items[0].SubItems[1].Text);
                    Assert.Equal("Production Rate (MCF/day)", Ui.Get<ListView>(w, "reportlist").Items[3].SubItems[1].Text);
                    Assert.True(Ui.Get<GroupBox>(w, "cicparams_g").Visible);
                    Assert.False(Ui.Get<ToolStripMenuItem>(w, "oilModeToolStripMenuItem").Checked);
                    Ui.Call(w, "oilModeToolStripMenuItem_Click");
                    Assert.Equal("CIC/Liquid Phase", Ui.Get<ListView>(w, "mbconfiglist").Items[0].SubItems[1].Text);
                    Assert.True(Ui.Get<GroupBox>(w, "cicparams_o").Visible);

                    Ui.Call(w, "offlineButton_Click");
                    // Leaving offline mode restores the no-port status and re-enables the port
                    // list.
                    Assert.Equal("No COM Port Open", Ui.Get<ToolStripStatusLabel>(w, "mbstatuslabel").Text);
                    Assert.False(Ui.Get<TextBox>(w, "nodenamebox").Enabled);
                    Assert.True(Ui.Get<ComboBox>(w, "comList").Enabled);
                }
                finally
                {
                    // Closing in finally shuts the window even when an assert fails; the main
                    // window is disposed by the using block.
                    w.Close();
                }
            }
        }

        [Fact]
        public void SetRadioRangeReadsTheRangeBack()
        {
            using (Connected c = new Connected("cic"))
            {
                // Index 1 of the range list is expected to read back as Short Range in settings
                // row 11.
                Ui.Get<ComboBox>(c.Window, "radiorangebox").SelectedIndex = 1;
                Ui.Call(c.Window, "setradiorange_Click");
                Assert.Equal("Success", c.Status);
                Assert.Equal("Short Range", c.Setting(11));
            }
        }

        [Fact]
        public void SetCheckinIntervalShowsTheIntervalSet()
        {
            using (Connected c = new Connected("cic"))
            {
                // Index 1 of the interval list is expected to read back as 120 seconds in settings
                // row 12.
                Ui.Get<ComboBox>(c.Window, "checkinbox").SelectedIndex = 1;
                Ui.Call(c.Window, "setcheckin_Click");
                Assert.Equal("Success", c.Status);
                Assert.Equal("120 seconds", c.Setting(12));

                // A typed interval (no list entry selected) above 7200 is refused with that bound.
                Ui.Get<ComboBox>(c.Window, "checkinbox").SelectedIndex = -1;
                Ui.Get<ComboBox>(c.Window, "checkinbox").Text = "7201";
                Ui.Call(c.Window, "setcheckin_Click");
                Assert.Equal("Enter checkin interval in seconds (5sec - 7200sec)", c.Status);
            }
        }

        [Fact]
        public void SetRadioNetworkReadsTheNetworkBack()
        {
            using (Connected c = new Connected("cic"))
            {
                // For network and group the selected index equals the value read back: index 3
                // gives "3", and index 5 gives "5" below.
                Ui.Get<ComboBox>(c.Window, "radionetworkbox").SelectedIndex = 3;
                Ui.Call(c.Window, "setradionetwork_Click");
                Assert.Equal("Success", c.Status);
                Assert.Equal("3", c.Setting(9));
            }
        }

        [Fact]
        public void SetRadioGroupReadsTheGroupBack()
        {
            using (Connected c = new Connected("cic"))
            {
                Ui.Get<ComboBox>(c.Window, "radiogroupbox").SelectedIndex = 5;
                Ui.Call(c.Window, "setradiogroup_Click");
                Assert.Equal("Success", c.Status);
                Assert.Equal("5", c.Setting(10));
            }
        }

        [Fact]
        public void SetNodeNameShowsTheName()
        {
            using (Connected c = new Connected("cic"))
            {
                Ui.Get<TextBox>(c.Window, "nodenamebox").Text = "Pad7";
                Ui.Call(c.Window, "setnodename_Click");
                Assert.Equal("Success", c.Status);
                Assert.Equal("Pad7", c.Setting(2));
            }
        }

        [Fact]
        public void SetModbusIdReadsTheIdBackAndRefusesAnIdOutOfRange()
        {
            using (Connected c = new Connected("cic"))
            {
                // The same text box is reused for the accepted and the refused ID.
                TextBox id = Ui.Get<TextBox>(c.Window, "modbusidbox");
                id.Text = "17";
                Ui.Call(c.Window, "setmodbusid_Click");
                Assert.Equal("Success", c.Status);
                Assert.Equal("17", c.Setting(1));

                id.Text = "0";
                Ui.Call(c.Window, "setmodbusid_Click");
                Assert.Equal("Invalid Modbus ID: Valid IDs are 1 to 240", c.Status);
                // A refused ID sends nothing new: the settings list still shows 17.
                Assert.Equal("17", c.Setting(1));
            }
        }

        [Fact]
        public void SetBaudAndUartShowWhatTheDeviceTookAndReadBack()
        {
            using (Connected c = new Connected("cic"))
            {
                Ui.Get<ComboBox>(c.Window, "uartbox").SelectedIndex = 4;
                Ui.Call(c.Window, "setuart_Click");
                Assert.Equal("Success", c.Status);
                Ui.Get<ComboBox>(c.Window, "baudbox").SelectedIndex = 4;
                Ui.Call(c.Window, "setbaud_Click");
                Assert.Equal("Success", c.Status);

                // The device keeps them: a new read shows 19200 and 8E2 ("program uart C8").
                Ui.Get<ComboBox>(c.Window, "uartbox").SelectedIndex = 0;
                Ui.Get<ComboBox>(c.Window, "baudbox").SelectedIndex = 0;
                Ui.Call(c.Window, "mbconnect_Click");
                Assert.Equal("19200", c.Text("baudbox"));
                Assert.Equal("8E2", c.Text("uartbox"));
            }
        }

        [Fact]
        public void ErrorStatusBitZeroIsNoCalibrationError()
        {
            using (frmMain main = new frmMain())
            {
                Form w = main.OpenProduct("Chemical Injection Controller V3");
                // Get returns the window's own array, so writing data[0] changes what
                // fillCICErrorStatus reads for controller 0.
                Chem_Inj_Data[] data = Ui.Get<Chem_Inj_Data[]>(w, "cic_data");
                data[0].ErrorStatus = 1;
                // With one argument given, Ui.Call matches the one-parameter method and passes 0
                // as the controller index.
                Ui.Call(w, "fillCICErrorStatus", 0);
                Assert.Equal("No Errors", Ui.Get<Label>(w, "calerrorBits").Text);
                // 1 | 4 | 64 is 69: bit 0, already shown to add no calibration error, plus bits 2
                // and 6, which together give the over-dosing text and one calibration message.
                data[0].ErrorStatus = 1 | 4 | 64;
                Ui.Call(w, "fillCICErrorStatus", 0);
                Assert.Equal("Over-Dosing. ", Ui.Get<Label>(w, "errorBits").Text);
                Assert.Equal("Failed to move >2\" of fluid in sight tube during calibration. ", Ui.Get<Label>(w, "calerrorBits").Text);
                // This close is not in a finally, so a failed assert leaves the window to the main
                // window's disposal.
                w.Close();
            }
        }
    }
}
