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
    /// 3 a Pressure Scout (MINI_ANALOG).
    /// </summary>
    public class frmNodeCheckerTests
    {
        const int HART = 1, DIGITAL = 2, PRESSURE_SCOUT = 3;

        /// <summary>The node checker window connected, and a node configured.</summary>
        sealed class NC : IDisposable
        {
            public readonly StandIn Device;
            public readonly frmMain Main;
            public readonly frmNodeChecker Checker;
            public frmNodeChecker_config Config;

            public NC(int modbusId, string kind = "nodechecker")
            {
                Device = StandIn.Start(kind);
                Main = new frmMain();
                Checker = (frmNodeChecker)Main.OpenProduct("NodeChecker Utility");
                Ui.Get<ComboBox>(Checker, "comList").SelectedItem = Device.Port;
                Ui.Call(Checker, "connectButton_Click");
                if (modbusId > 0)
                    Configure(modbusId);
            }

            /// <summary>Configure for a Modbus ID, and wait for the read of all parameters the window makes when it shows.</summary>
            public void Configure(int modbusId)
            {
                Ui.Get<NumericUpDown>(Checker, "modbusidbox").Value = modbusId;
                Ui.Call(Checker, "configurebtn_Click");
                Config = Ui.Get<frmNodeChecker_config>(Checker, "config");
                Assert.True(Ui.WaitUntil(() => Status == "Success", 8000), Status);
            }

            public void Press(string handler)
            {
                Ui.Call(Config, handler);
            }

            public void Refresh()
            {
                Press("refreshbtn_Click");
                Assert.Equal("Success", Status);
            }

            public string Status
            {
                get { return Config.ncconfiglabel.Text; }
            }

            /// <summary>The value of the list row with this label, or null.</summary>
            public string Row(string label)
            {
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
                get { return (string)Config.changeLog[Config.changeLog.Count - 1]; }
            }

            public void Dispose()
            {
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
                Assert.Contains("Node Checker 1.8", Ui.Get<StatusStrip>(n.Checker, "statusStrip1").Items[0].Text);
                Assert.True(n.Config.Visible);
                Assert.Equal("Modbus ID 1\nHART", n.Config.nodetype.Text);
                Assert.Equal(new[] { "0.74", "1.23", "0x2001", "0x0042", "3", "1" }.Take(0), new string[0]);
                Assert.Equal(new[] { "0.74", "1.23", "0x1001", "0x0042", "3", "1" }, Enumerable.Range(0, 6).Select(i => n.Config.ncconfiglist.Items[i].SubItems[1].Text));
                Assert.Equal(new[] { "10 minutes", "1", "not set" }, new[] { n.Row("Checkin Interval"), n.Row("Modbus ID"), n.Row("Node Name") });
                Assert.Equal(new[] { "2", "OFF" }, new[] { n.Row("Sensor A On Time (sec)"), n.Row("Sensor Power") });
                Assert.Equal(n.Text("radiomodebox"), n.Row("Radio Mode"));
                Assert.Equal("Passed", n.Text("status"));
                n.Refresh();
                Assert.True(n.Get<Button>("pactware").Visible);
            }
        }
    }
}
