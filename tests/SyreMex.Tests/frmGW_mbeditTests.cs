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
    /// against the "gateway" stand-in. Its nodes (Modbus IDs 1, 2, 3, ...) answer Modbus RTU reads
    /// and writes of their holding registers: a register never written holds its own address,
    /// 5001-5999 and 7001-7999 are Enron 32-bit registers (7001-7999 floats); ID 9 is no node.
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
                // OpenProduct's result is cast to frmGW, so this throws at once if the product
                // name opens some other window.
                Gateway = (frmGW)Main.OpenProduct("Modbus Gateway");
                Ui.Get<ComboBox>(Gateway, "comList").SelectedItem = Device.Port;
                Ui.Call(Gateway, "connectButton_Click");
                Form = Open(modbusId);
            }

            /// <summary>Presses Register Editor for the ID and returns the editor shown for it.</summary>
            public frmGW_mbedit Open(int modbusId)
            {
                // The ID box is set before the button is pressed because the gateway reads it to
                // choose which node the new or reused editor talks to.
                Ui.Get<NumericUpDown>(Gateway, "modbusidbox").Value = modbusId;
                Ui.Call(Gateway, "regeditbtn_Click");
                // The gateway keeps its editors in the private list mbedits, with each editor's ID
                // boxed as a byte in Tag. Single throws when no editor or more than one editor has
                // this ID, so every call also checks that a repeated press does not add a
                // duplicate.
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
                // FormattedValue is the text as the grid shows it, so hex display ("0x0064") and
                // the empty low-word row of a 32-bit pair are seen as the user sees them, not as
                // stored values.
                return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToArray();
            }

            /// <summary>Picks a data type in a row's type combo, as the user does with the mouse.</summary>
            public void SetType(int row, mbtype type)
            {
                // Column 0 holds the type combo. Making the cell current and calling
                // BeginEdit(true) is what creates the editing ComboBox that the next line reads.
                Grid.CurrentCell = Grid[0, row];
                Grid.BeginEdit(true);
                ComboBox combo = (ComboBox)Grid.EditingControl;
                combo.SelectedItem = type;
                // Setting SelectedItem from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for a user's choice. The protected raiser is therefore
                // invoked so that the editor's handler for that event runs.
                Ui.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
                // EndEdit commits the chosen type into the cell.
                Grid.EndEdit();
            }

            /// <summary>Types a value into a row's value cell and leaves it, as the user does.</summary>
            public void SetValue(int row, string text)
            {
                Grid.CurrentCell = Grid[2, row];
                Grid.BeginEdit(true);
                // The text goes into the editing control and is committed by EndEdit, so it passes
                // through the grid's own parsing and the editor's edit handlers, as leaving the
                // cell would.
                Grid.EditingControl.Text = text;
                Grid.EndEdit();
            }

            /// <summary>Answers the editor's file dialog with this file.</summary>
            public void File(Dialogs d, string dialog, string file)
            {
                // When the dialog shows, the callback fills the file-name box of the editor's
                // dialog field named by the argument and clicks its open/save button from inside,
                // instead of returning a result.
                d.OnForm = f =>
                {
                    FileDialog fd = Ui.Get<FileDialog>(Form, dialog);
                    Ui.Get<ComboBox>(fd, "fileNameComboBox").Text = file;
                    Ui.Get<Button>(fd, "openSaveButton").PerformClick();
                    return DialogResult.None;
                };
            }

            public void Dispose()
            {
                Gateway.Close();
                Main.Dispose();
                Device.Dispose();
            }
        }

        [Fact]
        public void RegisterEditorOpensForTheModbusIdAsManyAtOnceAsTheSettingAllows()
        {
            // The setting is shared by the whole application, so its value is kept here and put
            // back in the finally block whatever the test does.
            bool saved = Properties.Settings.Default.frmGW_multipleRegviews;
            try
            {
                Properties.Settings.Default.frmGW_multipleRegviews = false;
                using (Editor e = new Editor(1))
                {
                    Assert.True(e.Form.Visible);
                    Assert.Equal("1", Ui.Get<TextBox>(e.Form, "tbModbusId").Text);
                    // Closing hides it; the button shows the same window, with its table, again.
                    e.Table(100, 2);
                    // Closing only hides the editor; it is not disposed, and pressing the button
                    // again returns this very instance.
                    e.Form.Close();
                    Assert.False(e.Form.Visible);
                    Assert.Same(e.Form, e.Open(1));
                    Assert.True(e.Form.Visible);
                    Assert.Equal(2, e.Grid.RowCount);
                    // Another ID replaces it.
                    frmGW_mbedit second = e.Open(2);
                    Assert.True(e.Form.IsDisposed);
                    Assert.Equal("2", Ui.Get<TextBox>(second, "tbModbusId").Text);
                    Assert.Single(Ui.Get<List<frmGW_mbedit>>(e.Gateway, "mbedits"));

                    // The setting is read each time the button is pressed, so switching it on here
                    // lets ID 3 open beside ID 2, giving two entries.
                    Properties.Settings.Default.frmGW_multipleRegviews = true;
                    frmGW_mbedit third = e.Open(3);
                    Assert.True(second.Visible && third.Visible);
                    Assert.Equal(2, Ui.Get<List<frmGW_mbedit>>(e.Gateway, "mbedits").Count);
                }
            }
            finally
            {
                Properties.Settings.Default.frmGW_multipleRegviews = saved;
            }
        }

        [Fact]
        public void BuildTable()
        {
            using (Editor e = new Editor())
            {
                TextBox addr = Ui.Get<TextBox>(e.Form, "tbRegAddr");
                TextBox quantity = Ui.Get<TextBox>(e.Form, "tbRegQuantity");
                // Read stays disabled until a table exists.
                Assert.False(Ui.Get<Button>(e.Form, "btnRead").Enabled);
                addr.Text = "100";
                // Yellow marks a valid entry that has not been applied yet, red an unparsable one.
                // Apply returns both boxes to the window colour.
                Assert.Equal(Color.Yellow, addr.BackColor);
                addr.Text = "x";
                Assert.Equal(Color.Red, addr.BackColor);
                e.Table(100, 4);
                Assert.Equal(SystemColors.Window, addr.BackColor);
                Assert.Equal(SystemColors.Window, quantity.BackColor);
                // A new table has one 16bit UINT row per register, with consecutive addresses from
                // the start, and 0 in every value until a read.
                Assert.Equal(new[] { "16bit UINT", "16bit UINT", "16bit UINT", "16bit UINT" }, e.Column(0));
                Assert.Equal(new[] { "100", "101", "102", "103" }, e.Column(1));
                Assert.Equal(new[] { "0", "0", "0", "0" }, e.Column(2));
                Assert.True(Ui.Get<Button>(e.Form, "btnRead").Enabled && Ui.Get<Button>(e.Form, "btnWrite").Enabled);
                // A count of 0 gives an empty table, which keeps Read and Write off.
                e.Table(100, 0);
                Assert.Equal(0, e.Grid.RowCount);
                Assert.False(Ui.Get<Button>(e.Form, "btnRead").Enabled || Ui.Get<Button>(e.Form, "btnWrite").Enabled);
            }
        }

        [Fact]
        public void ReadRegisters()
        {
            using (Editor e = new Editor())
            {
                e.Table(100, 4);
                e.Press("btnRead_Click");
                Assert.Equal("Success", e.Status);
                Assert.Equal(new[] { "100", "101", "102", "103" }, e.Column(2));
                // A 32-bit pair takes the high word first.
                e.SetType(0, sfReg.t32bit_uint);
                e.Press("btnRead_Click");
                // Row 0 now pairs registers 100 and 101: 100 << 16 is 6553600, plus 101 gives
                // 6553701. Row 1, the low word, shows empty.
                Assert.Equal(new[] { ((100 << 16) | 101).ToString(), "", "102", "103" }, e.Column(2));

                // An Enron reply turns the rows into Enron types, a 32-bit pair included, and
                // keeps each value as read.
                e.Table(5001, 2);
                e.SetType(0, sfReg.t32bit_uint);
                e.Press("btnRead_Click");
                Assert.Equal("Success", e.Status);
                Assert.Equal(new[] { "32bit UINT (Enron)", "32bit UINT (Enron)" }, e.Column(0));
                Assert.Equal(new[] { "5001", "5002" }, e.Column(2));
                // Unlike the plain pair at 100, row 1 stays editable, because an Enron 32-bit
                // value fills one register and so one row.
                Assert.False(e.Grid.Rows[1].ReadOnly);
                // A 16-bit reply turns them back.
                e.Table(100, 1);
                // Row 0 is typed Enron before the read, but register 100 replies with 16-bit data,
                // so the row goes back to 16bit UINT.
                e.SetType(0, sfReg.t32bit_int_enron);
                e.Press("btnRead_Click");
                Assert.Equal(new[] { "16bit UINT" }, e.Column(0));
                Assert.Equal(new[] { "100" }, e.Column(2));
            }
        }

        [Fact]
        public void ANodeThatDoesNotAnswerTimesOutAndZeroesTheValues()
        {
            using (Editor e = new Editor())
            using (Dialogs d = Ui.Dialogs())
            {
                e.Table(100, 2);
                e.Press("btnRead_Click");
                Assert.Equal(new[] { "100", "101" }, e.Column(2));
                // Only the box changes: the read uses the ID in the box at the time Read is
                // pressed, and ID 9 has no node.
                e.SetText("tbModbusId", "9");
                e.Press("btnRead_Click");
                Assert.Equal("Timed out reading registers", e.Status);
                // The message names the count and the start address taken from the table. The
                // values are then reset to 0 instead of keeping the 100 and 101 read before.
                Assert.StartsWith("Timed out reading 2 holding registers at address 100.", d.Last);
                Assert.Equal(new[] { "0", "0" }, e.Column(2));
            }
        }

        [Fact]
        public void WriteRegisters()
        {
            using (Editor e = new Editor())
            {
                e.Table(100, 3);
                e.SetValue(0, "500");
                // 65535 is the largest 16-bit unsigned value.
                e.SetValue(2, "65535");
                // Edited values are marked until written.
                Assert.Equal(new[] { Color.Yellow, Color.Yellow }, new[] { e.Grid[2, 0].Style.BackColor, e.Grid[2, 2].Style.BackColor });
                e.Press("btnWrite_Click");
                Assert.Equal("Success", e.Status);
                // A successful write clears the edit marking.
                Assert.NotEqual(Color.Yellow, e.Grid[2, 0].Style.BackColor);
                // Every row is written, the untouched one with its 0.
                e.Table(99, 5);
                e.Press("btnRead_Click");
                Assert.Equal(new[] { "99", "500", "0", "65535", "103" }, e.Column(2));

                // Enron: a float read, retyped, written and read back.
                e.Table(7001, 1);
                e.Press("btnRead_Click");
                e.SetType(0, sfReg.t32bit_float_enron);
                e.SetValue(0, "2.5");
                e.Press("btnWrite_Click");
                Assert.Equal("Success", e.Status);
                e.Press("btnRead_Click");
                Assert.Equal(new[] { "2.5" }, e.Column(2));

                // An Enron type chosen on a fresh table, on its last row, is written as Enron.
                e.Table(5001, 2);
                e.SetType(1, sfReg.t32bit_uint_enron);
                // 70000 exceeds 65535, so reading it back intact shows it went out as 32 bits. Row
                // 0 reading 0 instead of its address 5001 shows it was written in the same Enron
                // request.
                e.SetValue(1, "70000");
                e.Press("btnWrite_Click");
                Assert.Equal("Success", e.Status);
                e.Press("btnRead_Click");
                Assert.Equal(new[] { "0", "70000" }, e.Column(2));
            }
        }

        [Fact]
        public void ARefusedWriteShowsTheModbusException()
        {
            using (Editor e = new Editor())
            using (Dialogs d = Ui.Dialogs())
            {
                // 16-bit words to the node's Enron registers: it answers with exception 3.
                e.Table(5001, 1);
                e.SetValue(0, "5");
                e.Press("btnWrite_Click");
                Assert.Equal("An exception occurred writing registers", e.Status);
                // The dialog's text ends with the same message ModbusRTUClient gives for an
                // exception reply (see the parse test below).
                Assert.EndsWith("Modbus exception code 3.", d.Last);
            }
        }

        [Fact]
        public void ChangeARowsDataType()
        {
            using (Editor e = new Editor())
            {
                e.Table(100, 4);
                e.Press("btnRead_Click");
                // 16 to 32 bits: the next row becomes the low word, grey, read-only and empty.
                e.SetType(0, sfReg.t32bit_float);
                Assert.Equal(new[] { "32bit FLOAT", "32bit FLOAT", "16bit UINT", "16bit UINT" }, e.Column(0));
                Assert.True(e.Grid.Rows[1].ReadOnly);
                // LightGray, together with ReadOnly, marks the low word of the pair.
                Assert.Equal(Color.LightGray, e.Grid.Rows[1].DefaultCellStyle.BackColor);
                Assert.Equal("", e.Column(2)[1]);
                // 32 to 32 bits: the same bits read another way.
                e.SetValue(0, "1.5");
                e.SetType(0, sfReg.t32bit_uint);
                Assert.Equal("1069547520", e.Column(2)[0]);
                // 32 to 16 bits: the pair splits into its high and low words.
                e.SetType(0, sfReg.t16bit_uint);
                // 1069547520 splits into the high word 0x3FC0 (16320) and the low word 0. Rows 2
                // and 3 keep the 102 and 103 read earlier.
                Assert.Equal(new[] { "16320", "0", "102", "103" }, e.Column(2));
                Assert.False(e.Grid.Rows[1].ReadOnly);
                // Signed 16 bits.
                e.SetValue(2, "65535");
                e.SetType(2, sfReg.t16bit_int);
                // 0xFFFF read as a two's-complement 16-bit value is -1.
                Assert.Equal("-1", e.Column(2)[2]);
                // The last row has no row to pair with: refused.
                e.SetType(3, sfReg.t32bit_int);
                // All type names are unchanged: the refused row keeps 16bit UINT, and no other row
                // is touched.
                Assert.Equal(new[] { "16bit UINT", "16bit UINT", "16bit INT", "16bit UINT" }, e.Column(0));

                // Enron rows take one row each.
                e.Table(7001, 2);
                e.Press("btnRead_Click");
                // Register 7001 holds the float 7001, whose IEEE 754 bits are 1171965952. The
                // reply makes the row 32bit UINT (Enron), so those bits show as an integer.
                Assert.Equal("1171965952", e.Column(2)[0]);
                e.SetType(0, sfReg.t32bit_float_enron);
                Assert.Equal(new[] { "32bit FLOAT (Enron)", "32bit UINT (Enron)" }, e.Column(0));
                // Retyping to an Enron float shows the same bits as 7001. Row 1 keeps its own
                // type, since Enron rows do not pair.
                Assert.Equal("7001", e.Column(2)[0]);
            }
        }

        [Fact]
        public void HexDisplayOfValuesAndAddresses()
        {
            using (Editor e = new Editor())
            {
                e.Table(100, 2);
                e.Press("btnRead_Click");
                Ui.Get<CheckBox>(e.Form, "displayhex").Checked = true;
                // Values show as four hex digits (100 is 0x0064), while addresses stay decimal
                // until their own box is checked.
                Assert.Equal(new[] { "0x0064", "0x0065" }, e.Column(2));
                Assert.Equal(new[] { "100", "101" }, e.Column(1));
                Ui.Get<CheckBox>(e.Form, "displayaddrhex").Checked = true;
                Assert.Equal(new[] { "0x0064", "0x0065" }, e.Column(1));
                // Hex is typed in hex, and a new table keeps both formats.
                e.SetValue(0, "0x00FF");
                Assert.Equal("0x00FF", e.Column(2)[0]);
                // 4096 is 0x1000. The new table's addresses and its zero values both come up
                // already in hex.
                e.Table(4096, 1);
                Assert.Equal(new[] { "0x1000" }, e.Column(1));
                Assert.Equal(new[] { "0x0000" }, e.Column(2));
                Ui.Get<CheckBox>(e.Form, "displayhex").Checked = false;
                Assert.Equal(new[] { "0" }, e.Column(2));
            }
        }

        [Fact]
        public void SaveAndLoadATable()
        {
            // A unique temporary name keeps separate runs apart. The finally block removes the
            // file whatever happens.
            string file = Path.Combine(Path.GetTempPath(), "mbedit-" + Guid.NewGuid().ToString("N") + ".regedit");
            try
            {
                using (Editor e = new Editor())
                {
                    e.Table(100, 4);
                    e.SetType(0, sfReg.t32bit_float);
                    e.SetType(2, sfReg.t16bit_int);
                    // An edited box that was not applied: the file still describes the table.
                    e.SetText("tbRegQuantity", "7");
                    using (Dialogs d = Ui.Dialogs())
                    {
                        e.File(d, "saveRegistersFileDialog", file);
                        e.Press("btnSave_Click");
                    }
                    // The file holds the start address, the count, then one type name per row. Row
                    // 1, the low word of the float pair, is also written as FLOAT32.
                    Assert.Equal(new[] { "100", "4", "FLOAT32", "FLOAT32", "INT16", "UINT16" }, System.IO.File.ReadAllLines(file));

                    // A different table first, so the load below has to restore everything.
                    e.Table(0, 1);
                    using (Dialogs d = Ui.Dialogs())
                    {
                        e.File(d, "openRegistersFileDialog", file);
                        e.Press("btnLoad_Click");
                    }
                    Assert.Equal(new[] { "100", "4" }, new[] { Ui.Get<TextBox>(e.Form, "tbRegAddr").Text, Ui.Get<TextBox>(e.Form, "tbRegQuantity").Text });
                    Assert.Equal(new[] { "32bit FLOAT", "32bit FLOAT", "16bit INT", "16bit UINT" }, e.Column(0));
                    // Loading re-creates the read-only low word of the float pair.
                    Assert.True(e.Grid.Rows[1].ReadOnly);

                    // A file whose count does not match its type lines is refused with a message.
                    System.IO.File.WriteAllLines(file, new[] { "200", "3", "UINT16", "UINT16" });
                    using (Dialogs d = Ui.Dialogs())
                    {
                        e.File(d, "openRegistersFileDialog", file);
                        e.Press("btnLoad_Click");
                        Assert.Equal("Not a valid Register Edits File.", d.Last);
                    }
                    // The refused file leaves the loaded table's addresses 100-103 in place.
                    Assert.Equal(new[] { "100", "101", "102", "103" }, e.Column(1));
                    // A file that cannot be opened (here held open by another) says so.
                    using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    using (Dialogs d = Ui.Dialogs())
                    {
                        e.File(d, "openRegistersFileDialog", file);
                        e.Press("btnLoad_Click");
                        Assert.StartsWith("Load failed: ", d.Last);
                    }

                    // A save to a path that cannot be written (its folder is a file) says so.
                    using (Dialogs d = Ui.Dialogs())
                    {
                        // Path.Combine(file, ...) treats the existing file as a folder, so the
                        // write cannot succeed.
                        e.File(d, "saveRegistersFileDialog", Path.Combine(file, "table.regedit"));
                        e.Press("btnSave_Click");
                        Assert.StartsWith("Save failed: ", d.Last);
                    }
                }
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so this is fine even if the
                // test failed before saving.
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void InfoBox()
        {
            using (Editor e = new Editor())
            using (Dialogs d = Ui.Dialogs())
            {
                e.Press("btnInfo_Click");
                Assert.StartsWith("This table allows the user to read/write Modbus register data to the remote Modbus device.", d.Last);
            }
        }

        [Fact]
        public void HarmlessMistakesShowTheirMessages()
        {
            using (Editor e = new Editor())
            using (Dialogs d = Ui.Dialogs())
            {
                // 101 is above the allowed 100 registers.
                e.Table(100, 101);
                Assert.Equal(Color.Red, Ui.Get<TextBox>(e.Form, "tbRegQuantity").BackColor);
                Assert.Equal("Enter a valid # of registers (1 - 100).", d.Last);
                // 65500 + 100 - 1 = 65599 lies beyond the last 16-bit address, 65535, so no table
                // is built.
                e.Table(65500, 100);
                Assert.Equal("Number of registers at starting address exceeds valid register addresses.", d.Last);
                Assert.Equal(0, e.Grid.RowCount);
                e.Table(100, 2);
                // 0 is outside the accepted 1-255 range.
                e.SetText("tbModbusId", "0");
                e.Press("btnRead_Click");
                Assert.Equal("Enter a valid Modbus ID (1 - 255)", d.Last);
                // Exactly three dialogs were shown, one for each mistake and nothing else.
                Assert.Equal(3, d.Messages.Count);
            }
        }

        #region ModbusRTUClient
        [Fact]
        public void ClientBuildsRequestFramesWithTheirCrc()
        {
            // Each request is the whole RTU frame, CRC included, as uppercase hex. The last
            // argument true asks for the Enron form of the write, which carries each value as 32
            // bits.
            Assert.Equal("01030000000AC5CD", new ModbusRTUClient(1).GetReadHoldingRegistersRTURequestString(0, 10));
            Assert.Equal("11100001000204000A0102C6F0", new ModbusRTUClient(0x11).GetWriteMultipleRegistersRTURequestString(1, new uint[] { 0x000A, 0x0102 }, false));
            Assert.Equal("01101389000104123456789992", new ModbusRTUClient(1).GetWriteMultipleRegistersRTURequestString(5001, new uint[] { 0x12345678 }, true));
        }

        [Fact]
        public void ClientParsesRepliesAndThrowsOnABadOne()
        {
            ModbusRTUClient client = new ModbusRTUClient(1);
            bool enron;
            // The parser is given the expected register count and returns each value as a uint.
            // Its out flag tells whether the reply had the Enron 32-bit shape: the first reply
            // gives 16-bit values, the second 32-bit ones.
            Assert.Equal(new uint[] { 100, 0xFFFF }, client.ParseReadHoldingRegistersRTUResponseString("0103040064FFFFBA5C", 2, out enron));
            Assert.False(enron);
            Assert.Equal(new uint[] { 5001, 5002 }, client.ParseReadHoldingRegistersRTUResponseString("010308000013890000138AC63C", 2, out enron));
            Assert.True(enron);
            ushort addr, qty;
            // A write reply is checked and gives back the echoed start address and quantity.
            client.ParseWriteMultipleRegistersRTUResponseString("011013890001D4A7", out addr, out qty);
            Assert.Equal(new[] { 5001, 1 }, new[] { (int)addr, (int)qty });

            // The failures are: the last hex digit changed so the CRC no longer matches, a count
            // that does not fit the reply's length, an exception reply, and a reply to another
            // function.
            Assert.Equal("Reply CRC is wrong.", Assert.ThrowsAny<Exception>(() => client.ParseReadHoldingRegistersRTUResponseString("0103040064FFFFBA5D", 2, out enron)).Message);
            Assert.Equal("Reply length does not match 3 registers.", Assert.ThrowsAny<Exception>(() => client.ParseReadHoldingRegistersRTUResponseString("0103040064FFFFBA5C", 3, out enron)).Message);
            Assert.Equal("Modbus exception code 2.", Assert.ThrowsAny<Exception>(() => client.ParseReadHoldingRegistersRTUResponseString("018302C0F1", 1, out enron)).Message);
            Assert.StartsWith("Reply function 0x10", Assert.ThrowsAny<Exception>(() => client.ParseReadHoldingRegistersRTUResponseString("011013890001D4A7", 1, out enron)).Message);
            // modbusID is a public field the parser compares with the reply's sender, so changing
            // it makes a valid reply from ID 1 fail.
            client.modbusID = 2;
            Assert.Equal("Reply is from Modbus ID 1, not 2.", Assert.ThrowsAny<Exception>(() => client.ParseWriteMultipleRegistersRTUResponseString("011013890001D4A7", out addr, out qty)).Message);
        }
        #endregion
    }
}
