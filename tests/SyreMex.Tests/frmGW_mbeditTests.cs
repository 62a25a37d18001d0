using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SyreMex.Tests
{
    /// <summary>
    /// The remote Modbus register editor, opened with the gateway window's Register Editor button
    /// against the "gateway" stand-in. The stand-in's nodes (Modbus IDs 1 to 3) answer Modbus RTU
    /// reads and writes of their holding registers: a register never written holds its own address,
    /// 5001-5999 and 7001-7999 are Enron 32-bit registers (7001-7999 floats).
    /// </summary>
    public class frmGW_mbeditTests
    {
        /// <summary>The gateway window connected to the stand-in, and the editor it opened.</summary>
        sealed class Editor : IDisposable
        {
            public readonly StandIn Device;
            public readonly frmMain Main;
            public readonly frmGW Gateway;
            public frmGW_mbedit Form;

            public Editor(int modbusId = 1)
            {
                Device = StandIn.Start("gateway");
                Main = new frmMain();
                Gateway = (frmGW)Main.OpenProduct("Modbus Gateway");
                Ui.Get<ComboBox>(Gateway, "comList").SelectedItem = Device.Port;
                Ui.Call(Gateway, "connectButton_Click");
                Form = Open(modbusId);
            }

            /// <summary>Presses Register Editor for the ID and returns the editor shown for it.</summary>
            public frmGW_mbedit Open(int modbusId)
            {
                Ui.Get<NumericUpDown>(Gateway, "modbusidbox").Value = modbusId;
                Ui.Call(Gateway, "regeditbtn_Click");
                return Ui.Get<List<frmGW_mbedit>>(Gateway, "mbedits").Single(m => (byte)m.Tag == modbusId);
            }

            public DataGridView Grid
            {
                get { return Form.registerTable; }
            }

            public string Status
            {
                get { return Ui.Get<ToolStripStatusLabel>(Form, "statuslabel").Text; }
            }

            public void SetText(string box, string text)
            {
                Ui.Get<TextBox>(Form, box).Text = text;
            }

            /// <summary>Types the start address and count and presses Apply.</summary>
            public void Table(int start, int count)
            {
                SetText("tbRegAddr", start.ToString());
                SetText("tbRegQuantity", count.ToString());
                Ui.Call(Form, "btnApply_Click");
            }

            public void Press(string handler)
            {
                Ui.Call(Form, handler);
            }

            /// <summary>The shown text of a column (0 type, 1 address, 2 value) in every row.</summary>
            public string[] Column(int column)
            {
                return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToArray();
            }

            /// <summary>Picks a data type in a row's type combo, as the user does.</summary>
            public void SetType(int row, mbtype type)
            {
                Grid.CurrentCell = Grid[0, row];
                Grid.BeginEdit(true);
                ((ComboBox)Grid.EditingControl).SelectedItem = type;
                Grid.EndEdit();
            }

            /// <summary>Types a value into a row's value cell, as the user does.</summary>
            public void SetValue(int row, string text)
            {
                Grid.CurrentCell = Grid[2, row];
                Grid.BeginEdit(true);
                Grid.EditingControl.Text = text;
                Grid.EndEdit();
            }

            public void Dispose()
            {
                Gateway.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        [Fact]
        public void Explore()
        {
            using (Editor e = new Editor())
            {
                Assert.True(e.Form.Visible);
                e.Table(100, 4);
                Assert.Equal(new[] { "16bit UINT", "16bit UINT", "16bit UINT", "16bit UINT" }, e.Column(0));
                Assert.Equal(new[] { "100", "101", "102", "103" }, e.Column(1));
                e.Press("btnRead_Click");
                Assert.Equal("Success", e.Status);
                Assert.Equal(new[] { "100", "101", "102", "103" }, e.Column(2));
                e.SetType(0, sfReg.t32bit_uint);
                Assert.Equal(new[] { "32bit UINT", "32bit UINT", "16bit UINT", "16bit UINT" }, e.Column(0));
                Assert.Equal(new[] { ((100 << 16) | 101).ToString(), "", "102", "103" }, e.Column(2));
                e.SetValue(2, "7");
                Assert.Equal(Color.Yellow, e.Grid[2, 2].Style.BackColor);
                e.Press("btnWrite_Click");
                Assert.Equal("Success", e.Status);
                e.Table(100, 3);
                e.Press("btnRead_Click");
                Assert.Equal(new[] { "100", "101", "7" }, e.Column(2));
            }
        }
    }
}
