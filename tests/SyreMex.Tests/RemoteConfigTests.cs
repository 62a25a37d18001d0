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
                Gateway = (frmGW)Main.OpenProduct("Modbus Gateway");
                Ui.Get<ComboBox>(Gateway, "comList").SelectedItem = Device.Port;
                Ui.Call(Gateway, "connectButton_Click");
            }

            /// <summary>Presses Configure for the Modbus ID and returns the window it opened.</summary>
            public T Configure<T>(int modbusId, string field) where T : Form
            {
                Ui.Get<NumericUpDown>(Gateway, "modbusidbox").Value = modbusId;
                Ui.Call(Gateway, "configurebtn_Click");
                return Ui.Get<T>(Gateway, field);
            }

            public void Dispose()
            {
                Gateway.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        static bool[] Checked(Form f, params string[] boxes)
        {
            return boxes.Select(b => Ui.Get<CheckBox>(f, b).Checked).ToArray();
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
                Form d = Ui.Get<Form>(t, "displayConfig");
                string[] boxes = { "cbFlowInst", "cbVolumeToday", "cbKfactor", "cbRadioStatus" };
                Assert.Equal(new[] { true, true, false, true }, Checked(d, boxes));

                Ui.Get<CheckBox>(d, "cbRadioStatus").Checked = false;
                Ui.Get<CheckBox>(d, "cbKfactor").Checked = true;
                Ui.Get<CheckBox>(d, "cbFlowInst").Checked = false;
                Ui.Call(d, "btnSetDisplayConfig_Click");
                // The set is read back from the node: boxes changed here are overwritten by a read
                Ui.Get<CheckBox>(d, "cbFlowInst").Checked = true;
                Ui.Call(d, "btnGetDisplayConfig_Click");
                Assert.Equal(new[] { false, true, true, false }, Checked(d, boxes));

                Ui.Call(d, "btnDefaultDisplayConfig_Click");
                Assert.Equal(new[] { false, false, false, false }, Checked(d, boxes));
            }
        }
    }
}
